namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Zero is named ShouldNot, so an unset value reads as ShouldNot rather than Yes or No.
    /// </summary>
    public enum MsgDirectRecipient : short
    {
        /// <summary>
        /// Should not
        /// </summary>
        ShouldNot = 0,

        /// <summary>
        /// Teraz(bezpośrenio)
        /// </summary>
        Yes = 1,
        
        /// <summary>
        /// Do stanowiska(zaadresowane bezpośrenio)
        /// </summary>
        No = 2,

        /// <summary>
        /// Przez dyspozytora (przekierowany)
        /// </summary>
        Redirect = 3
    }
}
