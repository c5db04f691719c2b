// Stand-in for the vendor library's DHIConfigFiles, compiled in where that library is absent. The
// installation folder comes from the setting REXSVC_INSTALL_ROOT; where it is not set, as on a
// machine without the product, it throws.
using System;

namespace DHI.DHIfl
{
    public static class DHIConfigFiles
    {
        public static string GetInstallationRoot()
        {
            string installationRoot = Environment.GetEnvironmentVariable("REXSVC_INSTALL_ROOT");
            if (string.IsNullOrEmpty(installationRoot))
            {
                throw new InvalidOperationException("No installation folder is set (REXSVC_INSTALL_ROOT).");
            }
            return installationRoot;
        }
    }
}
