using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRINIX.Device.UHFReader
{
    /// <summary>
    /// Class that represents the CAN bus parameters
    /// </summary>
    public class CanbusParameters : ICloneable
    {
        #region Properties

        /// <summary>
        /// RemoteID
        /// </summary>
        public byte[] RemoteID { get; set; }
        /// <summary>
        /// LocalID
        /// </summary>
        public byte[] LocalID { get; set; }
        /// <summary>
        /// MaskID
        /// </summary>
        public byte[] MaskID { get; set; }

        #endregion

        /// <summary>
        /// 取得値を配列に変換します。
        /// </summary>
        /// <returns>設定値</returns>
        public byte[] ToArray()
        {
            // Each ID is written from index 3 down to 0, so the wire order is the reverse of the
            // array. RemoteID {0, 0, 0, 0x01} goes out as 01 00 00 00. The result is 12 bytes.
            List<byte> list = new List<byte>();

            // All three IDs must hold at least 4 bytes. SetRemoteID, SetLocalID and SetMaskID
            // refuse shorter ones; a shorter array assigned to a property throws here.
            list.Add(this.RemoteID[3]);
            list.Add(this.RemoteID[2]);
            list.Add(this.RemoteID[1]);
            list.Add(this.RemoteID[0]);

            list.Add(this.LocalID[3]);
            list.Add(this.LocalID[2]);
            list.Add(this.LocalID[1]);
            list.Add(this.LocalID[0]);

            list.Add(this.MaskID[3]);
            list.Add(this.MaskID[2]);
            list.Add(this.MaskID[1]);
            list.Add(this.MaskID[0]);

            return list.ToArray();
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <param name="data">配列值</param>
        /// <returns>Success or not</returns>
        public bool AddRange(byte[] data)
        {
            // Reverses ToArray: the first byte of each 4-byte group lands in index 3. It writes
            // into the existing arrays, so every instance sharing them sees the change.
            int index = 0;
            // Fewer than 12 bytes returns false, with the groups read before the failure already
            // overwritten.
            try
            {
                this.RemoteID[3] = data[index++];
                this.RemoteID[2] = data[index++];
                this.RemoteID[1] = data[index++];
                this.RemoteID[0] = data[index++];

                this.LocalID[3] = data[index++];
                this.LocalID[2] = data[index++];
                this.LocalID[1] = data[index++];
                this.LocalID[0] = data[index++];

                this.MaskID[3] = data[index++];
                this.MaskID[2] = data[index++];
                this.MaskID[1] = data[index++];
                this.MaskID[0] = data[index++];

                return true;
            }
            catch (Exception e)
            { 
                System.Console.WriteLine(e.ToString());// Debug information
            }
            return false;
        }

        // 4-Byte Remote ID
        /// <summary>
        /// Remote ID --> 収集
        /// </summary>
        public string RemoteIDToString()
        {
            return ConvertData.ByteArrayToHexString(this.RemoteID);
        }
        /// <summary>
        /// Remote ID --> 収集
        /// </summary>
        public bool SetRemoteID(string id)
        {
            try
            {
                // Fewer than 4 bytes is refused, as ToArray and AddRange use bytes 0 to 3. If the
                // conversion throws, the previous array stays in place.
                byte[] value = ConvertData.HexStringToByteArray(id);
                if (value.Length < 4) return false;
                this.RemoteID = value;
                return true;
            }
            catch { }
            return false;
        }

        // 4-Byte Local ID
        /// <summary>
        /// Local ID --> 収集
        /// </summary>
        public string LocalIDToString()
        {
            return ConvertData.ByteArrayToHexString(this.LocalID);
        }
        /// <summary>
        /// Local ID --> 収集
        /// </summary>
        public bool SetLocalID(string id)
        {
            try
            {
                byte[] value = ConvertData.HexStringToByteArray(id);
                if (value.Length < 4) return false;
                this.LocalID = value;
                return true;
            }
            catch { }
            return false;
        }

        // 4-Byte Mask ID
        /// <summary>
        /// Mask ID --> 収集
        /// </summary>
        public string MaskIDToString()
        {
            return ConvertData.ByteArrayToHexString(this.MaskID);
        }
        /// <summary>
        /// Mask ID --> 収集
        /// </summary>
        public bool SetMaskID(string id)
        {
            try
            {
                byte[] value = ConvertData.HexStringToByteArray(id);
                if (value.Length < 4) return false;
                this.MaskID = value;
                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// 指定されたオブジェクトを、現在のオブジェクトに変換します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows only the remote ID, not the local or mask IDs.
            return ConvertData.ByteArrayToHexString(this.RemoteID);
        }
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <returns></returns>
        public CanbusParameters()
        {
            this.RemoteID = new byte[4];
            this.LocalID = new byte[4];
            this.MaskID = new byte[4];

            this.RemoteID[0] = 0;
            this.RemoteID[1] = 0;
            this.RemoteID[2] = 0;
            this.RemoteID[3] = 0x01;

            this.LocalID[0] = 0;
            this.LocalID[1] = 0;
            this.LocalID[2] = 0;
            this.LocalID[3] = 0x21;

            this.MaskID[0] = 0xFF;
            this.MaskID[1] = 0xFF;
            this.MaskID[2] = 0xFF;
            this.MaskID[3] = 0xFF;
        }
        /// <summary>
        /// ユーザー オブジェクトを作成します
        /// </summary>
        /// <returns></returns>
        public CanbusParameters Clone()
        {
            // The clone gets copies of the three ID arrays, so AddRange on either instance leaves
            // the other unchanged.
            return (CanbusParameters)((ICloneable)this).Clone();
        }

        #region ICloneable

        /// <summary>
        /// Make a copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            CanbusParameters p = new CanbusParameters();
            p.RemoteID = (byte[])this.RemoteID.Clone();
            p.LocalID = (byte[])this.LocalID.Clone();
            p.MaskID = (byte[])this.MaskID.Clone();
            return p;
        }

        #endregion
    }
}
