/*
 * Edits two XML configuration files, the application tier file and the application service file,
 * in a dialog that exists at most once per process. On load, both files are read into typed
 * objects whose values fill the text boxes, the authenticator list and the feature server grid;
 * the owner's unlock and lock calls bracket each read. Any edit marks the form dirty and enables
 * OK and Apply. Saving validates, asks before touching a running service, copies the controls back
 * into the loaded objects, writes both files, updates the owner's port label and restarts the
 * service if it was running. createForm must run before the form loads, since it sets the static
 * owner and resource manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using rexsvcadmin.AppXml;

namespace rexsvcadmin
{
    public class ApplicationServiceSetupForm : Form
    {
        /// <summary>
        /// The single open form; createForm returns it while it is set, and FormClosed clears it.
        /// </summary>
        private static ApplicationServiceSetupForm _instance;
        /// <summary>
        /// Built on the first createForm call and kept for the process; validateForm and
        /// saveChanges read their message texts from it.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// The owner, set only when a new instance is created; used for file locking, writing, the
        /// port label and the restart.
        /// </summary>
        private static RexSvcAdmin _rexSvcAdmin;

        /// <summary>
        /// True after any edit, or after a load had to create a missing section. saveChanges offers
        /// the restart prompt only when it is true, so with a running service and no recorded
        /// change nothing is saved.
        /// </summary>
        private bool TRACKCHANGES = false;
        private IContainer components;
        private GroupBox groupBoxApplicationService;
        private TextBox txtThreadIdleTimeout;
        private TextBox txtThreadName;
        private TextBox txtMaxThreadCount;
        private TextBox txtTargetThreadCount;
        private TextBox txtSingleThreaded;
        private TextBox txtApplicationTierInstance;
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
        private Label label2;
        private CheckedListBox chkListAuthenticators;
        private Label label3;
        private DataGridView dataGridFeatureServers;
        private DataGridViewTextBoxColumn dgFeatureServerName;
        private DataGridViewTextBoxColumn dgFeatureServerAddress;
        private DataGridViewTextBoxColumn dgFeatureServerPort;
        private DataGridViewCheckBoxColumn dgFeatureServerSecure;
        /// <summary>
        /// Replaced by the object read from the file; saving writes this whole object back. The
        /// empty starting section lets a save proceed even when the read threw and left this object
        /// in place.
        /// </summary>
        private ApplicationService _svcConfiguration = new ApplicationService {applicationservice = new ApplicationServiceConfiguration()};
        private ApplicationTier _tierConfiguration = new ApplicationTier {applicationtier = new ApplicationTierConfiguration()};

        /// <summary>
        /// Private, so instances come only from createForm.
        /// </summary>
        private ApplicationServiceSetupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks the form dirty and enables OK and Apply; every edit handler ends here.
        /// </summary>
        private void fieldsChange()
        {
            TRACKCHANGES = true;
            btnApply.Enabled = true;
            btnOk.Enabled = true;
        }

        /// <summary>
        /// Clears the dirty state and disables OK and Apply.
        /// </summary>
        private void fieldsNotChanged()
        {
            TRACKCHANGES = false;
            btnApply.Enabled = false;
            btnOk.Enabled = false;
        }

        /// <summary>
        /// The tier file is read first; because of &amp;&amp;, a missing tier file skips the
        /// service file and the form closes.
        /// </summary>
        private void ApplicationServiceSetupForm_Load(object sender, EventArgs e)
        {
            bool changed = false;
            if (loadApplicationTierXmlFile(ref changed)
                && loadApplicationServiceXmlFile(ref changed)
                )
            {
                // Filling the controls during the loads already fires their change events and
                // calls fieldsChange, so this branch alone decides the starting state: dirty only
                // when a section was missing.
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
        /// Gathers every problem into one message instead of stopping at the first, each kind of
        /// problem once. Only emptiness is tested; the numeric fields rely on the key filter.
        /// </summary>
        private bool validateForm()
        {
            string message = "";
            bool valid = AdminHelper.checkNotEmpty(txtDatasetFileName, _resourceManager.GetString("DatasetFileNameEmpty"), ref message);

            if (chkListAuthenticators.CheckedItems.Count == 0)
            {
                message += "- " + _resourceManager.GetString("AuthenticatorsAreNotselected") + "\n";
                valid = false;
            }

            // Fewer than two rows means only the new-row placeholder exists.
            if (dataGridFeatureServers.Rows.Count < 2)
            {
                message += "- " + _resourceManager.GetString("FeatureServersEmpty") + "\n";
                valid = false;
            }

            // Name, address and port, in column order: each column's check stops at the first
            // empty cell, so every kind of problem is reported once, however many rows have it.
            string[] emptyCellProblems = {"FeatureServersNameEmpty", "FeatureServersAddressEmpty", "FeatureServersPortEmpty"};
            for (int c = 0; c < emptyCellProblems.Length; c++)
            {
                for (int i = 0; i < dataGridFeatureServers.Rows.Count - 1; i++)
                {
                    if (dataGridFeatureServers.Rows[i].Cells[c].FormattedValue.Equals(""))
                    {
                        message += "- " + _resourceManager.GetString(emptyCellProblems[c]) + "\n";
                        valid = false;
                        break;
                    }
                }
            }

            // &= evaluates every call, unlike &&, so each empty text box adds its own line even
            // after an earlier failure.
            valid &= AdminHelper.checkNotEmpty(txtNetworkInterface, _resourceManager.GetString("NetworkInterfaceEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtPort, _resourceManager.GetString("PortEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtApplicationTierInstance, _resourceManager.GetString("ApplicationTierInstanceEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtSingleThreaded, _resourceManager.GetString("SingleThreadedEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtTargetThreadCount, _resourceManager.GetString("TargetThreadCountEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtMaxThreadCount, _resourceManager.GetString("MaxThreadCountEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtThreadName, _resourceManager.GetString("ThreadNameEmpty"), ref message);
            valid &= AdminHelper.checkNotEmpty(txtThreadIdleTimeout, _resourceManager.GetString("ThreadIdleTimeoutEmpty"), ref message);

            if (valid)
            {
                return true;
            }
            // One box lists every problem, each on its own line starting with "- ".
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Copies the form into the loaded tier object and writes the whole object, so
        /// updatefeatureserversdelay, which the form does not show, is written back as loaded.
        /// The ticked authenticators are saved, in list order.
        /// </summary>
        private void saveApplicationTierXmlFile()
        {
            var applicationTierConfiguration = _tierConfiguration.applicationtier;
            applicationTierConfiguration.datasetfile = txtDatasetFileName.Text;

            var authenticators = new List<Authenticator>();
            foreach (object name in chkListAuthenticators.CheckedItems)
            {
                // The item itself is the name string added at load, so ToString gives it back
                // unchanged.
                authenticators.Add(new Authenticator {name = name.ToString()});
            }
            applicationTierConfiguration.authenticators = authenticators.ToArray();

            var featureServers = new List<FeatureServerAddress>();
            // Count - 1 leaves out the trailing new-row placeholder.
            for (int r = 0; r < dataGridFeatureServers.Rows.Count - 1; r++)
            {
                DataGridViewCellCollection cells = dataGridFeatureServers.Rows[r].Cells;
                // A ticked checkbox cell holds true; an unticked or never-touched cell does not,
                // and is saved as 0.
                featureServers.Add(new FeatureServerAddress
                                       {
                                           name = cells[0].FormattedValue.ToString(),
                                           address = cells[1].FormattedValue.ToString(),
                                           port = cells[2].FormattedValue.ToString(),
                                           secure = true.Equals(cells[3].Value) ? 1 : 0
                                       });
            }
            applicationTierConfiguration.featureservers = featureServers.ToArray();

            AdminHelper.writeXmlFile(_rexSvcAdmin, AdminHelper.getApplicationTierFilename(), _tierConfiguration);
        }

        /// <summary>
        /// license is not shown and is written back as loaded.
        /// </summary>
        private void saveApplicationServiceXmlFile()
        {
            // Text box values are stored as typed, with no parsing, including the numeric fields.
            var applicationServiceConfiguration = _svcConfiguration.applicationservice;
            applicationServiceConfiguration.networkinterface = txtNetworkInterface.Text;
            applicationServiceConfiguration.port = txtPort.Text;
            applicationServiceConfiguration.applicationtierinstance = txtApplicationTierInstance.Text;
            applicationServiceConfiguration.singlethreaded = txtSingleThreaded.Text;
            applicationServiceConfiguration.targetthreadcount = txtTargetThreadCount.Text;
            applicationServiceConfiguration.maxthreadcount = txtMaxThreadCount.Text;
            applicationServiceConfiguration.threadname = txtThreadName.Text;
            applicationServiceConfiguration.threadidletimeoutms = txtThreadIdleTimeout.Text;

            AdminHelper.writeXmlFile(_rexSvcAdmin, AdminHelper.getApplicationServiceFilename(), _svcConfiguration);
        }

        /// <summary>
        /// Returns false only when the file is missing, which makes the load handler close the
        /// form. A file that exists but cannot be read shows the error and still returns true.
        /// </summary>
        private bool loadApplicationTierXmlFile(ref bool changed)
        {
            if (!File.Exists(AdminHelper.getApplicationTierFilename()))
            {
                AdminHelper.showConfigurationFileCannotBeFound(AdminHelper.getApplicationTierFilename());
                return false;
            }

            // Unlocked before the read and locked again afterwards, whether the read succeeded or
            // the catch ran.
            _rexSvcAdmin.unlockAllConfigurationFiles();
            try
            {
                // If this read throws, _tierConfiguration keeps its previous object and the
                // controls keep whatever was filled before the error.
                _tierConfiguration = AdminHelper.readXmlFile<ApplicationTier>(AdminHelper.getApplicationTierFilename());
                var applicationTierConfiguration = _tierConfiguration.applicationtier;
                // A missing section is created so later dereferences work. changed is set so the
                // repaired file can be saved.
                if (applicationTierConfiguration == null)
                {
                    changed = true;
                    applicationTierConfiguration = _tierConfiguration.applicationtier = new ApplicationTierConfiguration();
                }

                txtDatasetFileName.Text = applicationTierConfiguration.datasetfile;

                // The authenticators in the file are listed ticked. The default one is offered,
                // unticked, where the file lacks it.
                string defaultAuthenticator = new Authenticator().name;
                if (applicationTierConfiguration.authenticators != null)
                {
                    foreach (Authenticator authenticator in applicationTierConfiguration.authenticators)
                    {
                        chkListAuthenticators.Items.Add(authenticator.name, true);
                    }
                }
                // Items are strings, so Contains compares by value. Example: the file lists only A
                // and the default is B; the list shows A ticked and B unticked.
                if (!chkListAuthenticators.Items.Contains(defaultAuthenticator))
                {
                    chkListAuthenticators.Items.Add(defaultAuthenticator, false);
                }

                if (applicationTierConfiguration.featureservers != null)
                {
                    foreach (FeatureServerAddress featureServer in applicationTierConfiguration.featureservers)
                    {
                        // Any non-zero secure value shows as ticked, and saving writes it back as
                        // 1. Example: secure 2 loads ticked and is saved as 1. Each added row
                        // fires RowsAdded, which marks the form dirty until the load handler
                        // resets it.
                        dataGridFeatureServers.Rows.Add(featureServer.name, featureServer.address, featureServer.port,
                                                        !featureServer.secure.Equals(0));
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            _rexSvcAdmin.lockAllConfigurationFiles();
            return true;
        }

        /// <summary>
        /// Same steps as the tier load for the service file: false only when the file is missing,
        /// errors are shown and still return true.
        /// </summary>
        private bool loadApplicationServiceXmlFile(ref bool changed)
        {
            if (!File.Exists(AdminHelper.getApplicationServiceFilename()))
            {
                AdminHelper.showConfigurationFileCannotBeFound(AdminHelper.getApplicationServiceFilename());
                return false;
            }

            _rexSvcAdmin.unlockAllConfigurationFiles();
            try
            {
                _svcConfiguration = AdminHelper.readXmlFile<ApplicationService>(AdminHelper.getApplicationServiceFilename());
                var applicationServiceConfiguration = _svcConfiguration.applicationservice;
                // A missing section is created so the assignments below have a target, and changed
                // lets the repaired file be saved.
                if (applicationServiceConfiguration == null)
                {
                    changed = true;
                    applicationServiceConfiguration = _svcConfiguration.applicationservice = new ApplicationServiceConfiguration();
                }

                txtNetworkInterface.Text = applicationServiceConfiguration.networkinterface;
                txtPort.Text = applicationServiceConfiguration.port;
                txtApplicationTierInstance.Text = applicationServiceConfiguration.applicationtierinstance;
                txtSingleThreaded.Text = applicationServiceConfiguration.singlethreaded;
                txtTargetThreadCount.Text = applicationServiceConfiguration.targetthreadcount;
                txtMaxThreadCount.Text = applicationServiceConfiguration.maxthreadcount;
                txtThreadName.Text = applicationServiceConfiguration.threadname;
                txtThreadIdleTimeout.Text = applicationServiceConfiguration.threadidletimeoutms;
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

            // The service is looked up by its fixed name; its status is read once, and the same
            // value later decides the restart.
            ServiceController applicationServiceController = new ServiceController(AdminHelper.APPLICATIONSERVICENAME);
            bool running = applicationServiceController.Status.Equals(ServiceControllerStatus.Running);
            // Stopped: saves without asking. Running and dirty: asks; Yes saves and restarts, No
            // saves nothing. Running and not dirty: returns false with no prompt.
            if (running &&
                !(TRACKCHANGES &&
                  MessageBox.Show(_resourceManager.GetString("ConfigurationChangedRestartService"), "Notification",
                                  MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                return false;
            }

            // The dirty state is cleared before writing, and Cancel stays disabled through the
            // writes and the restart so the form cannot be closed part way.
            fieldsNotChanged();
            btnCancel.Enabled = false;
            saveApplicationTierXmlFile();
            saveApplicationServiceXmlFile();
            // The owner shows the new port straight away rather than re-reading the file.
            _rexSvcAdmin.lblApplicationServicePort.Text = txtPort.Text;
            _rexSvcAdmin.Refresh();
            if (running)
            {
                // The restart goes through the owner's own click handler, given this form's sender
                // and arguments.
                _rexSvcAdmin.btnApplicationServiceRestart_Click(sender, e);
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
        /// Used by the port, target and max thread count, and idle timeout boxes: digits and
        /// control keys such as backspace pass, and every other key is swallowed.
        /// </summary>
        private void numericField_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// ItemCheck fires before the new check state is applied; here it only marks the form
        /// dirty.
        /// </summary>
        private void chkListAuthenticators_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Wired to both CellContentClick and CellEndEdit, so a checkbox click counts at once and a
        /// text cell counts when its edit ends.
        /// </summary>
        private void dataGridFeatureServers_CellChanged(object sender, DataGridViewCellEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Wired to RowsAdded and RowsRemoved, which also fire for the rows added during load.
        /// </summary>
        private void dataGridFeatureServers_RowsChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            AdminHelper.openManualFile();
        }

        /// <summary>
        /// The Help button, the title-bar help button and F1 all open the same manual.
        /// </summary>
        private void ApplicationServiceSetupForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            AdminHelper.openManualFile();
        }

        private void ApplicationServiceSetupForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AdminHelper.openManualFile();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes only after a save; failed validation or a declined restart leaves the form open
        /// with its edits.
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
            // The result is ignored, because the form stays open either way.
            saveChanges(sender, e);
        }

        #endregion

        #region Common

        /// <summary>
        /// Single instance per process. The owner passed with the first call is kept until the form
        /// closes, when FormClosed clears the instance. Later calls reuse the existing form.
        /// </summary>
        public static ApplicationServiceSetupForm createForm(RexSvcAdmin rexSvcAdmin)
        {
            if (_instance == null)
            {
                _instance = new ApplicationServiceSetupForm();
                // Later calls with another owner keep this first one until the form closes.
                _rexSvcAdmin = rexSvcAdmin;
            }

            // Created once and shared by every later instance, even after the form has closed.
            if (_resourceManager == null)
            {
                _resourceManager = new global::System.Resources.ResourceManager("rexsvcadmin.Properties.Resources", typeof(ApplicationServiceSetupForm).Assembly);
            }

            return _instance;
        }

        /// <summary>
        /// Clearing the instance makes the next createForm build a new form.
        /// </summary>
        private void ApplicationServiceSetupForm_FormClosed(object sender, FormClosedEventArgs e)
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
        /// The group box with the six thread-related text boxes is hidden, yet its fields are still
        /// loaded, validated and saved. Apply is the accept button, so Enter applies without
        /// closing the form, and Cancel is the cancel button, so Escape triggers it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationServiceSetupForm));
            this.groupBoxApplicationService = new System.Windows.Forms.GroupBox();
            this.txtThreadIdleTimeout = new System.Windows.Forms.TextBox();
            this.txtThreadName = new System.Windows.Forms.TextBox();
            this.txtMaxThreadCount = new System.Windows.Forms.TextBox();
            this.txtTargetThreadCount = new System.Windows.Forms.TextBox();
            this.txtSingleThreaded = new System.Windows.Forms.TextBox();
            this.txtApplicationTierInstance = new System.Windows.Forms.TextBox();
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
            this.label2 = new System.Windows.Forms.Label();
            this.chkListAuthenticators = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridFeatureServers = new System.Windows.Forms.DataGridView();
            this.dgFeatureServerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgFeatureServerAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgFeatureServerPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgFeatureServerSecure = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBoxApplicationService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFeatureServers)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxApplicationService
            // 
            this.groupBoxApplicationService.Controls.Add(this.txtThreadIdleTimeout);
            this.groupBoxApplicationService.Controls.Add(this.txtThreadName);
            this.groupBoxApplicationService.Controls.Add(this.txtMaxThreadCount);
            this.groupBoxApplicationService.Controls.Add(this.txtTargetThreadCount);
            this.groupBoxApplicationService.Controls.Add(this.txtSingleThreaded);
            this.groupBoxApplicationService.Controls.Add(this.txtApplicationTierInstance);
            this.groupBoxApplicationService.Controls.Add(this.label12);
            this.groupBoxApplicationService.Controls.Add(this.label11);
            this.groupBoxApplicationService.Controls.Add(this.label10);
            this.groupBoxApplicationService.Controls.Add(this.label9);
            this.groupBoxApplicationService.Controls.Add(this.label8);
            this.groupBoxApplicationService.Controls.Add(this.label7);
            this.groupBoxApplicationService.Location = new System.Drawing.Point(386, 56);
            this.groupBoxApplicationService.Name = "groupBoxApplicationService";
            this.groupBoxApplicationService.Size = new System.Drawing.Size(273, 200);
            this.groupBoxApplicationService.TabIndex = 100;
            this.groupBoxApplicationService.TabStop = false;
            this.groupBoxApplicationService.Text = "dhiappsvc.xml";
            this.groupBoxApplicationService.Visible = false;
            // 
            // txtApplicationTierInstance
            // 
            this.txtApplicationTierInstance.Location = new System.Drawing.Point(143, 17);
            this.txtApplicationTierInstance.Name = "txtApplicationTierInstance";
            this.txtApplicationTierInstance.Size = new System.Drawing.Size(115, 20);
            this.txtApplicationTierInstance.TabIndex = 100;
            this.txtApplicationTierInstance.TextChanged += new System.EventHandler(this.field_Changed);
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
            this.label7.Text = "Application Tier Instance :";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 60);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Authenticators:";
            // 
            // chkListAuthenticators
            // 
            this.chkListAuthenticators.CheckOnClick = true;
            this.chkListAuthenticators.Location = new System.Drawing.Point(151, 56);
            this.chkListAuthenticators.Name = "chkListAuthenticators";
            this.chkListAuthenticators.Size = new System.Drawing.Size(219, 64);
            this.chkListAuthenticators.TabIndex = 7;
            this.chkListAuthenticators.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListAuthenticators_ItemCheck);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 126);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "Feature Servers:";
            // 
            // dataGridFeatureServers
            // 
            this.dataGridFeatureServers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridFeatureServers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFeatureServers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgFeatureServerName,
            this.dgFeatureServerAddress,
            this.dgFeatureServerPort,
            this.dgFeatureServerSecure});
            this.dataGridFeatureServers.Location = new System.Drawing.Point(9, 143);
            this.dataGridFeatureServers.Name = "dataGridFeatureServers";
            this.dataGridFeatureServers.RowHeadersWidth = 24;
            this.dataGridFeatureServers.RowTemplate.Height = 24;
            this.dataGridFeatureServers.Size = new System.Drawing.Size(569, 142);
            this.dataGridFeatureServers.TabIndex = 9;
            this.dataGridFeatureServers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFeatureServers_CellChanged);
            this.dataGridFeatureServers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFeatureServers_CellChanged);
            this.dataGridFeatureServers.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridFeatureServers_RowsChanged);
            this.dataGridFeatureServers.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridFeatureServers_RowsChanged);
            // 
            // dgFeatureServerName
            // 
            this.dgFeatureServerName.HeaderText = "Name";
            this.dgFeatureServerName.Name = "dgFeatureServerName";
            // 
            // dgFeatureServerAddress
            // 
            this.dgFeatureServerAddress.FillWeight = 150F;
            this.dgFeatureServerAddress.HeaderText = "Address";
            this.dgFeatureServerAddress.Name = "dgFeatureServerAddress";
            // 
            // dgFeatureServerPort
            // 
            this.dgFeatureServerPort.FillWeight = 50F;
            this.dgFeatureServerPort.HeaderText = "Port";
            this.dgFeatureServerPort.Name = "dgFeatureServerPort";
            // 
            // dgFeatureServerSecure
            // 
            this.dgFeatureServerSecure.FillWeight = 40F;
            this.dgFeatureServerSecure.HeaderText = "Secure";
            this.dgFeatureServerSecure.Name = "dgFeatureServerSecure";
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(9, 294);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(569, 2);
            this.label16.TabIndex = 10;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(340, 302);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 25);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(401, 302);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(56, 25);
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(461, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 25);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(522, 302);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(56, 25);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ApplicationServiceSetupForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(586, 334);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNetworkInterface);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDatasetFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkListAuthenticators);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridFeatureServers);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBoxApplicationService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ApplicationServiceSetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Application Service Setup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ApplicationServiceSetupForm_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationServiceSetupForm_FormClosed);
            this.Load += new System.EventHandler(this.ApplicationServiceSetupForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ApplicationServiceSetupForm_HelpRequested);
            this.groupBoxApplicationService.ResumeLayout(false);
            this.groupBoxApplicationService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFeatureServers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
