/*
 * RIPng command byte: Request is 1 and Response is 2.
 */
namespace MelbeTra
{
    //http://tools.ietf.org/html/rfc2080
    public enum RIPngCommandType : byte
    {
        Request = 0x01,  /* 1 Request*/
        Response = 0x02   /* 2	Response*/
    }
}
