using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Filters.EwidStat
{
    /// <summary>
    /// Klasa przechowująca informację o operacjach logicznych (+,*,negacja) pomiędzy elementami filtrów typu EwidStatFilterBase.
    /// </summary>
    public class EwidStatFilterLogic : EwidStatFilterBase
    {
        /// <summary>
        /// A group of filter elements or nested groups, joined by this group's FilterOperator and
        /// optionally negated.
        /// </summary>
        private List<EwidStatFilterBase> filterList = new List<EwidStatFilterBase>();

        /// <summary>
        /// Zwraca informację o filtrze która jest wyświetlana dla użytkownika końcowego w postaci html.
        /// 
        /// Format tekstu jest następujący: [Nazwa parametru - Używany operator - Wartość warunku]
        /// 
        ///     [Nazwa parametru - Używany operator - Wartość warunku] operator ( [Nazwa parametru - Używany operator - Wartość warunku]
        ///                                                                      operator ( [Nazwa parametru - Używany operator - Wartość warunku] ) )
        /// 
        /// </summary>
        [XmlIgnore]
        public override string UserFriendlyName
        {
            get
            {
                if (filterList.Count > 0)
                {
                    string filterTextList = string.Empty;
                    // Groups children by ApplyOrder from 0 to the maximum. Children with a
                    // negative ApplyOrder are never rendered.
                    var maxOrderValue = filterList.Max(p => p.ApplyOrder);
                    for (int i = 0; i <= maxOrderValue; i++)
                    {
                        List<EwidStatFilterBase> orderList = filterList.Where(o => o.ApplyOrder == i).ToList();
                        for (int j = 0; j < orderList.Count; j++)
                        {
                            var orderListElement = orderList.ElementAt(j);
                            // The operator is written between the elements of one order group but
                            // not between groups. For example, orders {0: A, B} and {1: C} render
                            // as "( A op B ) ( C ) ".
                            if (j != 0)
                            {
                                if (OperatorNegation)
                                    filterTextList += "nie " + FilterOperator.ToUserFriendlyDescription() + " ";
                                else
                                    filterTextList += FilterOperator.ToUserFriendlyDescription() + " ";
                            }
                            if (j == 0)
                                filterTextList += "( ";
                            // A filter element gets its bracketed text; any other child gets its
                            // unbracketed text.
                            if (orderListElement is EwidStatFilterElement || orderListElement is EwidStatDateFilterElement)
                                filterTextList += (orderListElement as dynamic).UserFriendlyName;
                            else if (orderListElement is EwidStatFilterLogic)
                                filterTextList += (orderListElement as dynamic).UserFriendlyNameWithoutBrackets;
                            else
                                filterTextList += (orderListElement as dynamic).UserFriendlyNameWithoutBrackets;
                            if (j == orderList.Count - 1)
                                filterTextList += " ) ";
                        }
                    }
                    return filterTextList;
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Zwraca informację o filtrze która jest wyświetlana dla użytkownika końcowego w postaci html.
        /// 
        /// Format tekstu jest następujący: [Nazwa parametru - Używany operator - Wartość warunku]
        /// 
        ///     [Nazwa parametru - Używany operator - Wartość warunku] operator ( [Nazwa parametru - Używany operator - Wartość warunku]
        ///                                                                      operator ( [Nazwa parametru - Używany operator - Wartość warunku] ) )
        /// 
        /// </summary>
        [XmlIgnore]
        public string UserFriendlyNameWithoutBrackets
        {
            get
            {
                if (filterList.Count > 0)
                {
                    string filterTextList = string.Empty;
                    var maxOrderValue = filterList.Max(p => p.ApplyOrder);
                    for (int i = 0; i <= maxOrderValue; i++)
                    {
                        List<EwidStatFilterBase> orderList = filterList.Where(o => o.ApplyOrder == i).ToList();
                        for (int j = 0; j < orderList.Count; j++)
                        {
                            var orderListElement = orderList.ElementAt(j);
                            if (j != 0)
                            {
                                if (OperatorNegation)
                                    filterTextList += "nie " + FilterOperator.ToUserFriendlyDescription() + " ";
                                else
                                    filterTextList += FilterOperator.ToUserFriendlyDescription() + " ";
                            }
                            if (j == 0)
                                filterTextList += "( ";
                            // An EwidStatDateFilterElement is a filter element too, so its text is
                            // appended once, by the first branch.
                            if (orderListElement is EwidStatFilterElement)
                            {
                                filterTextList += (orderListElement as EwidStatFilterElement).UserFriendlyNameWithoutBrackets;
                            }
                            else if (orderListElement is EwidStatDateFilterElement)
                                filterTextList += (orderListElement as dynamic).UserFriendlyNameWithoutBrackets;
                            else if (orderListElement is EwidStatFilterLogic)
                                filterTextList += (orderListElement as dynamic).UserFriendlyNameWithoutBrackets;

                            if (j == orderList.Count - 1)
                                filterTextList += " ) ";
                        }
                    }
                    return filterTextList;
                }
                else
                    return string.Empty;
            }
        }


        /// <summary>
        /// Informuje które podstawowe filtry są stosowane
        /// </summary>
        public List<EwidStatFilterBase> FilterList
        {
            get { return filterList; }
            set
            {
                if (value != null)
                    filterList = value;
                else
                    filterList.Clear();
            }
        }

        /// <summary>
        /// Metoda dla określonego obiektu EwidStatFilterLogic tworzy nowy obiekt o tych samych wartościach pól
        /// oraz nowe instancje obiektów i członków odwołujących się do podanego obiektu EwidStatFilterLogic.
        /// </summary>
        /// <returns>
        /// Nowa instancja obiektu EwidStatFilterLogic
        /// </returns>
        public override object Clone()
        {
            EwidStatFilterLogic clone = new EwidStatFilterLogic();
            clone.ApplyOrder = ApplyOrder;
            clone.FilterOperator = FilterOperator;
            clone.OperatorNegation = OperatorNegation;
            clone.ParentFilterLogic = ParentFilterLogic;
            clone.FilterList = new List<EwidStatFilterBase>();
            foreach (EwidStatFilterBase filter in FilterList)
            {
                // Each child is cloned by its own override. Their ParentFilterLogic still refers
                // to the original group, not this clone.
                clone.FilterList.Add((dynamic)filter.Clone());
            }
            return clone;
        }
    }
}
