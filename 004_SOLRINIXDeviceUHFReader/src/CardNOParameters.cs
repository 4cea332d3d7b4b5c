/*
 * Holds one read result: header numbers (address, type, antenna, count, length) and the data as a
 * byte array. DataString shows the same bytes as hex text through ConvertData. Both clone paths
 * copy the header values but share one data array.
 */
using System;

namespace SOLRINIX.Device.UHFReader
{
    /// <summary>
    /// 読み取り結果のカードパラメータを格納するクラスです。
    /// </summary>
    public class CardNOParameters : ICloneable
    {
        #region Properties
        /// <summary>
        /// UHFReaderモデル名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// RS-485関連の、UHFReaderのアドレス
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// 読み取りの種類
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 読み取りに関するアンテナの種類
        /// </summary>
        public int Antenna { get; set; }
        /// <summary>
        /// 読み取ったデータの個数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 読み取ったデータの長さ
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 読み取ったデータのバイト型配列
        /// </summary>
        public byte[] DataBytes { get; set; }
        /// <summary>
        /// 読み取ったデータの文字列
        /// </summary>
        public string DataString
        {
            // The hex text is rebuilt from DataBytes on every get and is never cached.
            get { return ConvertData.ByteArrayToHexString(this.DataBytes); }
            // The setter puts in a new array and does not write into the old one. A clone that
            // shares the old array is therefore not affected.
            set { this.DataBytes = ConvertData.HexStringToByteArray(value); }
        }
        #endregion

        /// <summary>
        /// モデル名を返します。
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public CardNOParameters()
        {
            // The empty name means ToString does not return null for instances made with this
            // constructor.
            this.Name = "";
        }
        /// <summary>
        /// 指定したモデル名で新しいインスタンスを作成します。
        /// </summary>
        /// <param name="name">モデル名</param>
        public CardNOParameters(string name)
        {
            this.Name = name;
        }
        /// <summary>
        /// 現在のオブジェクトのバイト インスタンスを作成します。
        /// </summary>
        public CardNOParameters Clone()
        {
            // DataBytes is copied by reference. A change to its bytes through one instance shows
            // in the other.
            return (CardNOParameters)this.MemberwiseClone();
        }

        #region ICloneable Members

        /// <summary>
        /// インスタンスボディをコピーします。
        /// </summary>
        object ICloneable.Clone()
        {
            CardNOParameters p = new CardNOParameters();
            p.Name = this.Name;
            p.Address = this.Address;
            p.Type = this.Type;
            p.Antenna = this.Antenna;
            p.Count = this.Count;
            p.Length = this.Length;
            // This shares the same array as the original, just as Clone() does.
            p.DataBytes = this.DataBytes;
            return p;
        }

        #endregion
    }
}
