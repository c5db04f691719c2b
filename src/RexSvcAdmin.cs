/*
 * Keeps the three service columns of the administration window in step with the real services.
 * Each service has five display methods that set its buttons, status text and label greying. A
 * CheckState method maps the getServiceState result to one of those displays. A reader shows the
 * port taken from the service's XML configuration. The CheckState methods also count and record
 * services whose WMI query failed, and the load handler reports them. Every display method
 * repaints at once, because callers often go on to block the UI thread in service calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Resources;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace rexsvcadmin
{
    public partial class RexSvcAdmin : Form
    {
        /// <summary>
        /// Shared by all instances and created by the constructor on first use; holds the texts for
        /// messages and confirmations.
        /// </summary>
        private static ResourceManager _resourceManager;
        /// <summary>
        /// Streams that keep the service and tier configuration files open for reading; each is
        /// null when its file did not exist at lock time.
        /// </summary>
        private FileStream _applicationServiceFileStream;
        private FileStream _applicationTierFileStream;
        private FileStream _featureServiceFileStream;
        private FileStream _featureTierFileStream;
        private FileStream _dataServiceFileStream;
        private FileStream _dataTierFileStream;
        /// <summary>
        /// Number of failed WMI service queries since the load handler last reset it; a value above
        /// 1 selects the plural wording.
        /// </summary>
        private int _serviceNotActiveCount;

        #region Application Service Status

        /// <summary>
        /// Starting display: all four buttons are disabled, so nothing else can be run while a
        /// start is pending, and the labels stay active.
        /// </summary>
        private void ApplicationServiceStarting()
        {
            btnApplicationServiceStart.Enabled = false;
            btnApplicationServiceStop.Enabled = false;
            btnApplicationServiceRestart.Enabled = false;
            btnApplicationServiceSetup.Enabled = false;
            lblApplicationServiceStatus.Text = "Starting";
            lblApplicationServicePortLabel.Enabled = true;
            lblApplicationServicePort.Enabled = true;
            lblApplicationServiceStatusLabel.Enabled = true;
            lblApplicationServiceStatus.Enabled = true;
            // Refresh paints at once. This matters when the caller then blocks in a
            // ServiceController wait.
            Refresh();
        }

        /// <summary>
        /// Stopped display: Start and Setup are enabled, Stop and Restart are disabled.
        /// </summary>
        private void ApplicationServiceStopped()
        {
            btnApplicationServiceStart.Enabled = true;
            btnApplicationServiceStop.Enabled = false;
            btnApplicationServiceRestart.Enabled = false;
            btnApplicationServiceSetup.Enabled = true;
            lblApplicationServiceStatus.Text = "Stopped";
            // Keep the port number active, since we can still see it.
            lblApplicationServicePortLabel.Enabled = true;
            lblApplicationServicePort.Enabled = true;
            lblApplicationServiceStatusLabel.Enabled = true;
            lblApplicationServiceStatus.Enabled = true;
            Refresh();
        }

        /// <summary>
        /// Running display: Stop, Restart and Setup are enabled; Start is disabled.
        /// </summary>
        private void ApplicationServiceRunning()
        {
            btnApplicationServiceStart.Enabled = false;
            btnApplicationServiceStop.Enabled = true;
            btnApplicationServiceRestart.Enabled = true;
            btnApplicationServiceSetup.Enabled = true;
            lblApplicationServiceStatus.Text = "Running";
            lblApplicationServicePortLabel.Enabled = true;
            lblApplicationServicePort.Enabled = true;
            lblApplicationServiceStatusLabel.Enabled = true;
            lblApplicationServiceStatus.Enabled = true;
            Refresh();
        }

        /// <summary>
        /// Enabled display: the same buttons as Stopped, with the status text Enabled. It is shown
        /// right after the start mode is set to Automatic, until the state check replaces it.
        /// </summary>
        private void ApplicationServiceEnabled()
        {
            btnApplicationServiceStart.Enabled = true;
            btnApplicationServiceStop.Enabled = false;
            btnApplicationServiceRestart.Enabled = false;
            btnApplicationServiceSetup.Enabled = true;
            lblApplicationServiceStatus.Text = "Enabled";
            // Keep the port number active, since we can still see it.
            lblApplicationServicePortLabel.Enabled = true;
            lblApplicationServicePort.Enabled = true;
            lblApplicationServiceStatusLabel.Enabled = true;
            lblApplicationServiceStatus.Enabled = true;
            Refresh();
        }

        /// <summary>
        /// Disabled display: every button is off and the port and status labels are greyed. It is
        /// also used for a service whose query failed.
        /// </summary>
        private void ApplicationServiceDisabled()
        {
            btnApplicationServiceStart.Enabled = false;
            btnApplicationServiceStop.Enabled = false;
            btnApplicationServiceRestart.Enabled = false;
            btnApplicationServiceSetup.Enabled = false;
            lblApplicationServiceStatus.Text = "Disabled";
            lblApplicationServicePortLabel.Enabled = false;
            lblApplicationServicePort.Enabled = false;
            lblApplicationServiceStatusLabel.Enabled = false;
            lblApplicationServiceStatus.Enabled = false;
            Refresh();
        }

        #endregion

        #region Data Service Status

        /// <summary>
        /// The five display states of the application service, applied to the data service column.
        /// </summary>
        private void DataServiceStarting()
        {
            btnDataServiceStart.Enabled = false;
            btnDataServiceStop.Enabled = false;
            btnDataServiceRestart.Enabled = false;
            btnDataServiceSetup.Enabled = false;
            lblDataServiceStatus.Text = "Starting";
            lblDataServicePort.Enabled = true;
            lblDataServicePortLabel.Enabled = true;
            lblDataServiceStatus.Enabled = true;
            lblDataServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void DataServiceStopped()
        {
            btnDataServiceStart.Enabled = true;
            btnDataServiceStop.Enabled = false;
            btnDataServiceRestart.Enabled = false;
            btnDataServiceSetup.Enabled = true;
            lblDataServiceStatus.Text = "Stopped";
            // Keep the port number active, since we can still see it.
            lblDataServicePort.Enabled = true;
            lblDataServicePortLabel.Enabled = true;
            lblDataServiceStatus.Enabled = true;
            lblDataServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void DataServiceRunning()
        {
            btnDataServiceStart.Enabled = false;
            btnDataServiceStop.Enabled = true;
            btnDataServiceRestart.Enabled = true;
            btnDataServiceSetup.Enabled = true;
            lblDataServiceStatus.Text = "Running";
            lblDataServicePort.Enabled = true;
            lblDataServicePortLabel.Enabled = true;
            lblDataServiceStatus.Enabled = true;
            lblDataServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void DataServiceEnabled()
        {
            btnDataServiceStart.Enabled = true;
            btnDataServiceStop.Enabled = false;
            btnDataServiceRestart.Enabled = false;
            btnDataServiceSetup.Enabled = true;
            lblDataServiceStatus.Text = "Enabled";
            // Keep the port number active, since we can still see it.
            lblDataServicePort.Enabled = true;
            lblDataServicePortLabel.Enabled = true;
            lblDataServiceStatus.Enabled = true;
            lblDataServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void DataServiceDisabled()
        {
            btnDataServiceStart.Enabled = false;
            btnDataServiceStop.Enabled = false;
            btnDataServiceRestart.Enabled = false;
            btnDataServiceSetup.Enabled = false;
            lblDataServiceStatus.Text = "Disabled";
            lblDataServicePort.Enabled = false;
            lblDataServicePortLabel.Enabled = false;
            lblDataServiceStatus.Enabled = false;
            lblDataServiceStatusLabel.Enabled = false;
            Refresh();
        }

        #endregion

        #region Feature Service Status

        /// <summary>
        /// The five display states of the application service, applied to the feature service
        /// column.
        /// </summary>
        private void FeatureServiceStarting()
        {
            btnFeatureServiceStart.Enabled = false;
            btnFeatureServiceStop.Enabled = false;
            btnFeatureServiceRestart.Enabled = false;
            btnFeatureServiceSetup.Enabled = false;
            lblFeatureServiceStatus.Text = "Starting";
            lblFeatureServicePort.Enabled = true;
            lblFeatureServicePortLabel.Enabled = true;
            lblFeatureServiceStatus.Enabled = true;
            lblFeatureServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void FeatureServiceStopped()
        {
            btnFeatureServiceStart.Enabled = true;
            btnFeatureServiceStop.Enabled = false;
            btnFeatureServiceRestart.Enabled = false;
            btnFeatureServiceSetup.Enabled = true;
            lblFeatureServiceStatus.Text = "Stopped";
            // Keep the port number active, since we can still see it.
            lblFeatureServicePort.Enabled = true;
            lblFeatureServicePortLabel.Enabled = true;
            lblFeatureServiceStatus.Enabled = true;
            lblFeatureServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void FeatureServiceRunning()
        {
            btnFeatureServiceStart.Enabled = false;
            btnFeatureServiceStop.Enabled = true;
            btnFeatureServiceRestart.Enabled = true;
            btnFeatureServiceSetup.Enabled = true;
            lblFeatureServiceStatus.Text = "Running";
            lblFeatureServicePort.Enabled = true;
            lblFeatureServicePortLabel.Enabled = true;
            lblFeatureServiceStatus.Enabled = true;
            lblFeatureServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void FeatureServiceEnabled()
        {
            btnFeatureServiceStart.Enabled = true;
            btnFeatureServiceStop.Enabled = false;
            btnFeatureServiceRestart.Enabled = false;
            btnFeatureServiceSetup.Enabled = true;
            lblFeatureServiceStatus.Text = "Enabled";
            // Keep the port number active, since we can still see it.
            lblFeatureServicePort.Enabled = true;
            lblFeatureServicePortLabel.Enabled = true;
            lblFeatureServiceStatus.Enabled = true;
            lblFeatureServiceStatusLabel.Enabled = true;
            Refresh();
        }

        private void FeatureServiceDisabled()
        {
            btnFeatureServiceStart.Enabled = false;
            btnFeatureServiceStop.Enabled = false;
            btnFeatureServiceRestart.Enabled = false;
            btnFeatureServiceSetup.Enabled = false;
            lblFeatureServiceStatus.Text = "Disabled";
            lblFeatureServicePort.Enabled = false;
            lblFeatureServicePortLabel.Enabled = false;
            lblFeatureServiceStatus.Enabled = false;
            lblFeatureServiceStatusLabel.Enabled = false;
            Refresh();
        }

        /// <summary>
        /// Maps the state word to a display. Disabled shows the Disabled state with the box
        /// cleared. Starting, running and stopped tick the box. Notfound also disables the
        /// checkbox, so the start mode cannot be changed, and records the failure. An empty word
        /// leaves the column as it was.
        /// </summary>
        private void ApplicationServiceCheckState()
        {
            string mode = getServiceState("dhiappsvc");
            if (mode.Equals("disabled"))
            {
                ApplicationServiceDisabled();
                chkApplicationService.Enabled = true;
                chkApplicationService.Checked = false;
            }
            else if (mode.Equals("starting"))
            {
                ApplicationServiceStarting();
                chkApplicationService.Enabled = true;
                chkApplicationService.Checked = true;
            }
            else if (mode.Equals("running"))
            {
                ApplicationServiceRunning();
                chkApplicationService.Enabled = true;
                chkApplicationService.Checked = true;
            }
            else if (mode.Equals("stopped"))
            {
                ApplicationServiceStopped();
                chkApplicationService.Enabled = true;
                chkApplicationService.Checked = true;
            }
            else if (mode.Equals("notfound"))
            {
                ApplicationServiceDisabled();
                chkApplicationService.Checked = false;
                chkApplicationService.Enabled = false;

                // Each failed query adds one to the count and one line to the message. With all
                // three services missing the count reaches 3 and the message has three lines.
                _serviceNotActiveCount++;
                appendMessage(_serviceNotActiveMessage, _resourceManager.GetString("CouldNotFindApplicationService"));
            }
        }

        /// <summary>
        /// Same mapping for the data service, with its own not-found text.
        /// </summary>
        private void DataServiceCheckState()
        {
            string mode = getServiceState("dhidatasvc");
            if (mode.Equals("disabled"))
            {
                DataServiceDisabled();
                chkDataService.Enabled = true;
                chkDataService.Checked = false;
            }
            else if (mode.Equals("starting"))
            {
                DataServiceStarting();
                chkDataService.Enabled = true;
                chkDataService.Checked = true;
            }
            else if (mode.Equals("running"))
            {
                DataServiceRunning();
                chkDataService.Enabled = true;
                chkDataService.Checked = true;
            }
            else if (mode.Equals("stopped"))
            {
                DataServiceStopped();
                chkDataService.Enabled = true;
                chkDataService.Checked = true;
            }
            else if (mode.Equals("notfound"))
            {
                DataServiceDisabled();
                chkDataService.Checked = false;
                chkDataService.Enabled = false;

                _serviceNotActiveCount++;
                appendMessage(_serviceNotActiveMessage, _resourceManager.GetString("CouldNotFindDataService"));
            }
        }

        /// <summary>
        /// Same mapping for the feature service, with its own not-found text.
        /// </summary>
        private void FeatureServiceCheckState()
        {
            string mode = getServiceState("dhifeaturesvc");
            if (mode.Equals("disabled"))
            {
                FeatureServiceDisabled();
                chkFeatureService.Enabled = true;
                chkFeatureService.Checked = false;
            }
            else if (mode.Equals("starting"))
            {
                FeatureServiceStarting();
                chkFeatureService.Enabled = true;
                chkFeatureService.Checked = true;
            }
            else if (mode.Equals("running"))
            {
                FeatureServiceRunning();
                chkFeatureService.Enabled = true;
                chkFeatureService.Checked = true;
            }
            else if (mode.Equals("stopped"))
            {
                FeatureServiceStopped();
                chkFeatureService.Enabled = true;
                chkFeatureService.Checked = true;
            }
            else if (mode.Equals("notfound"))
            {
                FeatureServiceDisabled();
                chkFeatureService.Checked = false;
                chkFeatureService.Enabled = false;

                _serviceNotActiveCount++;
                appendMessage(_serviceNotActiveMessage, _resourceManager.GetString("CouldNotFindFeatureService"));
            }
        }

        #endregion

        #region Services Port Number

        /// <summary>
        /// The service file supplies the port; the tier file is only checked for existence.
        /// Messages for both missing files go into one error box. With both absent, the box has two
        /// lines, each beginning with a dash.
        /// </summary>
        private void applicationServiceReadPortNumber()
        {
            bool isMissingXmlConfigurationFile = false;
            string messageDialog = "";

            // Check Application Service xml configuration file
            if (!File.Exists(AdminHelper.getApplicationServiceFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("ApplicationServiceXmlConfigurationFileNotExist") + "\n";
            }
            else
            {
                // get port number
                XElement element = XElement.Load(AdminHelper.getApplicationServiceFilename());
                // Every applicationservice element in the file, at any depth, writes its port into
                // the label, so the last one in document order wins. If there is none, the label
                // keeps its previous text, a dash at first.
                IEnumerable<XElement> nodes = element.Descendants("applicationservice");

                foreach (XElement node in nodes)
                {
                    lblApplicationServicePort.Text = node.Element("port").Value;
                }
            }

            // Check Application Tier xml configuration file
            if (!File.Exists(AdminHelper.getApplicationTierFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("ApplicationTierXmlConfigurationFileNotExist") + "\n";
            }

            if (isMissingXmlConfigurationFile)
            {
                MessageBox.Show(messageDialog, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks for the data service: the dataservice element supplies the port, and the
        /// data tier file is only checked for existence.
        /// </summary>
        private void dataServiceReadPortNumber()
        {
            bool isMissingXmlConfigurationFile = false;
            string messageDialog = "";

            // Check Data Service xml configuration file
            if (!File.Exists(AdminHelper.getDataServiceFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("DataServiceXmlConfigurationFileNotExist") + "\n";
            }
            else
            {
                // get port number
                XElement element = XElement.Load(AdminHelper.getDataServiceFilename());
                IEnumerable<XElement> nodes = element.Descendants("dataservice");

                foreach (XElement node in nodes)
                {
                    lblDataServicePort.Text = node.Element("port").Value;
                }
            }

            // Check Data Tier xml configuration file
            if (!File.Exists(AdminHelper.getDataTierFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("DataTierXmlConfigurationFileNotExist") + "\n";
            }

            if (isMissingXmlConfigurationFile)
            {
                MessageBox.Show(messageDialog, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks for the feature service: the featureservice element supplies the port, and
        /// the feature tier file is only checked for existence.
        /// </summary>
        private void featureServiceReadPortNumber()
        {
            bool isMissingXmlConfigurationFile = false;
            string messageDialog = "";

            // Check Feature Service xml configuration file
            if (!File.Exists(AdminHelper.getFeatureServiceFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("FeatureServiceXmlConfigurationFileNotExist") + "\n";
            }
            else
            {
                // get port number
                XElement element = XElement.Load(AdminHelper.getFeatureServiceFilename());
                IEnumerable<XElement> nodes = element.Descendants("featureservice");

                foreach (XElement node in nodes)
                {
                    lblFeatureServicePort.Text = node.Element("port").Value;
                }
            }

            // Check Feature Tier xml configuration file
            if (!File.Exists(AdminHelper.getFeatureTierFilename()))
            {
                isMissingXmlConfigurationFile = true;
                messageDialog += "- " + _resourceManager.GetString("FeatureTierXmlConfigurationFileNotExist") + "\n";
            }

            if (isMissingXmlConfigurationFile)
            {
                MessageBox.Show(messageDialog, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
