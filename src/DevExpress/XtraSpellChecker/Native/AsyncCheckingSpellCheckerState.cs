/*
 * Check-as-you-type state for the background checker. It ends the pass early when the manager asks
 * for a recheck or is disposing, and it decides for each word whether to skip the dictionary
 * check.
 */
namespace DevExpress.XtraSpellChecker.Native {
    using DevExpress.XtraSpellChecker.Rules;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSpellChecker.Diagnostics;
    using DevExpress.XtraSpellChecker.Strategies;

    public class AsyncCheckingSpellCheckerState : WinCheckingSpellCheckerState {
        public AsyncCheckingSpellCheckerState(AsyncSearchStrategy strategy) : base(strategy) { }
        public virtual AsyncSearchStrategy SearchStrategy { get { return base.SearchStrategy as AsyncSearchStrategy; } }

        protected virtual bool ShouldStopChecking() {
            return Manager.NeedRecheck || Manager.IsDisposing;
        }
        /// <summary>
        /// Replaces the inherited rule instead of calling base. Over-long words are skipped when
        /// the compatibility limit is on; otherwise the manager's operations decide, read under the
        /// same Manager lock that the other states take.
        /// </summary>
        protected override bool ShouldProcessWordWithoutChecking() {
            if(SpellCheckerCompatibility.LimitMaxWordLengthOnCheckAsYouType && CheckedWord.Length > SpellCheckerCompatibility.MaxWordLength)
                return true;
            bool result = false;
            lock(Manager) {
                result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
            }
            return result;
        }
        protected override StrategyState DoOperationCore() {
            if(ShouldStopChecking()) return StrategyState.Finished;
            return base.DoOperationCore();
        }
    }
}
