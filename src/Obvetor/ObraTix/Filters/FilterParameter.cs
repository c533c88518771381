namespace Obvetor.ObraTix.Filters
{
    /// <summary>
    /// Class representing filter parameter.
    /// </summary>
    public class FilterParameter
    {
        #region Private Members
        /// <summary>
        /// The name of the paremeter.
        /// </summary>
        private string paramName;

        /// <summary>
        /// The type of the parameter.
        /// </summary>
        private System.Data.DbType paramType;

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        private object paramValue;
        #endregion

        #region Public Properties

        /// <summary>
        /// The name of the paremeter.
        /// </summary>
        public string ParamName
        {
            get { return paramName; }
            set { paramName = value; }
        }

        /// <summary>
        /// The type of the parameter.
        /// </summary>
        public System.Data.DbType ParamType
        {
            // Set by FilterBase.AddParameter from the runtime type of the value; null and unmapped
            // types get DbType.Object.
            get { return paramType; }
            set { paramType = value; }
        }

        /// <summary>
        /// The value of the parameter.
        /// </summary>
        public object ParamValue
        {
            // Bound as given. For LIKE conditions it already carries the % wildcards.
            get { return paramValue; }
            set { paramValue = value; }
        }
        #endregion
    }
}
