namespace BackCapture
{
    /// <summary>
    /// 抓包状态
    /// </summary>
    public enum CaptureState
    {
        Runing,
        Stop
    }
}
