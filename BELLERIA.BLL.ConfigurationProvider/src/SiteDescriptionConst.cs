/*
 * Defines fixed string names in two groups. One group holds three root-level names; the other
 * holds a region name, "SITE", and the keys of the individual site parameters. Because these are
 * const fields, the compiler copies their values into any assembly that uses them, so changing a
 * value here needs those assemblies to be rebuilt before they see it.
 */
namespace BELLERIA.BLL.ConfigurationProvider
{
    public static class SiteDescriptionConst
    {
        /// <summary>
        /// The three root-level names, all in lower case.
        /// </summary>
        public const string                 ROOT_NODE_NAME                                  = "root";
        public const string                 ROOT_NODE_PLATFORM                              = "platform";
        public const string                 ROOT_NODE_VERSION                               = "version";

        /// <summary>
        /// Names the region that groups the keys below, rather than a single parameter.
        /// </summary>
        public const string                 PARAMETER_REGION                                = "SITE";
        /// <summary>
        /// The casing is mixed: Crypted and Name are in mixed case, and the other keys are in upper
        /// case. Any comparison that is case-sensitive must use these exact spellings.
        /// </summary>
        public const string                 PARAMETER_CRYPTED                               = "Crypted";
        public const string                 PARAMETER_NAME                                  = "Name";
        public const string                 PARAMETER_SERVER                                = "Server";
        public const string                 PARAMETER_DB                                    = "DB";
        public const string                 PARAMETER_USER                                  = "USER";
        public const string                 PARAMETER_PASSWORD                              = "PASSWORD";
        /// <summary>
        /// Only a key name. Nothing in this group fixes a unit or a format for its value.
        /// </summary>
        public const string                 PARAMETER_TIMEOUT                               = "TIMEOUT";
        public const string                 PARAMETER_PROVIDER                              = "PROVIDER";
        public const string                 PARAMETER_INTEGRATED                            = "INTEGRATED";
        public const string                 PARAMETER_INTEGRATEDARM                         = "INTEGRATEDARM";
        public const string                 PARAMETER_FUNC                                  = "FUNC";
        public const string                 PARAMETER_PROC                                  = "PROC";
        public const string                 PARAMETER_KERNEL                                = "KERNEL";
        public const string                 PARAMETER_IMAGES                                = "IMAGES";
        public const string                 PARAMETER_LAYOUTS                               = "LAYOUTS";
        public const string                 PARAMETER_TEMP                                  = "TEMP";
    }
}
