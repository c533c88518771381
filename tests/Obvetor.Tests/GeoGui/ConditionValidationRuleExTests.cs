/*
 * Checks ConditionValidationRuleEx operators on a text box, plus the two things that switch the
 * rule off. One is a false boolean property on another component, named by string; the other is an
 * invisible control when only visible controls are validated.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.Geo.Gui.Validation;
using Xunit;

namespace Obvetor.Tests.GeoGui
{
    public class ConditionValidationRuleExTests
    {
        /// <summary>
        /// Component whose Active property the rule reads by name as its on/off condition.
        /// </summary>
        private class Switch : Component
        {
            public bool Active { get; set; }
        }

        [Fact]
        public void OperatorsAcceptAndRefuseValues()
        {
            var control = new TextBox();
            var rule = new ConditionValidationRuleEx { ConditionOperator = ConditionOperatorEx.IsNotBlank };
            Assert.True(rule.Validate(control, "x"));
            Assert.False(rule.Validate(control, ""));
            Assert.False(rule.Validate(control, null));

            rule.ConditionOperator = ConditionOperatorEx.IsNull;
            // An empty string is not null, so IsNull refuses it.
            Assert.False(rule.Validate(control, ""));

            // Not anchored: a match anywhere passes.
            rule.ConditionOperator = ConditionOperatorEx.RegEx;
            rule.RegExText = @"\d";
            Assert.True(rule.Validate(control, "a1b"));
            Assert.False(rule.Validate(control, "ab"));
        }

        [Fact]
        public void ForeignSwitchAndHiddenControlTurnTheRuleOff()
        {
            var control = new TextBox { Visible = false };
            var foreign = new Switch { Active = false };
            var rule = new ConditionValidationRuleEx
            {
                ConditionOperator = ConditionOperatorEx.IsNotBlank,
                ForeignComponent = foreign,
                ForeignControlConditionField = "Active"
            };
            // Active is false, so the rule is off and even a blank value passes.
            Assert.True(rule.Validate(control, ""));

            foreign.Active = true;
            Assert.False(rule.Validate(control, ""));

            rule.ValidateOnlyVisibleControls = true;
            // The text box is hidden, so once only visible controls count, the blank value passes
            // again.
            Assert.True(rule.Validate(control, ""));
        }
    }
}
