using System;

namespace Obvetor.XACCv3
{
    /// <summary>
    /// Lista grup klientow
    /// </summary>
    public class XClientGroups
    {
        #region XCG communication group type

        /// <summary>
        /// Group code for the PSP group. It is the only negative value here, so it cannot collide
        /// with a positive group number.
        /// </summary>
        public const SByte XcgPSP = -1;

        #endregion
    }
    
}
