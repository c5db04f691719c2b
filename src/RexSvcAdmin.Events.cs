/*
 * Lets the user run three Windows services from one window: an application, a data and a feature
 * service. Each has its own buttons and an enable checkbox. Start, stop and restart handlers call
 * ServiceController and wait up to five seconds. Each then calls the matching CheckState method,
 * which asks WMI for the real start mode and state and repaints that service's column. The
 * checkboxes change a service's start mode after a Yes/No confirmation. A one-second timer
 * re-reads log file presence and service state; F5 does the same and also re-reads port numbers.
 * From construction until unlockAllConfigurationFiles, the six configuration files are held open
 * for reading.
 */
using System;
using System.IO;
using System.Management;
using System.Resources;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DHI.DHIfl;
using Microsoft.Win32;

namespace rexsvcadmin
{
    public partial class RexSvcAdmin : Form
    {
        /// <summary>
        /// Gets one line for each service whose WMI state query failed, added through appendMessage
        /// in the CheckState methods. Only the load handler clears and shows it, so lines added by
        /// later timer refreshes build up without being shown.
        /// </summary>
        private StringBuilder _serviceNotActiveMessage = new StringBuilder();

        public RexSvcAdmin()
        {
            // Creates the controls and the timer, which InitializeComponent enables with a 1000 ms
            // interval. Ticks are delivered by the message loop, so none arrive before this
            // constructor returns.
            InitializeComponent();

            // Resource manager.
            if (_resourceManager == null)
            {
                // The resource manager is static, so the first form built in the process creates
                // it and later instances reuse it. All confirmation, error and not-found texts
                // below are read through it.
                _resourceManager = new ResourceManager("rexsvcadmin.Properties.Resources", typeof(RexSvcAdmin).Assembly);
            }

            // A missing configuration file is not locked, so the load handler can report it.
            lockAllConfigurationFiles();
        }

        #region Form Event

        /// <summary>
        /// Load runs after the window handle exists, which the BeginInvoke calls in
        /// refreshLogFileState and refreshServiceStatus need.
        /// </summary>
        private void RexSvcAdmin_Load(object sender, EventArgs e)
        {
            refreshLogFileState();

            // Clear the message
            _serviceNotActiveMessage.Clear();

            // The count and the message are reset together just before the three checks, so the
            // notice below lists only services whose query fails now. Each failing CheckState call
            // adds one to the count and one line to the message.
            _serviceNotActiveCount = 0;
            ApplicationServiceCheckState();
            DataServiceCheckState();
            FeatureServiceCheckState();

            // On load, there may be message to show.
            if (_serviceNotActiveMessage.Length > 0)
            {
                StringBuilder displayMessage = new StringBuilder();

                // The count picks the wording. With two or three services missing the count is
                // above 1 and ServicesNotFound is used; with exactly one it is ServiceNotFound.
                // Either format string gets the collected lines as its first argument.
                if (_serviceNotActiveCount > 1)
                {
                    displayMessage.AppendFormat(_resourceManager.GetString("ServicesNotFound"), _serviceNotActiveMessage);
                }
                else
                {
                    displayMessage.AppendFormat(_resourceManager.GetString("ServiceNotFound"), _serviceNotActiveMessage);
                }

                // Show notice.
                MessageBox.Show(
                    displayMessage.ToString(),
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Port numbers are read after the notice is closed. Each reader can then show its own
            // error box for missing configuration files.
            refreshPortNumber();
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 and F5 reach this handler even when a child control
        /// has focus.
        /// </summary>
        private void RexSvcAdmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // F5 does what a timer tick does and also re-reads the port numbers from the XML
                // files. Handled keeps the key from going on to the focused control.
                refreshLogFileState();
                refreshServiceStatus();
                refreshPortNumber();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Show the manual.
                string rootkey = DHIRegistry.GetRootKey();
                // The help address is the registry HelpURI value, then the second
                // backslash-separated part of the root key, then a fixed path suffix.
                // Registry.GetValue returns the null default when the key or value is absent. In
                // that case the local manual file is opened if it exists; otherwise F1 does
                // nothing.
                string[] split = rootkey.Split(new char[] { '\\' });
                string regpath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\DHI";
                string helpuri = (string)Registry.GetValue(regpath, "HelpURI", null);
                if (helpuri != null)
                {
                    string htmlmanual = helpuri + split[1] + "/Rexconsole/";
                    AdminHelper.openInShell(htmlmanual);
                }
                else if (File.Exists(AdminHelper.getManualFilePath()))
                {
                    AdminHelper.openInShell(AdminHelper.getManualFilePath());
                }
                e.Handled = true;
            }
        }

        #endregion

        #region Watch Incoming Event

        /// <summary>
        /// Fires on the UI thread once a second, at the interval set in InitializeComponent.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            watchIncomingUpdate();
        }

        #endregion

        #region Service Starts

        /// <summary>
        /// The column is switched to Starting and repainted before the service calls. The UI thread
        /// does not paint again until this handler returns, and that can take up to five seconds.
        /// </summary>
        private void btnApplicationServiceStart_Click(object sender, EventArgs e)
        {
            ApplicationServiceStarting();

            ServiceController serviceController = new ServiceController("dhiappsvc");
            // Only a Stopped service is started; in any other state the handler goes straight to
            // the state check. The wait for Running is 5 * 1000 ms, so 5 seconds.
            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    // Refresh clears the controller's cached status, so the wait starts from a
                    // fresh read of the service.
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    // A refused start, or a WaitForStatus timeout after 5 seconds, ends here and
                    // shows Stopped, which enables Start and Setup again. The state check below
                    // overrides this and shows Starting if the service is still coming up.
                    ApplicationServiceStopped();
                }
            }
            // This WMI check runs every time and replaces whatever the steps above displayed with
            // the service's actual state.
            ApplicationServiceCheckState();
        }

        /// <summary>
        /// Same steps as the application service start, for the data service.
        /// </summary>
        private void btnDataServiceStart_Click(object sender, EventArgs e)
        {
            DataServiceStarting();

            ServiceController serviceController = new ServiceController("dhidatasvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    DataServiceStopped();
                }
            }
            DataServiceCheckState();
        }

        /// <summary>
        /// Same steps as the application service start, for the feature service.
        /// </summary>
        private void btnFeatureServiceStart_Click(object sender, EventArgs e)
        {
            FeatureServiceStarting();

            ServiceController serviceController = new ServiceController("dhifeaturesvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    FeatureServiceStopped();
                }
            }
            FeatureServiceCheckState();
        }

        #endregion

        #region Service Stops

        private void btnApplicationServiceStop_Click(object sender, EventArgs e)
        {
            ServiceController serviceController = new ServiceController("dhiappsvc");
            // Only a Running service is stopped, with up to 5 seconds to reach Stopped. Errors and
            // timeouts are swallowed, because the state check that follows shows what the service
            // actually did.
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }
            ApplicationServiceCheckState();
        }

        /// <summary>
        /// Same stop steps as the application service, for the data service.
        /// </summary>
        private void btnDataServiceStop_Click(object sender, EventArgs e)
        {
            ServiceController serviceController = new ServiceController("dhidatasvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    var timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }
            DataServiceCheckState();
        }

        /// <summary>
        /// Same stop steps as the application service, for the feature service.
        /// </summary>
        private void btnFeatureServiceStop_Click(object sender, EventArgs e)
        {
            ServiceController serviceController = new ServiceController("dhifeaturesvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }
            FeatureServiceCheckState();
        }

        #endregion

        #region Service Restarts

        /// <summary>
        /// Restart runs entirely on the UI thread: a stop if needed, a one-second pause, then a
        /// start. Each step is painted with Refresh, since no messages are handled in between.
        /// Start is disabled at once so it cannot be used while the stop is under way.
        /// </summary>
        public void btnApplicationServiceRestart_Click(object sender, EventArgs e)
        {
            btnApplicationServiceStart.Enabled = false;

            ServiceController serviceController = new ServiceController("dhiappsvc");
            // A service that is not Running is not stopped; the start below still runs if the
            // service is Stopped.
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }

            // All four buttons stay disabled until the final state check. Setting Checked in code
            // does not raise the Click event that the enable handler listens to, so no
            // confirmation dialog appears.
            btnApplicationServiceStart.Enabled = false;
            btnApplicationServiceStop.Enabled = false;
            btnApplicationServiceRestart.Enabled = false;
            btnApplicationServiceSetup.Enabled = false;
            lblApplicationServiceStatus.Text = "Stopped";
            chkApplicationService.Checked = true;

            Refresh();
            // The one-second sleep keeps Stopped on screen before Starting is painted; the window
            // does not respond during it.
            Thread.Sleep(1000);

            lblApplicationServiceStatus.Text = "Starting";
            Refresh();

            // Status holds the value the controller last read, which WaitForStatus keeps current.
            // If the stop did not finish within its 5 seconds, the service is not Stopped here and
            // no start is tried.
            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    var timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    ApplicationServiceStopped();
                }
            }
            // The final WMI check re-enables the buttons that match the real state.
            ApplicationServiceCheckState();
        }

        /// <summary>
        /// Same restart steps as the application service, for the data service.
        /// </summary>
        public void btnDataServiceRestart_Click(object sender, EventArgs e)
        {
            btnDataServiceStart.Enabled = false;

            ServiceController serviceController = new ServiceController("dhidatasvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    var timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }

            btnDataServiceStart.Enabled = false;
            btnDataServiceStop.Enabled = false;
            btnDataServiceRestart.Enabled = false;
            btnDataServiceSetup.Enabled = false;
            lblDataServiceStatus.Text = "Stopped";
            chkDataService.Checked = true;

            Refresh();
            Thread.Sleep(1000);

            lblDataServiceStatus.Text = "Starting";
            Refresh();

            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    DataServiceStopped();
                }
            }
            DataServiceCheckState();
        }

        /// <summary>
        /// Same restart steps as the application service, for the feature service.
        /// </summary>
        public void btnFeatureServiceRestart_Click(object sender, EventArgs e)
        {
            btnFeatureServiceStart.Enabled = false;

            ServiceController serviceController = new ServiceController("dhifeaturesvc");
            if (serviceController.Status.Equals(ServiceControllerStatus.Running))
            {
                try
                {
                    var timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Stop();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                catch
                {
                }
            }

            btnFeatureServiceStart.Enabled = false;
            btnFeatureServiceStop.Enabled = false;
            btnFeatureServiceRestart.Enabled = false;
            btnFeatureServiceSetup.Enabled = false;
            lblFeatureServiceStatus.Text = "Stopped";
            chkFeatureService.Checked = true;

            Refresh();
            Thread.Sleep(1000);

            lblFeatureServiceStatus.Text = "Starting";
            Refresh();

            if (serviceController.Status.Equals(ServiceControllerStatus.Stopped))
            {
                try
                {
                    TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                    serviceController.Start();
                    serviceController.Refresh();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                catch
                {
                    FeatureServiceStopped();
                }
            }
            FeatureServiceCheckState();
        }

        #endregion

        #region Service Setups

        /// <summary>
        /// Each setup form is obtained from its createForm factory with this form as argument.
        /// Setting the window state to Normal and then calling Show and Activate restores a
        /// minimized dialog and brings it to the front.
        /// </summary>
        private void btnApplicationServiceSetup_Click(object sender, EventArgs e)
        {
            // Call the configuration dialog.
            ApplicationServiceSetupForm setupForm = ApplicationServiceSetupForm.createForm(this);
            setupForm.WindowState = FormWindowState.Normal;
            setupForm.Show();
            setupForm.Activate();
        }

        private void btnDataServiceSetup_Click(object sender, EventArgs e)
        {
            // Call the configuration dialog.
            DataServiceSetup setupForm = DataServiceSetup.createForm(this);
            setupForm.WindowState = FormWindowState.Normal;
            setupForm.Show();
            setupForm.Activate();
        }

        private void btnFeatureServiceSetup_Click(object sender, EventArgs e)
        {
            // Call the configuration dialog.
            FeatureServiceSetup setupForm = FeatureServiceSetup.createForm(this);
            setupForm.WindowState = FormWindowState.Normal;
            setupForm.Show();
            setupForm.Activate();
        }

        #endregion

        #region Service Enables/Disables

        /// <summary>
        /// The checkbox has already toggled when Click is raised, so Checked being true means the
        /// user has just ticked it. Enabling sets the start mode to Automatic. Each branch sets the
        /// box itself, because the click has already changed it.
        /// </summary>
        private void chkApplicationService_Click(object sender, EventArgs e)
        {
            if (chkApplicationService.Checked == true)
            {
                // The confirmation text is read from the resources. Only Yes goes ahead; No or
                // closing the box counts as declining.
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("ApplicationServiceEnableConfirmation"),
                    "Enable Application Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        ServiceController sc = new ServiceController("dhiappsvc");
                        // If changing the start mode throws, the column shows Disabled and the box
                        // is cleared. In both outcomes the state check that follows redraws the
                        // column from WMI, replacing the temporary Enabled text.
                        ServiceHelper.ChangeStartMode(sc, ServiceStartMode.Automatic);
                        ApplicationServiceEnabled();
                        chkApplicationService.Checked = true;
                    }
                    catch
                    {
                        ApplicationServiceDisabled();
                        chkApplicationService.Checked = false;
                    }
                    ApplicationServiceCheckState();
                }
                else
                {
                    // The user declined, so the tick made by the click is undone.
                    chkApplicationService.Checked = false;
                    Refresh();
                }
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("ApplicationServiceDisableConfirmation"),
                    "Disable Application Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    ServiceController serviceController = new ServiceController("dhiappsvc");
                    // A running service is stopped first, with up to 5 seconds to wait. The start
                    // mode is set to Disabled afterwards whether or not the stop succeeded; where
                    // that fails, the state check shows the service as it is.
                    if (serviceController.Status.Equals(ServiceControllerStatus.Running))
                    {
                        try
                        {
                            TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                            serviceController.Stop();
                            serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                            ApplicationServiceStopped();
                            // The box stays ticked here; the start-mode step below clears it once
                            // the service is set to Disabled.
                            chkApplicationService.Checked = true;
                        }
                        catch
                        {
                            ApplicationServiceDisabled();
                            chkApplicationService.Checked = false;
                        }
                    }

                    try
                    {
                        ServiceHelper.ChangeStartMode(serviceController, ServiceStartMode.Disabled);
                        ApplicationServiceDisabled();
                        chkApplicationService.Checked = false;
                    }
                    catch
                    {
                        // If the start mode cannot be changed, the column is redrawn from the
                        // service's actual state, and that also decides the box.
                        ApplicationServiceCheckState();
                    }
                }
                else
                {
                    // Declining a disable puts back the tick that the click removed.
                    chkApplicationService.Checked = true;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Same confirmation and start-mode steps as the application service checkbox, for the data
        /// service.
        /// </summary>
        private void chkDataService_Click(object sender, EventArgs e)
        {
            if (chkDataService.Checked == true)
            {
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("DataServiceEnableConfirmation"),
                    "Enable Data Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        ServiceController sc = new ServiceController("dhidatasvc");
                        ServiceHelper.ChangeStartMode(sc, ServiceStartMode.Automatic);
                        DataServiceEnabled();
                        chkDataService.Checked = true;
                    }
                    catch
                    {
                        DataServiceDisabled();
                        chkDataService.Checked = false;
                    }
                    DataServiceCheckState();
                }
                else
                {
                    chkDataService.Checked = false;
                    Refresh();
                }
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("DataServiceDisableConfirmation"),
                    "Disable Data Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    ServiceController sc = new ServiceController("dhidatasvc");
                    // As with the application service, a running service is stopped first and then
                    // set to Disabled whatever the outcome of the stop.
                    if (sc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        try
                        {
                            TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                            sc.Stop();
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                            DataServiceStopped();
                            chkDataService.Checked = true;
                        }
                        catch
                        {
                            DataServiceDisabled();
                            chkDataService.Checked = false;
                        }
                    }

                    try
                    {
                        ServiceHelper.ChangeStartMode(sc, ServiceStartMode.Disabled);
                        DataServiceDisabled();
                        chkDataService.Checked = false;
                    }
                    catch
                    {
                        DataServiceCheckState();
                    }
                }
                else
                {
                    chkDataService.Checked = true;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Same confirmation and start-mode steps as the application service checkbox, for the
        /// feature service.
        /// </summary>
        private void chkFeatureService_Click(object sender, EventArgs e)
        {
            if (chkFeatureService.Checked == true)
            {
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("FeatureServiceEnableConfirmation"),
                    "Enable Feature Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        ServiceController sc = new ServiceController("dhifeaturesvc");
                        ServiceHelper.ChangeStartMode(sc, ServiceStartMode.Automatic);
                        FeatureServiceEnabled();
                        chkFeatureService.Checked = true;
                    }
                    catch
                    {
                        FeatureServiceDisabled();
                        chkFeatureService.Checked = false;
                    }
                    FeatureServiceCheckState();
                }
                else
                {
                    chkFeatureService.Checked = false;
                    Refresh();
                }
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show(
                    _resourceManager.GetString("FeatureServiceDisableConfirmation"),
                    "Disable Feature Service Confirmation",
                    MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    ServiceController sc = new ServiceController("dhifeaturesvc");
                    // A running feature service is stopped first, with up to 5 seconds to wait,
                    // before its start mode is set to Disabled.
                    if (sc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        try
                        {
                            TimeSpan timeout = TimeSpan.FromMilliseconds(5 * 1000);
                            sc.Stop();
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                            FeatureServiceStopped();
                            chkFeatureService.Checked = true;
                        }
                        catch
                        {
                            FeatureServiceDisabled();
                            chkFeatureService.Checked = false;
                        }
                    }

                    try
                    {
                        ServiceHelper.ChangeStartMode(sc, ServiceStartMode.Disabled);
                        FeatureServiceDisabled();
                        chkFeatureService.Checked = false;
                    }
                    catch
                    {
                        FeatureServiceCheckState();
                    }
                }
                else
                {
                    chkFeatureService.Checked = true;
                    Refresh();
                }
            }
        }

        #endregion

        #region View Logs

        /// <summary>
        /// Notepad is started only when the log exists; the timer keeps the View Log buttons
        /// enabled only while their files exist. The path is quoted, so that a shell that parses
        /// the command line keeps its spaces and backslashes.
        /// </summary>
        private void btnApplicationServiceViewLog_Click(object sender, EventArgs e)
        {
            if (File.Exists(AdminHelper.getApplicationServiceLogFilename()))
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + AdminHelper.getApplicationServiceLogFilename() + "\"");
            }
        }

        /// <summary>
        /// Same existence check and quoted path as the application log viewer, for the data service
        /// log.
        /// </summary>
        private void btnDataServiceViewLog_Click(object sender, EventArgs e)
        {
            if (File.Exists(AdminHelper.getDataServiceLogFilename()))
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + AdminHelper.getDataServiceLogFilename() + "\"");
            }
        }

        /// <summary>
        /// Same existence check and quoted path as the application log viewer, for the feature
        /// service log.
        /// </summary>
        private void btnFeatureServiceViewLog_Click(object sender, EventArgs e)
        {
            if (File.Exists(AdminHelper.getFeatureServiceLogFilename()))
            {
                System.Diagnostics.Process.Start("notepad.exe", "\"" + AdminHelper.getFeatureServiceLogFilename() + "\"");
            }
        }

        #endregion

        #region Help Menu

        /// <summary>
        /// Same help lookup as F1 in the key handler: the registry help address if present,
        /// otherwise the local manual if it exists.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Show the manual.
            string rootkey = DHIRegistry.GetRootKey();
            string[] split = rootkey.Split(new char[] { '\\' });
            string regpath = "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\DHI";
            string helpuri = (string)Registry.GetValue(regpath, "HelpURI", null);
            if (helpuri != null)
            {
                string htmlmanual = helpuri + split[1] + "/Rexconsole/";
                AdminHelper.openInShell(htmlmanual);
            }
            else
                if (File.Exists(AdminHelper.getManualFilePath()))
                {
                    AdminHelper.openInShell(AdminHelper.getManualFilePath());
                }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Invoke the about dialog.
            string rootkey = DHIRegistry.GetRootKey();
            // The last backslash-separated part of the root key goes to the about dialog, along
            // with the program name from the resources.
            string[] split = rootkey.Split(new char[] { '\\' });

            DHI.Generic.MikeZero.MzAboutCOMClass mzAboutCOMClass = new DHI.Generic.MikeZero.MzAboutCOMClass();
            mzAboutCOMClass.ShowDialog(_resourceManager.GetString("ProgramName"), split[split.Length - 1]);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Configuration Files Methods

        /// <summary>
        /// Opens each of the six service and tier configuration files for reading, sharing read
        /// access only. While these streams are open, other processes can read the files but cannot
        /// open them for writing. A file missing at this moment leaves its field null.
        /// </summary>
        public void lockAllConfigurationFiles()
        {
            _applicationServiceFileStream = lockConfigurationFile(AdminHelper.getApplicationServiceFilename());
            _applicationTierFileStream = lockConfigurationFile(AdminHelper.getApplicationTierFilename());
            _featureServiceFileStream = lockConfigurationFile(AdminHelper.getFeatureServiceFilename());
            _featureTierFileStream = lockConfigurationFile(AdminHelper.getFeatureTierFilename());
            _dataServiceFileStream = lockConfigurationFile(AdminHelper.getDataServiceFilename());
            _dataTierFileStream = lockConfigurationFile(AdminHelper.getDataTierFilename());
        }

        /// <summary>
        /// Releases every held file. The null-conditional calls skip files that were missing when
        /// they were locked. The fields still refer to the closed streams until
        /// lockAllConfigurationFiles assigns new ones.
        /// </summary>
        public void unlockAllConfigurationFiles()
        {
            _applicationServiceFileStream?.Close();
            _applicationTierFileStream?.Close();
            _featureServiceFileStream?.Close();
            _featureTierFileStream?.Close();
            _dataServiceFileStream?.Close();
            _dataTierFileStream?.Close();
        }

        #endregion

        #region Accessory Methods

        /// <summary>
        /// Reduces the WMI start mode and state of a service to one word: disabled, running,
        /// starting, stopped or notfound. A start mode other than Auto, Manual or Disabled, or a
        /// state such as Stop Pending or Paused, leaves the result empty. No CheckState branch
        /// matches an empty result.
        /// </summary>
        public string getServiceState(string serviceName)
        {
            // The WMI object path selects the Win32_Service instance by its key property: a name X
            // gives Win32_Service.Name='X'.
            string whereCommandLine = string.Format("Win32_Service.Name='{0}'", serviceName);
            ManagementObject managementObject = new ManagementObject(whereCommandLine);
            string serviceModeState = string.Empty;

            try
            {
                // Get loads the instance's properties and throws when no service has that name,
                // which leads to notfound.
                managementObject.Get();
                string startMode = managementObject["StartMode"].ToString();
                string state = managementObject["State"].ToString();

                // Disabled takes priority: a disabled service reports disabled whatever its run
                // state.
                if (startMode.Equals("Disabled"))
                {
                    serviceModeState = "disabled";
                }
                else if (startMode.Equals("Auto") || startMode.Equals("Manual"))
                {
                    if (state.Equals("Running"))
                    {
                        serviceModeState = "running";
                    }
                    else if (state.Equals("Start Pending"))
                    {
                        serviceModeState = "starting";
                    }
                    else if (state.Equals("Stopped"))
                    {
                        serviceModeState = "stopped";
                    }
                }
            }
            catch
            {
                // Any failure of the query, not only a missing service, is reported as notfound.
                serviceModeState = "notfound";
            }

            return serviceModeState;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Puts a newline only between entries. Adding A to an empty builder gives A; adding B
        /// after that gives A, a newline and B, with no newline at the end.
        /// </summary>
        private void appendMessage(StringBuilder messageBuilder, string additionalLine)
        {
            if (messageBuilder.Length > 0)
            {
                messageBuilder.AppendLine();
            }
            messageBuilder.Append(additionalLine);
        }

        #endregion

        #region GUI methods

        /// <summary>
        /// Runs on every timer tick. Unlike F5 it does not re-read port numbers, so the XML files
        /// are not parsed every second.
        /// </summary>
        private void watchIncomingUpdate()
        {
            refreshLogFileState();
            refreshServiceStatus();
        }

        /// <summary>
        /// Checks that the files exist on the calling thread, then sets the three buttons through
        /// BeginInvoke. BeginInvoke queues the update on the UI message loop instead of running it
        /// at once. A View Log button ends up enabled exactly when its log file existed at the last
        /// check.
        /// </summary>
        private void refreshLogFileState()
        {
            bool isApplicationLogFileExist = File.Exists(AdminHelper.getApplicationServiceLogFilename());
            bool isDataLogFileExist = File.Exists(AdminHelper.getDataServiceLogFilename());
            bool isFeatureLogFileExist = File.Exists(AdminHelper.getFeatureServiceLogFilename());

            MethodInvoker updateLogFileState = delegate
            {
                btnApplicationServiceViewLog.Enabled = isApplicationLogFileExist;
                btnDataServiceViewLog.Enabled = isDataLogFileExist;
                btnFeatureServiceViewLog.Enabled = isFeatureLogFileExist;
            };
            BeginInvoke(updateLogFileState);
        }

        #endregion

        #region File Handler

        /// <summary>
        /// Returns null for a missing file.
        /// </summary>
        private FileStream lockConfigurationFile(string serviceFilename)
        {
            return File.Exists(serviceFilename) ? File.Open(serviceFilename, FileMode.Open, FileAccess.Read, FileShare.Read) : null;
        }

        #endregion

        /// <summary>
        /// Queues the three state checks and a repaint on the UI thread. Each check makes a WMI
        /// query, and a failed query adds to the not-found count and message every time it runs.
        /// </summary>
        private void refreshServiceStatus()
        {
            // Repopulate the GUI
            MethodInvoker updateGUIController = delegate
            {
                ApplicationServiceCheckState();
                DataServiceCheckState();
                FeatureServiceCheckState();
                Refresh();
            };
            BeginInvoke(updateGUIController);
        }

        /// <summary>
        /// Reads each service's port from its XML configuration. Each reader shows its own error
        /// box, so missing files for two services give two boxes.
        /// </summary>
        private void refreshPortNumber()
        {
            applicationServiceReadPortNumber();
            dataServiceReadPortNumber();
            featureServiceReadPortNumber();
        }
    }
}
