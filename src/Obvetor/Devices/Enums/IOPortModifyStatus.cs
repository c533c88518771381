namespace Obvetor.Devices.Enums
{
    /// <summary>
    /// Status modyfikacji portu
    /// </summary>
    public enum IOPortModifyStatus
    {
        /// <summary>
        /// Values are implicit, and the default is Unknown.
        /// </summary>
        Unknown,
        Modified,
        Unchanged,
        ChangeSubmit
    }
}
