/*
 * Tests the three setup dialogs opened from the main window. It checks that each dialog shows its
 * configuration files, that Ok and Apply write changes back, and that validation gathers every
 * problem into one message and leaves the files untouched. It also checks that the feature
 * dialog's grid handlers fill, rename and remove rows. openSetup clicks a service's Setup button
 * and picks up the dialog it opened, count tallies exact occurrences so that a problem reported
 * twice is caught, and saved results are read back through AdminHelper.readXmlFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using rexsvcadmin.AppXml;
using rexsvcadmin.DataXml;
using rexsvcadmin.FeatureXml;
using Xunit;

namespace rexsvcadmin.Tests
{
    public class SetupTests
    {
        /// <summary>
        /// OpenForm runs right after the click, so the dialog has to be open by then; service is
        /// Application, Data or Feature to match the button name.
        /// </summary>
        private static T openSetup<T>(RexSvcAdmin main, string service) where T : Form
        {
            Harness.Get<Button>(main, "btn" + service + "ServiceSetup").PerformClick();
            return Harness.OpenForm<T>();
        }

        private static int count(string text, string part)
        {
            // The part is escaped so any regex characters in a message are matched literally.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void ApplicationSetupShowsTheFilesAndOkWritesTheChanges()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                ApplicationServiceSetupForm form = openSetup<ApplicationServiceSetupForm>(main, "Application");
                Assert.Equal("5007", Harness.Get<TextBox>(form, "txtPort").Text);
                Assert.Equal("appdata.db", Harness.Get<TextBox>(form, "txtDatasetFileName").Text);
                Assert.Equal(new[] {"anonymous"}, Harness.Get<CheckedListBox>(form, "chkListAuthenticators").CheckedItems.Cast<string>());
                DataGridView servers = Harness.Get<DataGridView>(form, "dataGridFeatureServers");
                // The feature server grid starts with the localhost row read from
                // applicationtier.xml.
                Assert.Equal("localhost", servers.Rows[0].Cells[0].Value);

                Harness.Get<TextBox>(form, "txtPort").Text = "6007";
                // Values follow the grid's column order: name, address, port, secure.
                servers.Rows.Add("second", "node2", "5015", false);
                Harness.Get<Button>(form, "btnOk").PerformClick();

                Assert.Empty(dialogs.Seen);
                Assert.True(form.IsDisposed);
                // Ok also updates the port label on the main window.
                Assert.Equal("6007", main.lblApplicationServicePort.Text);
                ApplicationServiceConfiguration service = AdminHelper.readXmlFile<ApplicationService>(Harness.ConfigFile("dhiappsvc.xml")).applicationservice;
                Assert.Equal("6007", service.port);
                // License and the update delay were not edited, so the save must keep them as they
                // were in the files.
                Assert.Equal("corporate", service.license);
                ApplicationTierConfiguration tier = AdminHelper.readXmlFile<ApplicationTier>(Harness.ConfigFile("applicationtier.xml")).applicationtier;
                Assert.Equal("10", tier.updatefeatureserversdelay);
                Assert.Equal("anonymous", Assert.Single(tier.authenticators).name);
                // localhost is compared by name and secure flag only; the added row's false secure
                // flag is saved as 0.
                Assert.Equal(new[] {"localhost|1", "second|node2|5015|0"},
                             tier.featureservers.Select(s => s.name == "localhost" ? s.name + "|" + s.secure : s.name + "|" + s.address + "|" + s.port + "|" + s.secure));
            });
        }

        [Fact]
        public void ApplicationSetupReportsEveryProblemOnceAndSavesNothing()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                ApplicationServiceSetupForm form = openSetup<ApplicationServiceSetupForm>(main, "Application");
                string before = File.ReadAllText(Harness.ConfigFile("dhiappsvc.xml"));
                // Empty port, no authenticator and two rows without name and address: each kind
                // must appear once even with two bad rows, and no port error appears because 5015
                // and 5016 are filled.
                Harness.Get<TextBox>(form, "txtPort").Text = "";
                Harness.Get<CheckedListBox>(form, "chkListAuthenticators").SetItemChecked(0, false);
                DataGridView servers = Harness.Get<DataGridView>(form, "dataGridFeatureServers");
                servers.Rows.Add("", "", "5015", false);
                servers.Rows.Add("", "", "5016", false);
                Harness.Get<Button>(form, "btnOk").PerformClick();

                string message = Assert.Single(dialogs.Seen);
                Assert.Contains("Port number is empty!", message);
                Assert.Contains("Authenticators are not selected!", message);
                Assert.Equal(1, count(message, "Server name of the feature service is empty!"));
                Assert.Equal(1, count(message, "Server address of the feature service is empty!"));
                Assert.DoesNotContain("Server port", message);
                Assert.False(form.IsDisposed);
                // The file text is unchanged, so a failed Ok wrote nothing.
                Assert.Equal(before, File.ReadAllText(Harness.ConfigFile("dhiappsvc.xml")));
            });
        }

        [Fact]
        public void ASetupDialogWhoseFileIsMissingSaysSoAndCloses()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                // The tier file is deleted after the main window is open, so only Setup finds it
                // missing.
                File.Delete(Harness.ConfigFile("applicationtier.xml"));
                Harness.Get<Button>(main, "btnApplicationServiceSetup").PerformClick();
                // Pumping gives the dialog time to open, report the problem and close before the
                // checks.
                Harness.Pump(200);

                // The message names the file, then its full path.
                Assert.Equal("Error: Configuration file cannot be found!\napplicationtier.xml\n" + AdminHelper.getApplicationTierFilename(), Assert.Single(dialogs.Seen));
                // Any setup dialog that was created must be disposed; the check also passes when
                // none exists.
                Assert.All(Application.OpenForms.OfType<ApplicationServiceSetupForm>(), form => Assert.True(form.IsDisposed));

                // Once the file is back, the next Setup opens a new dialog.
                main.unlockAllConfigurationFiles();
                // It runs between unlock and lock, the same order these tests use whenever a
                // configuration file changes from outside.
                AdminHelper.checkConfigurationFiles();
                main.lockAllConfigurationFiles();
                Harness.Get<Button>(main, "btnApplicationServiceSetup").PerformClick();
                Assert.True(Harness.OpenForm<ApplicationServiceSetupForm>().Visible);
            });
        }

        [Fact]
        public void DataSetupShowsTheFilesAndOkWritesTheChanges()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                DataServiceSetup form = openSetup<DataServiceSetup>(main, "Data");
                Assert.Equal("5009", Harness.Get<TextBox>(form, "txtPort").Text);
                Assert.Equal("sessions", Harness.Get<TextBox>(form, "txtBaseDataStoragePath").Text);
                // The data dialog shows the application server port from datatier.xml alongside
                // its own port.
                Assert.Equal("5007", Harness.Get<TextBox>(form, "txtApplicationServerPort").Text);

                Harness.Get<TextBox>(form, "txtPort").Text = "6009";
                Harness.Get<TextBox>(form, "txtBaseDataStoragePath").Text = "/srv/sessions";
                Harness.Get<TextBox>(form, "txtApplicationServerPort").Text = "6007";
                Harness.Get<Button>(form, "btnOk").PerformClick();

                Assert.Empty(dialogs.Seen);
                Assert.Equal("6009", main.lblDataServicePort.Text);
                Assert.Equal("6009", AdminHelper.readXmlFile<DataService>(Harness.ConfigFile("dhidatasvc.xml")).dataservice.port);
                DataTierConfiguration tier = AdminHelper.readXmlFile<DataTier>(Harness.ConfigFile("datatier.xml")).datatier;
                Assert.Equal("/srv/sessions", tier.basedatastoragepath);
                // The storage path and application server port go to datatier.xml, and the service
                // port to dhidatasvc.xml.
                Assert.Equal("6007", tier.applicationserver.port);
            });
        }

        [Fact]
        public void DataSetupReportsEveryProblemInOneMessageAndSavesNothing()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                DataServiceSetup form = openSetup<DataServiceSetup>(main, "Data");
                string before = File.ReadAllText(Harness.ConfigFile("datatier.xml"));
                Harness.Get<TextBox>(form, "txtBaseDataStoragePath").Text = "";
                // Two empty fields must give two lines in one message, and the dialog stays open.
                Harness.Get<TextBox>(form, "txtDataTierInstance").Text = "";
                Harness.Get<Button>(form, "btnOk").PerformClick();

                string message = Assert.Single(dialogs.Seen);
                Assert.Contains("Path of data file storage is empty!", message);
                Assert.Contains("Data instance of the selected data tier is empty!", message);
                Assert.False(form.IsDisposed);
                Assert.Equal(before, File.ReadAllText(Harness.ConfigFile("datatier.xml")));
            });
        }

        [Fact]
        public void FeatureSetupShowsTheFilesAndOkWritesTheChanges()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                FeatureServiceSetup form = openSetup<FeatureServiceSetup>(main, "Feature");
                // Each grid's first row and the SMTP address come from featuretier.xml.
                Assert.Equal("empty", Harness.Get<DataGridView>(form, "dataGridSmsServices").Rows[0].Cells[0].Value);
                Assert.Equal("mz", Harness.Get<DataGridView>(form, "dataGridAdaptors").Rows[0].Cells[0].Value);
                Assert.Equal("MZ", Harness.Get<DataGridView>(form, "dataGridFeatures").Rows[0].Cells[0].Value);
                Assert.Equal("smtp://host.domain:25", Harness.Get<TextBox>(form, "txtSmtpServer").Text);

                // An SMS row with an empty format is saved with empty text, and the dialog stays.
                Harness.Get<DataGridView>(form, "dataGridSmsServices").Rows.Add("sms2");
                Harness.Get<DataGridView>(form, "dataGridSmsServices").Rows.Add("sms3", "http://sms.example/send");
                // Apply saves without closing; the loaded entry stays first and the new rows
                // follow in grid order.
                Harness.Get<Button>(form, "btnApply").PerformClick();
                Assert.False(form.IsDisposed);
                Assert.Equal(new[] {"empty|http://service.domain/app", "sms2|", "sms3|http://sms.example/send"},
                             AdminHelper.readXmlFile<FeatureTier>(Harness.ConfigFile("featuretier.xml")).featuretier.textmessageservices.Select(s => s.name + "|" + s.format));

                Harness.Get<TextBox>(form, "txtPort").Text = "6005";
                Harness.Get<TextBox>(form, "txtDataServerPort").Text = "6009";
                // Ok writes the port to dhifeaturesvc.xml and the data server port to
                // featuretier.xml, and the single feature and cluster from the file must survive.
                Harness.Get<Button>(form, "btnOk").PerformClick();

                Assert.Empty(dialogs.Seen);
                Assert.Equal("6005", main.lblFeatureServicePort.Text);
                Assert.Equal("6005", AdminHelper.readXmlFile<FeatureService>(Harness.ConfigFile("dhifeaturesvc.xml")).featureservice.port);
                FeatureTierConfiguration tier = AdminHelper.readXmlFile<FeatureTier>(Harness.ConfigFile("featuretier.xml")).featuretier;
                Assert.Equal("6009", tier.dataserver.port);
                Assert.Equal("MZ", Assert.Single(tier.features).name);
                Assert.Equal("default", Assert.Single(tier.clusters).name);
            });
        }

        [Fact]
        public void FeatureSetupApplyWithTheServiceRunningRestartsTheFeatureService()
        {
            Harness.Run(dialogs =>
            {
                // With the feature service running, Apply asks to restart it, and Yes is the
                // reply.
                Harness.SetService("dhifeaturesvc", "Manual", "Running");
                RexSvcAdmin main = Harness.OpenMain();
                FeatureServiceSetup form = openSetup<FeatureServiceSetup>(main, "Feature");
                Harness.Get<TextBox>(form, "txtPort").Text = "6005";
                dialogs.Answer = "Yes";
                Harness.Get<Button>(form, "btnApply").PerformClick();

                Assert.Contains("restart the service", Assert.Single(dialogs.Seen));
                Assert.Equal("6005", AdminHelper.readXmlFile<FeatureService>(Harness.ConfigFile("dhifeaturesvc.xml")).featureservice.port);
                // After the restart the feature status reads Running again.
                Assert.Equal("Running", Harness.Get<Label>(main, "lblFeatureServiceStatus").Text);
                // The application service was stopped and is left so.
                Assert.Equal("StartMode=Manual State=Stopped", Harness.ServiceEntry("dhiappsvc"));
                Assert.False(form.IsDisposed);
            });
        }

        [Fact]
        public void FeatureSetupGridEditsFillDefaultsRelinkRenumberAndRemove()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                FeatureServiceSetup form = openSetup<FeatureServiceSetup>(main, "Feature");
                DataGridView adaptors = Harness.Get<DataGridView>(form, "dataGridAdaptors");
                DataGridView features = Harness.Get<DataGridView>(form, "dataGridFeatures");
                // Mimics a user edit: for the adaptors grid it first raises CellBeginEdit, then
                // sets the value and raises CellEndEdit, so the adaptor handlers see both the
                // start and the end of the edit.
                Action<DataGridView, string, int, int, object> edit = (grid, handler, column, row, value) =>
                {
                    if (handler == "dataGridAdaptors")
                    {
                        Harness.Call(form, "dataGridAdaptors_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(column, row));
                    }
                    grid[column, row].Value = value;
                    Harness.Call(form, handler + "_CellEndEdit", grid, new DataGridViewCellEventArgs(column, row));
                };

                // Choosing a type fills name, library and parameters, with $(MPIEXEC) where
                // I_MPI_ROOT is unset and the launcher beneath it where it is set.
                adaptors.Rows.Add();
                // Column 1 is the adaptor type; the new row is row 1 because the file supplies row
                // 0.
                edit(adaptors, "dataGridAdaptors", 1, 1, "mzadaptor.mpi");
                Assert.Equal("mzmpi", adaptors[0, 1].Value);
                Assert.Equal("mzadaptor.dll", adaptors[2, 1].Value);
                Assert.Contains(":mpiexec=$(MPIEXEC), -delegate", (string)adaptors[3, 1].Value);
                Environment.SetEnvironmentVariable("I_MPI_ROOT", "/opt/mpi");
                adaptors.Rows.Add();
                edit(adaptors, "dataGridAdaptors", 1, 2, "mzadaptor.mpi");
                Environment.SetEnvironmentVariable("I_MPI_ROOT", null);
                // A second mpi adaptor gets a numeric suffix, mzmpi then mzmpi1, so the names stay
                // unique.
                Assert.Equal("mzmpi1", adaptors[0, 2].Value);
                // The expected launcher path joins I_MPI_ROOT, em64t or ia32 depending on OS
                // bitness, and bin\mpiexec.exe; the variable was cleared right after the edit so
                // later rows see it unset.
                Assert.Contains(":mpiexec=" + Path.Combine("/opt/mpi", Environment.Is64BitOperatingSystem ? "em64t" : "ia32", @"bin\mpiexec.exe") + ",", (string)adaptors[3, 2].Value);

                // Choosing an adaptor for a feature fills its name and max.
                features.Rows.Add();
                // Column 2 of a feature is its adaptor; choosing mzmpi sets the name to MZMPI and
                // the max to 10000.
                edit(features, "dataGridFeatures", 2, 1, "mzmpi");
                Assert.Equal("MZMPI", features[0, 1].Value);
                Assert.Equal("10000", features[1, 1].Value);

                // Renaming an adaptor relinks its features; a typed duplicate is renumbered.
                edit(adaptors, "dataGridAdaptors", 0, 1, "mz");
                // Typing mz, already used by row 0, renames the row to mz2 with one duplicate
                // error, and the feature linked to the old name now points at mz2.
                Assert.Equal("mz2", adaptors[0, 1].Value);
                Assert.Equal("mz2", features[2, 1].Value);
                Assert.Equal("Error: Adaptor name of the adaptor is duplicate!", Assert.Single(dialogs.Seen));

                // Deleting an adaptor that features use asks, then removes them.
                Harness.Call(form, "dataGridAdaptors_UserDeletingRow", adaptors, new DataGridViewRowCancelEventArgs(adaptors.Rows[0]));
                Assert.Equal("Confirmation: The adaptor is being used.", dialogs.Seen[1]);
                // The placeholder new row is skipped when reading the remaining features.
                Assert.Equal(new object[] {"MZMPI"}, features.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            });
        }

        [Fact]
        public void FeatureSetupReportsEachKindOfProblemOnceAndSavesNothing()
        {
            Harness.Run(dialogs =>
            {
                RexSvcAdmin main = Harness.OpenMain();
                FeatureServiceSetup form = openSetup<FeatureServiceSetup>(main, "Feature");
                string before = File.ReadAllText(Harness.ConfigFile("featuretier.xml"));
                DataGridView adaptors = Harness.Get<DataGridView>(form, "dataGridAdaptors");
                // Two added rows repeat the loaded adaptor's name mz, one of them in upper case;
                // however many clash, the duplicate message must appear exactly once.
                adaptors.Rows.Add("mz", "mzadaptor", "mzadaptor.dll", "", "");
                adaptors.Rows.Add("MZ", "mzadaptor", "mzadaptor.dll", "", "");
                // A feature with empty name and max, linked to mz, adds the empty-name problem.
                Harness.Get<DataGridView>(form, "dataGridFeatures").Rows.Add("", "", "mz");
                Harness.Get<TextBox>(form, "txtBaseDataStorageUrl").Text = "";
                Harness.Get<TextBox>(form, "txtPort").Text = "";
                Harness.Get<Button>(form, "btnOk").PerformClick();

                string message = Assert.Single(dialogs.Seen);
                Assert.Equal(1, count(message, "Adaptor name of the adaptor is duplicate!"));
                Assert.Equal(1, count(message, "Feature name of the feature is empty!"));
                Assert.Contains("Url of data file storage is empty!", message);
                Assert.Contains("Port number is empty!", message);
                Assert.Equal(before, File.ReadAllText(Harness.ConfigFile("featuretier.xml")));
            });
        }

        [Fact]
        public void FeatureSetupRepairsATierFileWithoutSmtp()
        {
            Harness.Run(dialogs =>
            {
                string file = Harness.ConfigFile("featuretier.xml");
                // The smtp element is removed across lines, since Singleline lets the dot match
                // newlines, before the window opens.
                File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<smtp>.*</smtp>", "", RegexOptions.Singleline));
                RexSvcAdmin main = Harness.OpenMain();
                FeatureServiceSetup form = openSetup<FeatureServiceSetup>(main, "Feature");
                Assert.Empty(dialogs.Seen);
                Assert.Equal("mz", Harness.Get<DataGridView>(form, "dataGridAdaptors").Rows[0].Cells[0].Value);
                Harness.Get<Button>(form, "btnOk").PerformClick();

                Assert.Empty(dialogs.Seen);
                // The saved file again has an smtp address, the same one the dialog shows for an
                // intact file.
                Assert.Equal("smtp://host.domain:25", AdminHelper.readXmlFile<FeatureTier>(file).featuretier.smtp.address);
            });
        }
    }
}
