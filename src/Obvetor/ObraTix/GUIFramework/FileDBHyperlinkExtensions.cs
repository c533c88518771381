/*
 * Reads fields packed into "swd...://filedb/..." links as extension methods on ObvetorHyperlink.
 * Every public method first checks the link with IsLinkFileDB, then splits OriginalHyperLink on
 * '/' and reads its parts by position. Any method returns null when the link is not a FileDB link
 * or has too few parts. The three flag queries share GetLinkFlags and each tests one bit of the
 * same value.
 */
using System;

using Obvetor.ObraTix.ObvetorHyperlinkManager;

namespace Obvetor.ObraTix.GUIFramework
{
    public static class FileDBHyperlinkExtensions
    {
        public static bool IsFileDB(this ObvetorHyperlink hyperlink)
        {
            return IsLinkFileDB(hyperlink);
        }

        public static string GetNS(this ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (al.Length >= 3) return al[2];
            }
            return null;
        }

        public static string GetDB(this ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // The database name is the fourth part, after the scheme and host.
                if (al.Length >= 4) return al[3];
            }
            return null;
        }

        public static DateTime? GetFileDT(this ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (al.Length >= 5)
                {
                    // The fifth part is dot-separated: a hex timestamp, a base62 size, base62
                    // flags and an extension, read by index in the methods below.
                    var fi = al[4].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (fi.Length >= 1)
                    {
                        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        // The first eight characters are read as hex seconds since the Unix epoch
                        // in UTC, e.g. "5F5E1000" adds 1600000000 seconds, and the result is then
                        // shown in local time.
                        dt = dt.AddSeconds(Convert.ToInt32(fi[0].Substring(0, 8), 16));
                        return dt.ToLocalTime();
                    }
                }
            }
            return null;
        }

        public static long? GetFileSize(this ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (al.Length >= 5)
                {
                    var fi = al[4].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    // The size is the second dot part, decoded from base62.
                    if (fi.Length >= 2) return StandardOperations.FromBase62(fi[1]);
                }
            }
            return null;
        }

        public static string GetFileExtension(this ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (al.Length >= 5)
                {
                    var fi = al[4].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    // The fourth dot part is returned with a leading dot, so "pdf" becomes ".pdf".
                    if (fi.Length >= 4) return "." + fi[3];
                }
            }
            return null;
        }

        public static bool? IsTemporary(this ObvetorHyperlink hyperlink)
        {
            // Bit 1 of the flags marks a temporary file; null means the flags could not be read.
            var flags = GetLinkFlags(hyperlink);
            if (flags != null) return (flags.Value & 1L) == 1L;
            return null;
        }

        public static bool? IsPrivate(this ObvetorHyperlink hyperlink)
        {
            var flags = GetLinkFlags(hyperlink);
            // Bit 2 marks a private file, so flags 11 (1+2+8) make IsTemporary, IsPrivate and
            // IsForbidSave all true, while flags 4 makes all three false.
            if (flags != null) return (flags.Value & 2L) == 2L;
            return null;
        }

        public static bool? IsForbidSave(this ObvetorHyperlink hyperlink)
        {
            var flags = GetLinkFlags(hyperlink);
            if (flags != null) return (flags.Value & 8L) == 8L;
            return null;
        }

        private static bool IsLinkFileDB(ObvetorHyperlink hyperlink)
        {
            // Null or empty links return false before any Uri is built.
            if (hyperlink != null && !String.IsNullOrEmpty(hyperlink.OriginalHyperLink))
            {
                Uri uri = new Uri(hyperlink.OriginalHyperLink);
                // The scheme only has to start with "swd", ignoring case, but the host must be
                // exactly "filedb", ignoring case.
                return uri.IsWellFormedOriginalString() &&
                       uri.Scheme.ToLower().StartsWith("swd") &&
                       !String.IsNullOrEmpty(uri.Host) &&
                       uri.Host.ToLower().Equals("filedb");
            }
            return false;
        }

        private static long? GetLinkFlags(ObvetorHyperlink hyperlink)
        {
            if (IsLinkFileDB(hyperlink))
            {
                var al = hyperlink.OriginalHyperLink.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (al.Length >= 5)
                {
                    var fi = al[4].Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    // The flags are the third dot part, decoded from base62.
                    if (fi.Length >= 3) return StandardOperations.FromBase62(fi[2]);
                }
            }
            return null;
        }
    }
}
