using Obvetor.ObraTix.Extensions;

namespace Obvetor.ObraTix.Model.Entities.Devices
{
    #region Common

    /// <summary>
    /// Poziomy uprawnień do bazy danych AVL/U
    /// </summary>
    public enum AVLUClientACLLevels: short
	{
        /// <summary>
        /// ADMIN access to AVL/U database - use carefully!
        /// </summary>
        [EnumDescription("Administrator")]
        Admin = 10,
        /// <summary>
        /// EDIT access to AVL/U database
        /// </summary>
        [EnumDescription("Edycja")]
        Edit = 8,
        /// <summary>
        /// HANDLE access to AVL/U database
        /// </summary>
        [EnumDescription("Obsługa żądań")]
        Handle = 6,
        /// <summary>
        /// PUBLISH access to AVL/U database 
        /// </summary>
        [EnumDescription("Wstawianie danych")]
        Publish = 4,
        /// <summary>
        /// PUBLISHGPS access to AVL/U database 
        /// </summary>
        [EnumDescription("Wstawianie danych GPS")]
        PublishGPS = 3,
        /// <summary>
        /// READ access to AVL/U database
        /// </summary>
        [EnumDescription("Odczyt danych")]
        Read = 2,
        /// <summary>
        /// ANONYMOUS access to AVL/U database - no login or password required - can only get <b>public descriptions of devices</b>
        /// </summary>
        [EnumDescription("Anonimowy")]
        Anonymous = 0,
    };


    /// <summary>
    /// Sposób dostępu (zezwalania/odmawiania) do AVL/U (odwołania z sieci lub własne)
    /// </summary>
    public enum AVLUClientAccessType: short
    {
        /// <summary>
        /// DENY - unrestricted access forbidden
        /// </summary>
        [EnumDescription("Odmowa dostępu")]
        DENY = 0,
        /// <summary>
        /// UNRESTRICTED - unrestricted access allowed
        /// </summary>
        [EnumDescription("Dostęp nieograniczony")]
        UNRESTRICTED = 1,
        /// <summary>
        /// Only ALLOW rules applied (and DENY of course)
        /// </summary>
        [EnumDescription("Reguły ALLOW")]
        ALLOW_RULES = 2,
        /// <summary>
        /// Only DENY rules applied
        /// </summary>
        [EnumDescription("Reguły DENY")]
        DENY_RULES = 3
    }

    /// <summary>
    /// Rodzaj reguły dostępu (zezwolenie/odmowa) do AVL/U
    /// </summary>
    public enum AVLUClientAclRuleType: short
    {
        /// <summary>
        /// The ALLOW rule kind, stored as 0. Note that AVLUClientAccessType.DENY is also 0, so
        /// mixing the two enums up would turn an allow into a deny.
        /// </summary>
        [EnumDescription("Reguła ALLOW")]
        ALLOW = 0,
        /// <summary>
        /// The DENY rule kind, stored as 1, whereas AVLUClientAccessType uses 1 for UNRESTRICTED.
        /// Convert between these enums by name, never by number.
        /// </summary>
        [EnumDescription("Reguła DENY")]
        DENY = 1
    }

    /// <summary>
    /// Rodzaj dostępu do AVL/U (protokoły TCP/IP)
    /// </summary>
    public enum AVLUAccessProtocolType: short
    {
        /// <summary>
        /// HTTP - cleartext access to devices
        /// </summary>
        [EnumDescription("HTTP")]
        HTTP = 0,
        /// <summary>
        /// HTTPS - SSL encrypted access to devices
        /// </summary>
        [EnumDescription("HTTPS")]
        HTTPS = 1,
        /// <summary>
        /// HTTPS with X.509 client certificate - SSL encrypted access to devices with X.509 client certificate authentication
        /// </summary>
        [EnumDescription("HTTPS z X.509")]
        X_509 = 2
    }

    #endregion
}
