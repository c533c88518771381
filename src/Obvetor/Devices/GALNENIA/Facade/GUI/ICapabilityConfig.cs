using System;
using Obvetor.Devices.Abstract;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.GALNENIA.Facade.GUI
{
    /// <summary>
    /// Interfejs używany przez grupę dodatków do konfiguracji urządzeń AVLU
    /// zapewnia jednolity sposób komunikowania się z nimi.
    /// Dodatki mają za zadanie implementować procesy dla konkretnych rodzajów urządzeń.
    /// </summary>
    public interface ICapabilityConfig
    {
        /// <summary>
        /// zachodzi w przypadku zmiany nazwy Capablity
        /// </summary>
        event EventHandler CapabilityNameChanged;

        /// <summary>
        /// nazwa zdefiniowanego CapabilityName
        /// </summary>
        string CapabilityName { get; }
        /// <summary>
        /// opis zdefiniowanego CapabilityName
        /// </summary>
        string CapabilityDescription { get; }

        /// <summary>
        /// rodzaj funkcji jaki będzie implementowany przez dodatek
        /// </summary>
        DeviceCapabilityKind Kind { get; }

        /// <summary>
        /// zwraca AbstractDeviceCapability niezbędny do poprawnego funkcjonowania dodatku - zainicjowany na stałe
        /// </summary>
        AbstractDeviceCapability DeviceCapability { get; }

        /// <summary>
        /// ładuje wybrany capability umożliwiając edycję jego właściwości
        /// w tym DeviceCapabilityName i DeviceCapabilityDescription
        /// </summary>
        /// <param name="capability">obiekt do załadowania</param>
        void LoadCapability(AbstractDeviceCapability capability);

        /// <summary>
        /// rozpoczyna proces walidacji kontrolek sterujących danym dodatkiem
        /// </summary>
        /// <returns>wyrażenie logiczne czy walidacja poszła poprawnie czy nie</returns>
        bool ValidateCapability();

        /// <summary>
        /// wykonuje zmiany w udostępnionym na stałe obiekcie AbstractDeviceCapability
        /// </summary>
        void UpdateCapability();
    }
}
