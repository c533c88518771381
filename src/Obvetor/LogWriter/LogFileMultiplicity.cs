namespace Obvetor.LogWriter
{
    /// <summary>
    /// This enumeration type indicates how logdata is written to a file.
    /// It can be in one long file, every record in one file or every record
    /// in one file and all thoose files are located in subfolders - one folder
    /// named by one day (record will be written to one folder until the next day).
    /// </summary>
    public enum LogFileMultiplicity
    {
        /// <summary>
        /// Only One and PerDay write the source with each record.
        /// </summary>
        One, // - writes all records to a single file
        Multi, // - writes every record to a separate file
        PerDay, // - writes records to a new file every day
    }
}
