/*
 * Holds the reader's basic settings, each one byte except the int Password, and converts them to
 * and from a fixed 28-byte block. ToArray writes the fields in one order and AddRange reads them
 * back in that same order, so the two methods must be changed together: a field added to one and
 * not the other shifts every later byte. The constructor fills in default values. Both Clone
 * methods give independent copies, because every field is a value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRINIX.Device.UHFReader
{
    // 基本参数
    /// <summary>
    /// UHFReaderの基本パラメータを管理します。
    /// </summary>
    public class BasicParameters : ICloneable
    {
        #region Properties

        // 出力
        /// <summary>
        /// Power Size
        /// </summary>
        public byte PowerSize { get; set; }

        // 跳频设置
        /// <summary>
        /// HoppingEnable
        /// </summary>
        public byte HoppingEnable { get; set; }
        /// <summary>
        /// Fixed Frequency
        /// </summary>
        public byte FixedFreq { get; set; }
        /// <summary>
        /// 1CCT
        /// </summary>
        public byte Hopping1 { get; set; }
        /// <summary>
        /// 2CCT
        /// </summary>
        public byte Hopping2 { get; set; }
        /// <summary>
        /// 3CCT
        /// </summary>
        public byte Hopping3 { get; set; }
        /// <summary>
        /// 4CCT
        /// </summary>
        public byte Hopping4 { get; set; }
        /// <summary>
        /// 5CCT
        /// </summary>
        public byte Hopping5 { get; set; }
        /// <summary>
        /// 6CCT
        /// </summary>
        public byte Hopping6 { get; set; }

        /// <summary>
        /// Work Mode
        /// </summary>
        public byte WorkMode { get; set; }
        /// <summary>
        /// Read Interval
        /// </summary>
        public byte ReadInterval { get; set; }

        /// <summary>
        /// Trigger Enable
        /// </summary>
        public byte Trigger { get; set; }

        /// <summary>
        /// Output Mode
        /// </summary>
        public byte OutputMode { get; set; }

        // Wiegand伝送プロトコル
        /// <summary>
        /// 偏差ビット数
        /// </summary>
        public byte ByteOffset { get; set; }
        /// <summary>
        /// 出力間隔
        /// </summary>
        public byte OutInterval { get; set; }
        /// <summary>
        /// 出力パルス幅
        /// </summary>
        public byte PulseWidth { get; set; }
        /// <summary>
        /// 出力パルスの周期
        /// </summary>
        public byte PulsePeriod { get; set; }

        /// <summary>
        /// Antenna
        /// </summary>
        public byte Antenna { get; set; }
        /// <summary>
        /// Card Type
        /// </summary>
        public byte CardType { get; set; }

        /// <summary>
        /// Minimum same ID interval
        /// </summary>
        public byte SameIDinterval { get; set; }

        /// <summary>
        /// Buzzer
        /// </summary>
        public byte Buzzer { get; set; }

        /// <summary>
        /// Area
        /// </summary>
        public byte Area { get; set; }
        /// <summary>
        /// データブロックの開始位置
        /// </summary>
        public byte StartWord { get; set; }
        /// <summary>
        /// データブロック長
        /// </summary>
        public byte Length { get; set; }

        /// <summary>
        /// Encrypt
        /// </summary>
        public byte Encrypt { get; set; }
        /// <summary>
        /// Password
        /// </summary>
        public int Password { get; set; }
        /// <summary>
        /// MaxTag
        /// </summary>
        public byte MaxTag { get; set; }

        #endregion

        /// <summary>
        /// 取得値を配列に変換します。
        /// </summary>
        /// <returns>設定値</returns>
        public byte[] ToArray()
        {
            // The order of the Add calls is the byte layout that AddRange expects. PowerSize is
            // byte 0, and each later Add takes the next offset.
            List<byte> list = new List<byte>();

            list.Add(this.PowerSize);

            // Bytes 1 to 8 hold the enable flag, FixedFreq, and then Hopping1 to Hopping6 in that
            // order.
            list.Add(this.HoppingEnable);
            list.Add(this.FixedFreq);
            list.Add(this.Hopping1);
            list.Add(this.Hopping2);
            list.Add(this.Hopping3);
            list.Add(this.Hopping4);
            list.Add(this.Hopping5);
            list.Add(this.Hopping6);

            // Bytes 9 and 10 hold WorkMode and ReadInterval. Trigger is byte 11 and OutputMode is
            // byte 12.
            list.Add(this.WorkMode);
            list.Add(this.ReadInterval);

            list.Add(this.Trigger);

            list.Add(this.OutputMode);

            // Bytes 13 to 16 hold the four Wiegand values, in the same order AddRange reads them.
            list.Add(this.ByteOffset);
            list.Add(this.OutInterval);
            list.Add(this.PulseWidth);
            list.Add(this.PulsePeriod);

            // Bytes 17 to 21 hold Antenna, CardType, SameIDinterval, Buzzer and Area.
            list.Add(this.Antenna);
            list.Add(this.CardType);
            list.Add(this.SameIDinterval);
            list.Add(this.Buzzer);
            list.Add(this.Area);

            // Bytes 22 to 24 hold StartWord, Length and Encrypt.
            list.Add(this.StartWord);
            list.Add(this.Length);
            list.Add(this.Encrypt);
            // Password takes bytes 25 and 26, high byte first, from a shift and a truncating cast.
            // For example, 0x1234 gives 0x12 then 0x34. Bits above 16 are dropped, so 0x11170
            // gives 0x11, 0x70, and only 0 to 65535 survives a round trip.
            list.Add((byte)(this.Password >> 8));
            list.Add((byte)this.Password);
            // MaxTag is byte 27, which brings the block to 28 bytes.
            list.Add(this.MaxTag);

            return list.ToArray();
        }

        /// <summary>
        /// 配列値を取得します。
        /// </summary>
        /// <param name="data">配列値</param>
        /// <returns></returns>
        public bool AddRange(byte[] data)
        {
            // index walks the array from 0, one byte per field in ToArray's order. Bytes past
            // index 27 are ignored.
            int index = 0;
            // A null or too-short array throws inside the try and the method returns false. Fields
            // assigned before the failing read keep their new values. For example, a 10-byte array
            // sets PowerSize through WorkMode and then fails on ReadInterval.
            try
            {
                // 出力
                this.PowerSize = data[index++];

                // 跳频设置
                this.HoppingEnable = data[index++];
                this.FixedFreq = data[index++];
                this.Hopping1 = data[index++];
                this.Hopping2 = data[index++];
                this.Hopping3 = data[index++];
                this.Hopping4 = data[index++];
                this.Hopping5 = data[index++];
                this.Hopping6 = data[index++];

                // Work Mode、Read Interval
                this.WorkMode = data[index++];
                this.ReadInterval = data[index++];

                // Trigger Enable
                this.Trigger = data[index++];

                // Output Mode
                this.OutputMode = data[index++];

                // Wiegand伝送プロトコル
                this.ByteOffset = data[index++];
                this.OutInterval = data[index++];
                this.PulseWidth = data[index++];
                this.PulsePeriod = data[index++];

                // Antenna、Card Type、Same ID Interval、Buzzer
                this.Antenna = data[index++];
                this.CardType = data[index++];
                this.SameIDinterval = data[index++];
                this.Buzzer = data[index++];

                // Area
                this.Area = data[index++];

                // Start Word、Length、Encrypt
                this.StartWord = data[index++];
                this.Length = data[index++];
                this.Encrypt = data[index++];

                // Password、Max Tag
                this.Password = data[index++] * 256 + data[index++];
                this.MaxTag = data[index++];

                // Reaching this line means all 28 bytes were read. C# evaluates operands left to
                // right, so Password was built with the first of its two bytes as the high byte:
                // 0x12, 0x34 gives 4660.
                return true;
            }
            catch (Exception e)
            {
                // The exception text goes only to the console, so the caller sees just the false
                // result.
                System.Console.WriteLine(e.ToString());// デバッグ情報
            }
            return false;
        }

        /// <summary>
        /// 現在のオブジェクトを表す文字列を返します。
        /// </summary>
        public override string ToString()
        {
            // This returns Object's default text, the type name, and not any field values.
            return base.ToString();
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public BasicParameters()
        {
            // 出力
            this.PowerSize = 30;

            // 跳频设置
            this.HoppingEnable = 1;
            this.FixedFreq = 110;
            this.Hopping1 = 0x54;
            this.Hopping2 = 0x5D;
            this.Hopping3 = 0x66;
            this.Hopping4 = 0x6E;
            this.Hopping5 = 0x77;
            this.Hopping6 = 0x82;

            // Work Mode
            this.WorkMode = 2;
            this.ReadInterval = 10;

            // Trigger Enable
            this.Trigger = 0;

            // Output Mode
            this.OutputMode = 6;

            // Wiegand伝送プロトコル
            this.ByteOffset = 0;
            this.OutInterval = 30;
            this.PulseWidth = 10;
            this.PulsePeriod = 15;

            // Antenna（アンテナ1）
            this.Antenna = 1;
            // Card Type
            this.CardType = 16;
            // Same ID Interval
            this.SameIDinterval = 1;
            // Buzzer
            this.Buzzer = 1;

            // Area
            this.Area = 2;

            // データブロックの開始位置
            this.StartWord = 0;
            // データブロック長 
            this.Length = 2;

            //  Encrypt, Password
            this.Encrypt = 0;
            // A password of 0 is written by ToArray as two zero bytes.
            this.Password = 0;

            // Maxtag
            this.MaxTag = 32;
        }

        /// <summary>
        /// A memberwise copy is enough here, because every field is a byte or an int, so the copy
        /// shares no state with the original.
        /// </summary>
        public BasicParameters Clone()
        {
            return (BasicParameters)this.MemberwiseClone();
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            // The copy is built field by field and gives the same result as Clone(). A property
            // added to the class must be copied here too, or the copy keeps the constructor's
            // default for it.
            BasicParameters p = new BasicParameters();

            // 出力
            p.PowerSize = this.PowerSize;

            // 跳频设置
            p.HoppingEnable = this.HoppingEnable;
            p.FixedFreq = this.FixedFreq;
            p.Hopping1 = this.Hopping1;
            p.Hopping2 = this.Hopping2;
            p.Hopping3 = this.Hopping3;
            p.Hopping4 = this.Hopping4;
            p.Hopping5 = this.Hopping5;
            p.Hopping6 = this.Hopping6;

            // Work Mode、Read Interval
            p.WorkMode = this.WorkMode;
            p.ReadInterval = this.ReadInterval;

            // Trigger Enable
            p.Trigger = this.Trigger;

            // Output Mode
            p.OutputMode = this.OutputMode;

            // Wiegand伝送プロトコル
            p.ByteOffset = this.ByteOffset;
            p.OutInterval = this.OutInterval;
            p.PulseWidth = this.PulseWidth;
            p.PulsePeriod = this.PulsePeriod;

            // Antenna、Card Type、Same ID Interval、Buzzer
            p.Antenna = this.Antenna;
            p.CardType = this.CardType;
            p.SameIDinterval = this.SameIDinterval;
            p.Buzzer = this.Buzzer;

            // Area
            p.Area = this.Area;

            // Start Word、Length、Encrypt
            p.StartWord = this.StartWord;
            p.Length = this.Length;
            p.Encrypt = this.Encrypt;

            // Password、Max Tag
            p.Password = this.Password;
            p.MaxTag = this.MaxTag;

            return p;
        }

        #endregion
    }
}
