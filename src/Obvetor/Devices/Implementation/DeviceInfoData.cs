/*
 * Immutable record of a device's brand, model, version and optional specific data, with a Clone
 * that builds an equal copy from the four fields.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class DeviceInfoData : ICloneable
    {
        string brand;
        string model;
        string specificData;
        string version;

        /// <summary>
        /// SpecificData stays null when this constructor is used.
        /// </summary>
        public DeviceInfoData(string brand, string model, string version)
        {
            this.brand = brand;
            this.model = model;
            this.version = version;
        }

        public DeviceInfoData(string brand, string model, string version, string specificData)
            : this(brand, model, version)
        {
            this.specificData = specificData;
        }

        public string Brand
        {
            get { return brand; }
        }

        public string Model
        {
            get { return model; }
        }

        public string SpecificData
        {
            get { return specificData; }
        }

        public string Version
        {
            get { return version; }
        }

        #region ICloneable Members

        /// <summary>
        /// Strings are immutable, so sharing them leaves the copy independent of the original.
        /// </summary>
        public object Clone()
        {
            return new DeviceInfoData(brand, model, version, specificData);
        }

        #endregion
    }
}
