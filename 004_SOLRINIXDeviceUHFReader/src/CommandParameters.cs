/*
 * Holds one reply from the reader: address, the CID, CID1 and CID2 command numbers, the RTN value,
 * counts and lengths, and the data bytes. DataString shows those bytes as hex text through
 * ConvertData. Clone and ICloneable.Clone both copy the numbers but share the data array.
 */
using System;
using System.Diagnostics;

namespace SOLRINIX.Device.UHFReader
{
    /// <summary>
    /// 受信したコマンドパラメータを表すクラスです
    /// </summary>
    public class CommandParameters : ICloneable
    {
        #region Properties
        /// <summary>
        /// UHFReaderモデル名です。
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// RS-485関連の、UHFReaderアドレス名です。
        /// </summary>
        public int Address { get; set; }
        /// <summary>
        /// コマンド名番号
        /// </summary>
        public int CID { get; set; }
        /// <summary>
        /// コマンドタイプ番号
        /// </summary>
        public int CID1 { get; set; }
        /// <summary>
        /// コマンド種類番号
        /// </summary>
        public int CID2 { get; set; }
        /// <summary>
        /// 返されたコマンドの値
        /// </summary>
        public int RTN { get; set; }
        /// <summary>
        /// 返されたデータの量
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 返されたデータの長さ
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// データ配列の長さ
        /// </summary>
        public int DataLength { get; set; }
        /// <summary>
        /// バイト配列の文字列
        /// </summary>
        public byte[] DataBytes { get; set; }
        /// <summary>
        /// 配列やデータの文字列
        /// </summary>
        public string DataString
        {
            // The hex text is rebuilt from DataBytes on each get.
            get { return ConvertData.ByteArrayToHexString(this.DataBytes); }
            // Setting DataString puts in a new array, so clones that share the previous array keep
            // their bytes.
            set { this.DataBytes = ConvertData.HexStringToByteArray(value); }
        }
        #endregion

        /// <summary>
        /// コマンド名を文字列型にして出力します
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// コマンド名を含まないインスタンスを初期化します
        /// </summary>
        public CommandParameters()
        {
            // The empty default means ToString does not give null for instances made this way.
            this.Name = "";
        }
        /// <summary>
        /// 指定、新規コマンド名、インスタンスの初期化
        /// </summary>
        /// <param name="name">コマンド名</param>
        public CommandParameters(string name)
        {
            // The assert runs only in debug builds. In a release build a null name is stored, and
            // ToString then returns null.
            Debug.Assert(name != null);
            this.Name = name;
        }
        /// <summary>
        /// 参照オブジェクトのシャローコピーインスタンスを返します
        /// </summary>
        /// <returns></returns>
        public CommandParameters Clone()
        {
            // DataBytes is shared by reference with the copy. The other fields are value types or
            // an immutable string.
            return (CommandParameters)this.MemberwiseClone();
        }

        #region ICloneable Members

        /// <summary>
        /// コマンドパラメータの値をコピーします
        /// </summary>
        object ICloneable.Clone()
        {
            CommandParameters p = new CommandParameters();
            p.Name = this.Name;
            p.Address = this.Address;
            p.CID = this.CID;
            p.CID1 = this.CID1;
            p.CID2 = this.CID2;
            p.RTN = this.RTN;
            p.Count = this.Count;
            p.Length = this.Length;
            p.DataLength = this.DataLength;
            // The same array object is handed to the copy, as in Clone().
            p.DataBytes = this.DataBytes;
            return p;
        }

        #endregion
    }
}
