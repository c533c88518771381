namespace SelnoVex.Enums
    {
    /// <summary>
    /// Returned error codes indicating CTI operation's completion status.
    /// </summary>
    public enum SelnoVexStatus : short
        {
        /// <summary>
        /// Zero means success; any other value is an error. LineUnavailable follows with the value
        /// 1.
        /// </summary>
        OK = 0

        // Inicjalizaca
        , LineUnavailable
        }
    }
