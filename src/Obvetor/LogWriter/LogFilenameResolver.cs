/*
 * Builds the path of the live log file, renames that file aside when it grows past a size limit,
 * and prunes old files once per day. GetFileName runs under a lock. It detects a day change,
 * builds the live name from the multiplicity mode, renames an oversized live file to a numbered
 * one, and calls DeleteOldFiles on a day change. Between calls it keeps the last seen day, the
 * next roll index and the last live file name, which GetRolledFiles uses to leave the live file
 * alone. Cleanup failures go to the optional logMethod callback and are not thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Obvetor.LogWriter
{
    public class LogFilenameResolver
    {
        const string TemporaryLogFilename = "aktualny";
        LogFileMultiplicity fileMultiplicity;
        string fileExtension;
        LogEventHandler logMethod;
        /// <summary>
        /// Day of month of the last call; starting at 1 means the first call counts as a day change
        /// unless it falls on the 1st.
        /// </summary>
        int currentDay = 1;
        /// <summary>
        /// Next candidate number for a rolled file; it is reset to 1 on each day change and
        /// otherwise kept, so rolling resumes after the last used number.
        /// </summary>
        int fileIndex = 1;
        string currentFileName = string.Empty;
        object lockObj = new object();

        public LogFilenameResolver(LogFileMultiplicity multiplicity, string extension, LogEventHandler logMethod)
        {
            fileMultiplicity = multiplicity;
            fileExtension = extension;
            this.logMethod = logMethod;
        }

        public string GetFileName(DateTime day, string sourceName, long maxFileSize, long maxDirSize, int fileAmount, int dayAmount, string path)
        {
            lock (lockObj)
            {
                bool dayChange = false;
                // Only the day of month is compared, not the full date.
                if (currentDay != day.Day)
                {
                    dayChange = true;
                    currentDay = day.Day;
                    fileIndex = 1;
                }

                string fileName = string.Empty;
                switch (fileMultiplicity)
                {
                    // Multi gives aktualny_source_obvetor.ext, PerDay gives
                    // aktualny_yyyyMMdd_obvetor.ext, and any other mode gives
                    // aktualny_obvetor.ext.
                    case LogFileMultiplicity.Multi:
                        fileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_obvetor.{2}", TemporaryLogFilename, sourceName,
                                                 fileExtension);
                        break;
                    case LogFileMultiplicity.PerDay:
                        fileName = string.Format(CultureInfo.InvariantCulture, "{0}_{1:yyyyMMdd}_obvetor.{2}", TemporaryLogFilename,
                                                 day, fileExtension);
                        break;
                    default:
                        fileName = string.Format(CultureInfo.InvariantCulture, "{0}_obvetor.{1}", TemporaryLogFilename, fileExtension);
                        break;
                }

                // Stored before cleanup runs, so GetRolledFiles can exclude today's live file in
                // PerDay mode.
                currentFileName = fileName;
                var absolutePath = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", path, fileName);

                // A maxFileSize of 0 turns rolling off. Otherwise a live file longer than the
                // limit is renamed, and the returned path then names no file until something
                // writes to it.
                if (File.Exists(absolutePath) && maxFileSize != 0)
                {
                    var file = new FileInfo(absolutePath);
                    if (file.Length > maxFileSize)
                    {
                        string nextTmpFilePath = string.Empty;

                        do
                        {
                            // The index is padded to three digits, so 7 becomes 007 and 12 becomes
                            // 012; from 1000 on it is used unpadded.
                            var i = fileIndex++.ToString();
                            if (i.Length < 3)
                            {
                                i = (i.Length == 1 ? "00" : "0") + i;
                            }

                            // Rolled names are yyyyMMddN###_source_obvetor.ext in Multi mode and
                            // yyyyMMddN###_obvetor.ext otherwise, dated by the day argument;
                            // numbers already taken on disk are skipped.
                            if (fileMultiplicity == LogFileMultiplicity.Multi)
                            {
                                nextTmpFilePath = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyyMMdd}N{2}_{3}_obvetor.{4}", path, day,
                                                                i, sourceName, fileExtension);
                            }
                            else
                            {
                                nextTmpFilePath = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyyMMdd}N{2}_obvetor.{3}", path, day, i,
                                                                fileExtension);
                            }
                        } while (File.Exists(nextTmpFilePath));

                        file.MoveTo(nextTmpFilePath);
                    }
                }

                if (dayChange)
                {
                    // Cleanup runs only on a day change and only if some limit is non-zero.
                    // Negative limits still reach DeleteOldFiles, but each of its passes needs a
                    // value above zero. In Multi mode the _source suffix limits the search to this
                    // source's files.
                    if (fileAmount != 0 || dayAmount != 0 || maxDirSize != 0)
                    {
                        try
                        {
                            DeleteOldFiles(path,
                                           fileExtension,
                                           LogFileMultiplicity.Multi.Equals(fileMultiplicity) ? "_" + sourceName : string.Empty,
                                           fileAmount,
                                           dayAmount,
                                           maxDirSize);
                        }
                        catch (Exception e)
                        {
                            // Errors go to the callback as a CriticalError entry while the lock is
                            // still held; without a callback they are dropped.
                            if ( logMethod != null )
                            {
                                logMethod(new LogData(LogDataType.CriticalError, DateTime.Now, string.Empty,
                                                             "Błąd usuwania pliku logowania! " + e.Message,
                                                             "LogWriter",
                                                              false));
                            }
                        }
                    }
                }
                
                return absolutePath;
            }
        }

        /// <summary>
        /// Returns the rolled files and, in PerDay mode, the past daily files; the live file is excluded.
        /// </summary>
        private FileInfo[] GetRolledFiles(DirectoryInfo logDirectory, string searchPattern)
        {
            var files = logDirectory.GetFiles(searchPattern);
            if (fileMultiplicity != LogFileMultiplicity.PerDay)
            {
                return files;
            }
            // The eight ? wildcards cover the yyyyMMdd part of past daily file names.
            var dailyFiles = logDirectory.GetFiles(TemporaryLogFilename + "_????????_obvetor." + fileExtension)
                                         .Where(f => !string.Equals(f.Name, currentFileName, StringComparison.OrdinalIgnoreCase));
            return files.Concat(dailyFiles).ToArray();
        }

        /// <summary>
        /// Only rolled files matching *N???[_source]_obvetor.ext, plus past daily files in PerDay
        /// mode for the day and size limits, are touched; the live "aktualny" file is never included.
        /// </summary>
        private void DeleteOldFiles(string path, string fileExtension, string additionalFileName, int fileAmount, int dayAmount, long maxDirSize)
        {
            var logDirectory = new DirectoryInfo(path);
            if (logDirectory.Exists)
            {
                // Matches rolled names: the three ? stand for the roll index and the leading * for
                // the date.
                string searchPattern = "*N???" + additionalFileName + "_obvetor." + fileExtension;

                var filesToDelete = new System.Collections.Generic.List<FileInfo>();

                // Skasowanie po dniach
                if (dayAmount > 0)
                {
                    // Each pass rescans the directory, so files removed by an earlier pass are not
                    // counted again.
                    var files = GetRolledFiles(logDirectory, searchPattern).OrderBy(f => f.LastWriteTimeUtc);
                    foreach (var file in files)
                    {
                        var ts = DateTime.UtcNow - file.LastWriteTimeUtc;
                        // TimeSpan.Days truncates, so with dayAmount 3 a file last written 3 days
                        // 23 hours ago stays and one written 4 days ago is deleted.
                        if (ts.Days > dayAmount)
                        {
                            filesToDelete.Add(file);
                        }
                    }

                    foreach (var file in filesToDelete)
                    {
                        // A file that cannot be deleted is reported and skipped, and the remaining
                        // files are still tried.
                        try
                        {
                            file.Delete();
                        }
                        catch (Exception e)
                        {
                            if ( logMethod != null )
                            {
                                logMethod(new LogData(LogDataType.Error, DateTime.Now, string.Empty,
                                                             "Błąd usuwania pliku logowania! (" + file.FullName + "): " + e.Message,
                                                             "LogWriter",
                                                              false));
                            }
                        }
                    }
                    filesToDelete.Clear();
                }

                // Skasowanie po plikach
                if (fileAmount > 0)
                {
                    // This pass uses only rolled files, not the past daily files that
                    // GetRolledFiles adds in PerDay mode.
                    var files = logDirectory.GetFiles(searchPattern).OrderBy(f => f.LastWriteTimeUtc);
                    if ( files.Count() >= fileAmount )
                    {
                        // Deletes the oldest count - fileAmount + 1 files, leaving fileAmount - 1:
                        // with 10 files and fileAmount 5 it deletes 6 and keeps 4. Below the limit
                        // filesToDelete stays empty from the previous Clear, so nothing is
                        // removed.
                        filesToDelete = files.Take( files.Count() - fileAmount + 1 ).ToList();
                    }

                    foreach (var file in filesToDelete)
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch (Exception e)
                        {
                            if ( logMethod != null )
                            {
                                logMethod(new LogData(LogDataType.Error, DateTime.Now, string.Empty,
                                                             "Błąd usuwania pliku logowania! (" + file.FullName + "): " + e.Message,
                                                             "LogWriter",
                                                              false));
                            }
                        }
                    }
                    filesToDelete.Clear();
                }

                // Skasowanie po rozmiarze
                if (maxDirSize > 0)
                {
                    var files = GetRolledFiles(logDirectory, searchPattern).OrderBy(f => f.LastWriteTimeUtc);
                    // The live file is not in this sum, so the limit applies to rolled and past
                    // daily files only.
                    var dirSize = files.Sum(f => f.Length);
                    if (dirSize > maxDirSize)
                    {
                        long del = 0;
                        var toDelete = dirSize - maxDirSize;
                        // Oldest files are taken until the bytes freed reach the excess. With 120
                        // MB against a 100 MB limit, 20 MB must go, so files of 8, 7 and 9 MB are
                        // all deleted, because the first two give only 15 MB.
                        foreach (var file in files)
                        {
                            filesToDelete.Add(file);
                            del += file.Length;
                            if (del >= toDelete)
                            {
                                break;
                            }
                        }
                        foreach (var file in filesToDelete)
                        {
                            try
                            {
                                file.Delete();
                            }
                            catch (Exception e)
                            {
                                if ( logMethod != null )
                                {
                                    logMethod(new LogData(LogDataType.Error, DateTime.Now, string.Empty,
                                                                 "Błąd usuwania pliku logowania! (" + file.FullName + "): " + e.Message,
                                                                 "LogWriter",
                                                                  false));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
