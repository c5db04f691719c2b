/*
 * Edits two XML configuration files of a feature service in one dialog. The tier file holds
 * servers, SMTP settings, SMS services, adaptors and features; the service file holds network and
 * thread settings. createForm hands out one shared form at a time, and Load deserializes both
 * files into _tierConfiguration and _svcConfiguration, fills the controls and grids, and closes
 * the form if either file is absent. Edits set a shared change flag that enables OK and Apply,
 * which run validateForm, copy the controls back into the loaded objects and serialize them over
 * the files, possibly asking the owning admin window to restart the running service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using rexsvcadmin.FeatureXml;

namespace rexsvcadmin
{
    /// <summary>
    /// At most one instance exists at a time: the constructor is private, createForm reuses
    /// _instance, and FormClosed clears it so that the next request builds a new form.
    /// </summary>
    public class FeatureServiceSetup : Form
    {
        /// <summary>
        /// The open dialog, or null once it has closed; createForm reads and sets it, and
        /// FormClosed resets it.
        /// </summary>
        private static FeatureServiceSetup _instance;
        /// <summary>
        /// Created on the first createForm call and kept for the life of the process; every error
        /// and prompt text is looked up here by key, so it must exist before Load runs.
        /// </summary>
        private static global::System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Holds the name an adaptor cell had when its edit began, so CellEndEdit can repoint
        /// feature rows that used the old name; it is empty when the edit was in another column.
        /// </summary>
        private string adaptorNameTemporaryContainer = "";
        /// <summary>
        /// Owning admin window, assigned only when createForm builds a new instance; it supplies
        /// the unlock and lock calls around file access, the port label and the restart handler.
        /// </summary>
        private static RexSvcAdmin _rexSvcAdmin;

        /// <summary>
        /// True after any edit since the last load or save; OK and Apply offer a restart of a
        /// running service only while it is set.
        /// </summary>
        private bool TRACKCHANGES = false;
        private IContainer components;
        private GroupBox groupBoxFeatureService;
        private TextBox txtThreadIdleTimeout;
        private TextBox txtThreadName;
        private TextBox txtMaxThreadCount;
        private TextBox txtTargetThreadCount;
        private TextBox txtSingleThreaded;
        private TextBox txtFeatureTierInstance;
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
        private DataGridView dataGridFeatures;
        private Label label3;
        private DataGridView dataGridAdaptors;
        private TextBox txtBaseDataStorageUrl;
        private Label label4;
        private TextBox txtBaseDataStoragePath;
        private Label label13;
        private CheckBox chkApplicationServerPortSecure;
        private Label label17;
        private TextBox txtApplicationServerPort;
        private Label label15;
        private TextBox txtApplicationServerAddress;
        private CheckBox chkDataServerPortSecure;
        private Label label14;
        private TextBox txtDataServerPort;
        private Label label18;
        private TextBox txtDataServerAddress;
        private DataGridViewTextBoxColumn dgName;
        private DataGridViewTextBoxColumn dgMaxInstanceCount;
        private DataGridViewComboBoxColumn dgAdaptor;
        private DataGridViewTextBoxColumn dgAdaptorName;
        private DataGridViewComboBoxColumn dgAdaptorType;
        private DataGridViewTextBoxColumn dgAdaptorLibrary;
        private DataGridViewTextBoxColumn dgAdaptorParameters;
        private DataGridViewTextBoxColumn implementedcategories;
        private Label label19;
        private CheckBox chbSmtpAuthentication;
        private CheckBox chbSmtpTls;
        private TextBox txtSmtpServer;
        private Label lblSmtpUser;
        private TextBox txtSmtpUser;
        private Label lblSmtpPassword;
        private TextBox txtSmtpPassword;
        private Label label20;
        private DataGridView dataGridSmsServices;
        private DataGridViewTextBoxColumn smsProfilesName;
        private DataGridViewTextBoxColumn smsProfilesFormat;
        /// <summary>
        /// Placeholders until Load replaces them with the deserialized objects; saving writes back
        /// these same objects, so values the form never shows survive a load and save round trip.
        /// </summary>
        private FeatureService _svcConfiguration = new FeatureService {featureservice = new FeatureServiceConfiguration()};
        /// <summary>
        /// Stays as this placeholder when deserialization throws, because the assignment in
        /// loadFeatureTierXmlFile is then never reached.
        /// </summary>
        private FeatureTier _tierConfiguration = new FeatureTier {featuretier = new FeatureTierConfiguration()};
        private TextBox txtSmtpFromAddress;
        private Label label21;

        /// <summary>
        /// Private so that createForm is the only way to obtain a form; InitializeComponent builds
        /// the controls and wires every event handler used below.
        /// </summary>
        private FeatureServiceSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks the form as edited by setting the flag and enabling OK and Apply. Every text,
        /// check, row and cell handler funnels here, including changes made by code, such as
        /// filling controls during loading.
        /// </summary>
        private void fieldsChange()
        {
            TRACKCHANGES = true;
            btnApply.Enabled = true;
            btnOk.Enabled = true;
        }

        /// <summary>
        /// Resets the edited state after a load or a save; with OK and Apply disabled, nothing can
        /// be saved until the next edit.
        /// </summary>
        private void fieldsNotChanged()
        {
            TRACKCHANGES = false;
            btnApply.Enabled = false;
            btnOk.Enabled = false;
        }

        /// <summary>
        /// Filling text boxes and adding grid rows while loading fires the change handlers, so the
        /// state is reset at the end unless loading itself had to add missing sections.
        /// </summary>
        private void FeatureServiceSetup_Load(object sender, EventArgs e)
        {
            bool changed = false;
            // The && means the service file is read only when the tier file exists; a missing file
            // closes the dialog right away.
            if (loadFeatureTierXmlFile(ref changed)
                && loadFeatureServiceXmlFile(ref changed)
                )
            {
                // When a loaded file lacked a section and an empty one was created, OK and Apply
                // start enabled so that the completed structure can be saved.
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
        /// Checks every required field and grid in one pass and collects one line per problem into
        /// a single message box, so the user sees all errors at once. Each empty text box takes
        /// focus in turn, which leaves focus on the last empty one checked. Returns true only when
        /// nothing was found.
        /// </summary>
        private bool validateForm()
        {
            string message = "";
            bool valid = true;

            if (txtDatasetFileName.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("DatasetFileNameEmpty") + "\n";
                txtDatasetFileName.Focus();
                valid = false;
            }

            if (txtBaseDataStorageUrl.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("BaseDataStorageUrlEmpty") + "\n";
                txtBaseDataStorageUrl.Focus();
                valid = false;
            }

            if (txtBaseDataStoragePath.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("BaseDataStoragePathEmpty") + "\n";
                txtBaseDataStoragePath.Focus();
                valid = false;
            }

            if (txtApplicationServerAddress.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("ApplicationServerAddressEmpty") + "\n";
                txtApplicationServerAddress.Focus();
                valid = false;
            }

            if (txtApplicationServerPort.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("ApplicationServerPortEmpty") + "\n";
                txtApplicationServerPort.Focus();
                valid = false;
            }

            // Rows.Count includes the blank row kept for new entries, so fewer than two rows means
            // no committed adaptor; each loop below stops at Count - 1 for the same reason.
            if (dataGridAdaptors.Rows.Count < 2)
            {
                message += "- " + _resourceManager.GetString("AdaptorsEmpty") + "\n";
                valid = false;
            }

            // The break reports only the first empty name, so several rows with blank names still
            // produce one message line.
            for (int i = 0; i < dataGridAdaptors.Rows.Count - 1; i++)
            {
                if (dataGridAdaptors.Rows[i].Cells[0].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("AdaptorNameEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            // Duplicate names are compared case-insensitively, matching how
            // getUniqueDataGridColumnValue treats names. The first duplicate found ends both
            // loops, so the message is added once.
            for (int i = 0; i < dataGridAdaptors.Rows.Count - 1; i++)
            {
                for (int j = i + 1; j < dataGridAdaptors.Rows.Count - 1; j++)
                {
                    if (!dataGridAdaptors.Rows[j].Cells[0].FormattedValue.Equals("") &&
                        dataGridAdaptors.Rows[i].Cells[0].FormattedValue.ToString().ToUpper()
                            .Equals(dataGridAdaptors.Rows[j].Cells[0].Value.ToString().ToUpper()))
                    {
                        message += "- " + _resourceManager.GetString("AdaptorNameDuplicate") + "\n";
                        valid = false;
                        i = dataGridAdaptors.Rows.Count;
                        break;
                    }
                }
            }

            // Cell indexes follow the column order set in InitializeComponent: 0 name, 1 type, 2
            // library, 3 parameters, 4 categories.
            for (int i = 0; i < dataGridAdaptors.Rows.Count - 1; i++)
            {
                if (dataGridAdaptors.Rows[i].Cells[1].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("AdaptorTypeEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            for (int i = 0; i < dataGridAdaptors.Rows.Count - 1; i++)
            {
                if (dataGridAdaptors.Rows[i].Cells[2].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("AdaptorLibraryEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            // Feature columns are 0 name, 1 maximum instance count and 2 adaptor, matching the
            // order in InitializeComponent.
            if (dataGridFeatures.Rows.Count < 2)
            {
                message += "- " + _resourceManager.GetString("FeaturesEmpty") + "\n";
                valid = false;
            }

            for (int i = 0; i < dataGridFeatures.Rows.Count - 1; i++)
            {
                if (dataGridFeatures.Rows[i].Cells[0].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("FeaturesNameEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            // Feature names get the same case-insensitive duplicate scan as adaptor names, so
            // "Alpha" and "ALPHA" produce one message line.
            for (int i = 0; i < dataGridFeatures.Rows.Count - 1; i++)
            {
                for (int j = i + 1; j < dataGridFeatures.Rows.Count - 1; j++)
                {
                    if (!dataGridFeatures.Rows[j].Cells[0].FormattedValue.Equals("") &&
                        dataGridFeatures.Rows[i].Cells[0].FormattedValue.ToString().ToUpper()
                            .Equals(dataGridFeatures.Rows[j].Cells[0].Value.ToString().ToUpper()))
                    {
                        message += "- " + _resourceManager.GetString("FeaturesNameDuplicate") + "\n";
                        valid = false;
                        i = dataGridFeatures.Rows.Count;
                        break;
                    }
                }
            }

            for (int i = 0; i < dataGridFeatures.Rows.Count - 1; i++)
            {
                if (dataGridFeatures.Rows[i].Cells[1].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("FeaturesMaxEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            for (int i = 0; i < dataGridFeatures.Rows.Count - 1; i++)
            {
                if (dataGridFeatures.Rows[i].Cells[2].FormattedValue.Equals(""))
                {
                    message += "- " + _resourceManager.GetString("FeaturesAdaptorEmpty") + "\n";
                    valid = false;
                    break;
                }
            }

            if (txtNetworkInterface.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("NetworkInterfaceEmpty") + "\n";
                txtNetworkInterface.Focus();
                valid = false;
            }

            if (txtPort.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("PortEmpty") + "\n";
                txtPort.Focus();
                valid = false;
            }

            // This field and the thread fields below sit in hidden controls, yet they are still
            // required; their values come only from the loaded service file.
            if (txtFeatureTierInstance.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("FeatureTierInstanceEmpty") + "\n";
                txtFeatureTierInstance.Focus();
                valid = false;
            }

            if (txtSingleThreaded.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("SingleThreadedEmpty") + "\n";
                txtSingleThreaded.Focus();
                valid = false;
            }

            if (txtTargetThreadCount.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("TargetThreadCountEmpty") + "\n";
                txtTargetThreadCount.Focus();
                valid = false;
            }

            if (txtMaxThreadCount.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("MaxThreadCountEmpty") + "\n";
                txtMaxThreadCount.Focus();
                valid = false;
            }

            if (txtThreadName.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("ThreadNameEmpty") + "\n";
                txtThreadName.Focus();
                valid = false;
            }

            if (txtThreadIdleTimeout.Text.Equals(""))
            {
                message += "- " + _resourceManager.GetString("ThreadIdleTimeoutEmpty") + "\n";
                txtThreadIdleTimeout.Focus();
                valid = false;
            }

            if (valid)
            {
                return true;
            }
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }


        /// <summary>
        /// Copies the form into the loaded tier object and serializes the whole object. Fields of
        /// the object that the form does not show are written back unchanged. applicationserver,
        /// dataserver and smtp must be non-null, which loading guarantees.
        /// </summary>
        private void saveFeatureTierXmlFile()
        {
            var featureTierConfiguration = _tierConfiguration.featuretier;
            featureTierConfiguration.datasetfile = txtDatasetFileName.Text;
            featureTierConfiguration.basedatastorageurl = txtBaseDataStorageUrl.Text;
            featureTierConfiguration.basedatastoragepath = txtBaseDataStoragePath.Text;
            featureTierConfiguration.applicationserver.address = txtApplicationServerAddress.Text;
            featureTierConfiguration.applicationserver.port = txtApplicationServerPort.Text;
            // Each checkbox maps to 1 or 0, so any nonzero flag read at load time is written back
            // as 1.
            featureTierConfiguration.applicationserver.secure = chkApplicationServerPortSecure.Checked ? 1 : 0;
            featureTierConfiguration.dataserver.address = txtDataServerAddress.Text;
            featureTierConfiguration.dataserver.port = txtDataServerPort.Text;
            featureTierConfiguration.dataserver.secure = chkDataServerPortSecure.Checked ? 1 : 0;
            featureTierConfiguration.smtp.address = txtSmtpServer.Text;
            featureTierConfiguration.smtp.authenticate = chbSmtpAuthentication.Checked ? 1 : 0;
            featureTierConfiguration.smtp.user = txtSmtpUser.Text;
            featureTierConfiguration.smtp.password = txtSmtpPassword.Text;
            featureTierConfiguration.smtp.fromemailaddress = txtSmtpFromAddress.Text;
            featureTierConfiguration.smtp.tls = chbSmtpTls.Checked ? 1 : 0;

            // An empty cell of a committed SMS row is saved as empty text.
            var smsServices = new List<SmsService>();
            for (int i = 0; i < dataGridSmsServices.Rows.Count - 1; i++)
            {
                smsServices.Add(new SmsService
                                    {
                                        name = AdminHelper.toString(dataGridSmsServices.Rows[i].Cells[smsProfilesName.Index].Value),
                                        format = AdminHelper.toString(dataGridSmsServices.Rows[i].Cells[smsProfilesFormat.Index].Value)
                                    });
            }
            featureTierConfiguration.textmessageservices = smsServices.ToArray();
            {
                var adaptors = new List<Adaptor>();
                for (int r = 0; r < dataGridAdaptors.Rows.Count - 1; r++)
                {
                    // Parameters and categories are comma-joined text in the grid and are split
                    // back here without trimming, so "a, b" becomes "a" and " b". An empty cell
                    // gives an empty array rather than one empty string.
                    string parametersString = AdminHelper.toString(dataGridAdaptors.Rows[r].Cells[3].Value);
                    string[] parameters = string.IsNullOrEmpty(parametersString)
                                              ? new string[0]
                                              : parametersString.Split(new char[]{','});
                    parametersString = AdminHelper.toString(dataGridAdaptors.Rows[r].Cells[4].Value);
                    string[] categories = string.IsNullOrEmpty(parametersString)
                                              ? new string[0]
                                              : parametersString.Split(new char[] {','});
                    // Calling Value.ToString() on name, library and type relies on validateForm
                    // having rejected rows whose cells show empty; both OK and Apply run it before
                    // saving.
                    adaptors.Add(new Adaptor
                                     {
                                         name = dataGridAdaptors.Rows[r].Cells[0].Value.ToString(),
                                         library = dataGridAdaptors.Rows[r].Cells[2].Value.ToString(),
                                         type = dataGridAdaptors.Rows[r].Cells[1].Value.ToString(),
                                         parameters = parameters,
                                         implementedcategories = categories
                                     });
                }
                featureTierConfiguration.adaptors = adaptors.ToArray();
                {
                    var features = new List<Feature>();
                    for (int r = 0; r < dataGridFeatures.Rows.Count - 1; r++)
                    {
                        // The maximum instance count is written as the text the grid holds; it is
                        // never parsed into a number.
                        features.Add(new Feature
                                         {
                                             name = dataGridFeatures.Rows[r].Cells[0].Value.ToString(),
                                             maxinstancecount = dataGridFeatures.Rows[r].Cells[1].Value.ToString(),
                                             adaptor = dataGridFeatures.Rows[r].Cells[2].Value.ToString()
                                         });
                    }
                    featureTierConfiguration.features = features.ToArray();
                    // The inner catch reports a serialization or file error and still reaches
                    // lockAllConfigurationFiles; the outer catch shows a generic message when the
                    // unlock or lock call itself throws.
                    try
                    {
                        _rexSvcAdmin.unlockAllConfigurationFiles();
                        try
                        {
                            // XmlWriter.Create on a path overwrites the existing file; Indent puts
                            // each element on its own line.
                            using (
                                XmlWriter writer = XmlWriter.Create(AdminHelper.getFeatureTierFilename(),
                                                                    new XmlWriterSettings {Indent = true}))
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof (FeatureTier));
                                serializer.Serialize(writer, _tierConfiguration);
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        _rexSvcAdmin.lockAllConfigurationFiles();
                    }
                    catch
                    {
                        MessageBox.Show(_resourceManager.GetString("CouldNotSaveToXmlFile"), "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the visible and hidden service fields into the loaded object as typed text and
        /// writes it with the same unlock, write and lock sequence as the tier file. Fields the
        /// form does not show are written back unchanged.
        /// </summary>
        private void saveFeatureServiceXmlFile()
        {
            var featureServiceConfiguration = _svcConfiguration.featureservice;
            featureServiceConfiguration.networkinterface = txtNetworkInterface.Text;
            featureServiceConfiguration.port = txtPort.Text;
            featureServiceConfiguration.featuretierinstance = txtFeatureTierInstance.Text;
            featureServiceConfiguration.singlethreaded = txtSingleThreaded.Text;
            featureServiceConfiguration.targetthreadcount = txtTargetThreadCount.Text;
            featureServiceConfiguration.maxthreadcount = txtMaxThreadCount.Text;
            featureServiceConfiguration.threadname = txtThreadName.Text;
            featureServiceConfiguration.threadidletimeoutms = txtThreadIdleTimeout.Text;

            try
            {
                _rexSvcAdmin.unlockAllConfigurationFiles();
                try
                {
                    using (XmlWriter writer = XmlWriter.Create(AdminHelper.getFeatureServiceFilename(),
                                                               new XmlWriterSettings {Indent = true}))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof (FeatureService));
                        serializer.Serialize(writer, _svcConfiguration);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                _rexSvcAdmin.lockAllConfigurationFiles();
            }
            catch
            {
                MessageBox.Show(_resourceManager.GetString("CouldNotSaveToXmlFile"), "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns false only when the file does not exist, after naming the missing file and its
        /// full path. A file that exists but fails to parse is reported and still returns true, so
        /// the form stays open with whatever was filled before the exception. Sets changed whenever
        /// a missing section had to be created.
        /// </summary>
        private bool loadFeatureTierXmlFile(ref bool changed)
        {
            if (File.Exists(AdminHelper.getFeatureTierFilename()))
            {
                // The lock call after the try runs even when parsing fails, because the catch does
                // not rethrow.
                _rexSvcAdmin.unlockAllConfigurationFiles();
                XmlSerializer serializer = new XmlSerializer(typeof (FeatureTier));
                try
                {
                    // DTD processing is prohibited and no resolver is set, so a file that contains
                    // a DOCTYPE makes Deserialize throw into the catch below.
                    using (XmlReader reader = new XmlTextReader(AdminHelper.getFeatureTierFilename())
                                                  {DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null})
                    {
                        _tierConfiguration = (FeatureTier) serializer.Deserialize(reader);
                        var featureTierConfiguration = _tierConfiguration.featuretier;
                        // Missing sections are replaced with empty ones before any field is read,
                        // so the assignments below and saveFeatureTierXmlFile can dereference them
                        // without a null check.
                        if (featureTierConfiguration == null)
                        {
                            changed = true;
                            featureTierConfiguration = _tierConfiguration.featuretier = new FeatureTierConfiguration();
                        }

                        if (featureTierConfiguration.applicationserver == null)
                        {
                            changed = true;
                            featureTierConfiguration.applicationserver = new ApplicationServerAddress();
                        }

                        if (featureTierConfiguration.dataserver == null)
                        {
                            changed = true;
                            featureTierConfiguration.dataserver = new DataServerAddress();
                        }

                        if (featureTierConfiguration.smtp == null)
                        {
                            changed = true;
                            featureTierConfiguration.smtp = new SmtpConfiguration();
                        }

                        txtDatasetFileName.Text = featureTierConfiguration.datasetfile;
                        txtBaseDataStorageUrl.Text = featureTierConfiguration.basedatastorageurl;
                        txtBaseDataStoragePath.Text = featureTierConfiguration.basedatastoragepath;
                        txtApplicationServerAddress.Text = featureTierConfiguration.applicationserver.address;
                        txtApplicationServerPort.Text = featureTierConfiguration.applicationserver.port;
                        // Any nonzero stored flag shows as checked; for example, secure=2 loads as
                        // checked and is saved back as 1.
                        chkApplicationServerPortSecure.Checked = !featureTierConfiguration.applicationserver.secure.Equals(0);
                        txtDataServerAddress.Text = featureTierConfiguration.dataserver.address;
                        txtDataServerPort.Text = featureTierConfiguration.dataserver.port;
                        chkDataServerPortSecure.Checked = !featureTierConfiguration.dataserver.secure.Equals(0);

                        txtSmtpServer.Text = featureTierConfiguration.smtp.address;
                        // The authentication checkbox starts checked, so its handler runs only
                        // when the file turns it off; the handler then disables the user and
                        // password controls.
                        chbSmtpAuthentication.Checked = !featureTierConfiguration.smtp.authenticate.Equals(0);
                        txtSmtpUser.Text = featureTierConfiguration.smtp.user;
                        txtSmtpPassword.Text = featureTierConfiguration.smtp.password;
                        txtSmtpFromAddress.Text = featureTierConfiguration.smtp.fromemailaddress;
                        chbSmtpTls.Checked = !featureTierConfiguration.smtp.tls.Equals(0);

                        // A null list, as read from a file without that element, leaves the grid
                        // empty.
                        if (featureTierConfiguration.textmessageservices != null)
                        {
                            foreach (SmsService smsService in featureTierConfiguration.textmessageservices)
                            {
                                dataGridSmsServices.Rows.Add(smsService.name, smsService.format);
                            }
                        }

                        // Collects adaptor names in file order to serve as the items of the
                        // feature grid's adaptor drop-down.
                        var names = new ArrayList();
                        if (featureTierConfiguration.adaptors != null)
                        {
                            foreach (Adaptor adaptor in featureTierConfiguration.adaptors)
                            {
                                names.Add(adaptor.name);

                                // Arrays become comma-joined cell text, for example [":a", "$0"]
                                // shows as ":a,$0", which saveFeatureTierXmlFile splits on commas
                                // again.
                                string p = adaptor.parameters == null ? string.Empty : string.Join(",", adaptor.parameters);
                                string c = adaptor.implementedcategories == null
                                               ? string.Empty
                                               : string.Join(",", adaptor.implementedcategories);
                                dataGridAdaptors.Rows.Add(adaptor.name, adaptor.type, adaptor.library, p, c);
                            }
                        }

                        // The drop-down items are set before the feature rows are added, so each
                        // feature's adaptor value is already among the combo items when its row
                        // appears.
                        dgAdaptor.DataSource = names;

                        if (featureTierConfiguration.features != null)
                        {
                            foreach (Feature feature in featureTierConfiguration.features)
                            {
                                dataGridFeatures.Rows.Add(feature.name, feature.maxinstancecount, feature.adaptor);
                            }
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
            // Formats the missing-file message with the bare file name and the full path as its
            // two arguments.
            string message = string.Format(_resourceManager.GetString("ConfigurationFileCannotBeFound"),
                                           Path.GetFileName(AdminHelper.getFeatureTierFilename()),
                                           AdminHelper.getFeatureTierFilename());
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Follows the same flow as loadFeatureTierXmlFile for the service file, whose only section
        /// that can be missing is the root configuration element.
        /// </summary>
        private bool loadFeatureServiceXmlFile(ref bool changed)
        {
            if (File.Exists(AdminHelper.getFeatureServiceFilename()))
            {
                _rexSvcAdmin.unlockAllConfigurationFiles();
                XmlSerializer serializer = new XmlSerializer(typeof (FeatureService));
                try
                {
                    using (XmlReader reader = new XmlTextReader(AdminHelper.getFeatureServiceFilename())
                                                  {DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null})
                    {
                        _svcConfiguration = (FeatureService) serializer.Deserialize(reader);
                        var featureServiceConfiguration = _svcConfiguration.featureservice;
                        if (featureServiceConfiguration == null)
                        {
                            changed = true;
                            featureServiceConfiguration = _svcConfiguration.featureservice = new FeatureServiceConfiguration();
                        }

                        txtNetworkInterface.Text = featureServiceConfiguration.networkinterface;
                        txtPort.Text = featureServiceConfiguration.port;
                        txtFeatureTierInstance.Text = featureServiceConfiguration.featuretierinstance;
                        txtSingleThreaded.Text = featureServiceConfiguration.singlethreaded;
                        txtTargetThreadCount.Text = featureServiceConfiguration.targetthreadcount;
                        txtMaxThreadCount.Text = featureServiceConfiguration.maxthreadcount;
                        txtThreadName.Text = featureServiceConfiguration.threadname;
                        txtThreadIdleTimeout.Text = featureServiceConfiguration.threadidletimeoutms;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                _rexSvcAdmin.lockAllConfigurationFiles();
                return true;
            }
            string message = string.Format(_resourceManager.GetString("ConfigurationFileCannotBeFound"),
                                           Path.GetFileName(AdminHelper.getFeatureServiceFilename()),
                                           AdminHelper.getFeatureServiceFilename());
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        #region GUI EVENTS

        /// <summary>
        /// Marks every key except digits and control keys as handled, which stops the TextBox from
        /// inserting it; backspace still works because it is a control character.
        /// </summary>
        private static void NumericInputOnly(KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Each text and check handler from here on only marks the form as changed; none of them
        /// inspects the new content.
        /// </summary>
        private void txtDatasetFileName_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtBaseDataStorageUrl_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtBaseDataStoragePath_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtApplicationServerAddress_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtApplicationServerPort_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtDataServerAddress_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtDataServerPort_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtNetworkInterface_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtFeatureTierInstance_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtSingleThreaded_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtTargetThreadCount_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtMaxThreadCount_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtThreadName_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtThreadIdleTimeout_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void chkApplicationServerPortSecure_CheckedChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void chkDataServerPortSecure_CheckedChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Clicks on the adaptor and feature grids count as edits even when no value changes, so a
        /// click alone enables OK and Apply.
        /// </summary>
        private void dataGridAdaptors_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridAdaptors_MouseClick(object sender, MouseEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridFeatures_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridFeatures_MouseClick(object sender, MouseEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// The port, thread count and timeout boxes accept only digits and control keys typed on
        /// the keyboard.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtApplicationServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtThreadIdleTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtMaxThreadCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtTargetThreadCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtDataServerPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericInputOnly(e);
        }

        private void txtSmtpServer_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtSmtpFromAddress_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void chbSmtpTls_CheckedChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtSmtpUser_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        private void txtSmtpPassword_TextChanged(object sender, EventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// The user and password controls follow the authentication checkbox; their text is kept
        /// and is still saved while they are disabled.
        /// </summary>
        private void chbSmtpAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            lblSmtpUser.Enabled = txtSmtpUser.Enabled = lblSmtpPassword.Enabled = txtSmtpPassword.Enabled =
                                                                                  chbSmtpAuthentication.Checked;
            fieldsChange();
        }

        /// <summary>
        /// The Help button, the title-bar help button and F1 all open the same manual through
        /// AdminHelper.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            AdminHelper.openManualFile();
        }

        private void FeatureServiceSetup_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            AdminHelper.openManualFile();
        }

        private void FeatureServiceSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AdminHelper.openManualFile();
        }

        /// <summary>
        /// Escape also triggers this, because btnCancel is the form's CancelButton; nothing is
        /// written to either file.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves and then closes after validation passes. With the service running, it saves only
        /// if the form has changes and the user agrees to a restart; if they answer No, the form
        /// stays open unsaved. Otherwise it saves both files without asking, whatever the change
        /// flag says.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                ServiceController featureServiceController = new ServiceController("dhifeaturesvc");
                // The status is read once; only Running takes the restart path, so a stopped,
                // paused or pending service has both files saved with no prompt.
                if (featureServiceController.Status.Equals(ServiceControllerStatus.Running))
                {
                    if (TRACKCHANGES &&
                        MessageBox.Show(_resourceManager.GetString("ConfigurationChangedRestartService"), "Notification",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Clearing the flag first disables OK and Apply, and Cancel is disabled
                        // too, so no other click can start another save or close the form while
                        // the restart runs.
                        fieldsNotChanged();
                        btnCancel.Enabled = false;
                        saveFeatureTierXmlFile();
                        saveFeatureServiceXmlFile();
                        // The admin window's port label is updated to the new value before that
                        // window repaints and restarts the service through its own button handler.
                        _rexSvcAdmin.lblFeatureServicePort.Text = txtPort.Text;
                        _rexSvcAdmin.Refresh();
                        _rexSvcAdmin.btnFeatureServiceRestart_Click(sender, e);
                        Close();
                    }
                }
                else
                {
                    fieldsNotChanged();
                    saveFeatureTierXmlFile();
                    saveFeatureServiceXmlFile();
                    _rexSvcAdmin.lblFeatureServicePort.Text = txtPort.Text;
                    _rexSvcAdmin.Refresh();
                    Close();
                }
            }
        }

        /// <summary>
        /// Works like btnOk_Click but keeps the dialog open. Apply is the form's AcceptButton, so
        /// pressing Enter in a text box also runs this.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                ServiceController featureServiceController = new ServiceController("dhifeaturesvc");
                if (featureServiceController.Status.Equals(ServiceControllerStatus.Running))
                {
                    if (TRACKCHANGES &&
                        MessageBox.Show(_resourceManager.GetString("ConfigurationChangedRestartService"), "Notification",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        fieldsNotChanged();
                        btnCancel.Enabled = false;
                        saveFeatureTierXmlFile();
                        saveFeatureServiceXmlFile();
                        _rexSvcAdmin.lblFeatureServicePort.Text = txtPort.Text;
                        _rexSvcAdmin.Refresh();
                        _rexSvcAdmin.btnFeatureServiceRestart_Click(sender, e);
                        // Cancel is enabled again only after the restart handler returns, so the
                        // dialog stays usable for further edits.
                        btnCancel.Enabled = true;
                    }
                }
                else
                {
                    fieldsNotChanged();
                    saveFeatureTierXmlFile();
                    saveFeatureServiceXmlFile();
                    _rexSvcAdmin.lblFeatureServicePort.Text = txtPort.Text;
                    _rexSvcAdmin.Refresh();
                }
            }
        }

        private void dataGridSmsServices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridSmsServices_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridSmsServices_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridSmsServices_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Runs before the user deletes an adaptor row. Feature rows are matched on their shown
        /// adaptor text; if any match, OK deletes those feature rows together with the adaptor, and
        /// Cancel keeps both.
        /// </summary>
        private void dataGridAdaptors_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            string adaptorName = e.Row.Cells[0].FormattedValue.ToString();
            bool found = false;
            for (int i = 0; i < dataGridFeatures.Rows.Count; i++)
            {
                if (dataGridFeatures.Rows[i].Cells[2].FormattedValue.Equals(adaptorName))
                {
                    found = true;
                    break;
                }
            }

            if (found)
            {
                string message = _resourceManager.GetString("AdaptorIsUsed");
                if (MessageBox.Show(message, "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                    DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    for (int i = 0; i < dataGridFeatures.Rows.Count; i++)
                    {
                        if (dataGridFeatures.Rows[i].Cells[2].FormattedValue.Equals(adaptorName))
                        {
                            dataGridFeatures.Rows.Remove(dataGridFeatures.Rows[i]);
                            // Removing a row shifts the next one into index i, so the index steps
                            // back to examine it.
                            i--;
                        }
                    }
                }
            }
            // RowsRemoved refreshes the combo list once the row is gone, and marks the form as
            // changed.
        }

        /// <summary>
        /// The stored name is cleared first, so a name left over from an earlier edit is never
        /// applied after an edit in another column.
        /// </summary>
        private void dataGridAdaptors_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            adaptorNameTemporaryContainer = string.Empty;
            if (e.ColumnIndex == 0)
            {
                adaptorNameTemporaryContainer = dataGridAdaptors.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            }
        }

        /// <summary>
        /// After a name edit, the name is made unique, feature rows that used the old name are
        /// repointed, and the drop-down is rebuilt. After a type edit, the row gets defaults for
        /// that type. Every completed edit marks the form as changed.
        /// </summary>
        private void dataGridAdaptors_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Example: with other rows "alpha" and "beta2", entering "ALPHA" shows the
                // duplicate message and stores "ALPHA3", and features that pointed at the old name
                // now point at "ALPHA3".
                string newAdaptorName = getUniqueAdaptorName(e.RowIndex);

                updateAdaptorName(adaptorNameTemporaryContainer, newAdaptorName);
                updateAdaptorsList();
            } 
            else if(e.ColumnIndex == 1 && e.RowIndex >= 0) {
                // The type is read from the displayed text. Each known type supplies a default
                // name, used only when the name cell is empty, and always overwrites library,
                // parameters and categories; other text leaves the row alone.
                string type = dataGridAdaptors.Rows[e.RowIndex].Cells[1].FormattedValue.ToString();
                if(type.Equals("mzadaptor") || type.Equals("mzadaptor.x86")) {
                    setNewAdaptorDefaults(e.RowIndex, "mz", "mzadaptor.dll", ":cluster=default, $0, $1", string.Empty);
                }
                else if(type.Equals("mzadaptor.gpu") || type.Equals("mzadaptor.gpusp")) {
                    // The two variants handled here share library and parameters and differ only
                    // in the default name.
                    setNewAdaptorDefaults(e.RowIndex, type.Equals("mzadaptor.gpusp") ? "mzgpusp" : "mzgpu", "mzadaptor.dll", ":cluster=default, :console=off, $0, $1", string.Empty);
                }
                else if(type.Equals("mzadaptor.mpi")) {
                    string mpiExecFilename = AdminHelper.getMpiExecFullPath();
                    // When AdminHelper finds no mpiexec path, the parameter text keeps the literal
                    // $(MPIEXEC) in that position.
                    setNewAdaptorDefaults(e.RowIndex, "mzmpi", "mzadaptor.dll", string.Format(":cluster=default, :hosts=hosts.xml, :mpiexec={0}, -delegate, $0, $1", string.IsNullOrEmpty(mpiExecFilename) ? "$(MPIEXEC)" : mpiExecFilename), string.Empty);
                }
                else if(type.Equals("mzadaptor.mpigpu") || type.Equals("mzadaptor.mpigpusp")) {
                    string mpiExecFilename = AdminHelper.getMpiExecFullPath();
                    setNewAdaptorDefaults(e.RowIndex, type.Equals("mzadaptor.mpigpusp") ? "mzmpigpusp" : "mzmpigpu", "mzadaptor.dll", string.Format(":cluster=default, :hosts=hosts.xml, :mpiexec={0}, -delegate, $0, $1", string.IsNullOrEmpty(mpiExecFilename) ? "$(MPIEXEC)" : mpiExecFilename), string.Empty);
                }
                else if (type.Equals("mwhpcadaptor")) {
                    // This is the only type whose default categories are not empty.
                    setNewAdaptorDefaults(e.RowIndex, "mwhpc", "mwhpcadaptor.dll", ":adaptorconf=MwHpcAdaptorConf.xml", "input.m21fm.engine.HPC-FemEngineHDMPI, input.m21fm.qualify.MZ");
                }
                else if(type.Equals("mouse") || type.Equals("mouse.x86")) {
                    setNewAdaptorDefaults(e.RowIndex, "mouse", "muadaptor.dll", ":cluster=default, $0, $1, $COMPUTATIONTYPE, RUN, CLOSE, SILENT, HIDDEN, SPI", string.Empty);
                }
                else if(type.Equals("mike1d")) {
                    setNewAdaptorDefaults(e.RowIndex, "mike1d", "muadaptor.dll", ":cluster=default, $0, $1, -mz, -close", string.Empty);
                }
            }
            fieldsChange();
        }

        private void dataGridAdaptors_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Rebuilding the list after a deletion removes the deleted adaptor's name from the feature
        /// drop-down.
        /// </summary>
        private void dataGridAdaptors_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            updateAdaptorsList();
            fieldsChange();
        }

        /// <summary>
        /// A name edit is made unique against the other features; choosing an adaptor fills an
        /// empty name and an empty maximum count.
        /// </summary>
        private void dataGridFeatures_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                getUniqueFeatureName(e.RowIndex);
            }

            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                setNewFeatureDefaults(e.RowIndex);
            }
            
            fieldsChange();
        }

        private void dataGridFeatures_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            fieldsChange();
        }

        private void dataGridFeatures_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            fieldsChange();
        }

        /// <summary>
        /// Returns a value for the cell at rowIndex that differs, ignoring case, from every other
        /// committed row in nameColumn, and writes it back when it had to change. An empty cell
        /// becomes "name". A clash shows the duplicate message, unless showError is false or the
        /// cell was empty, and then swaps any trailing digits for one more than the largest
        /// trailing number among the other names.
        /// </summary>
        private string getUniqueDataGridColumnValue(DataGridView dataGrid, int rowIndex, int nameColumn, string duplicateMessageResource, bool showError)
        {
            object o = dataGrid[nameColumn, rowIndex].Value;
            string name = o == null ? string.Empty : o.ToString();
            bool isDefault = false;

            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // RowCount - 1 skips the blank new-entry row, and rowIndex is skipped so that a row
            // never clashes with itself.
            for (int i = 0; i < dataGrid.RowCount - 1; i++)
            {
                if (i != rowIndex)
                {
                    o = dataGrid[nameColumn, i].Value;
                    if (o != null)
                    {
                        names.Add(o.ToString());
                    }
                }
            }

            if (string.IsNullOrEmpty(name))
            {
                name = "name";
                isDefault = true;
            }

            // Example: other rows "run", "calc7" and "name"; an empty cell becomes "name", clashes
            // without a message, the largest trailing number is 7, and the cell is set to "name8".
            if (names.Contains(name))
            {
                if (showError && !isDefault)
                {
                    //Show error message
                    string message = _resourceManager.GetString(duplicateMessageResource);
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                isDefault = true;

                Regex regex = new Regex("[0-9]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                int index = 0;
                int newIndex;
                Match match;

                // The largest trailing number is taken across every other name, not only those
                // with the same stem, so the result ends in a number larger than any other name's
                // trailing number and cannot clash again.
                foreach (string n in names)
                {
                    match = regex.Match(n);
                    if (match.Success)
                    {
                        newIndex = Convert.ToInt32(match.Value);
                        if (newIndex > index)
                        {
                            index = newIndex;
                        }
                    }
                }
                index++;

                // The trailing digits of the typed name are dropped first, so "step12" clashing
                // while the largest number is 15 becomes "step16", not "step1216".
                name = regex.Replace(name, string.Empty);
                name += index.ToString();
            }

            // A name that was already unique stays in the cell exactly as typed.
            if (isDefault)
            {
                dataGrid[nameColumn, rowIndex].Value = name;
            }

            return name;
        }

        private string getUniqueAdaptorName(int rowIndex, bool showError = true)
        {
            return getUniqueDataGridColumnValue(dataGridAdaptors, rowIndex, 0, "AdaptorNameDuplicate", showError);
        }

        private string getUniqueFeatureName(int rowIndex, bool showError = true)
        {
            return getUniqueDataGridColumnValue(dataGridFeatures, rowIndex, 0, "FeaturesNameDuplicate", showError);
        }

        /// <summary>
        /// Rebuilds the feature drop-down from the shown names of the committed adaptor rows, in
        /// grid order.
        /// </summary>
        private void updateAdaptorsList()
        {
            var names = new ArrayList();

            for (int i = 0; i < dataGridAdaptors.Rows.Count - 1; i++)
            {
                names.Add(dataGridAdaptors.Rows[i].Cells[0].FormattedValue.ToString());
            }

            dgAdaptor.DataSource = names;
        }

        /// <summary>
        /// Repoints every feature whose adaptor equals oldName exactly, case included; an empty
        /// oldName, as after naming a new row, changes nothing.
        /// </summary>
        private void updateAdaptorName(string oldName, string newName)
        {
            if (!string.IsNullOrEmpty(oldName))
            {
                for (int i = 0; i < dataGridFeatures.RowCount; i++)
                {
                    if (object.Equals(dataGridFeatures[2, i].Value, oldName))
                    {
                        dataGridFeatures[2, i].Value = newName;
                    }
                }
            }
        }

        /// <summary>
        /// Example: with a row named "x" already present, a new row with an empty name whose chosen
        /// type defaults to "x" becomes "x1" without a message, and the drop-down is rebuilt to
        /// include it. Library, parameters and categories are overwritten even when the name was
        /// already set.
        /// </summary>
        private void setNewAdaptorDefaults(int rowIndex, string name, string library, string parameters, string categories)
        {
            object o = dataGridAdaptors[0, rowIndex].Value;
            if (o == null || string.IsNullOrEmpty(o.ToString()))
            {
                dataGridAdaptors[0, rowIndex].Value = name;
                getUniqueAdaptorName(rowIndex, false);
                updateAdaptorsList();
            }
            dataGridAdaptors[2, rowIndex].Value = library;
            dataGridAdaptors[3, rowIndex].Value = parameters;
            dataGridAdaptors[4, rowIndex].Value = categories;
        }

        /// <summary>
        /// Runs when a feature's adaptor is chosen: an empty name takes the adaptor name in upper
        /// case, made unique without a message, and an empty maximum count becomes 10000.
        /// </summary>
        private void setNewFeatureDefaults(int rowIndex)
        {
            object o = dataGridFeatures[0, rowIndex].Value;
            object adaptor = dataGridFeatures[2, rowIndex].Value;
            if (o == null || string.IsNullOrEmpty(o.ToString()))
            {
                if (adaptor != null)
                {
                    dataGridFeatures[0, rowIndex].Value = adaptor.ToString().ToUpper();
                    getUniqueFeatureName(rowIndex, false);
                }
            }
            o = dataGridFeatures[1, rowIndex].Value;
            if (o == null || string.IsNullOrEmpty(o.ToString()))
            {
                dataGridFeatures[1, rowIndex].Value = "10000";
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Returns the open dialog if there is one, otherwise builds a new one bound to
        /// rexSvcAdmin; while an instance is open, the argument is ignored.
        /// </summary>
        public static FeatureServiceSetup createForm(RexSvcAdmin rexSvcAdmin)
        {
            if (_instance == null)
            { 
                _instance = new FeatureServiceSetup();
                _rexSvcAdmin = rexSvcAdmin;
            }

            if (_resourceManager == null)
            {
                // Loads the named string table from this assembly's embedded resources.
                _resourceManager = new global::System.Resources.ResourceManager("rexsvcadmin.Properties.Resources", typeof(FeatureServiceSetup).Assembly);
            }

            return _instance;
        }

        /// <summary>
        /// Clearing the static reference makes the next createForm call build a fresh form instead
        /// of returning this closed one.
        /// </summary>
        private void FeatureServiceSetup_FormClosed(object sender, FormClosedEventArgs e)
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
        /// Builds and lays out every control and wires all event handlers. The thread settings
        /// group, its fields and both Secure checkboxes are created hidden. The column order of
        /// each grid fixes the cell indexes used throughout the class. The authentication checkbox
        /// is set checked before its handler is attached, so that handler runs only when loading
        /// changes the value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureServiceSetup));
            this.groupBoxFeatureService = new System.Windows.Forms.GroupBox();
            this.txtThreadIdleTimeout = new System.Windows.Forms.TextBox();
            this.txtThreadName = new System.Windows.Forms.TextBox();
            this.txtMaxThreadCount = new System.Windows.Forms.TextBox();
            this.txtTargetThreadCount = new System.Windows.Forms.TextBox();
            this.txtSingleThreaded = new System.Windows.Forms.TextBox();
            this.txtFeatureTierInstance = new System.Windows.Forms.TextBox();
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
            this.dataGridFeatures = new System.Windows.Forms.DataGridView();
            this.dgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgMaxInstanceCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgAdaptor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridAdaptors = new System.Windows.Forms.DataGridView();
            this.dgAdaptorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgAdaptorType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgAdaptorLibrary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgAdaptorParameters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.implementedcategories = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtBaseDataStorageUrl = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBaseDataStoragePath = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtApplicationServerAddress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtApplicationServerPort = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkApplicationServerPortSecure = new System.Windows.Forms.CheckBox();
            this.txtDataServerAddress = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDataServerPort = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkDataServerPortSecure = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chbSmtpAuthentication = new System.Windows.Forms.CheckBox();
            this.chbSmtpTls = new System.Windows.Forms.CheckBox();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblSmtpUser = new System.Windows.Forms.Label();
            this.txtSmtpUser = new System.Windows.Forms.TextBox();
            this.lblSmtpPassword = new System.Windows.Forms.Label();
            this.txtSmtpPassword = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dataGridSmsServices = new System.Windows.Forms.DataGridView();
            this.smsProfilesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsProfilesFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSmtpFromAddress = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBoxFeatureService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdaptors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSmsServices)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFeatureService
            // 
            this.groupBoxFeatureService.Controls.Add(this.txtThreadIdleTimeout);
            this.groupBoxFeatureService.Controls.Add(this.txtThreadName);
            this.groupBoxFeatureService.Controls.Add(this.txtMaxThreadCount);
            this.groupBoxFeatureService.Controls.Add(this.txtTargetThreadCount);
            this.groupBoxFeatureService.Controls.Add(this.txtSingleThreaded);
            this.groupBoxFeatureService.Controls.Add(this.txtFeatureTierInstance);
            this.groupBoxFeatureService.Controls.Add(this.label12);
            this.groupBoxFeatureService.Controls.Add(this.label11);
            this.groupBoxFeatureService.Controls.Add(this.label10);
            this.groupBoxFeatureService.Controls.Add(this.label9);
            this.groupBoxFeatureService.Controls.Add(this.label8);
            this.groupBoxFeatureService.Controls.Add(this.label7);
            this.groupBoxFeatureService.Location = new System.Drawing.Point(386, 454);
            this.groupBoxFeatureService.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxFeatureService.Name = "groupBoxFeatureService";
            this.groupBoxFeatureService.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxFeatureService.Size = new System.Drawing.Size(273, 200);
            this.groupBoxFeatureService.TabIndex = 100;
            this.groupBoxFeatureService.TabStop = false;
            this.groupBoxFeatureService.Text = "featuresvc.xml";
            this.groupBoxFeatureService.Visible = false;
            // 
            // txtThreadIdleTimeout
            // 
            this.txtThreadIdleTimeout.Location = new System.Drawing.Point(143, 171);
            this.txtThreadIdleTimeout.Margin = new System.Windows.Forms.Padding(2);
            this.txtThreadIdleTimeout.Name = "txtThreadIdleTimeout";
            this.txtThreadIdleTimeout.Size = new System.Drawing.Size(115, 20);
            this.txtThreadIdleTimeout.TabIndex = 100;
            this.txtThreadIdleTimeout.Visible = false;
            this.txtThreadIdleTimeout.TextChanged += new System.EventHandler(this.txtThreadIdleTimeout_TextChanged);
            this.txtThreadIdleTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThreadIdleTimeout_KeyPress);
            // 
            // txtThreadName
            // 
            this.txtThreadName.Location = new System.Drawing.Point(143, 140);
            this.txtThreadName.Margin = new System.Windows.Forms.Padding(2);
            this.txtThreadName.Name = "txtThreadName";
            this.txtThreadName.Size = new System.Drawing.Size(115, 20);
            this.txtThreadName.TabIndex = 100;
            this.txtThreadName.Visible = false;
            this.txtThreadName.TextChanged += new System.EventHandler(this.txtThreadName_TextChanged);
            // 
            // txtMaxThreadCount
            // 
            this.txtMaxThreadCount.Location = new System.Drawing.Point(143, 109);
            this.txtMaxThreadCount.Margin = new System.Windows.Forms.Padding(2);
            this.txtMaxThreadCount.Name = "txtMaxThreadCount";
            this.txtMaxThreadCount.Size = new System.Drawing.Size(115, 20);
            this.txtMaxThreadCount.TabIndex = 100;
            this.txtMaxThreadCount.Visible = false;
            this.txtMaxThreadCount.TextChanged += new System.EventHandler(this.txtMaxThreadCount_TextChanged);
            this.txtMaxThreadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxThreadCount_KeyPress);
            // 
            // txtTargetThreadCount
            // 
            this.txtTargetThreadCount.Location = new System.Drawing.Point(143, 79);
            this.txtTargetThreadCount.Margin = new System.Windows.Forms.Padding(2);
            this.txtTargetThreadCount.Name = "txtTargetThreadCount";
            this.txtTargetThreadCount.Size = new System.Drawing.Size(115, 20);
            this.txtTargetThreadCount.TabIndex = 100;
            this.txtTargetThreadCount.Visible = false;
            this.txtTargetThreadCount.TextChanged += new System.EventHandler(this.txtTargetThreadCount_TextChanged);
            this.txtTargetThreadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTargetThreadCount_KeyPress);
            // 
            // txtSingleThreaded
            // 
            this.txtSingleThreaded.Location = new System.Drawing.Point(143, 48);
            this.txtSingleThreaded.Margin = new System.Windows.Forms.Padding(2);
            this.txtSingleThreaded.Name = "txtSingleThreaded";
            this.txtSingleThreaded.Size = new System.Drawing.Size(115, 20);
            this.txtSingleThreaded.TabIndex = 100;
            this.txtSingleThreaded.Visible = false;
            this.txtSingleThreaded.TextChanged += new System.EventHandler(this.txtSingleThreaded_TextChanged);
            // 
            // txtFeatureTierInstance
            // 
            this.txtFeatureTierInstance.Location = new System.Drawing.Point(143, 17);
            this.txtFeatureTierInstance.Margin = new System.Windows.Forms.Padding(2);
            this.txtFeatureTierInstance.Name = "txtFeatureTierInstance";
            this.txtFeatureTierInstance.Size = new System.Drawing.Size(115, 20);
            this.txtFeatureTierInstance.TabIndex = 100;
            this.txtFeatureTierInstance.Visible = false;
            this.txtFeatureTierInstance.TextChanged += new System.EventHandler(this.txtFeatureTierInstance_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 175);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 13);
            this.label12.TabIndex = 100;
            this.label12.Text = "Thread Idle Timeout ms :";
            this.label12.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 144);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 13);
            this.label11.TabIndex = 100;
            this.label11.Text = "Thread Name :";
            this.label11.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 113);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 100;
            this.label10.Text = "Max Thread Count :";
            this.label10.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 83);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 13);
            this.label9.TabIndex = 100;
            this.label9.Text = "Target Thread Count :";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 52);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 100;
            this.label8.Text = "Single Threaded :";
            this.label8.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 21);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 13);
            this.label7.TabIndex = 100;
            this.label7.Text = "Feature Tier Instance :";
            this.label7.Visible = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(506, 10);
            this.txtPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(68, 20);
            this.txtPort.TabIndex = 3;
            this.txtPort.TextChanged += new System.EventHandler(this.txtPort_TextChanged);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtNetworkInterface
            // 
            this.txtNetworkInterface.Location = new System.Drawing.Point(151, 10);
            this.txtNetworkInterface.Margin = new System.Windows.Forms.Padding(2);
            this.txtNetworkInterface.Name = "txtNetworkInterface";
            this.txtNetworkInterface.Size = new System.Drawing.Size(219, 20);
            this.txtNetworkInterface.TabIndex = 1;
            this.txtNetworkInterface.TextChanged += new System.EventHandler(this.txtNetworkInterface_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(383, 14);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Port:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 14);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Network Interface:";
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(9, 663);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(569, 2);
            this.label16.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(461, 671);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 25);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.Location = new System.Drawing.Point(401, 671);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(56, 25);
            this.btnApply.TabIndex = 36;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(340, 671);
            this.btnOk.Margin = new System.Windows.Forms.Padding(2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(56, 25);
            this.btnOk.TabIndex = 35;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Location = new System.Drawing.Point(522, 671);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(56, 25);
            this.btnHelp.TabIndex = 38;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtDatasetFileName
            // 
            this.txtDatasetFileName.Location = new System.Drawing.Point(151, 33);
            this.txtDatasetFileName.Margin = new System.Windows.Forms.Padding(2);
            this.txtDatasetFileName.Name = "txtDatasetFileName";
            this.txtDatasetFileName.Size = new System.Drawing.Size(219, 20);
            this.txtDatasetFileName.TabIndex = 5;
            this.txtDatasetFileName.TextChanged += new System.EventHandler(this.txtDatasetFileName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Dataset File Name:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 495);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Features:";
            // 
            // dataGridFeatures
            // 
            this.dataGridFeatures.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dataGridFeatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridFeatures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridFeatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgName,
            this.dgMaxInstanceCount,
            this.dgAdaptor});
            this.dataGridFeatures.Location = new System.Drawing.Point(9, 512);
            this.dataGridFeatures.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridFeatures.Name = "dataGridFeatures";
            this.dataGridFeatures.RowHeadersWidth = 24;
            this.dataGridFeatures.RowTemplate.Height = 24;
            this.dataGridFeatures.Size = new System.Drawing.Size(322, 142);
            this.dataGridFeatures.TabIndex = 33;
            this.dataGridFeatures.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFeatures_CellContentClick);
            this.dataGridFeatures.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridFeatures_CellEndEdit);
            this.dataGridFeatures.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridFeatures_RowsAdded);
            this.dataGridFeatures.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridFeatures_RowsRemoved);
            this.dataGridFeatures.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridFeatures_MouseClick);
            // 
            // dgName
            // 
            this.dgName.HeaderText = "Name";
            this.dgName.Name = "dgName";
            // 
            // dgMaxInstanceCount
            // 
            this.dgMaxInstanceCount.FillWeight = 60F;
            this.dgMaxInstanceCount.HeaderText = "Max.";
            this.dgMaxInstanceCount.Name = "dgMaxInstanceCount";
            this.dgMaxInstanceCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgAdaptor
            // 
            this.dgAdaptor.HeaderText = "Adaptor";
            this.dgAdaptor.Name = "dgAdaptor";
            this.dgAdaptor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAdaptor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 330);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Adaptors:";
            // 
            // dataGridAdaptors
            // 
            this.dataGridAdaptors.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridAdaptors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridAdaptors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAdaptors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgAdaptorName,
            this.dgAdaptorType,
            this.dgAdaptorLibrary,
            this.dgAdaptorParameters,
            this.implementedcategories});
            this.dataGridAdaptors.Location = new System.Drawing.Point(9, 346);
            this.dataGridAdaptors.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridAdaptors.Name = "dataGridAdaptors";
            this.dataGridAdaptors.RowHeadersWidth = 24;
            this.dataGridAdaptors.RowTemplate.Height = 24;
            this.dataGridAdaptors.Size = new System.Drawing.Size(569, 142);
            this.dataGridAdaptors.TabIndex = 31;
            this.dataGridAdaptors.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridAdaptors_CellBeginEdit);
            this.dataGridAdaptors.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridAdaptors_CellContentClick);
            this.dataGridAdaptors.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridAdaptors_CellEndEdit);
            this.dataGridAdaptors.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridAdaptors_RowsAdded);
            this.dataGridAdaptors.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridAdaptors_RowsRemoved);
            this.dataGridAdaptors.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridAdaptors_UserDeletingRow);
            this.dataGridAdaptors.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridAdaptors_MouseClick);
            // 
            // dgAdaptorName
            // 
            this.dgAdaptorName.FillWeight = 70F;
            this.dgAdaptorName.HeaderText = "Name";
            this.dgAdaptorName.Name = "dgAdaptorName";
            // 
            // dgAdaptorType
            // 
            this.dgAdaptorType.HeaderText = "Type";
            this.dgAdaptorType.Items.AddRange(new object[] {
            "mzadaptor",
            "mzadaptor.mpi",
            "mzadaptor.mpigpu",
            "mzadaptor.mpigpusp",
            "mzadaptor.gpu",
            "mzadaptor.gpusp",
            "mwhpcadaptor",
            "mouse",
            "mike1d"});
            this.dgAdaptorType.Name = "dgAdaptorType";
            this.dgAdaptorType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAdaptorType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgAdaptorLibrary
            // 
            this.dgAdaptorLibrary.HeaderText = "Library";
            this.dgAdaptorLibrary.Name = "dgAdaptorLibrary";
            // 
            // dgAdaptorParameters
            // 
            this.dgAdaptorParameters.FillWeight = 150F;
            this.dgAdaptorParameters.HeaderText = "Parameters";
            this.dgAdaptorParameters.Name = "dgAdaptorParameters";
            // 
            // implementedcategories
            // 
            this.implementedcategories.HeaderText = "Categories";
            this.implementedcategories.Name = "implementedcategories";
            // 
            // txtBaseDataStorageUrl
            // 
            this.txtBaseDataStorageUrl.Location = new System.Drawing.Point(151, 56);
            this.txtBaseDataStorageUrl.Margin = new System.Windows.Forms.Padding(2);
            this.txtBaseDataStorageUrl.Name = "txtBaseDataStorageUrl";
            this.txtBaseDataStorageUrl.Size = new System.Drawing.Size(219, 20);
            this.txtBaseDataStorageUrl.TabIndex = 7;
            this.txtBaseDataStorageUrl.TextChanged += new System.EventHandler(this.txtBaseDataStorageUrl_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 60);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Data Storage URL:";
            // 
            // txtBaseDataStoragePath
            // 
            this.txtBaseDataStoragePath.Location = new System.Drawing.Point(151, 79);
            this.txtBaseDataStoragePath.Margin = new System.Windows.Forms.Padding(2);
            this.txtBaseDataStoragePath.Name = "txtBaseDataStoragePath";
            this.txtBaseDataStoragePath.Size = new System.Drawing.Size(219, 20);
            this.txtBaseDataStoragePath.TabIndex = 9;
            this.txtBaseDataStoragePath.TextChanged += new System.EventHandler(this.txtBaseDataStoragePath_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 84);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Data Storage Path:";
            // 
            // txtApplicationServerAddress
            // 
            this.txtApplicationServerAddress.Location = new System.Drawing.Point(151, 102);
            this.txtApplicationServerAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtApplicationServerAddress.Name = "txtApplicationServerAddress";
            this.txtApplicationServerAddress.Size = new System.Drawing.Size(219, 20);
            this.txtApplicationServerAddress.TabIndex = 11;
            this.txtApplicationServerAddress.TextChanged += new System.EventHandler(this.txtApplicationServerAddress_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 106);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(137, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Application Server Address:";
            // 
            // txtApplicationServerPort
            // 
            this.txtApplicationServerPort.Location = new System.Drawing.Point(506, 102);
            this.txtApplicationServerPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtApplicationServerPort.Name = "txtApplicationServerPort";
            this.txtApplicationServerPort.Size = new System.Drawing.Size(68, 20);
            this.txtApplicationServerPort.TabIndex = 13;
            this.txtApplicationServerPort.TextChanged += new System.EventHandler(this.txtApplicationServerPort_TextChanged);
            this.txtApplicationServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtApplicationServerPort_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(383, 106);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(118, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "Application Server Port:";
            // 
            // chkApplicationServerPortSecure
            // 
            this.chkApplicationServerPortSecure.AutoSize = true;
            this.chkApplicationServerPortSecure.Location = new System.Drawing.Point(541, 104);
            this.chkApplicationServerPortSecure.Margin = new System.Windows.Forms.Padding(2);
            this.chkApplicationServerPortSecure.Name = "chkApplicationServerPortSecure";
            this.chkApplicationServerPortSecure.Size = new System.Drawing.Size(60, 17);
            this.chkApplicationServerPortSecure.TabIndex = 100;
            this.chkApplicationServerPortSecure.Text = "Secure";
            this.chkApplicationServerPortSecure.UseVisualStyleBackColor = true;
            this.chkApplicationServerPortSecure.Visible = false;
            this.chkApplicationServerPortSecure.CheckedChanged += new System.EventHandler(this.chkApplicationServerPortSecure_CheckedChanged);
            // 
            // txtDataServerAddress
            // 
            this.txtDataServerAddress.Location = new System.Drawing.Point(151, 124);
            this.txtDataServerAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtDataServerAddress.Name = "txtDataServerAddress";
            this.txtDataServerAddress.Size = new System.Drawing.Size(219, 20);
            this.txtDataServerAddress.TabIndex = 15;
            this.txtDataServerAddress.TextChanged += new System.EventHandler(this.txtDataServerAddress_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 128);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(108, 13);
            this.label18.TabIndex = 14;
            this.label18.Text = "Data Server Address:";
            // 
            // txtDataServerPort
            // 
            this.txtDataServerPort.Location = new System.Drawing.Point(506, 124);
            this.txtDataServerPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtDataServerPort.Name = "txtDataServerPort";
            this.txtDataServerPort.Size = new System.Drawing.Size(68, 20);
            this.txtDataServerPort.TabIndex = 17;
            this.txtDataServerPort.TextChanged += new System.EventHandler(this.txtDataServerPort_TextChanged);
            this.txtDataServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataServerPort_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(383, 128);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Data Server Port:";
            // 
            // chkDataServerPortSecure
            // 
            this.chkDataServerPortSecure.AutoSize = true;
            this.chkDataServerPortSecure.Location = new System.Drawing.Point(541, 128);
            this.chkDataServerPortSecure.Margin = new System.Windows.Forms.Padding(2);
            this.chkDataServerPortSecure.Name = "chkDataServerPortSecure";
            this.chkDataServerPortSecure.Size = new System.Drawing.Size(60, 17);
            this.chkDataServerPortSecure.TabIndex = 100;
            this.chkDataServerPortSecure.Text = "Secure";
            this.chkDataServerPortSecure.UseVisualStyleBackColor = true;
            this.chkDataServerPortSecure.Visible = false;
            this.chkDataServerPortSecure.CheckedChanged += new System.EventHandler(this.chkDataServerPortSecure_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 150);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(115, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "SMTP Server Address:";
            // 
            // chbSmtpAuthentication
            // 
            this.chbSmtpAuthentication.AutoSize = true;
            this.chbSmtpAuthentication.Checked = true;
            this.chbSmtpAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSmtpAuthentication.Location = new System.Drawing.Point(9, 193);
            this.chbSmtpAuthentication.Name = "chbSmtpAuthentication";
            this.chbSmtpAuthentication.Size = new System.Drawing.Size(152, 17);
            this.chbSmtpAuthentication.TabIndex = 23;
            this.chbSmtpAuthentication.Text = "SMTP With Authentication";
            this.chbSmtpAuthentication.UseVisualStyleBackColor = true;
            this.chbSmtpAuthentication.CheckedChanged += new System.EventHandler(this.chbSmtpAuthentication_CheckedChanged);
            // 
            // chbSmtpTls
            // 
            this.chbSmtpTls.AutoSize = true;
            this.chbSmtpTls.Location = new System.Drawing.Point(386, 148);
            this.chbSmtpTls.Name = "chbSmtpTls";
            this.chbSmtpTls.Size = new System.Drawing.Size(103, 17);
            this.chbSmtpTls.TabIndex = 20;
            this.chbSmtpTls.Text = "SMTP over TLS";
            this.chbSmtpTls.UseVisualStyleBackColor = true;
            this.chbSmtpTls.CheckedChanged += new System.EventHandler(this.chbSmtpTls_CheckedChanged);
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(151, 146);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(219, 20);
            this.txtSmtpServer.TabIndex = 19;
            this.txtSmtpServer.TextChanged += new System.EventHandler(this.txtSmtpServer_TextChanged);
            // 
            // lblSmtpUser
            // 
            this.lblSmtpUser.AutoSize = true;
            this.lblSmtpUser.Location = new System.Drawing.Point(175, 195);
            this.lblSmtpUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSmtpUser.Name = "lblSmtpUser";
            this.lblSmtpUser.Size = new System.Drawing.Size(32, 13);
            this.lblSmtpUser.TabIndex = 24;
            this.lblSmtpUser.Text = "User:";
            // 
            // txtSmtpUser
            // 
            this.txtSmtpUser.Location = new System.Drawing.Point(217, 191);
            this.txtSmtpUser.Name = "txtSmtpUser";
            this.txtSmtpUser.Size = new System.Drawing.Size(100, 20);
            this.txtSmtpUser.TabIndex = 25;
            this.txtSmtpUser.TextChanged += new System.EventHandler(this.txtSmtpUser_TextChanged);
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.AutoSize = true;
            this.lblSmtpPassword.Location = new System.Drawing.Point(347, 195);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Size = new System.Drawing.Size(56, 13);
            this.lblSmtpPassword.TabIndex = 26;
            this.lblSmtpPassword.Text = "Password:";
            // 
            // txtSmtpPassword
            // 
            this.txtSmtpPassword.Location = new System.Drawing.Point(409, 191);
            this.txtSmtpPassword.Name = "txtSmtpPassword";
            this.txtSmtpPassword.Size = new System.Drawing.Size(100, 20);
            this.txtSmtpPassword.TabIndex = 27;
            this.txtSmtpPassword.UseSystemPasswordChar = true;
            this.txtSmtpPassword.TextChanged += new System.EventHandler(this.txtSmtpPassword_TextChanged);
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 216);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 13);
            this.label20.TabIndex = 28;
            this.label20.Text = "SMS Services:";
            // 
            // dataGridSmsServices
            // 
            this.dataGridSmsServices.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridSmsServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridSmsServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSmsServices.Columns.AddRange(new DataGridViewColumn[] {
            this.smsProfilesName,
            this.smsProfilesFormat});
            this.dataGridSmsServices.Location = new System.Drawing.Point(9, 231);
            this.dataGridSmsServices.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridSmsServices.Name = "dataGridSmsServices";
            this.dataGridSmsServices.RowHeadersWidth = 24;
            this.dataGridSmsServices.RowTemplate.Height = 24;
            this.dataGridSmsServices.Size = new System.Drawing.Size(569, 92);
            this.dataGridSmsServices.TabIndex = 29;
            this.dataGridSmsServices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSmsServices_CellContentClick);
            this.dataGridSmsServices.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSmsServices_CellEndEdit);
            this.dataGridSmsServices.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridSmsServices_RowsAdded);
            this.dataGridSmsServices.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridSmsServices_RowsRemoved);
            // 
            // smsProfilesName
            // 
            this.smsProfilesName.FillWeight = 20F;
            this.smsProfilesName.HeaderText = "Name";
            this.smsProfilesName.Name = "smsProfilesName";
            // 
            // smsProfilesFormat
            // 
            this.smsProfilesFormat.HeaderText = "Format";
            this.smsProfilesFormat.Name = "smsProfilesFormat";
            this.smsProfilesFormat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txtSmtpFromAddress
            // 
            this.txtSmtpFromAddress.Location = new System.Drawing.Point(151, 169);
            this.txtSmtpFromAddress.Name = "txtSmtpFromAddress";
            this.txtSmtpFromAddress.Size = new System.Drawing.Size(219, 20);
            this.txtSmtpFromAddress.TabIndex = 22;
            this.txtSmtpFromAddress.TextChanged += new System.EventHandler(this.txtSmtpFromAddress_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(9, 173);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(138, 13);
            this.label21.TabIndex = 21;
            this.label21.Text = "SMTP From E-mail Address:";
            // 
            // FeatureServiceSetup
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(586, 703);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtSmtpFromAddress);
            this.Controls.Add(this.dataGridSmsServices);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSmtpPassword);
            this.Controls.Add(this.lblSmtpPassword);
            this.Controls.Add(this.txtSmtpUser);
            this.Controls.Add(this.lblSmtpUser);
            this.Controls.Add(this.txtSmtpServer);
            this.Controls.Add(this.chbSmtpTls);
            this.Controls.Add(this.chbSmtpAuthentication);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.chkDataServerPortSecure);
            this.Controls.Add(this.chkApplicationServerPortSecure);
            this.Controls.Add(this.txtDataServerPort);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtApplicationServerPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtNetworkInterface);
            this.Controls.Add(this.txtDataServerAddress);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.dataGridAdaptors);
            this.Controls.Add(this.dataGridFeatures);
            this.Controls.Add(this.txtApplicationServerAddress);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtBaseDataStoragePath);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtBaseDataStorageUrl);
            this.Controls.Add(this.groupBoxFeatureService);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDatasetFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "FeatureServiceSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Feature Service Setup";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FeatureServiceSetup_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FeatureServiceSetup_FormClosed);
            this.Load += new System.EventHandler(this.FeatureServiceSetup_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FeatureServiceSetup_HelpRequested);
            this.groupBoxFeatureService.ResumeLayout(false);
            this.groupBoxFeatureService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAdaptors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSmsServices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
