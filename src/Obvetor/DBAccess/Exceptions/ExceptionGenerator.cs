/*
 * Turns a provider DbException into a typed domain exception with a fixed Polish user message,
 * passing the original exception along. Most factories read values from the message text between
 * <attr0>…</attr0> and, for some, <attr1>…</attr1> markers. They find the markers with ordinal
 * searches and cut out the text between them. A missing marker pair yields an empty string rather
 * than an error. Only the optimistic-locking factory converts a value, its timestamp, through
 * GetDate. The class holds no state, so the factories need no call order.
 */
using System;
using System.Data.Common;
using System.Globalization;

namespace Obvetor.DBAccess.Exceptions
{
	public class ExceptionGenerator
	{
        #region Konkretne bledy (coerr) mogace wystapic w firebird

        /// <summary>
        /// Takes the table name from attr0 and the row timestamp from attr1. For example, in
        /// "x&lt;attr0&gt;T1&lt;/attr0&gt;" the opening marker is at 1 and the closing one at 10,
        /// so the cut starts at 1+7=8 with length 10-1-7=2, giving "T1".
        /// </summary>
        public static Exception GetOptimisticLockingException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;

            string message = exception.Message;
            // Ordinal search matches the marker characters exactly, whatever the current culture,
            // and finds only the first occurrence of each marker.
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            int attr1Index = ci.IndexOf(message, "<attr1>", CompareOptions.Ordinal);
            int attr1CLIndex = ci.IndexOf(message, "</attr1>", CompareOptions.Ordinal);

            // Both markers must be found; the closing one must also follow the opening one, since
            // otherwise the computed length is negative and Substring throws.
            string lockingTable = (attr0Index >= 0 && attr0CLIndex >= 0)
                ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length)
                : String.Empty;
            string rowTimestamp = (attr1Index >= 0 && attr1CLIndex >= 0)
                ? message.Substring(attr1Index + "<attr1>".Length, attr1CLIndex - attr1Index - "<attr1>".Length)
                : String.Empty;

            // An empty or badly formatted timestamp does not fail here; GetDate then substitutes
            // the current local time.
            return new OptimisticLockingException(
                "Nieprawidłowa wersja rekordu!",
                exception,
                lockingTable,
                GetDate(rowTimestamp)
                );
        }

        /// <summary>
        /// Reads the owner login from attr0 only; with no markers the exception is built with an
        /// empty login.
        /// </summary>
        public static Exception GetDBNotOwnerException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;

            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            string ownerLogin = (attr0Index >= 0 && attr0CLIndex >= 0)
                ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length)
                : String.Empty;

            return new DBNotOwnerException("Nie udało się zmodyfikować rekordu. Brak praw własności.", exception, ownerLogin);
        }

        /// <summary>
        /// Same single-value extraction as the ownership case; attr0 becomes the login passed to
        /// the transfer exception.
        /// </summary>
        public static Exception GetDBActiveTransferException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;

            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            string ownerLogin = (attr0Index >= 0 && attr0CLIndex >= 0)
                ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length)
                : String.Empty;

            return new DBActiveTransferException("Nie udało sie zmodyfikowac rekordu. Trwa przekazanie wlasnosci rekordu.", exception, ownerLogin);
        }

        /// <summary>
        /// Reads the report number from attr0 and its version from attr1, each empty when its
        /// marker pair is absent.
        /// </summary>
        public static Exception GetDBMeldChkWrongVersionException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;

            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            int attr1Index = ci.IndexOf(message, "<attr1>", CompareOptions.Ordinal);
            int attr1CLIndex = ci.IndexOf(message, "</attr1>", CompareOptions.Ordinal);

            string meldNo = (attr0Index >= 0 && attr0CLIndex >= 0)
                ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length)
                : String.Empty;
            string meldWersja = (attr1Index >= 0 && attr1CLIndex >= 0)
                ? message.Substring(attr1Index + "<attr1>".Length, attr1CLIndex - attr1Index - "<attr1>".Length)
                : String.Empty;

            // Picks the approve wording when the lowercased message contains "zatwierdz" and the
            // reject wording for anything else, including messages with no markers. ToLower uses
            // the current culture.
            if (exception.Message.ToLower().Contains("zatwierdz"))
                return new DBMeldChkWrongVersionException("Próba zatwierdzenia meldunku w nieaktualnej wersji.", exception, meldNo, meldWersja);
            else
                return new DBMeldChkWrongVersionException("Próba odrzucenia meldunku w nieaktualnej wersji.", exception, meldNo, meldWersja);
        }

        /// <summary>
        /// Reads the application name from attr0 and its version from attr1, each empty when its
        /// marker pair is absent.
        /// </summary>
        public static Exception GetDBWrongApplicationVersionException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;

            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            int attr1Index = ci.IndexOf(message, "<attr1>", CompareOptions.Ordinal);
            int attr1CLIndex = ci.IndexOf(message, "</attr1>", CompareOptions.Ordinal);

            string applicationName = (attr0Index >= 0 && attr0CLIndex >= 0)
                ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length)
                : String.Empty;
            string applicationVersion = (attr1Index >= 0 && attr1CLIndex >= 0)
                ? message.Substring(attr1Index + "<attr1>".Length, attr1CLIndex - attr1Index - "<attr1>".Length)
                : String.Empty;

            return new DBWrongApplicationVersionException(
                "Próba zalogowania do systemu błędną wersją aplikacji.",
                exception,
                applicationName,
                applicationVersion
                );
        }

        /// <summary>
        /// Parses nothing from the message; only the fixed retry text and the original exception
        /// are passed on.
        /// </summary>
        public static Exception GetDBRecUpdateNoWaitException(DbException exception)
        {
            return new DBRecUpdateNoWaitException(
                "Chwilowo nie można zaktualizować rekordu gdyż jest on aktualizowany przez innego uytkownika.\nProszę spróbować ponownie.",
                exception
                );
        }


        /// <summary>
        /// Like the update case, builds the exception from a fixed retry text without reading any
        /// markers.
        /// </summary>
        public static Exception GetDBRecInsertNoWaitException(DbException exception)
        {
            return new DBRecInsertNoWaitException(
                "Chwilowo nie można dodać rekordu gdyż dane są aktualizowane.\nProszę spróbować ponownie.",
                exception
                );
        }



        /// <summary>
        /// Uses a fixed message only, with no marker parsing.
        /// </summary>
        public static Exception GetDBRwDisplayExistsException(DbException exception)
        {
            return new DBRwDisplayExistsException(
                "Widoczność dla danego elementu BSIS została już ustalona.",
                exception
                );
        }

        /// <summary>
        /// Here the extracted attr0 text itself, not a fixed message, is the first constructor
        /// argument; it is empty when the markers are missing.
        /// </summary>
        public static Exception GetRWValidationException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;
            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            return new RWValidationException(                 
                (attr0Index >= 0 && attr0CLIndex >= 0) ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length) : String.Empty,
                exception
                );
        }

        /// <summary>
        /// Same pattern as the validation factory: the attr0 text is the first argument, or empty
        /// without markers.
        /// </summary>
        public static Exception GetDBCatValueException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;
            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);

            return new DBCatValueException(
                (attr0Index >= 0 && attr0CLIndex >= 0) ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length) : String.Empty,
                exception
                );
        }

        /// <summary>
        /// Same pattern again: the attr0 text is the first argument, or empty without markers.
        /// </summary>
        public static Exception GetDBBsisCryptonymExistsException(DbException exception)
        {
            CompareInfo ci = CultureInfo.InvariantCulture.CompareInfo;
            string message = exception.Message;
            int attr0Index = ci.IndexOf(message, "<attr0>", CompareOptions.Ordinal);
            int attr0CLIndex = ci.IndexOf(message, "</attr0>", CompareOptions.Ordinal);
            return new DBBsisCryptonymExistsException(
                (attr0Index >= 0 && attr0CLIndex >= 0) ? message.Substring(attr0Index + "<attr0>".Length, attr0CLIndex - attr0Index - "<attr0>".Length) : String.Empty,
                exception
                );
        }

        /// <summary>
        /// Uses a fixed message and reads nothing from the original text.
        /// </summary>
        public static Exception GetDBDupValLoginException(DbException exception)
        {
            return new DBDupValLoginException("Zdublowany identyfikator BSIS dla loginu!", exception);
        }
		
        #endregion

        #region Metody pomocnicze        
        /// <summary>
        /// Parses exactly the "dd-MM-yyyy HH:mm:ss" pattern with the current culture (null
        /// provider) and treats the result as local time. Any mismatch, including an empty string,
        /// returns DateTime.Now, so callers always get a value.
        /// </summary>
        private static DateTime GetDate(string date)
        {
            DateTime cDate;
            if (DateTime.TryParseExact(date, "dd-MM-yyyy HH:mm:ss", null, DateTimeStyles.AssumeLocal, out cDate))
                return cDate;
            else
                return DateTime.Now;
        }
        #endregion
    }
}
