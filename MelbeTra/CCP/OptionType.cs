namespace MelbeTra.CCP
{
    public enum OptionType : byte
    {
        /// <summary>
        /// Implicit numbering starts at 0, so the next three members are 1, 2 and 3.
        /// </summary>
        OUI,			//0	 之前 Cisco定義專屬家族 OUI
        PredictorType1,	//1	 Predictor Type 1 (RFC 1978, deprecated) 
        Predictortype2,	//2 Predictor Type 2 (RFC 1978, deprecated)
        PuddleJumper,	//3 Puddle Jumper (RFC 1978, deprecated)
        /// <summary>
        /// Numbering restarts at 16, so LZS through BSD are 17 to 21.
        /// </summary>
        HewlettPackardPPC = 0x10,	//16 Hewlett-Packard PPC (the ID might have a different value), 
        LZS,	//17 LZS 压缩协议 (RFC 1974)
        MPPC_MPPE,	//18 Microsoft PPC and Encryption (MPPC, MPPE) (RFC 2118)
        FZA,		//19 FZA? / Gandalf Compression Protocol
        V42bisCompression, //20 v.42bis Compression
        BSD,		//21 BSD LZW Compress protocol (RFC 1977)
        /// <summary>
        /// 22 is skipped, and counting resumes at 23, so V44LZJH is 27.
        /// </summary>
        LZSDCP = 23, //23 LZS-DCP Compression
        MVRCA,		  //24 MVRCA (Magnalink) Compression
        DCE,		  //25 DCE (Data Circuit-Terminating Equipment) 
        Deflate,		  //26 Deflate Compression (RFC 1979)
        V44LZJH,		   //27 V.44 LZJH 
        Reserved = 0xE1	  //225 Reserved
    }
}
