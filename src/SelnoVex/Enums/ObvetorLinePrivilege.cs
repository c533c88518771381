namespace SelnoVex.Enums
    {
    /// <summary>
    /// Uprawnienia do zarządzania linią.
    /// </summary>
    public enum ObvetorLinePrivilege
        {
        /// <summary>
        /// None.
        /// </summary>
        None,
        /// <summary>
        /// Monitor.
        /// </summary>
        Monitor,

        /// <summary>
        /// Owner.
        /// </summary>
        Owner
        }
    }
