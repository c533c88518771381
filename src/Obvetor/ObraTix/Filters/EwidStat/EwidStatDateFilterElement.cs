using System.Collections.Generic;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Obiekt reprezentujący warunek filtra typu data
    /// Składa się z obiektu EwidStatFilterElement i wybranego zakresu czasowego
    /// </summary>
    public class EwidStatDateFilterElement : EwidStatFilterElement
    {
        private int selectedRange;

        /// <summary>
        /// Informuje jaki zakres czasowy wybrał użytkownik
        /// </summary>
        public int SelectedRange
        {
            get { return selectedRange; }
            set { selectedRange = value; }
        }

        /// <summary>
        /// Metoda dla określonego obiektu EwidStatDateFilterElement tworzy nowy obiekt o tych samych wartościach pól
        /// oraz nowe instancje obiektów i członków odwołujących się do podanego obiektu EwidStatDateFilterElement.
        /// </summary>
        /// <returns>Nowa instancja obiektu EwidStatDateFilterElement
        /// </returns>
        public override object Clone()
        {
            // Copies every base filter field plus the selected range. Any new field in
            // EwidStatFilterElement must be added here as well, because this override does not
            // call the base Clone.
            EwidStatDateFilterElement clone = new EwidStatDateFilterElement();
            clone.selectedRange = selectedRange;
            clone.Condition = Condition;
            clone.ApplyOrder = ApplyOrder;
            clone.FilterOperator = FilterOperator;
            clone.OperatorNegation = OperatorNegation;
            // ParentFilterLogic is copied by reference, so the clone still points at the original
            // parent logic.
            clone.ParentFilterLogic = ParentFilterLogic;
            clone.ParameterId = ParameterId;
            // The value list is a new list, but the ValueNameEncapsulator items are the same
            // instances as in the source.
            clone.ValueList = new List<ValueNameEncapsulator>(ValueList);
            // The parameter is cloned only if it was already loaded; otherwise the clone resolves
            // it later from ParameterId.
            if (IsParameterSet())
                clone.Parameter = (Model.Entities.EWID.EwidStatParameter)Parameter.Clone();
            return clone;
        }
    }
}
