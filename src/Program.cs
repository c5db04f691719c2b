/*
 * Starts the admin tool only for a process in the Administrators role, showing a resource-text
 * error otherwise, then exits if SingleInstance.Run returns false, and otherwise checks
 * configuration files before running the main form.
 */
using System;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;

namespace rexsvcadmin
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      ResourceManager resources = new ResourceManager("rexsvcadmin.Properties.Resources", typeof(Program).Assembly);
      if (!isRunAsAdmin())
      {
        MessageBox.Show(resources.GetString("DoNotHaveProperPrevilege"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      // This gate runs only after the privilege check passes, and a false result exits without any
      // message.
      if (!SingleInstance.Run())
      {
        return;
      }

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      AdminHelper.checkConfigurationFiles();
      Application.Run(new RexSvcAdmin());
    }

    public static bool isRunAsAdmin()
    {
      WindowsIdentity identity = WindowsIdentity.GetCurrent();
      // A null identity counts as not admin.
      if (identity == null)
      {
        return false;
      }
      WindowsPrincipal principal = new WindowsPrincipal(identity);
      return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }
  }
}
