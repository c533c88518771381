/*
 * Rules controller for the background checker that supplies the async error class manager and
 * serializes option changes.
 */
using System;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker.Native {
    public class AsyncSpellCheckerRulesController : SpellCheckerRulesController {
        public AsyncSpellCheckerRulesController(AsyncSearchStrategy strategy, OptionsSpellingBase optionsSpelling)
            : base(strategy, optionsSpelling) {
        }
        protected override SpellCheckerErrorClassManager CreateErrorClassManager() {
            return new AsyncSpellCheckerErrorClassManager();
        }
        protected override void OnSpellCheckerOptionsChanged(object sender, EventArgs e) {
            // Locks on the controller instance, so option updates never overlap other code that
            // holds the same lock.
            lock(this) {
                base.OnSpellCheckerOptionsChanged(sender, e);
            }
        }
    }
}
