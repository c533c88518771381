/*
 * Runs a DevExpress spell check in the background through AsyncChecker and checks that a word the
 * user ignored is left out of the errors. It also checks that ErrorBoxIterator finds boxes by
 * character offset and only moves ahead.
 */
using System.Linq;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;
using DevExpress.XtraSpellChecker.Parser;
using Xunit;

namespace Obvetor.Tests.GeoGui
{
    public class AsyncCheckerTests
    {
        [Fact]
        public void BackgroundCheckReportsUnknownWordsButSkipsUserExceptions()
        {
            var spellChecker = new SpellChecker();
            foreach (var word in new[] { "ala", "ma", "kota" })
                spellChecker.Words.Add(word);
            // Only "psa" and "i" are missing from the dictionary.
            const string text = "ala ma psa i kota";
            // "i" at offset 11 was marked by the user as an exception.
            spellChecker.Manager.OperationsManager.IgnoreOnce(new Position(11), "i");

            using (var checker = new AsyncChecker(spellChecker))
            {
                var task = checker.DoWork(text, new PositionRange(new Position(0), new Position(text.Length)), new OptionsSpelling());
                // Waits at most 5 s for the background check; the result holds one error per
                // unknown word that was not ignored.
                Assert.True(task.Wait(5000));
                var wrong = task.Result.Cast<SpellCheckErrorBase>().Select(e => e.WrongWord).ToArray();
                Assert.Equal(new[] { "psa" }, wrong);
                // After the check, the error can be looked up by its word.
                Assert.Equal("psa", checker.GetErrorByWord("psa").WrongWord);
            }
        }

        [Fact]
        public void ErrorBoxIteratorMovesForwardOnly()
        {
            var boxes = new System.Collections.Generic.List<ErrorBox>
            {
                new ErrorBox(0, 2, 0, 3, 1, default(System.Drawing.Rectangle)),
                new ErrorBox(1, 9, 1, 4, 2, default(System.Drawing.Rectangle)),
            };
            var iterator = new ErrorBoxIterator(boxes);
            // Moves to the first box at or after offset 5; the box offsets are 2 and 9, so it
            // lands on 9.
            Assert.True(iterator.MoveToOffset(5));
            Assert.Equal(9, iterator.Current.CharOffset);
            // No box at or after 10: false, and Current becomes null.
            Assert.False(iterator.MoveToOffset(10));
            Assert.Null(iterator.Current);
            // Equality ignores IsPartial.
            Assert.Equal(new ErrorBox(0, 2, 0, 3, 1, default(System.Drawing.Rectangle), true), boxes[0]);
        }
    }
}
