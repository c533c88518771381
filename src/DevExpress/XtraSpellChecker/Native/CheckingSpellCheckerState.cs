/*
 * Windows Forms versions of the checking states, one for each kind: whole text, main part, the
 * text before and after it, and the silent main part. Each first asks its base state whether a
 * word can pass without a dictionary check. If not, it asks the check-as-you-type manager's
 * operations whether the word at its current span is an exception, holding the lock on Manager
 * during the lookup. The main-part state also replaces the default end-of-selection decision with
 * a yes/no message box.
 */
using DevExpress.XtraSpellChecker.Rules;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSpellChecker.Diagnostics;
using DevExpress.XtraSpellChecker.Localization;
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker.Native {
	public class WinCheckingSpellCheckerState : CheckingSpellCheckerState {
		public WinCheckingSpellCheckerState(SearchStrategy strategy) : base(strategy) { }
		/// <summary>
		/// The as cast gives null when the base checker is not a SpellChecker, and Manager would
		/// then throw.
		/// </summary>
		public virtual SpellChecker SpellChecker { get { return base.SpellChecker as SpellChecker; } }
		protected CheckAsYouTypeManager Manager { get { return this.SpellChecker.Manager; } }
		protected override bool ShouldProcessWordWithoutChecking() {
			bool result = base.ShouldProcessWordWithoutChecking();
			if(result) return result;
			// The exception lookup runs only when ThreadChecking is off; otherwise the result is
			// whatever base returned.
			if(!SpellChecker.ThreadChecking) {
				lock(Manager) {
					result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
				}
			}
			return result;
		}
	}
	public class WinCheckingAfterMainPartSpellCheckerState : CheckingAfterMainPartSpellCheckerState {
		public WinCheckingAfterMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }
		public virtual SpellChecker SpellChecker { get { return base.SpellChecker as SpellChecker; } }
		protected CheckAsYouTypeManager Manager { get { return this.SpellChecker.Manager; } }
		/// <summary>
		/// Base decides first, and only a false result leads to the exception lookup.
		/// </summary>
		protected override bool ShouldProcessWordWithoutChecking(){
			bool result = base.ShouldProcessWordWithoutChecking();
			if(result) return result;
			// Locking Manager keeps this lookup from running at the same time as other code that
			// locks the same manager, such as the async state.
			lock(Manager) {
				result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
			}
			return result;
		}
	}
	public class WinCheckingBeforeMainPartSpellCheckerState : CheckingBeforeMainPartSpellCheckerState {
		public WinCheckingBeforeMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }
		public virtual SpellChecker SpellChecker { get { return base.SpellChecker as SpellChecker; } }
		protected CheckAsYouTypeManager Manager { get { return this.SpellChecker.Manager; } }
		protected override bool ShouldProcessWordWithoutChecking() {
			bool result = base.ShouldProcessWordWithoutChecking();
			if(result) return result;
			lock(Manager) {
				result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
			}
			return result;
		}
	}
	public class WinCheckingMainPartSpellCheckerState : CheckingMainPartSpellCheckerState {
		public WinCheckingMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }
		public virtual SpellChecker SpellChecker { get { return base.SpellChecker as SpellChecker; } }
		protected CheckAsYouTypeManager Manager { get { return this.SpellChecker.Manager; } }
		protected override bool ShouldProcessWordWithoutChecking() {
			bool result = base.ShouldProcessWordWithoutChecking();
			if(result) return result;
			lock(Manager) {
				result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
			}
			return result;
		}
		/// <summary>
		/// Called once the main part is checked. Yes, which is also the default button, goes on to
		/// the text before the main part; any other answer finishes.
		/// </summary>
		protected override StrategyState GetDefaultFinishCheckingMainPartResult(FinishCheckingMainPartEventArgs e) {
			// The box is owned by the forms manager's dialog owner and takes
			// Application.ProductName as its caption.
			IWin32Window owner = this.SpellChecker.FormsManager.DialogOwner;
			string text = SpellCheckerLocalizer.Active.GetLocalizedString(SpellCheckerStringId.MsgBoxCheckNotSelectedText);
			DialogResult dialogResult = XtraMessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			if(dialogResult == DialogResult.Yes) return StrategyState.CheckBeforeMainPart;
			return StrategyState.Finished;
		}
	}
	public class WinCheckingMainPartSilentSpellCheckerState : CheckingMainPartSilentSpellCheckerState {
		public WinCheckingMainPartSilentSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }
		public virtual SpellChecker SpellChecker { get { return base.SpellChecker as SpellChecker; } }
		protected CheckAsYouTypeManager Manager { get { return this.SpellChecker.Manager; } }
		protected override bool ShouldProcessWordWithoutChecking() {
			bool result = base.ShouldProcessWordWithoutChecking();
			if(result) return result;
			lock(Manager) {
				result = Manager.OperationsManager.IsException(this.SearchStrategy.WordStartPosition, this.SearchStrategy.CurrentPosition, this.SearchStrategy.CheckedWord);
			}
			return result;
		}
	}
}
