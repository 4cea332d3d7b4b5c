/*
 * Holds identity details for a device, namely address, version text and number, type and an update
 * status, and offers two ways to copy them.
 */
using System;

namespace SOLRINIX.Device.UHFReader
{
    public class DeviceParameters : ICloneable
    {
        private string _version;
        /// <summary>
        /// 设备版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private int _address;
        /// <summary>
        /// 设备地址
        /// </summary>
        public int Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private int _ver;
        /// <summary>
        /// 设备版本
        /// </summary>
        public int Ver
        {
            get { return _ver; }
            set { _ver = value; }
        }

        private string _type;
        /// <summary>
        /// 设备类型
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _update;
        /// <summary>
        /// 更新状态
        /// </summary>
        public int Update
        {
            get { return _update; }
            set { _update = value; }
        }

        #region Method
        /// <summary>
        /// Returns Version alone, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return Version;
        }

        /// <summary>
        /// A new object with no address given starts at 0xFFFF. The other fields keep their
        /// defaults: null strings and zero ints.
        /// </summary>
        public DeviceParameters()
        {
            Address = 0xFFFF;
        }

        public DeviceParameters(int address)
        {
            Address = address;
        }

        /// <summary>
        /// All fields are ints or strings, and strings cannot be changed, so this memberwise copy
        /// shares no mutable state with the original.
        /// </summary>
        public DeviceParameters Clone()
        {
            return (DeviceParameters)this.MemberwiseClone();
        }

        /// <summary>
        /// Builds the copy through the default constructor and then copies every property, which
        /// gives the same result as the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            DeviceParameters returnValue = new DeviceParameters();
            returnValue.Address = this.Address;
            returnValue.Version = this.Version;
            returnValue.Ver = this.Ver;
            returnValue.Type = this.Type;
            returnValue.Update = this.Update;
            return returnValue;
        }
        #endregion
    }
}
