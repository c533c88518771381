// Stand-in for DevExpress.XtraSpellChecker (the spell checker of the DevExpress WinForms suite), which no
// registry serves. A plain object model: a search strategy walks the words of a text range through
// checking states, checks each against the spell checker's word list and collects the errors. Part 021
// builds its own background checker and Win* states on these base types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraSpellChecker.Rules;
using DevExpress.XtraSpellChecker.Strategies;

namespace DevExpress.XtraSpellChecker
{
    public class SpellCheckerBase
    {
        private readonly HashSet<string> words = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>Words taken as correct.</summary>
        public ICollection<string> Words { get { return words; } }

        /// <summary>
        /// A word counts as correct only when it was added to Words, compared ignoring case in the
        /// current culture, and no dictionary is consulted; the DevExpress spell checker checks
        /// words against its loaded dictionaries.
        /// </summary>
        public virtual bool IsCorrect(string word)
        {
            return words.Contains(word);
        }
    }

    public class SpellChecker : SpellCheckerBase
    {
        private readonly CheckAsYouTypeManager manager = new CheckAsYouTypeManager();
        private readonly SpellCheckerFormsManager formsManager = new SpellCheckerFormsManager();

        public bool ThreadChecking { get; set; }
        public CheckAsYouTypeManager Manager { get { return manager; } }
        public SpellCheckerFormsManager FormsManager { get { return formsManager; } }
    }

    public class SpellCheckerFormsManager
    {
        public IWin32Window DialogOwner { get; set; }
    }

    /// <summary>State of checking while the user types; the exceptions are words the user chose to ignore.</summary>
    public class CheckAsYouTypeManager
    {
        private readonly SpellCheckerOperationsManager operationsManager = new SpellCheckerOperationsManager();

        public bool NeedRecheck { get; set; }
        public bool IsDisposing { get; set; }
        public SpellCheckerOperationsManager OperationsManager { get { return operationsManager; } }
    }

    public class SpellCheckerOperationsManager
    {
        private readonly List<KeyValuePair<int, string>> ignored = new List<KeyValuePair<int, string>>();

        /// <summary>Marks the word at start as an exception ("ignore once").</summary>
        public void IgnoreOnce(Position start, string word)
        {
            ignored.Add(new KeyValuePair<int, string>(start.Offset, word));
        }

        public bool IsException(Position start, Position finish, string word)
        {
            return ignored.Contains(new KeyValuePair<int, string>(start.Offset, word));
        }
    }

    public class OptionsSpellingBase
    {
        private bool ignoreWordsWithNumbers;

        public event EventHandler OptionChanged;

        public bool IgnoreWordsWithNumbers
        {
            get { return ignoreWordsWithNumbers; }
            set
            {
                if (ignoreWordsWithNumbers == value)
                    return;
                ignoreWordsWithNumbers = value;
                OptionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual void Assign(OptionsSpellingBase source)
        {
            if (source != null)
                IgnoreWordsWithNumbers = source.IgnoreWordsWithNumbers;
        }
    }

    public class OptionsSpelling : OptionsSpellingBase
    {
    }

    public class SpellCheckErrorBase
    {
        public SpellCheckErrorBase(string wrongWord, Position startPosition, Position finishPosition, string errorClass)
        {
            WrongWord = wrongWord;
            StartPosition = startPosition;
            FinishPosition = finishPosition;
            ErrorClass = errorClass;
        }

        public string WrongWord { get; private set; }
        public Position StartPosition { get; private set; }
        public Position FinishPosition { get; private set; }
        public string ErrorClass { get; private set; }
    }

    public class FinishCheckingMainPartEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraSpellChecker.Parser
{
    public class Position
    {
        public Position(int offset)
        {
            Offset = offset;
        }

        public int Offset { get; private set; }
    }

    public class PositionRange
    {
        public PositionRange(Position start, Position finish)
        {
            Start = start;
            Finish = finish;
        }

        public Position Start { get; private set; }
        public Position Finish { get; private set; }
    }
}

namespace DevExpress.XtraSpellChecker.Diagnostics
{
    public static class SpellCheckerCompatibility
    {
        static SpellCheckerCompatibility()
        {
            LimitMaxWordLengthOnCheckAsYouType = true;
            MaxWordLength = 64;
        }

        public static bool LimitMaxWordLengthOnCheckAsYouType { get; set; }
        public static int MaxWordLength { get; set; }
    }
}

namespace DevExpress.XtraSpellChecker.Localization
{
    public enum SpellCheckerStringId
    {
        MsgBoxCheckNotSelectedText
    }

    public class SpellCheckerLocalizer
    {
        private static SpellCheckerLocalizer active = new SpellCheckerLocalizer();

        public static SpellCheckerLocalizer Active
        {
            get { return active; }
            set { active = value ?? new SpellCheckerLocalizer(); }
        }

        public virtual string GetLocalizedString(SpellCheckerStringId id)
        {
            switch (id)
            {
                case SpellCheckerStringId.MsgBoxCheckNotSelectedText:
                    return "The selection has been checked. Check the rest of the text?";
                default:
                    return id.ToString();
            }
        }
    }
}

namespace DevExpress.XtraSpellChecker.Rules
{
    /// <summary>Names the kind of an error: a word repeated right after itself, or a misspelled word.</summary>
    public class SpellCheckerErrorClassManager
    {
        public const string RepeatedWord = "RepeatedWord";
        public const string Misspelling = "Misspelling";

        public virtual string GetErrorClass(string word, string previousWord)
        {
            return previousWord != null && string.Equals(word, previousWord, StringComparison.CurrentCultureIgnoreCase)
                ? RepeatedWord : Misspelling;
        }
    }

    public class AsyncSpellCheckerErrorClassManager : SpellCheckerErrorClassManager
    {
    }

    public class SpellCheckerRulesController : IDisposable
    {
        private readonly SearchStrategy strategy;
        private readonly OptionsSpellingBase optionsSpelling;
        private SpellCheckerErrorClassManager errorClassManager;

        public SpellCheckerRulesController(SearchStrategy strategy, OptionsSpellingBase optionsSpelling)
        {
            this.strategy = strategy;
            this.optionsSpelling = optionsSpelling;
            errorClassManager = CreateErrorClassManager();
            if (optionsSpelling != null)
                optionsSpelling.OptionChanged += OnSpellCheckerOptionsChanged;
        }

        public SpellCheckerErrorClassManager ErrorClassManager { get { return errorClassManager; } }

        protected virtual SpellCheckerErrorClassManager CreateErrorClassManager()
        {
            return new SpellCheckerErrorClassManager();
        }

        /// <summary>Rules follow the options: a change builds them anew.</summary>
        protected virtual void OnSpellCheckerOptionsChanged(object sender, EventArgs e)
        {
            errorClassManager = CreateErrorClassManager();
        }

        /// <summary>A word is an error when the spell checker doesn't know it, or when it repeats the word before it.</summary>
        public virtual SpellCheckErrorBase CheckWord(string word, string previousWord, Position start, Position finish)
        {
            string errorClass = errorClassManager.GetErrorClass(word, previousWord);
            if (errorClass == SpellCheckerErrorClassManager.Misspelling && strategy.SpellChecker.IsCorrect(word))
                return null;
            return new SpellCheckErrorBase(word, start, finish, errorClass);
        }

        public void Dispose()
        {
            if (optionsSpelling != null)
                optionsSpelling.OptionChanged -= OnSpellCheckerOptionsChanged;
        }
    }
}

namespace DevExpress.XtraSpellChecker.Strategies
{
    public enum StrategyState
    {
        Checking,
        CheckMainPart,
        CheckAfterMainPart,
        CheckBeforeMainPart,
        Finished
    }

    /// <summary>Walks the words of Text between StartPosition and FinishPosition; each state checks one word a step.</summary>
    public class SearchStrategy : IDisposable
    {
        private readonly SpellCheckerBase spellChecker;
        private readonly OptionsSpellingBase optionsSpelling;
        private readonly SpellCheckerRulesController rulesController;
        private readonly ArrayList errorList = new ArrayList();
        private string text = string.Empty;
        private int rangeFinish;
        private int current;
        private string previousWord;

        public SearchStrategy(SpellCheckerBase spellChecker)
        {
            this.spellChecker = spellChecker;
            optionsSpelling = CreateOptionsSpelling();
            rulesController = CreateRulesController();
        }

        public SpellCheckerBase SpellChecker { get { return spellChecker; } }
        public OptionsSpellingBase OptionsSpelling { get { return optionsSpelling; } }
        public SpellCheckerRulesController RulesController { get { return rulesController; } }
        public ArrayList ErrorList { get { return errorList; } }
        public string Text { get { return text; } set { text = value ?? string.Empty; } }
        public Position StartPosition { get; set; }
        public Position FinishPosition { get; set; }
        public Position WordStartPosition { get; private set; }
        public Position CurrentPosition { get { return new Position(current); } }
        public string CheckedWord { get; private set; }

        protected virtual OptionsSpellingBase CreateOptionsSpelling() { return new OptionsSpellingBase(); }
        protected virtual SpellCheckerRulesController CreateRulesController() { return new SpellCheckerRulesController(this, OptionsSpelling); }
        protected virtual StrategyState InitialState { get { return StrategyState.Checking; } }

        protected virtual SpellCheckerStateBase CreateState(StrategyState state)
        {
            return new CheckingSpellCheckerState(this);
        }

        /// <summary>The text range that a state walks.</summary>
        protected virtual void GetRange(StrategyState state, out int start, out int finish)
        {
            start = StartPosition != null ? StartPosition.Offset : 0;
            finish = FinishPosition != null ? FinishPosition.Offset : text.Length;
        }

        public virtual void Check()
        {
            StrategyState state = InitialState;
            while (state != StrategyState.Finished)
            {
                int start, finish;
                GetRange(state, out start, out finish);
                current = Math.Max(0, Math.Min(start, text.Length));
                rangeFinish = Math.Max(current, Math.Min(finish, text.Length));
                previousWord = null;
                state = CreateState(state).DoOperation();
            }
        }

        /// <summary>Moves to the next word of the range; false at its end.</summary>
        protected internal virtual bool MoveToNextWord()
        {
            if (CheckedWord != null)
                previousWord = CheckedWord;
            while (current < rangeFinish && !char.IsLetterOrDigit(text[current]))
                current++;
            if (current >= rangeFinish)
            {
                CheckedWord = null;
                return false;
            }
            int start = current;
            while (current < rangeFinish && (char.IsLetterOrDigit(text[current]) || text[current] == '\''))
                current++;
            WordStartPosition = new Position(start);
            CheckedWord = text.Substring(start, current - start);
            return true;
        }

        protected internal virtual void CheckCurrentWord()
        {
            SpellCheckErrorBase error = rulesController.CheckWord(CheckedWord, previousWord, WordStartPosition, CurrentPosition);
            if (error != null)
                errorList.Add(error);
        }

        public void ClearErrorList()
        {
            errorList.Clear();
        }

        public SpellCheckErrorBase GetErrorByWord(string word)
        {
            foreach (SpellCheckErrorBase error in (ArrayList)errorList.Clone())
                if (string.Equals(error.WrongWord, word, StringComparison.CurrentCulture))
                    return error;
            return null;
        }

        public virtual void Dispose()
        {
            rulesController.Dispose();
        }
    }

    /// <summary>Checks the main part (StartPosition..FinishPosition) first, then what the finishing state chooses.</summary>
    public class PartTextSearchStrategy : SearchStrategy
    {
        public PartTextSearchStrategy(SpellCheckerBase spellChecker) : base(spellChecker) { }

        protected override StrategyState InitialState { get { return StrategyState.CheckMainPart; } }

        protected override SpellCheckerStateBase CreateState(StrategyState state)
        {
            switch (state)
            {
                case StrategyState.CheckBeforeMainPart: return new CheckingBeforeMainPartSpellCheckerState(this);
                case StrategyState.CheckAfterMainPart: return new CheckingAfterMainPartSpellCheckerState(this);
                default: return new CheckingMainPartSpellCheckerState(this);
            }
        }

        protected override void GetRange(StrategyState state, out int start, out int finish)
        {
            base.GetRange(state, out start, out finish);
            if (state == StrategyState.CheckBeforeMainPart)
            {
                finish = start;
                start = 0;
            }
            else if (state == StrategyState.CheckAfterMainPart)
            {
                start = finish;
                finish = Text.Length;
            }
        }
    }

    /// <summary>Background checking: its states and rules come from the Create* methods.</summary>
    public abstract class AsyncSearchStrategyBase : SearchStrategy
    {
        protected AsyncSearchStrategyBase(SpellCheckerBase spellChecker) : base(spellChecker) { }

        protected abstract SpellCheckerStateBase CreateAsyncCheckingState(StrategyState state);
        protected abstract SpellCheckerRulesController CreateAsyncRulesController();

        protected override SpellCheckerStateBase CreateState(StrategyState state) { return CreateAsyncCheckingState(state); }
        protected override SpellCheckerRulesController CreateRulesController() { return CreateAsyncRulesController(); }
    }

    public abstract class SpellCheckerStateBase
    {
        private readonly SearchStrategy searchStrategy;

        protected SpellCheckerStateBase(SearchStrategy searchStrategy)
        {
            this.searchStrategy = searchStrategy;
        }

        public virtual SearchStrategy SearchStrategy { get { return searchStrategy; } }
        public virtual SpellCheckerBase SpellChecker { get { return searchStrategy.SpellChecker; } }
        public abstract StrategyState State { get; }

        /// <summary>Runs steps while the state stays the same; returns the next state.</summary>
        public StrategyState DoOperation()
        {
            StrategyState next;
            do
                next = DoOperationCore();
            while (next == State);
            return next;
        }

        protected abstract StrategyState DoOperationCore();
    }

    public class CheckingSpellCheckerState : SpellCheckerStateBase
    {
        public CheckingSpellCheckerState(SearchStrategy strategy) : base(strategy) { }

        public override StrategyState State { get { return StrategyState.Checking; } }
        protected string CheckedWord { get { return SearchStrategy.CheckedWord; } }

        protected virtual bool ShouldProcessWordWithoutChecking()
        {
            if (!SearchStrategy.OptionsSpelling.IgnoreWordsWithNumbers)
                return false;
            foreach (char c in CheckedWord)
                if (char.IsDigit(c))
                    return true;
            return false;
        }

        protected virtual StrategyState OnPartFinished() { return StrategyState.Finished; }

        protected override StrategyState DoOperationCore()
        {
            if (!SearchStrategy.MoveToNextWord())
                return OnPartFinished();
            if (!ShouldProcessWordWithoutChecking())
                SearchStrategy.CheckCurrentWord();
            return State;
        }
    }

    public class CheckingMainPartSpellCheckerState : CheckingSpellCheckerState
    {
        public CheckingMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }

        public override StrategyState State { get { return StrategyState.CheckMainPart; } }

        protected virtual StrategyState GetDefaultFinishCheckingMainPartResult(FinishCheckingMainPartEventArgs e)
        {
            return StrategyState.Finished;
        }

        protected override StrategyState OnPartFinished()
        {
            return GetDefaultFinishCheckingMainPartResult(new FinishCheckingMainPartEventArgs());
        }
    }

    /// <summary>Checks the main part only, asking nothing at its end.</summary>
    public class CheckingMainPartSilentSpellCheckerState : CheckingSpellCheckerState
    {
        public CheckingMainPartSilentSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }

        public override StrategyState State { get { return StrategyState.CheckMainPart; } }
    }

    public class CheckingBeforeMainPartSpellCheckerState : CheckingSpellCheckerState
    {
        public CheckingBeforeMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }

        public override StrategyState State { get { return StrategyState.CheckBeforeMainPart; } }
        protected override StrategyState OnPartFinished() { return StrategyState.CheckAfterMainPart; }
    }

    public class CheckingAfterMainPartSpellCheckerState : CheckingSpellCheckerState
    {
        public CheckingAfterMainPartSpellCheckerState(PartTextSearchStrategy strategy) : base(strategy) { }

        public override StrategyState State { get { return StrategyState.CheckAfterMainPart; } }
    }
}

namespace DevExpress.XtraSpellChecker.Native
{
    public interface IDeferredActionsHandler<TActionId> where TActionId : struct
    {
        void HandleAction(TActionId actionId, object data);
    }

    public interface IThreadSynchronizer
    {
        void DoAction(Action action);
    }
}
