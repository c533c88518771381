using System;
using System.Xml.Serialization;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Klasa bazowa dla wszystkich zdefiniowanych operacji filtr.
    /// </summary>
    public abstract class EwidStatFilterBase : ICloneable
    {
        /// <summary>
        /// Null means no operator has been chosen. The operator type is nested in
        /// EwidStatFilterElement but is used for groups too.
        /// </summary>
        private EwidStatFilterElement.EwidStatFilterOperator? filterOperator;
        private bool operatorNegation;
        private int applyOrder;
        /// <summary>
        /// Not serialized, so after reading from XML the parent links must be set again by whoever
        /// builds the tree.
        /// </summary>
        private EwidStatFilterLogic parentFilterLogic;

        /// <summary>
        /// Zwraca informację o filtrze która jest wyświetlana dla użytkownika końcowego w postaci html.
        /// Format tekstu jest następujący: [Nazwa parametru - Używany operator - Wartość Filtra]
        /// </summary>
        [XmlIgnore]
        public abstract string UserFriendlyName { get; }

        /// <summary>
        /// Operator logiczny ( AND / OR ), łączący podstawowe filtry
        /// </summary>
        public EwidStatFilterElement.EwidStatFilterOperator? FilterOperator
        {
            get { return filterOperator; }
            set { filterOperator = value; }
        }

        /// <summary>
        /// Informuje czy operator logiczny powinien zaprzeczyć sumie podstawowych filtrów
        /// </summary>
        public bool OperatorNegation
        {
            get { return operatorNegation; }
            set { operatorNegation = value; }
        }

        /// <summary>
        /// Określa kolejność stosowania filtrów podczas przetwarzania
        /// </summary>
        public int ApplyOrder
        {
            get { return applyOrder; }
            set { applyOrder = value; }
        }

        /// <summary>
        /// Nadrzędny obiekt EwidStatFilterLogic, w którym używany jest filtr
        /// </summary>
        [XmlIgnore]
        public EwidStatFilterLogic ParentFilterLogic
        {
            get { return parentFilterLogic; }
            set { parentFilterLogic = value; }
        }

        /// <summary>
        /// Metoda dla określonego obiektu EwidStatFilterBase tworzy nowy obiekt o tych samych wartościach pól. 
        /// W przypadku obiektu klasy EwidStatFilterElement lub EwidStatDateFilterElement, metoda tworzy także
        /// nowe instancje obiektów odwołujących się danego obiektu EwidStatFilterElement lub EwidStatDateFilterElement.
        /// </summary>
        /// <returns>
        /// Nowa instancja obiektu EwidStatFilterBase
        /// </returns>
        public abstract object Clone();
    }
}
