/*
 * Keeps one process-wide dictionary of build properties that Init fills from name=value
 * command-line arguments. Defs reads VERSION_BUILD and PRODUCT_CLIENT_TAG from it on every access.
 * Lookups are case-insensitive because the class extends StringDictionary.
 */
using System.Collections.Specialized;

namespace Setup.Common
{
    public sealed class BuildProperties : StringDictionary
    {
        /// <summary>
        /// The instance is created once during type initialization, and the private constructor
        /// below blocks any other instance.
        /// </summary>
        private static readonly BuildProperties s_instance = new BuildProperties();

        private BuildProperties()
        {
        }

        public static BuildProperties Instance
        {
            get { return s_instance; }
        }

        /// <summary>Reads "name=value" pairs, optionally prefixed with "/D", from the command line.</summary>
        public void Init(string[] args)
        {
            // Init can be called more than once. A later argument with the same name, in any
            // letter case, overwrites the earlier value.
            foreach (string arg in args)
            {
                // Splitting on every '=' keeps only the text between the first and second one,
                // e.g. /DTAG=a=b stores "a" under TAG.
                string[] parts = arg.Split(new char[] { '=' });
                string name = parts[0];

                // Only an upper-case /D prefix is removed, so /dTAG=x is stored under the name
                // /dTAG.
                if (name.StartsWith("/D"))
                {
                    name = name.Substring(2);
                }

                // An argument without '=' still adds its name with an empty value, which the Defs
                // properties then return instead of their defaults.
                this[name] = parts.Length > 1 ? parts[1] : "";
            }
        }
    }
}
