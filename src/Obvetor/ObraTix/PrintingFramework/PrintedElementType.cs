namespace Obvetor.ObraTix.PrintingFramework
{
    /// <summary>
    /// Typ elementu, który jest drukowany
    /// Musi być zgodny z elementami typu wyliczeniowego
    /// PrintedElementType znajdującego się w GUIFramework.
    /// </summary>
    public enum PrintedElementType
    {
        /// <summary>
        /// Member order and names must match PrintedElementType in GUIFramework, since values are
        /// implicit and start at zero.
        /// </summary>
        Report,
        GridControl,
        TreeList,
        BandedTreeList,
        Chart,
        RichEdit,
    }
}
