/*
 * Names the 16-bit command field of the Qq protocol. The members are not in numeric order, and one
 * value has two names.
 */
namespace MelbeTra
{
    public enum QqCommandType : ushort
    {
        Logout = 0x0001,
        HeartBeatMessage = 0x0002,
        UpdateUserInfoation = 0x0004,
        SerachUser = 0x0005,
        GetUserInfomation = 0x0006,
        AddBuddyWithoutAuthentication = 0x0009,
        RemoveBuddy = 0x000A,
        AddBuddyWithAuthentication = 0xB,
        SetStealthorBusyStatus = 0x000D,
        ConfirmReceiveSystemMessages = 0x0012,
        SendMessage = 0x0016,
        ReceivedMessage = 0x0017,
        RemoveYourselfOnFriendList = 0x001C,
        Login = 0x0022,
        GetFriendsList = 0x0026,
        GetOnlineFriends = 0x0027,
        GroupInstructions = 0x0030,
        GroupNameOperation = 0x003C,
        DownloadGroupFriend = 0x0058,
        RequestExtraInfomation = 0x0065,
        SignatureOperation = 0x0067,
        ReceiveSystemMessages = 0x0080,
        GetStatusOfFriend = 0x0081,
        TouchInformation = 0x0091,
        /// <summary>
        /// The login values 0xBA, 0xDD, 0xE5 and 0xE3 are written without leading zeros and listed
        /// out of numeric order.
        /// </summary>
        LoginRequest = 0xBA,
        LoginVerify = 0xDD,
        LoginGetInformation = 0xE5,
        LoginVerifyE3 = 0xE3,
        /// <summary>
        /// LoginSend and GroupInstructions share 0x0030. Turning 0x0030 into text yields only one
        /// of the two names. A switch cannot have a case for both, because their values are equal.
        /// </summary>
        LoginSend = 0x0030	// Send_IM. Same value as GroupInstructions.
    }
}
