namespace Obvetor.ObraTix.Model.Entities.OU
{
    /// <summary>
    /// Typ parametru
    /// </summary>
    public enum SystemParameterType : short
    {
        /// <summary>
        /// Typ tekstowy
        /// </summary>
        stringType = 0,

        /// <summary>
        /// Typ liczbowy ( Int32 )
        /// </summary>
        numericType = 1,

        /// <summary>
        /// Typ liczb zmiennoprzecinkowych ( double )
        /// </summary>
        floatingType = 2,

        /// <summary>
        /// Typ BIT
        /// </summary>
        boolType = 3,

        /// <summary>
        /// Data lokalna
        /// </summary>
        dateTimeType = 4,

        /// <summary>
        /// Słownik PARAMETER_NAME in PARAMETER_VALUE
        /// </summary>
        dictionaryValueType = 5,

        /// <summary>
        /// ENTITY_NAME in XMLPickle (XMLFIELD)
        /// </summary>
        xmlType = 6
    }
}
