namespace Obvetor.ObraTix.ObvetorHyperlinkManager
{
    /// <summary>
    /// Implementations are created anew for each link they handle.
    /// </summary>
    public interface IHyperlinkExecute
    {
        /// <summary>
        /// Procedura wywoływana, gdy wykonywany jest hyperlink.
        /// </summary>
        /// <param name="hyperlink">Hyperlink, który jest wykonywany.</param>
        void ExecuteLink(ObvetorHyperlink hyperlink);
    }
}
