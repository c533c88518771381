using System;

using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.DAO.Facade.Dictionaries;
using Obvetor.ObraTix.Extensions;
using Obvetor.ObraTix.Model.Entities.BSIS;

namespace Obvetor.ObraTix.Model.Entities.Dictionaries
{
    /// <summary>
    /// Wartoœæ s³ownika Rodzaj wydania zabytku. Znaczenie wartoœci atrybutów we wartoœci:
    /// Attribute0 - rodzaj obiektu BSIS (patrz BSISElementKind). 
    /// Attribute1 - nazwa rodzaju obiektu BSIS w treœci zawierusza ("Stanowisko, obiekt, obiektu, obiektów").
    /// </summary>
    public class WithdrawTypeDictionaryValue : AbstractSimpleDictionaryValue
    {
        /// <summary>
        /// Rodzaj obiektu ewidencji BSIS.
        /// </summary>
        public BSISElementKind BSISKind
        {
            // Attribute0 holds the numeric kind as text; anything that does not parse as a short
            // falls back to People rather than failing.
            get
            {
                short _res = 1;
                if (short.TryParse(Attribute0, out _res))
                    return (BSISElementKind)_res;
                else
                    return BSISElementKind.People;
            }
            set
            {
                // Both attributes are written together, so the stored description always matches
                // the stored kind.
                Attribute0 = value.ToValue().ToString();
                Attribute1 = value.ToDescription();
            }
        }

        /// <summary>
        /// Wartoœæ s³ownika jest permanentna (trwa) = Y.
        /// </summary>
        public bool Permanent
        {
            // Only the exact value "Y" counts as permanent; null, "N" or any other text reads as
            // false.
            get { return "Y".Equals(Attribute2) ; }
            // Always writes "Y" or "N", never null, so the stored value stays two-valued after any
            // set.
            set { if (value == true) Attribute2 = "Y" ; else Attribute2 = "N" ; }
        }


        #region Klonowanie

        /// <summary>
        /// Wykonuje w³aœciwoœæ operacjê klonowania. Jest wywo³ywana przez metodê <see cref="AbstractCommonEntity.Clone"/>
        /// </summary>
        /// <param name="readOnly">Je¿eli <b>true</b> to klon bêdzie obiektem tylko do odczytu.</param>
        /// <returns></returns>
        protected override object InternalClone(bool readOnly)
        {
            // Only the common dictionary value fields are copied; this class keeps no state of its
            // own beyond the attributes.
            WithdrawTypeDictionaryValue obj = new WithdrawTypeDictionaryValue();
            CloneDictionaryValue(obj, readOnly);
            return obj;
        }

        #endregion
    }
}
