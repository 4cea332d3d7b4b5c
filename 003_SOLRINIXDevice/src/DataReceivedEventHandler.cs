namespace SOLRINIX.Device
{
    /// <summary>
    /// 接收事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
}
