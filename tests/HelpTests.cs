/*
 * Tests the help, about and exit commands of the main window and the help button of the data setup
 * dialog, each inside Harness.Run with its recorded dialogs. The help cases first set the registry
 * help address and the local manual file through setHelpUri and setManual. They then pass an
 * action to opened, which clears the record of launched commands, runs the action, pumps messages
 * and returns what was launched. The cases are checked in order: address first, then manual, then
 * neither.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace rexsvcadmin.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Registry path of the help address value; setHelpUri writes through this full path but
        /// deletes through the same subkey opened under LocalMachine, so the two spellings must
        /// stay in step.
        /// </summary>
        private const string HelpKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\DHI";
        /// <summary>
        /// Manual path under the harness install folder; setManual creates or removes it, and the
        /// expected launch commands end with it.
        /// </summary>
        private static readonly string Manual = Path.Combine(Harness.InstallFolder, "DHI Remote Simulation", "Manuals", "RemoteSimulationUser.pdf");

        /// <summary>
        /// A null uri removes the HelpURI value instead of writing it; a missing key is skipped and
        /// DeleteValue is told not to throw on a missing value, so the removal in the finally block
        /// can run more than once.
        /// </summary>
        private static void setHelpUri(string uri)
        {
            if (uri != null)
            {
                Registry.SetValue(HelpKey, "HelpURI", uri);
            }
            else
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\DHI", true))
                {
                    if (key != null)
                    {
                        key.DeleteValue("HelpURI", false);
                    }
                }
            }
        }

        private static void setManual(bool present)
        {
            if (present)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Manual));
                // The content is just a short PDF header line; the tests check only which path
                // gets launched.
                File.WriteAllText(Manual, "%PDF-1.4");
            }
            else if (File.Exists(Manual))
            {
                File.Delete(Manual);
            }
        }

        private static string[] opened(System.Action open)
        {
            // Clearing the record first means the returned commands come only from this action.
            File.Delete(Harness.Recorded);
            open();
            // Messages are pumped for 1000 ms so work queued by the action can finish before the
            // record is read.
            Harness.Pump(1000);
            return Harness.RecordedCommands();
        }

        [Fact]
        public void F1AndHelpOpenTheHelpAddressOrElseTheLocalManual()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                ToolStripMenuItem help = Harness.Get<ToolStripMenuItem>(main, "helpToolStripMenuItem1");
                // F1 is delivered by calling the form's KeyDown handler by name rather than
                // through real key input.
                System.Action f1 = () => Harness.Call(main, "RexSvcAdmin_KeyDown", main, new KeyEventArgs(Keys.F1));
                try
                {
                    setHelpUri("http://help.invalid/");
                    setManual(true);
                    // With both an address and the manual present, the address wins and the
                    // expected command has a fixed suffix appended to it; F1 and the menu item
                    // must give the same command.
                    Assert.Equal(new[] {"xdg-open http://help.invalid/2017/Rexconsole/"}, opened(f1));
                    Assert.Equal(new[] {"xdg-open http://help.invalid/2017/Rexconsole/"}, opened(help.PerformClick));

                    setHelpUri(null);
                    Assert.Equal(new[] {"xdg-open " + Manual}, opened(f1));
                    Assert.Equal(new[] {"xdg-open " + Manual}, opened(help.PerformClick));

                    setManual(false);
                    // With neither an address nor a manual, nothing is launched from either entry
                    // point.
                    Assert.Empty(opened(f1));
                    Assert.Empty(opened(help.PerformClick));
                }
                finally
                {
                    // Removing the address here keeps a failed assertion from leaving it set for
                    // other tests.
                    setHelpUri(null);
                }
            });
        }

        [Fact]
        public void SetupHelpOpensTheLocalManualWhereItExists()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                Harness.Get<Button>(main, "btnDataServiceSetup").PerformClick();
                DataServiceSetup form = Harness.OpenForm<DataServiceSetup>();
                Button help = Harness.Get<Button>(form, "btnHelp");
                setManual(true);
                Assert.Equal(new[] {"xdg-open " + Manual}, opened(help.PerformClick));
                setManual(false);
                Assert.Empty(opened(help.PerformClick));
            });
        }

        [Fact]
        public void AboutShowsTheProgramNameAndTheRootKeysLastSegment()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                Harness.Get<ToolStripMenuItem>(main, "aboutToolStripMenuItem").PerformClick();
                // The about text is taken from the single recorded dialog; it must end with the
                // last segment of the program's root key.
                Assert.Equal("About: - Configuration Management of REXSVC | 2017", Assert.Single(dialogs.Seen));
            });
        }

        [Fact]
        public void ExitClosesTheMainWindowAndEndsTheProgram()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = new RexSvcAdmin();
                // Application.Run blocks until the main window closes, so a timer clicks Exit
                // after 300 ms; it stops itself on its first tick so it fires only once.
                Timer exit = new Timer {Interval = 300};
                exit.Tick += delegate
                {
                    exit.Stop();
                    Harness.Get<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
                };
                exit.Start();
                Application.Run(main);
                // Reaching this line shows the message loop ended, and IsDisposed shows the window
                // was closed rather than hidden.
                Assert.True(main.IsDisposed);
                // The configuration file locks are released, as after every other main window in
                // these tests.
                main.unlockAllConfigurationFiles();
            });
        }
    }
}
