namespace NewPassive
{
    /// <summary>
    /// 读写卡的输入项
    /// </summary>
    public class ReaderComm
    {
        public byte Block;
        public byte Address;
        public byte Length;
        public byte AppointLength;
        public byte[] AppointData;
        public byte[] SndData;
    }
}
