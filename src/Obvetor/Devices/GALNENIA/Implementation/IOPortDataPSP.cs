using System;
using Obvetor.Devices.Enums;
using Obvetor.Devices.Implementation;
using static Obvetor.ObraTix.DataFramework;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.Devices.GALNENIA.Implementation
{
    /// <summary>
    /// Реализация интерфейса <see cref="IIOPortSignal"/> для сигнала PSP.
    /// </summary>
    public class IOPortDataPSP : IOPortData
    {
        #region Конструкторы

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="aquireTime">Время приема значения.</param>
        /// <param name="ioChangeTime">Время смены значения.</param>
        /// <param name="ioPortId">ID порта ввода/вывода, на котором есть данные.</param>
        /// <param name="modifyStatus">Статус изменения значения на порту ввода-вывода.</param>
        /// <param name="value">Значение на выбранном порту ввода/вывода.</param>
        public IOPortDataPSP(DateTime aquireTime, DateTime ioChangeTime,
                             IOPortModifyStatus modifyStatus, Int64 ioPortId,
                             object value)
            : base(aquireTime, ioChangeTime, modifyStatus, ioPortId, value, String.Empty)
        {

        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="aquireTime">Время приема значения.</param>
        /// <param name="ioChangeTime">Время смены значения.</param>
        /// <param name="ioPortId">ID порта ввода/вывода, на котором есть данные.</param>
        /// <param name="modifyStatus">Статус изменения значения на порту ввода-вывода.</param>
        /// <param name="value">Значение на выбранном порту ввода/вывода.</param>
        /// <param name="deviceSpecificDataAsXML">Особые данные устройства в формате xml</param>
        public IOPortDataPSP(DateTime aquireTime, DateTime ioChangeTime,
                             IOPortModifyStatus modifyStatus, Int64 ioPortId,
                             object value, string deviceSpecificDataAsXML)
            : base(aquireTime, ioChangeTime, modifyStatus, ioPortId, value, deviceSpecificDataAsXML)
        { }

        #endregion
        #region IIOPortSignal Members

        /// <summary>
        /// Получение типизированного объекта DeviceIODictionaryValue
        /// </summary>
        public DeviceIODictionaryValue IOPort
        {
            get
            {
                // Looked up by IOPortId on every read; the value is not cached in this object, so
                // the result depends on what the dictionary holds at that moment.
                return GenericDictionaryFramework.GetValueById<DeviceIODictionaryValue>(this.IOPortId);
            }
        }

        #endregion
    }
}
