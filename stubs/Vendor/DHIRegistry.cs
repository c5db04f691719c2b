// Stand-in for the vendor library's DHIRegistry, compiled in where that library is absent. The
// installation's root key, two segments joined by a backslash (e.g. Vendor\2017), comes from the
// setting REXSVC_ROOT_KEY; where it is not set, as on a machine without the product, it throws.
using System;

namespace DHI.DHIfl
{
    public static class DHIRegistry
    {
        public static string GetRootKey()
        {
            string rootKey = Environment.GetEnvironmentVariable("REXSVC_ROOT_KEY");
            if (string.IsNullOrEmpty(rootKey))
            {
                throw new InvalidOperationException("No installation root key is set (REXSVC_ROOT_KEY).");
            }
            return rootKey;
        }
    }
}
