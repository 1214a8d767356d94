namespace MelbeTra
{
    /// <summary>
    /// The header is 12 bytes: type 0–3, address 4–7, mask 8–11; payload also starts at 12.
    /// </summary>
    public struct CiscoSLARPFields
    {
        /// <summary>
        /// PacketType, 4字节
        /// </summary> 
        public static readonly int PacketType = 4;

        /// <summary>
        /// Address, 4字节
        /// </summary> 
        public static readonly int Address = 4;

        /// <summary>
        /// Mask, 4字节
        /// </summary> 
        public static readonly int Mask = 4;


        /// <summary>
        /// PacketType, 4字节
        /// </summary> 
        public static readonly int PacketTypePostion = 0;

        /// <summary>
        /// Address, 4字节
        /// </summary> 
        public static readonly int AddressPostion = PacketTypePostion + PacketType;

        /// <summary>
        /// Mask, 4字节
        /// </summary> 
        public static readonly int MaskPostion = AddressPostion + Address;


        /// <summary>
        /// 包头长度, 12字节
        /// </summary> 
        public static readonly int PacketHeadLength = MaskPostion + Mask;

        /// <summary>
        /// 载荷
        /// </summary> 
        public static readonly int PayloadPostion = MaskPostion + Mask;
    }
}
