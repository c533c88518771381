namespace Obvetor.ObraTix.DAO.Implementation.BSIS
{
    /// <summary>
    /// Lista funkcji "special objects" dla Zespołów Operacyjnych
    /// </summary>
    public enum CrewFunctionTypes : long
    {
        ///<summary>
        /// Funkcja KDR
        ///</summary>
        KgCommander = 8724100001,   // dla jednostek KG

        ///<summary>
        /// Funkcja KDR
        ///</summary>
        KwCommander = 8824100001,   // dla jednostek KW

        ///<summary>
        /// Podawać jako funkcję SOO jeżeli chcemy zdalnie powoływać KM
        ///</summary>
        KmCommander = 8834100001,   // dla jednostek KM

        ///<summary>
        /// Podawać jako funkcję SOO jeżeli chcemy zdalnie powoływać JRG
        ///</summary>
        JrgCommander = 9014100001,  // dla jednostek JRG
    }
}
