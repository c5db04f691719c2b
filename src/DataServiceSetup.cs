/*
 * Edits two XML configuration files, the data tier file and the data service file, through a
 * single-instance dialog. On load, each file is read into a typed object, missing sections are
 * created and the controls are filled. Saving copies the controls back into those same objects and
 * writes them. TRACKCHANGES and the Apply and OK buttons follow edits through field_Changed. The
 * owner window passed to createForm unlocks and relocks the configuration files around each read,
 * is given the new port, and has its service restarted when the service was running.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using rexsvcadmin.DataXml;

namespace rexsvcadmin
{
    public class DataServiceSetup : Form
    {
        /// <summary>
        /// Set by createForm and cleared on FormClosed; with the constructor private, createForm is
        /// the only way to get a form.
        /// </summary>
        private static DataServiceSetup _instance;
        /// <summary>
        /// Static, so it is shared by every instance and built once in createForm; validateForm and
        /// saveChanges read it, so createForm must have run first.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Owner window, recorded when createForm builds a new form.
        /// </summary>
        private static RexSvcAdmin _rexSvcAdmin;

        /// <summary>
        /// True once any field was edited since the last load or save; when the service is running,
        /// saveChanges asks about a restart and saves only if this is set.
        /// </summary>
        private bool TRACKCHANGES = false;
        private IContainer components;
        /// <summary>
        /// Hidden at design time, so its six fields cannot be seen. Their values are still loaded,
        /// required non-empty by validateForm, and saved.
        /// </summary>
        private GroupBox groupBoxDataService;
        private TextBox txtThreadIdleTimeout;
        private TextBox txtThreadName;
        private TextBox txtMaxThreadCount;
        private TextBox txtTargetThreadCount;
        private TextBox txtSingleThreaded;
        private TextBox txtDataTierInstance;
        private TextBox txtPort;
        private TextBox txtNetworkInterface;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label16;
        private Button btnCancel;
        private Button btnApply;
        private Button btnOk;
        private Button btnHelp;
        private TextBox txtDatasetFileName;
        private Label label1;
        private TextBox txtBaseDataStoragePath;
        private Label label13;
        private TextBox txtApplicationServerAddress;
        private Label label15;
        private TextBox txtApplicationServerPort;
        private Label label17;
        private CheckBox chkApplicationServerPortSecure;
        /// <summary>
        /// Placeholders until load replaces them with the objects read from disk; because saving
        /// reuses those objects, elements not shown on the form keep the values read from the file.
        /// </summary>
        private DataService _svcConfiguration = new DataService {dataservice = new DataServiceConfiguration()};
        private DataTier _tierConfiguration = new DataTier {datatier = new DataTierConfiguration()};

        private DataServiceSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Apply and OK are enabled only while there are edits to save.
        /// </summary>
        private void fieldsChange()
        {
            TRACKCHANGES = true;
            btnApply.Enabled = true;
            btnOk.Enabled = true;
        }

        private void fieldsNotChanged()
        {
            TRACKCHANGES = false;
            btnApply.Enabled = false;
            btnOk.Enabled = false;
        }

        private void DataServiceSetup_Load(object sender, EventArgs e)
        {
            // Set by either loader when it had to create a missing section, so the form opens as
            // modified and the repaired file can be written.
            bool changed = false;
            // The && skips the service file when the tier file is missing; either missing file
            // closes the form.
            if (loadDataTierXmlFile(ref changed)
                && loadDataServiceXmlFile(ref changed)
                )
            {
                // Filling the text boxes during loading can raise TextChanged and call
                // fieldsChange, so this final call sets the real state once loading is done.
                if (changed)
                {
                    fieldsChange();
                }
                else
                {
                    fieldsNotChanged();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first. Only emptiness
        /// is tested; the numeric fields rely on the key filter.
        /// </summary>
        private bool validateForm()
        {
            string message = "";
            // The &= lets every checkNotEmpty run and add its text; with the port and thread name
            // both empty, the one message box lists both.
            bool valid = AdminHelper.checkNotEmpty(txtDatasetFileName, _resourceManager.GetString("DatasetFileNameEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtBaseDataStoragePath, _resourceManager.GetString("BaseDataStoragePathEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtApplicationServerAddress, _resourceManager.GetString("ApplicationServerAddressEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtApplicationServerPort, _resourceManager.GetString("ApplicationServerPortEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtNetworkInterface, _resourceManager.GetString("NetworkInterfaceEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtPort, _resourceManager.GetString("PortEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtDataTierInstance, _resourceManager.GetString("DataTierInstanceEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtSingleThreaded, _resourceManager.GetString("SingleThreadedEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtTargetThreadCount, _resourceManager.GetString("TargetThreadCountEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtMaxThreadCount, _resourceManager.GetString("MaxThreadCountEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtThreadName, _resourceManager.GetString("ThreadNameEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtThreadIdleTimeout, _resourceManager.GetString("ThreadIdleTimeoutEmpty"), ref message);

            if (valid)
            {
                return true;
            }
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Copies the form into the loaded tier object and writes the whole object. applicationserver
        /// must be non-null, which loading guarantees.
        /// </summary>
        private void saveDataTierXmlFile()
        {
            var dataTierConfiguration = _tierConfiguration.datatier;
            dataTierConfiguration.datasetfile = txtDatasetFileName.Text;
            dataTierConfiguration.basedatastoragepath = txtBaseDataStoragePath.Text;
            dataTierConfiguration.applicationserver.address = txtApplicationServerAddress.Text;
            dataTierConfiguration.applicationserver.port = txtApplicationServerPort.Text;
            // Example: a stored secure value of 2 loads as checked and is saved back as 1.
            dataTierConfiguration.applicationserver.secure = chkApplicationServerPortSecure.Checked ? 1 : 0;

            AdminHelper.writeXmlFile(_rexSvcAdmin, AdminHelper.getDataTierFilename(), _tierConfiguration);
        }

        private void saveDataServiceXmlFile()
        {
            var dataServiceConfiguration = _svcConfiguration.dataservice;
            dataServiceConfiguration.networkinterface = txtNetworkInterface.Text;
            dataServiceConfiguration.port = txtPort.Text;
            dataServiceConfiguration.datatierinstance = txtDataTierInstance.Text;
            dataServiceConfiguration.singlethreaded = txtSingleThreaded.Text;
            dataServiceConfiguration.targetthreadcount = txtTargetThreadCount.Text;
            dataServiceConfiguration.maxthreadcount = txtMaxThreadCount.Text;
            dataServiceConfiguration.threadname = txtThreadName.Text;
            dataServiceConfiguration.threadidletimeoutms = txtThreadIdleTimeout.Text;

            AdminHelper.writeXmlFile(_rexSvcAdmin, AdminHelper.getDataServiceFilename(), _svcConfiguration);
        }

        /// <summary>
        /// Returns false only when the file is missing, which makes the load handler close the
        /// form. A file that exists but cannot be read shows the error and still returns true.
        /// </summary>
        private bool loadDataTierXmlFile(ref bool changed)
        {
            // Tested before unlocking, so a missing file leaves the locks as they were.
            if (!File.Exists(AdminHelper.getDataTierFilename()))
            {
                AdminHelper.showConfigurationFileCannotBeFound(AdminHelper.getDataTierFilename());
                return false;
            }

            // The owner's locks are released only for the read and taken again afterwards; since
            // the catch does not rethrow, the relock also runs after a failed read.
            _rexSvcAdmin.unlockAllConfigurationFiles();
            try
            {
                _tierConfiguration = AdminHelper.readXmlFile<DataTier>(AdminHelper.getDataTierFilename());
                var dataTierConfiguration = _tierConfiguration.datatier;
                if (dataTierConfiguration == null)
                {
                    changed = true;
                    dataTierConfiguration = _tierConfiguration.datatier = new DataTierConfiguration();
                }

                // Makes sure applicationserver exists before the lines below and
                // saveDataTierXmlFile use it.
                if (dataTierConfiguration.applicationserver == null)
                {
                    changed = true;
                    dataTierConfiguration.applicationserver = new ApplicationServerAddress();
                }

                txtDatasetFileName.Text = dataTierConfiguration.datasetfile;
                txtBaseDataStoragePath.Text = dataTierConfiguration.basedatastoragepath;
                txtApplicationServerAddress.Text = dataTierConfiguration.applicationserver.address;
                txtApplicationServerPort.Text = dataTierConfiguration.applicationserver.port;
                // Any nonzero value counts as secure.
                chkApplicationServerPortSecure.Checked = !dataTierConfiguration.applicationserver.secure.Equals(0);
            }
            catch (Exception e)
            {
                // The error is shown but the form stays open, keeping whatever controls were
                // filled before the failure.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            _rexSvcAdmin.lockAllConfigurationFiles();
            return true;
        }

        /// <summary>
        /// Same flow as loadDataTierXmlFile: false only for a missing file, and the locks are
        /// released for the read and restored after it.
        /// </summary>
        private bool loadDataServiceXmlFile(ref bool changed)
        {
            if (!File.Exists(AdminHelper.getDataServiceFilename()))
            {
                AdminHelper.showConfigurationFileCannotBeFound(AdminHelper.getDataServiceFilename());
                return false;
            }

            _rexSvcAdmin.unlockAllConfigurationFiles();
            try
            {
                _svcConfiguration = AdminHelper.readXmlFile<DataService>(AdminHelper.getDataServiceFilename());
                var dataServiceConfiguration = _svcConfiguration.dataservice;
                if (dataServiceConfiguration == null)
                {
                    changed = true;
                    dataServiceConfiguration = _svcConfiguration.dataservice = new DataServiceConfiguration();
                }

                txtNetworkInterface.Text = dataServiceConfiguration.networkinterface;
                txtPort.Text = dataServiceConfiguration.port;
                txtDataTierInstance.Text = dataServiceConfiguration.datatierinstance;
                txtSingleThreaded.Text = dataServiceConfiguration.singlethreaded;
                txtTargetThreadCount.Text = dataServiceConfiguration.targetthreadcount;
                txtMaxThreadCount.Text = dataServiceConfiguration.maxthreadcount;
                txtThreadName.Text = dataServiceConfiguration.threadname;
                txtThreadIdleTimeout.Text = dataServiceConfiguration.threadidletimeoutms;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            _rexSvcAdmin.lockAllConfigurationFiles();
            return true;
        }

        /// <summary>
        /// Validates, then saves both files. If the service is running, it saves only after the
        /// user agrees to a restart, and then restarts it. Returns false when nothing was saved.
        /// </summary>
        private bool saveChanges(object sender, EventArgs e)
        {
            if (!validateForm())
            {
                return false;
            }

            ServiceController dataServiceController = new ServiceController(AdminHelper.DATASERVICENAME);
            bool running = dataServiceController.Status.Equals(ServiceControllerStatus.Running);
            // Cases: a stopped service is saved at once with no prompt; a running one with tracked
            // edits is saved only on Yes; a running one with no tracked edits returns false
            // without asking.
            if (running &&
                !(TRACKCHANGES &&
                  MessageBox.Show(_resourceManager.GetString("ConfigurationChangedRestartService"), "Notification",
                                  MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                return false;
            }

            // TRACKCHANGES is cleared and Apply and OK disabled before writing, and Cancel stays
            // disabled until the end, so no second save or close starts during the save and
            // restart.
            fieldsNotChanged();
            btnCancel.Enabled = false;
            saveDataTierXmlFile();
            saveDataServiceXmlFile();
            // Shows the new port in the owner, and Refresh repaints it before any restart runs.
            _rexSvcAdmin.lblDataServicePort.Text = txtPort.Text;
            _rexSvcAdmin.Refresh();
            if (running)
            {
                // Reuses the owner's restart button handler, passing on this form's sender and
                // event arguments.
                _rexSvcAdmin.btnDataServiceRestart_Click(sender, e);
            }
            btnCancel.Enabled = true;
            return true;
        }

        #region GUI EVENTS

        private void field_Changed(object sender, EventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Setting Handled drops the key. Digits and control characters such as Backspace get
        /// through, so typing 7 works while a minus sign or a dot is ignored. This handler is
        /// attached to the port, thread count and idle timeout boxes.
        /// </summary>
        private void numericField_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// The Help button, the title bar help button and F1 all open the same manual.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            AdminHelper.openManualFile();
        }

        private void DataServiceSetup_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            AdminHelper.openManualFile();
        }

        private void DataServiceSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AdminHelper.openManualFile();
        }

        /// <summary>
        /// Also reached by Escape, since this is the form's CancelButton; unsaved edits are
        /// dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes only when saveChanges saved; after a failed validation or a refused restart the
        /// form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (saveChanges(sender, e))
            {
                Close();
            }
        }

        /// <summary>
        /// Like OK, but keeps the form open.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            saveChanges(sender, e);
        }

        #endregion

        #region Common

        /// <summary>
        /// Single instance per process. The owner passed with the first call is kept until the form
        /// closes, when FormClosed clears the instance. Later calls reuse the existing form.
        /// </summary>
        public static DataServiceSetup createForm(RexSvcAdmin rexSvcAdmin)
        {
            // The owner is recorded only when a new form is built; a call while the form is open
            // keeps the earlier owner.
            if (_instance == null)
            {
                _instance = new DataServiceSetup();
                _rexSvcAdmin = rexSvcAdmin;
            }

            if (_resourceManager == null)
            {
                _resourceManager = new global::System.Resources.ResourceManager("rexsvcadmin.Properties.Resources", typeof(DataServiceSetup).Assembly);
            }

            return _instance;
        }

        /// <summary>
        /// Lets the next createForm build a fresh form; _rexSvcAdmin keeps its value until that
        /// call replaces it.
        /// </summary>
        private void DataServiceSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            _instance = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring. The handlers are attached here, in the constructor, so they are
        /// live before Load fills the fields. Apply is the AcceptButton, so Enter runs it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataServiceSetup));
            this.groupBoxDataService = new System.Windows.Forms.GroupBox();
            this.txtThreadIdleTimeout = new System.Windows.Forms.TextBox();
            this.txtThreadName = new System.Windows.Forms.TextBox();
            this.txtMaxThreadCount = new System.Windows.Forms.TextBox();
            this.txtTargetThreadCount = new System.Windows.Forms.TextBox();
            this.txtSingleThreaded = new System.Windows.Forms.TextBox();
            this.txtDataTierInstance = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtNetworkInterface = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.txtDatasetFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBaseDataStoragePath = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtApplicationServerAddress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtApplicationServerPort = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkApplicationServerPortSecure = new System.Windows.Forms.CheckBox();
            this.groupBoxDataService.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDataService
            // 
            this.groupBoxDataService.Controls.Add(this.txtThreadIdleTimeout);
            this.groupBoxDataService.Controls.Add(this.txtThreadName);
            this.groupBoxDataService.Controls.Add(this.txtMaxThreadCount);
            this.groupBoxDataService.Controls.Add(this.txtTargetThreadCount);
            this.groupBoxDataService.Controls.Add(this.txtSingleThreaded);
            this.groupBoxDataService.Controls.Add(this.txtDataTierInstance);
            this.groupBoxDataService.Controls.Add(this.label12);
            this.groupBoxDataService.Controls.Add(this.label11);
            this.groupBoxDataService.Controls.Add(this.label10);
            this.groupBoxDataService.Controls.Add(this.label9);
            this.groupBoxDataService.Controls.Add(this.label8);
            this.groupBoxDataService.Controls.Add(this.label7);
            this.groupBoxDataService.Location = new System.Drawing.Point(386, 130);
            this.groupBoxDataService.Name = "groupBoxDataService";
            this.groupBoxDataService.Size = new System.Drawing.Size(273, 200);
            this.groupBoxDataService.TabIndex = 100;
            this.groupBoxDataService.TabStop = false;
            this.groupBoxDataService.Text = "dhidatasvc.xml";
            this.groupBoxDataService.Visible = false;
            // 
            // txtDataTierInstance
            // 
            this.txtDataTierInstance.Location = new System.Drawing.Point(143, 17);
            this.txtDataTierInstance.Name = "txtDataTierInstance";
            this.txtDataTierInstance.Size = new System.Drawing.Size(115, 20);
            this.txtDataTierInstance.TabIndex = 100;
            this.txtDataTierInstance.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // txtSingleThreaded
            // 
            this.txtSingleThreaded.Location = new System.Drawing.Point(143, 48);
            this.txtSingleThreaded.Name = "txtSingleThreaded";
            this.txtSingleThreaded.Size = new System.Drawing.Size(115, 20);
            this.txtSingleThreaded.TabIndex = 100;
            this.txtSingleThreaded.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // txtTargetThreadCount
            // 
            this.txtTargetThreadCount.Location = new System.Drawing.Point(143, 79);
            this.txtTargetThreadCount.Name = "txtTargetThreadCount";
            this.txtTargetThreadCount.Size = new System.Drawing.Size(115, 20);
            this.txtTargetThreadCount.TabIndex = 100;
            this.txtTargetThreadCount.TextChanged += new System.EventHandler(this.field_Changed);
            this.txtTargetThreadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericField_KeyPress);
            // 
            // txtMaxThreadCount
            // 
            this.txtMaxThreadCount.Location = new System.Drawing.Point(143, 109);
            this.txtMaxThreadCount.Name = "txtMaxThreadCount";
            this.txtMaxThreadCount.Size = new System.Drawing.Size(115, 20);
            this.txtMaxThreadCount.TabIndex = 100;
            this.txtMaxThreadCount.TextChanged += new System.EventHandler(this.field_Changed);
            this.txtMaxThreadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericField_KeyPress);
            // 
            // txtThreadName
            // 
            this.txtThreadName.Location = new System.Drawing.Point(143, 140);
            this.txtThreadName.Name = "txtThreadName";
            this.txtThreadName.Size = new System.Drawing.Size(115, 20);
            this.txtThreadName.TabIndex = 100;
            this.txtThreadName.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // txtThreadIdleTimeout
            // 
            this.txtThreadIdleTimeout.Location = new System.Drawing.Point(143, 171);
            this.txtThreadIdleTimeout.Name = "txtThreadIdleTimeout";
            this.txtThreadIdleTimeout.Size = new System.Drawing.Size(115, 20);
            this.txtThreadIdleTimeout.TabIndex = 100;
            this.txtThreadIdleTimeout.TextChanged += new System.EventHandler(this.field_Changed);
            this.txtThreadIdleTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericField_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 21);
            this.label7.Name = "label7";
            this.label7.Text = "Data Tier Instance :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 52);
            this.label8.Name = "label8";
            this.label8.Text = "Single Threaded :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 83);
            this.label9.Name = "label9";
            this.label9.Text = "Target Thread Count :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 113);
            this.label10.Name = "label10";
            this.label10.Text = "Max Thread Count :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 144);
            this.label11.Name = "label11";
            this.label11.Text = "Thread Name :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 175);
            this.label12.Name = "label12";
            this.label12.Text = "Thread Idle Timeout ms :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 14);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Network Interface:";
            // 
            // txtNetworkInterface
            // 
            this.txtNetworkInterface.Location = new System.Drawing.Point(151, 10);
            this.txtNetworkInterface.Name = "txtNetworkInterface";
            this.txtNetworkInterface.Size = new System.Drawing.Size(219, 20);
            this.txtNetworkInterface.TabIndex = 1;
            this.txtNetworkInterface.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(383, 14);
            this.label6.Name = "label6";
            this.label6.TabIndex = 2;
            this.label6.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(506, 10);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(68, 20);
            this.txtPort.TabIndex = 3;
            this.txtPort.TextChanged += new System.EventHandler(this.field_Changed);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericField_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 37);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Dataset File Name:";
            // 
            // txtDatasetFileName
            // 
            this.txtDatasetFileName.Location = new System.Drawing.Point(151, 33);
            this.txtDatasetFileName.Name = "txtDatasetFileName";
            this.txtDatasetFileName.Size = new System.Drawing.Size(219, 20);
            this.txtDatasetFileName.TabIndex = 5;
            this.txtDatasetFileName.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 60);
            this.label13.Name = "label13";
            this.label13.TabIndex = 6;
            this.label13.Text = "Data Storage Path:";
            // 
            // txtBaseDataStoragePath
            // 
            this.txtBaseDataStoragePath.Location = new System.Drawing.Point(151, 56);
            this.txtBaseDataStoragePath.Name = "txtBaseDataStoragePath";
            this.txtBaseDataStoragePath.Size = new System.Drawing.Size(219, 20);
            this.txtBaseDataStoragePath.TabIndex = 7;
            this.txtBaseDataStoragePath.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 83);
            this.label15.Name = "label15";
            this.label15.TabIndex = 8;
            this.label15.Text = "Application Server Address:";
            // 
            // txtApplicationServerAddress
            // 
            this.txtApplicationServerAddress.Location = new System.Drawing.Point(151, 79);
            this.txtApplicationServerAddress.Name = "txtApplicationServerAddress";
            this.txtApplicationServerAddress.Size = new System.Drawing.Size(219, 20);
            this.txtApplicationServerAddress.TabIndex = 9;
            this.txtApplicationServerAddress.TextChanged += new System.EventHandler(this.field_Changed);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(383, 83);
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "Application Server Port:";
            // 
            // txtApplicationServerPort
            // 
            this.txtApplicationServerPort.Location = new System.Drawing.Point(506, 79);
            this.txtApplicationServerPort.Name = "txtApplicationServerPort";
            this.txtApplicationServerPort.Size = new System.Drawing.Size(68, 20);
            this.txtApplicationServerPort.TabIndex = 11;
            this.txtApplicationServerPort.TextChanged += new System.EventHandler(this.field_Changed);
            this.txtApplicationServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericField_KeyPress);
            // 
            // chkApplicationServerPortSecure
            // 
            this.chkApplicationServerPortSecure.AutoSize = true;
            this.chkApplicationServerPortSecure.Location = new System.Drawing.Point(506, 104);
            this.chkApplicationServerPortSecure.Name = "chkApplicationServerPortSecure";
            this.chkApplicationServerPortSecure.TabIndex = 12;
            this.chkApplicationServerPortSecure.Text = "Secure";
            this.chkApplicationServerPortSecure.UseVisualStyleBackColor = true;
            this.chkApplicationServerPortSecure.CheckedChanged += new System.EventHandler(this.field_Changed);
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(9, 130);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(569, 2);
            this.label16.TabIndex = 13;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(340, 138);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 25);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(401, 138);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(56, 25);
            this.btnApply.TabIndex = 15;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(461, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 25);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(522, 138);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(56, 25);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // DataServiceSetup
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(586, 170);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNetworkInterface);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDatasetFileName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtBaseDataStoragePath);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtApplicationServerAddress);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtApplicationServerPort);
            this.Controls.Add(this.chkApplicationServerPortSecure);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBoxDataService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DataServiceSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Service Setup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DataServiceSetup_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DataServiceSetup_FormClosed);
            this.Load += new System.EventHandler(this.DataServiceSetup_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DataServiceSetup_HelpRequested);
            this.groupBoxDataService.ResumeLayout(false);
            this.groupBoxDataService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
