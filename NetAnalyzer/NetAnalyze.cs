using System.Windows.Forms;
using System.Web;
using System.Resources;


namespace NetAnalyzer
{
    /// <summary>
    /// 数据链路的类型，使用ConnectionID的父类时使用
    /// </summary>
    public enum ConnectionType
    {
        Null,//空
        /// <summary>
        /// Connections keyed by address and port.
        /// </summary>
        IPandPort,//字符串型，TCP和UDP类型
        IP,//字符串型，IP或ICMP类型
        /// <summary>
        /// Connections keyed by two MAC addresses held as small numbers.
        /// </summary>
        MAC,//两个MAC要足够小的数字型
    }
 

  

    /// <summary>
    /// 改变语言包的委托
    /// </summary>
    public delegate void ChangeLanguageHandler();

    #region 【查找符合条件的包使用的委托】
    /// <summary>
    /// typeindex selects which field Info is matched against.
    /// </summary>
    public delegate void FindPacketHandler(int typeindex, string Info);
    #endregion

    /// <summary>
    /// 显示包数量，每解决完一个数据包触发一次
    /// </summary>
    /// <param name="isLastOne">是否是读取文件时的最后一个</param>
    public delegate void ShowDataCountHandler(bool isLastOne);
    /// <summary>
    /// 改变SessionT列表框委托
    /// </summary>
    public delegate void ChangerCodeTypeHandler();

    /// <summary>
    /// 增加抓包筛选规则的委托
    /// </summary>
    /// <param name="filter"></param>
    internal delegate void setFilterHandler(string filter);

    
    //从原始数据获得端口信息的接口
    public interface IConnectionID
    {
        /// <summary>
        /// Builds a connection key from one raw captured frame.
        /// </summary>
        IConnectionID CreatID(SharpPcap.RawCapture rawpacket);
    }

    
}
