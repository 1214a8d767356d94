namespace MelbeTra.OSPF
{
    /// <summary>
    /// Members count up from 1, so ASExternalLSA is 5. Types 3 and 4 each have their own name.
    /// </summary>
    public enum LSType : byte
    {
        RouterLSA = 0x01,   //(type 1) and describes states of the router’s interfaces to an area.
        NetworkLSA,			//(type 2)
        SummaryLSAs1,		//(type 3) or (type 4)
        SummaryLSAs2,		//(type 3) or (type 4)
        ASExternalLSA       //(type 5)
    }
}
