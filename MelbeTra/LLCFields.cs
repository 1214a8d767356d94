/*
 * Three one-byte fields (DSAP, SSAP and control) sit at offsets 0, 1 and 2. That gives a 3-byte
 * header with the payload at offset 3.
 */
namespace MelbeTra
{
    public struct LLCFields
    {
        // All numbers are in bytes
        public static readonly int DSAP = 1;
        public static readonly int SSAP = 1;
        public static readonly int Control = 1;

        public static readonly int DSAPPostion = 0;
        public static readonly int SSAPPostion = DSAPPostion + DSAP;
        public static readonly int ControlPostion = SSAPPostion + SSAP;
        public static readonly int PacketHeadLength =ControlPostion + Control;
        public static readonly int PayloadPostion = ControlPostion + Control;
    }
}
