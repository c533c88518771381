/*
 * Fits generic I/O port behaviour to ports backed by a dictionary entry found through IOPortId,
 * whose data type decides how raw values are converted, when an update counts as a change, and how
 * the change threshold is stored in XML. RefreshIOPortData first converts the incoming value with
 * SetIOPortDataProperValue, then compares it with the stored IOPortData by type and the optional
 * ValueChangeTreshold, stores it, and raises the update event only on a change. LoadExtraConfig
 * and FillExtraConfig read and write the same "ValueChangeTreshold" element, so a written
 * threshold can be read back. Without a dictionary entry, values are cleared and no threshold is
 * read or written.
 */
using System;
using System.Linq;

using System.Globalization;
using System.Xml;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Facade;

namespace Obvetor.Devices.GALNENIA.Abstract
{
    /// <summary>
    /// Abstract class for input/output ports of PSP devices
    /// </summary>
    public abstract class AbstractIOPortPSP : AbstractIOPort
    {
        #region Public properties

        /// <summary>
        /// Io port of device
        /// </summary>
        public DeviceIODictionaryValue IOPort
        {
            get
            {
                // The getter calls the lookup on every access rather than keeping the result in a
                // field.
                if (IOPortId.HasValue)
                    return GenericDictionaryFramework.GetValueById<DeviceIODictionaryValue>(IOPortId.Value);
                return null;
            }
        }

        /// <summary>
        /// Gets or sets flag, if data of port only for reading
        /// </summary>
        public override bool IsReadOnly
        {
            set
            {
                base.IsReadOnly = value;
            }
            get
            {
                // The port is read-only if either the dictionary entry or the base flag says so,
                // so setting false cannot make a read-only entry writable.
                if (IOPort == null)
                    return base.IsReadOnly;
                return IOPort.IsReadOnly || base.IsReadOnly;
            }
        }

        /// <summary>
        /// Gets or sets name of port
        /// </summary>
        public override string Name 
        {
            // When an entry exists its name, prefixed with "Port: ", hides the base name; the
            // setter still writes base.Name, which shows only when there is no entry.
            get { return IOPort != null ? "Port: " + IOPort.Name : base.Name; }
            set { base.Name = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Refresh IOPort data
        /// </summary>
        /// <param name="newIOPortData">Actual data value</param>
        public override void RefreshIOPortData(IIOPortData newIOPortData)
        {
            // A null update is ignored: the stored data is kept and no event is raised.
            if (newIOPortData == null)
                return;

            // Conversion must come first, because the casts in the comparison below expect a bool,
            // int or double rather than the raw string.
            SetIOPortDataProperValue(ref newIOPortData);
            SetIOPortDataModifyStatus(ref newIOPortData);

            //Flag, if data was changed
            bool valueChanged = true;

            //When the port type is set
            if (IOPort != null && IOPortData != null)
            {
                // The comparison runs only when both an entry and earlier data exist; otherwise,
                // as on the first update, or for a type not listed here, valueChanged stays true
                // and the event fires.
                switch (IOPort.DataType)
                {
                    case BSISParameterType.Bool:
                        // A null on either side counts as a change, so a value that failed to
                        // parse always raises the event.
                        valueChanged = newIOPortData.Value == null ||
                            IOPortData.Value == null ||
                            (bool)newIOPortData.Value != (bool)IOPortData.Value;
                        break;
                    case BSISParameterType.String:
                        valueChanged = newIOPortData.Value == null ||
                            IOPortData.Value == null ||
                            (string)newIOPortData.Value != (string)IOPortData.Value;
                        break;
                    case BSISParameterType.UnsignedInteger:
                        // With threshold 5 and old value 10, a new value of 14 gives a difference
                        // of 4, which is not above 5, so no event; 16 gives 6 and raises it. A
                        // difference equal to the threshold is not a change.
                        if(ValueChangeTreshold is int)
                        {
                            valueChanged = newIOPortData.Value == null ||
                                IOPortData.Value == null ||
                                Math.Abs((int)newIOPortData.Value - (int)IOPortData.Value) > (int)ValueChangeTreshold;
                        }
                        else
                        {
                            // With no int threshold, any difference at all counts as a change.
                            valueChanged = newIOPortData.Value == null ||
                                IOPortData.Value == null ||
                                (int)newIOPortData.Value != (int)IOPortData.Value;
                        }
                        break;
                    case BSISParameterType.Float2:
                    case BSISParameterType.UnsignedFloat2:
                    case BSISParameterType.UnsignedFloat4:
                        // Same rule for floating values: with threshold 0.5, old 1.0 and new 1.4
                        // differ by 0.4, so no event is raised.
                        if (ValueChangeTreshold is double)
                        {
                            valueChanged = newIOPortData.Value == null ||
                                IOPortData.Value == null ||
                                Math.Abs((double)newIOPortData.Value - (double)IOPortData.Value) > (double)ValueChangeTreshold;
                        }
                        else
                        {
                            valueChanged = newIOPortData.Value == null ||
                                IOPortData.Value == null ||
                                (double)newIOPortData.Value != (double)IOPortData.Value;
                        }
                        break;
                }
            }
            
            //Refresh data
            IOPortData = newIOPortData;

            // The new data is stored even when no event is raised, so the threshold is measured
            // from the last update, not the last event: with threshold 5, the steps 10, 14, 18
            // each differ by 4 and raise nothing, although the total drift is 8.
            if (valueChanged)
                RaiseIOPortDataUpdated();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Convert IOPort data value to the data type of port
        /// </summary>
        /// <param name="newIOPortData">Actual data value</param>
        protected void SetIOPortDataProperValue(ref IIOPortData newIOPortData)
        {
            // The passed object is changed in place; a null value stays null.
            if (newIOPortData != null && newIOPortData.Value != null)
            {
                if (IOPort != null)
                {
                    switch (IOPort.DataType)
                    {
                        case BSISParameterType.Bool:
                            // Only the exact strings "1" and "true" become true; anything else,
                            // including "True" or a non-string value, becomes false.
                            newIOPortData.Value = ("1".Equals(newIOPortData.Value) || "true".Equals(newIOPortData.Value));
                            break;
                        case BSISParameterType.String:
                            break;
                        case BSISParameterType.UnsignedInteger:
                            int intValue = 0;
                            // The value must be a string here, since the cast throws for any other
                            // type; text that does not parse becomes null.
                            if(int.TryParse((string)newIOPortData.Value, out intValue))
                                newIOPortData.Value = intValue;
                            else
                                newIOPortData.Value = null;
                            break;
                        case BSISParameterType.Float2:
                        case BSISParameterType.UnsignedFloat2:
                        case BSISParameterType.UnsignedFloat4:
                            double doubleValue = 0;
                            // Invariant culture with NumberStyles.Any reads "." as the decimal
                            // point and "," as a thousands separator, so "1.5" gives 1.5 while
                            // "1,5" gives 15.
                            if (double.TryParse((string)newIOPortData.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
                                newIOPortData.Value = doubleValue;
                            else
                                newIOPortData.Value = null;
                            break;
                    }
                }
                else
                {
                    // Without an entry the target type is unknown, so the value is dropped.
                    newIOPortData.Value = null;
                }
            }
        }
        
        /// <summary>
        /// Load extra configuration for io port
        /// </summary>
        /// <param name="xmlConfig">XML configuration node of port</param>
        protected override void LoadExtraConfig(XmlNode xmlConfig)
        {
            // The base configuration loads first; the threshold below is read on top of it.
            base.LoadExtraConfig(xmlConfig);
            
            if (xmlConfig != null)
            {
                XmlNode defValChild = xmlConfig.SelectSingleNode("ValueChangeTreshold");

                // A missing or empty element, or no entry, leaves the current ValueChangeTreshold
                // unchanged rather than clearing it.
                if (defValChild != null && !String.IsNullOrEmpty(defValChild.InnerText) && this.IOPort != null)
                {
                    switch (IOPort.DataType)
                    {
                        case BSISParameterType.UnsignedInteger:
                            int intValue = 0;
                            // Text that does not parse clears the threshold, so exact comparison
                            // applies afterwards.
                            if (int.TryParse(defValChild.InnerText, out intValue))
                                ValueChangeTreshold = intValue;
                            else
                                ValueChangeTreshold = null;
                            break;
                        case BSISParameterType.Float2:
                        case BSISParameterType.UnsignedFloat2:
                        case BSISParameterType.UnsignedFloat4:
                            double doubleValue = 0;
                            if (double.TryParse(defValChild.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out doubleValue))
                                ValueChangeTreshold = doubleValue;
                            else
                                ValueChangeTreshold = null;
                            break;
                        default:
                            // Bool and String ports never carry a threshold, even if the XML gives
                            // one.
                            ValueChangeTreshold = null;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fill extra configuration for port
        /// </summary>
        /// <param name="configXML">XML configuration document</param>
        /// <param name="configElement">Extra configuration element of port</param>
        protected override void FillExtraConfig(XmlDocument configXML, XmlElement configElement)
        {
            base.FillExtraConfig(configXML, configElement);

            if (configXML != null &&
                configElement != null &&
                this.IOPort != null)
            {
                // The element is always added once document, element and entry exist; it gets
                // empty text when no threshold of the matching type is set, which LoadExtraConfig
                // skips on reading.
                XmlElement configValueChangeTreshold = configXML.CreateElement("ValueChangeTreshold");
                switch (IOPort.DataType)
                {
                    case BSISParameterType.UnsignedInteger:
                        if (ValueChangeTreshold is int)
                        {
                            configValueChangeTreshold.AppendChild(configXML.CreateTextNode(((int)ValueChangeTreshold).ToString()));
                        }
                        else
                        {
                            configValueChangeTreshold.AppendChild(configXML.CreateTextNode(string.Empty));
                        }
                        break;
                    case BSISParameterType.Float2:
                    case BSISParameterType.UnsignedFloat2:
                    case BSISParameterType.UnsignedFloat4:
                        if (ValueChangeTreshold is double)
                        {
                            // Invariant culture keeps the text readable by the invariant-culture
                            // parse in LoadExtraConfig.
                            configValueChangeTreshold.AppendChild(configXML.CreateTextNode(((double)ValueChangeTreshold).ToString(CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            configValueChangeTreshold.AppendChild(configXML.CreateTextNode(string.Empty));
                        }
                        break;
                    default:
                        configValueChangeTreshold.AppendChild(configXML.CreateTextNode(string.Empty));
                        break;
                }

                configElement.AppendChild(configValueChangeTreshold);
            }
        }

        #endregion
    }
}
