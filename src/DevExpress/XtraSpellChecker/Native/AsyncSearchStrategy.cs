/*
 * Search strategy for the background checker that supplies its own parts: the async checking
 * state, the async rules controller and a new OptionsSpelling instance.
 */
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker.Native {
    public class AsyncSearchStrategy : AsyncSearchStrategyBase {
        public AsyncSearchStrategy(SpellCheckerBase spellChecker)
            : base(spellChecker) {
        }
        /// <summary>
        /// The passed state is ignored; each call returns a new checking state bound to this
        /// strategy.
        /// </summary>
        protected override SpellCheckerStateBase CreateAsyncCheckingState(StrategyState state) {
            return new AsyncCheckingSpellCheckerState(this);
        }
        protected override SpellCheckerRulesController CreateAsyncRulesController() {
            return new AsyncSpellCheckerRulesController(this, this.OptionsSpelling);
        }
        protected override OptionsSpellingBase CreateOptionsSpelling() {
            return new OptionsSpelling();
        }
    }
}
