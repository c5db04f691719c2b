/*
 * Tests the main window's service panel: state labels, start, stop and restart buttons, enable
 * boxes, port labels and log buttons, all driven through Harness service entries and configuration
 * files. Each test prepares entries with Harness.SetService or deletes them from the services
 * folder, opens the window, and reads controls by name through status and enabled. When a test
 * closes a window and opens another, or changes a configuration file from outside, it calls
 * unlockAllConfigurationFiles first.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace rexsvcadmin.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Status labels are named lbl, then the service, then ServiceStatus, so service is
        /// Application, Data or Feature.
        /// </summary>
        private static string status(RexSvcAdmin main, string service)
        {
            return Harness.Get<Label>(main, "lbl" + service + "ServiceStatus").Text;
        }

        private static bool enabled(RexSvcAdmin main, string control)
        {
            return Harness.Get<Control>(main, control).Enabled;
        }

        [Fact]
        public void LoadShowsEachServiceStatePortAndLogButton()
        {
            Harness.Run(dialogs =>
            {
                // The data service is not set here, and the assertions below expect its status to
                // read Stopped.
                Harness.SetService("dhiappsvc", "Auto", "Running");
                Harness.SetService("dhifeaturesvc", "Disabled", "Stopped");
                // Only the application log exists, so only its view-log button should be enabled.
                File.WriteAllText(Harness.ConfigFile("appsvc.log"), "started");
                RexSvcAdmin main = Harness.OpenMain();

                Assert.Empty(dialogs.Seen);
                Assert.Equal("Running", status(main, "Application"));
                Assert.True(enabled(main, "btnApplicationServiceStop") && !enabled(main, "btnApplicationServiceStart"));
                Assert.Equal("Stopped", status(main, "Data"));
                Assert.True(enabled(main, "btnDataServiceStart") && !enabled(main, "btnDataServiceStop"));
                Assert.Equal("Disabled", status(main, "Feature"));
                Assert.False(Harness.Get<CheckBox>(main, "chkFeatureService").Checked);
                // A disabled service keeps its enable box usable so it can be turned back on,
                // while Start stays off.
                Assert.True(enabled(main, "chkFeatureService") && !enabled(main, "btnFeatureServiceStart"));
                // The three port labels are read as text and compared in application, data,
                // feature order.
                Assert.Equal(new[] {"5007", "5009", "5005"}, new[] {main.lblApplicationServicePort.Text, main.lblDataServicePort.Text, main.lblFeatureServicePort.Text});
                Assert.True(enabled(main, "btnApplicationServiceViewLog"));
                Assert.False(enabled(main, "btnDataServiceViewLog") || enabled(main, "btnFeatureServiceViewLog"));

                // A configuration file that could not be written before the start is named once
                // the window is up.
                main.Close();
                // The files are unlocked before the delete; with datatier.xml gone, the reopened
                // window is still shown and reports the missing file in one error.
                main.unlockAllConfigurationFiles();
                File.Delete(Harness.ConfigFile("datatier.xml"));
                main = Harness.OpenMain();
                Assert.True(main.Visible);
                Assert.Equal("Error: - Data tier configuration file does not exist!\n", Assert.Single(dialogs.Seen));
            });
        }

        [Fact]
        public void MissingServicesAreGreyedAndNamedInOneNotice()
        {
            Harness.Run(dialogs =>
            {
                // Deleting an entry from the services folder makes that service unknown to the
                // window.
                File.Delete(Path.Combine(Harness.ServicesFolder, "dhidatasvc"));
                RexSvcAdmin main = Harness.OpenMain();
                // With one missing service the heading says Service; with two it says Service(s)
                // and puts each on its own line, still in one dialog.
                Assert.Equal("Error: Service could not be found!\n\nData service could not be found!", Assert.Single(dialogs.Seen));
                Assert.False(enabled(main, "chkDataService") || enabled(main, "btnDataServiceStart") || enabled(main, "btnDataServiceSetup"));
                main.Close();
                main.unlockAllConfigurationFiles();

                // Seen is cleared so the second window's notice is checked alone; the data entry
                // is still deleted, so both services are now missing.
                dialogs.Seen.Clear();
                File.Delete(Path.Combine(Harness.ServicesFolder, "dhifeaturesvc"));
                Harness.OpenMain();
                Assert.Equal("Error: Service(s) could not be found!\n\nData service could not be found!\nFeature service could not be found!", Assert.Single(dialogs.Seen));
            });
        }

        [Fact]
        public void TheTimerAndF5FollowChangesMadeFromOutside()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                // The state changes after the window is open, so only the periodic refresh can
                // show it; the 1500 ms pump gives that refresh time to run.
                Harness.SetService("dhiappsvc", "Manual", "Running");
                File.WriteAllText(Harness.ConfigFile("datasvc.log"), "started");
                Harness.Pump(1500);
                Assert.Equal("Running", status(main, "Application"));
                Assert.True(enabled(main, "btnDataServiceViewLog"));

                // F5 reads the ports again, and names the missing files in one error.
                main.unlockAllConfigurationFiles();
                // The port is changed to 6005 while unlocked and the locks are restored before F5;
                // datatier.xml is deleted only after relocking, and F5 must both pick up the new
                // port and report the missing file.
                string file = Harness.ConfigFile("dhifeaturesvc.xml");
                File.WriteAllText(file, File.ReadAllText(file).Replace("<port>5005</port>", "<port>6005</port>"));
                main.lockAllConfigurationFiles();
                File.Delete(Harness.ConfigFile("datatier.xml"));
                Harness.Call(main, "RexSvcAdmin_KeyDown", main, new KeyEventArgs(Keys.F5));
                Assert.Equal("6005", main.lblFeatureServicePort.Text);
                Assert.Equal("Error: - Data tier configuration file does not exist!\n", Assert.Single(dialogs.Seen));
            });
        }

        [Fact]
        public void StartRestartAndStopChangeEachServiceAndThePanelFollows()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                // Each pair maps the name part used in the buttons to the service entry name.
                foreach (string[] service in new[] {new[] {"Application", "dhiappsvc"}, new[] {"Data", "dhidatasvc"}, new[] {"Feature", "dhifeaturesvc"}})
                {
                    Harness.Get<Button>(main, "btn" + service[0] + "ServiceStart").PerformClick();
                    // ServiceEntry gives start mode and state on one line; each button is checked
                    // in the entry and in the panel label.
                    Assert.Equal("StartMode=Manual State=Running", Harness.ServiceEntry(service[1]));
                    Assert.Equal("Running", status(main, service[0]));

                    Harness.Get<Button>(main, "btn" + service[0] + "ServiceRestart").PerformClick();
                    Assert.Equal("StartMode=Manual State=Running", Harness.ServiceEntry(service[1]));
                    Assert.Equal("Running", status(main, service[0]));

                    Harness.Get<Button>(main, "btn" + service[0] + "ServiceStop").PerformClick();
                    Assert.Equal("StartMode=Manual State=Stopped", Harness.ServiceEntry(service[1]));
                    Assert.Equal("Stopped", status(main, service[0]));
                }
                Assert.Empty(dialogs.Seen);
            });
        }

        [Fact]
        public void TheEnableBoxSetsTheStartModeOnYesAndGoesBackOnNo()
        {
            Harness.Run(dialogs =>
            {
                Harness.SetService("dhidatasvc", "Disabled", "Stopped");
                Harness.SetService("dhiappsvc", "Manual", "Running");
                RexSvcAdmin main = Harness.OpenMain();
                CheckBox dataBox = Harness.Get<CheckBox>(main, "chkDataService");

                // dialogs.Answer is the reply to the confirmation; with No, both the box and the
                // entry stay as they were.
                dialogs.Answer = "No";
                Harness.Click(dataBox);
                Assert.False(dataBox.Checked);
                Assert.Equal("StartMode=Disabled State=Stopped", Harness.ServiceEntry("dhidatasvc"));

                dialogs.Answer = "Yes";
                Harness.Click(dataBox);
                Assert.True(dataBox.Checked);
                // Enabling a disabled service sets its mode to Auto but leaves it stopped.
                Assert.Equal("StartMode=Auto State=Stopped", Harness.ServiceEntry("dhidatasvc"));
                Assert.Equal("Stopped", status(main, "Data"));

                // Answer is still Yes, so unticking the running application service disables it,
                // and its entry then shows it stopped as well.
                Harness.Click(Harness.Get<CheckBox>(main, "chkApplicationService"));
                Assert.Equal("StartMode=Disabled State=Stopped", Harness.ServiceEntry("dhiappsvc"));
                Assert.Equal("Disabled", status(main, "Application"));
                // Each dialog text is reduced to a key phrase; the data question appears twice,
                // once for each answer.
                Assert.Equal(new[] {"enable data", "enable data", "disable application"},
                             dialogs.Seen.Select(text => text.Contains("enable data") ? "enable data" : text.Contains("disable application") ? "disable application" : text));

                // Where the start mode cannot be changed, as with too few rights, the box and the
                // panel show the service as it is. Writes to /proc/version fail even for root.
                string entry = Path.Combine(Harness.ServicesFolder, "dhidatasvc");
                File.Delete(entry);
                // The box was ticked, so this click tries to disable the service; because the
                // write fails, the box stays ticked and the label unchanged.
                Process.Start("ln", "-s /proc/version '" + entry + "'").WaitForExit();
                Harness.Click(dataBox);
                Assert.True(dataBox.Checked);
                Assert.Equal("Stopped", status(main, "Data"));
            });
        }

        [Fact]
        public void ViewLogShowsTheServiceLogFile()
        {
            Harness.Run(dialogs =>
            {
                File.WriteAllText(Harness.ConfigFile("featuresvc.log"), "started");
                RexSvcAdmin main = Harness.OpenMain();
                Harness.Get<Button>(main, "btnFeatureServiceViewLog").PerformClick();
                Harness.Pump(1000);
                // The log button launches notepad.exe with the path AdminHelper gives for the
                // feature log.
                Assert.Equal("notepad.exe " + AdminHelper.getFeatureServiceLogFilename(), Assert.Single(Harness.RecordedCommands()));
            });
        }

        [Fact]
        public void ServiceStateLetsDisabledWinOverRunningAndGivesNotFoundForAMissingService()
        {
            Harness.Run(dialogs =>
            {
                // Disabled combined with Running must read disabled, Start Pending must read
                // starting, and the deleted data entry notfound.
                Harness.SetService("dhiappsvc", "Disabled", "Running");
                Harness.SetService("dhifeaturesvc", "Auto", "Start Pending");
                File.Delete(Path.Combine(Harness.ServicesFolder, "dhidatasvc"));
                // The window is only constructed and getServiceState is called on it directly; the
                // unlock at the end follows the same pattern as after every other window.
                RexSvcAdmin main = new RexSvcAdmin();
                Assert.Equal("disabled", main.getServiceState("dhiappsvc"));
                Assert.Equal("notfound", main.getServiceState("dhidatasvc"));
                Assert.Equal("starting", main.getServiceState("dhifeaturesvc"));
                main.unlockAllConfigurationFiles();
            });
        }
    }
}
