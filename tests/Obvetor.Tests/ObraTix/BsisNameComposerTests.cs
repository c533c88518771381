/*
 * Builds a BSIS automatic name composer from four rules added out of apply order. It stores the
 * composer in a category dictionary value and composes a name with the composer the category gives
 * back. The test checks rule ordering, the separator that depends on the character before it, a
 * numeric parameter that is divided and formatted, and a rule whose parameter is absent.
 */
using System.Collections.Generic;
using Obvetor.ObraTix;
using Obvetor.ObraTix.DAO.Factory;
using Obvetor.ObraTix.Model.Entities.BSIS;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Xunit;
using static Obvetor.ObraTix.Model.Entities.BSIS.BSISAutomaticNameComposer;

namespace Obvetor.Tests.ObraTix
{
    [Collection("DataFramework")]
    public class BsisNameComposerTests
    {
        /// <summary>
        /// Sets the static DAO factory with no database access before each test; the
        /// "DataFramework" collection keeps this from running alongside other tests that set the
        /// same static.
        /// </summary>
        public BsisNameComposerTests()
        {
            DataFramework.DAOFactory = new DAOFactoryImpl(null);
        }

        static BSISElementParameter Param(long parameterId, BSISParameterType type, string text, double? number)
        {
            return new BSISElementParameter { ParameterId = parameterId, ValueType = type, ValueString = text, ValueNumeric = number };
        }

        [Fact]
        public void ComposerKeptInCategory_ComposesNameInApplyOrderWithSeparators()
        {
            BSISAutomaticNameComposer composer = new BSISAutomaticNameComposer();
            // Parameter 8 holds 2400; divided by 1000 with no decimal places, it is expected to
            // give the "2" at the end of the name.
            composer.RuleList.Add(new BSISAutoNameRule { ApplyOrder = 3, Condition = BSISAutoNameCondition.True, Element = BSISAutoNameElement.FormattedParameter, ParameterId = 8, Divisor = 1000, DecimalPlaces = 0, Separator = true });
            composer.RuleList.Add(new BSISAutoNameRule { ApplyOrder = 1, Condition = BSISAutoNameCondition.True, Element = BSISAutoNameElement.Constant, Constant = "Box" });
            composer.RuleList.Add(new BSISAutoNameRule { ApplyOrder = 2, Condition = BSISAutoNameCondition.True, Element = BSISAutoNameElement.Parameter, ParameterId = 7, Separator = true });
            composer.RuleList.Add(new BSISAutoNameRule { ApplyOrder = 4, Condition = BSISAutoNameCondition.True, Element = BSISAutoNameElement.Parameter, ParameterId = 99, Separator = true });

            BSISCatSSDictionaryValue category = new BSISCatSSDictionaryValue();
            category.NameComposer = composer;
            BSISAutomaticNameComposer stored = category.NameComposer;

            List<BSISElementParameter> parameters = new List<BSISElementParameter>
            {
                Param(7, BSISParameterType.String, "12", null),
                Param(8, BSISParameterType.UnsignedInteger, null, 2400),
            };
            // "Box" + " 12" (space after a letter) + "/2" (slash after a digit); the rule whose
            // parameter is missing adds only its separator.
            Assert.Equal("Box 12/2/", stored.ComposeName(parameters));
            // A category that was never given a composer returns null, not an empty composer.
            Assert.Null(new BSISCatSSDictionaryValue().NameComposer);
        }
    }
}
