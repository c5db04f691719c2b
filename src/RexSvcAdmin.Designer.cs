using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace rexsvcadmin
{
    partial class RexSvcAdmin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private CheckBox chkApplicationService;
        private CheckBox chkDataService;
        private CheckBox chkFeatureService;
        private Label line1;
        private Label label1;
        private Button btnApplicationServiceSetup;
        private Button btnDataServiceSetup;
        private Button btnFeatureServiceSetup;
        private Label label5;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label lblApplicationServiceStatusLabel;
        private Label lblApplicationServiceStatus;
        private Button btnApplicationServiceStart;
        private Button btnApplicationServiceStop;
        private Button btnApplicationServiceRestart;
        private Button btnDataServiceRestart;
        private Button btnDataServiceStop;
        private Button btnDataServiceStart;
        private Label lblDataServiceStatus;
        private Label lblDataServiceStatusLabel;
        private Button btnFeatureServiceRestart;
        private Button btnFeatureServiceStop;
        private Button btnFeatureServiceStart;
        private Label lblFeatureServiceStatus;
        private Label lblFeatureServiceStatusLabel;
        public Label lblDataServiceSecurePort;
        public Label lblDataServicePort;
        private Label lblDataServicePortLabel;
        private Label label7;
        public Label lblFeatureServiceSecurePort;
        public Label lblFeatureServicePort;
        private Label lblFeatureServicePortLabel;
        private Label label13;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Button btnApplicationServiceViewLog;
        private Button btnDataServiceViewLog;
        private Button btnFeatureServiceViewLog;
        private Label lblApplicationServicePortLabel;
        public Label lblApplicationServicePort;
        public Label lblApplicationServiceSecurePort;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RexSvcAdmin));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkApplicationService = new System.Windows.Forms.CheckBox();
            this.chkDataService = new System.Windows.Forms.CheckBox();
            this.chkFeatureService = new System.Windows.Forms.CheckBox();
            this.line1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplicationServiceSetup = new System.Windows.Forms.Button();
            this.btnDataServiceSetup = new System.Windows.Forms.Button();
            this.btnFeatureServiceSetup = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblApplicationServiceStatusLabel = new System.Windows.Forms.Label();
            this.lblApplicationServiceStatus = new System.Windows.Forms.Label();
            this.btnApplicationServiceStart = new System.Windows.Forms.Button();
            this.btnApplicationServiceStop = new System.Windows.Forms.Button();
            this.btnApplicationServiceRestart = new System.Windows.Forms.Button();
            this.btnDataServiceRestart = new System.Windows.Forms.Button();
            this.btnDataServiceStop = new System.Windows.Forms.Button();
            this.btnDataServiceStart = new System.Windows.Forms.Button();
            this.lblDataServiceStatus = new System.Windows.Forms.Label();
            this.lblDataServiceStatusLabel = new System.Windows.Forms.Label();
            this.btnFeatureServiceRestart = new System.Windows.Forms.Button();
            this.btnFeatureServiceStop = new System.Windows.Forms.Button();
            this.btnFeatureServiceStart = new System.Windows.Forms.Button();
            this.lblFeatureServiceStatus = new System.Windows.Forms.Label();
            this.lblFeatureServiceStatusLabel = new System.Windows.Forms.Label();
            this.lblDataServiceSecurePort = new System.Windows.Forms.Label();
            this.lblDataServicePort = new System.Windows.Forms.Label();
            this.lblDataServicePortLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblFeatureServiceSecurePort = new System.Windows.Forms.Label();
            this.lblFeatureServicePort = new System.Windows.Forms.Label();
            this.lblFeatureServicePortLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblApplicationServicePortLabel = new System.Windows.Forms.Label();
            this.lblApplicationServicePort = new System.Windows.Forms.Label();
            this.lblApplicationServiceSecurePort = new System.Windows.Forms.Label();
            this.btnApplicationServiceViewLog = new System.Windows.Forms.Button();
            this.btnDataServiceViewLog = new System.Windows.Forms.Button();
            this.btnFeatureServiceViewLog = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(766, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(293, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(290, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.aboutToolStripMenuItem.Text = "About Remote Simulation Administration";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // chkApplicationService
            // 
            this.chkApplicationService.AutoSize = true;
            this.chkApplicationService.Location = new System.Drawing.Point(12, 54);
            this.chkApplicationService.Name = "chkApplicationService";
            this.chkApplicationService.Size = new System.Drawing.Size(153, 17);
            this.chkApplicationService.TabIndex = 1;
            this.chkApplicationService.Text = "Enable Application Service";
            this.chkApplicationService.UseVisualStyleBackColor = true;
            this.chkApplicationService.Click += new System.EventHandler(this.chkApplicationService_Click);
            // 
            // chkDataService
            // 
            this.chkDataService.AutoSize = true;
            this.chkDataService.Location = new System.Drawing.Point(266, 54);
            this.chkDataService.Name = "chkDataService";
            this.chkDataService.Size = new System.Drawing.Size(124, 17);
            this.chkDataService.TabIndex = 2;
            this.chkDataService.Text = "Enable Data Service";
            this.chkDataService.UseVisualStyleBackColor = true;
            this.chkDataService.Click += new System.EventHandler(this.chkDataService_Click);
            // 
            // chkFeatureService
            // 
            this.chkFeatureService.AutoSize = true;
            this.chkFeatureService.Location = new System.Drawing.Point(518, 54);
            this.chkFeatureService.Name = "chkFeatureService";
            this.chkFeatureService.Size = new System.Drawing.Size(137, 17);
            this.chkFeatureService.TabIndex = 3;
            this.chkFeatureService.Text = "Enable Feature Service";
            this.chkFeatureService.UseVisualStyleBackColor = true;
            this.chkFeatureService.Click += new System.EventHandler(this.chkFeatureService_Click);
            // 
            // line1
            // 
            this.line1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.line1.Location = new System.Drawing.Point(255, 46);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(2, 250);
            this.line1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(507, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 250);
            this.label1.TabIndex = 5;
            // 
            // btnApplicationServiceSetup
            // 
            this.btnApplicationServiceSetup.Location = new System.Drawing.Point(174, 164);
            this.btnApplicationServiceSetup.Name = "btnApplicationServiceSetup";
            this.btnApplicationServiceSetup.Size = new System.Drawing.Size(75, 30);
            this.btnApplicationServiceSetup.TabIndex = 5;
            this.btnApplicationServiceSetup.Text = "Setup";
            this.btnApplicationServiceSetup.UseVisualStyleBackColor = true;
            this.btnApplicationServiceSetup.Click += new System.EventHandler(this.btnApplicationServiceSetup_Click);
            // 
            // btnDataServiceSetup
            // 
            this.btnDataServiceSetup.Location = new System.Drawing.Point(425, 164);
            this.btnDataServiceSetup.Name = "btnDataServiceSetup";
            this.btnDataServiceSetup.Size = new System.Drawing.Size(75, 30);
            this.btnDataServiceSetup.TabIndex = 7;
            this.btnDataServiceSetup.Text = "Setup";
            this.btnDataServiceSetup.UseVisualStyleBackColor = true;
            this.btnDataServiceSetup.Click += new System.EventHandler(this.btnDataServiceSetup_Click);
            // 
            // btnFeatureServiceSetup
            // 
            this.btnFeatureServiceSetup.Location = new System.Drawing.Point(677, 164);
            this.btnFeatureServiceSetup.Name = "btnFeatureServiceSetup";
            this.btnFeatureServiceSetup.Size = new System.Drawing.Size(75, 30);
            this.btnFeatureServiceSetup.TabIndex = 9;
            this.btnFeatureServiceSetup.Text = "Setup";
            this.btnFeatureServiceSetup.UseVisualStyleBackColor = true;
            this.btnFeatureServiceSetup.Click += new System.EventHandler(this.btnFeatureServiceSetup_Click);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(12, 212);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(235, 2);
            this.label14.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(266, 212);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(235, 2);
            this.label15.TabIndex = 22;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(518, 212);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(235, 2);
            this.label16.TabIndex = 23;
            // 
            // lblApplicationServiceStatusLabel
            // 
            this.lblApplicationServiceStatusLabel.AutoSize = true;
            this.lblApplicationServiceStatusLabel.Location = new System.Drawing.Point(12, 230);
            this.lblApplicationServiceStatusLabel.Name = "lblApplicationServiceStatusLabel";
            this.lblApplicationServiceStatusLabel.Size = new System.Drawing.Size(79, 13);
            this.lblApplicationServiceStatusLabel.TabIndex = 24;
            this.lblApplicationServiceStatusLabel.Text = "Service Status:";
            // 
            // lblApplicationServiceStatus
            // 
            this.lblApplicationServiceStatus.AutoSize = true;
            this.lblApplicationServiceStatus.Location = new System.Drawing.Point(186, 230);
            this.lblApplicationServiceStatus.Name = "lblApplicationServiceStatus";
            this.lblApplicationServiceStatus.Size = new System.Drawing.Size(48, 13);
            this.lblApplicationServiceStatus.TabIndex = 25;
            this.lblApplicationServiceStatus.Text = "Disabled";
            // 
            // btnApplicationServiceStart
            // 
            this.btnApplicationServiceStart.Location = new System.Drawing.Point(12, 266);
            this.btnApplicationServiceStart.Name = "btnApplicationServiceStart";
            this.btnApplicationServiceStart.Size = new System.Drawing.Size(75, 30);
            this.btnApplicationServiceStart.TabIndex = 10;
            this.btnApplicationServiceStart.Text = "Start";
            this.btnApplicationServiceStart.UseVisualStyleBackColor = true;
            this.btnApplicationServiceStart.Click += new System.EventHandler(this.btnApplicationServiceStart_Click);
            // 
            // btnApplicationServiceStop
            // 
            this.btnApplicationServiceStop.Location = new System.Drawing.Point(93, 266);
            this.btnApplicationServiceStop.Name = "btnApplicationServiceStop";
            this.btnApplicationServiceStop.Size = new System.Drawing.Size(75, 30);
            this.btnApplicationServiceStop.TabIndex = 11;
            this.btnApplicationServiceStop.Text = "Stop";
            this.btnApplicationServiceStop.UseVisualStyleBackColor = true;
            this.btnApplicationServiceStop.Click += new System.EventHandler(this.btnApplicationServiceStop_Click);
            // 
            // btnApplicationServiceRestart
            // 
            this.btnApplicationServiceRestart.Location = new System.Drawing.Point(174, 266);
            this.btnApplicationServiceRestart.Name = "btnApplicationServiceRestart";
            this.btnApplicationServiceRestart.Size = new System.Drawing.Size(75, 30);
            this.btnApplicationServiceRestart.TabIndex = 12;
            this.btnApplicationServiceRestart.Text = "Restart";
            this.btnApplicationServiceRestart.UseVisualStyleBackColor = true;
            this.btnApplicationServiceRestart.Click += new System.EventHandler(this.btnApplicationServiceRestart_Click);
            // 
            // btnDataServiceRestart
            // 
            this.btnDataServiceRestart.Location = new System.Drawing.Point(425, 266);
            this.btnDataServiceRestart.Name = "btnDataServiceRestart";
            this.btnDataServiceRestart.Size = new System.Drawing.Size(75, 30);
            this.btnDataServiceRestart.TabIndex = 15;
            this.btnDataServiceRestart.Text = "Restart";
            this.btnDataServiceRestart.UseVisualStyleBackColor = true;
            this.btnDataServiceRestart.Click += new System.EventHandler(this.btnDataServiceRestart_Click);
            // 
            // btnDataServiceStop
            // 
            this.btnDataServiceStop.Location = new System.Drawing.Point(344, 266);
            this.btnDataServiceStop.Name = "btnDataServiceStop";
            this.btnDataServiceStop.Size = new System.Drawing.Size(75, 30);
            this.btnDataServiceStop.TabIndex = 14;
            this.btnDataServiceStop.Text = "Stop";
            this.btnDataServiceStop.UseVisualStyleBackColor = true;
            this.btnDataServiceStop.Click += new System.EventHandler(this.btnDataServiceStop_Click);
            // 
            // btnDataServiceStart
            // 
            this.btnDataServiceStart.Location = new System.Drawing.Point(263, 266);
            this.btnDataServiceStart.Name = "btnDataServiceStart";
            this.btnDataServiceStart.Size = new System.Drawing.Size(75, 30);
            this.btnDataServiceStart.TabIndex = 13;
            this.btnDataServiceStart.Text = "Start";
            this.btnDataServiceStart.UseVisualStyleBackColor = true;
            this.btnDataServiceStart.Click += new System.EventHandler(this.btnDataServiceStart_Click);
            // 
            // lblDataServiceStatus
            // 
            this.lblDataServiceStatus.AutoSize = true;
            this.lblDataServiceStatus.Location = new System.Drawing.Point(437, 230);
            this.lblDataServiceStatus.Name = "lblDataServiceStatus";
            this.lblDataServiceStatus.Size = new System.Drawing.Size(48, 13);
            this.lblDataServiceStatus.TabIndex = 30;
            this.lblDataServiceStatus.Text = "Disabled";
            // 
            // lblDataServiceStatusLabel
            // 
            this.lblDataServiceStatusLabel.AutoSize = true;
            this.lblDataServiceStatusLabel.Location = new System.Drawing.Point(263, 230);
            this.lblDataServiceStatusLabel.Name = "lblDataServiceStatusLabel";
            this.lblDataServiceStatusLabel.Size = new System.Drawing.Size(79, 13);
            this.lblDataServiceStatusLabel.TabIndex = 29;
            this.lblDataServiceStatusLabel.Text = "Service Status:";
            // 
            // btnFeatureServiceRestart
            // 
            this.btnFeatureServiceRestart.Location = new System.Drawing.Point(677, 266);
            this.btnFeatureServiceRestart.Name = "btnFeatureServiceRestart";
            this.btnFeatureServiceRestart.Size = new System.Drawing.Size(75, 30);
            this.btnFeatureServiceRestart.TabIndex = 18;
            this.btnFeatureServiceRestart.Text = "Restart";
            this.btnFeatureServiceRestart.UseVisualStyleBackColor = true;
            this.btnFeatureServiceRestart.Click += new System.EventHandler(this.btnFeatureServiceRestart_Click);
            // 
            // btnFeatureServiceStop
            // 
            this.btnFeatureServiceStop.Location = new System.Drawing.Point(596, 266);
            this.btnFeatureServiceStop.Name = "btnFeatureServiceStop";
            this.btnFeatureServiceStop.Size = new System.Drawing.Size(75, 30);
            this.btnFeatureServiceStop.TabIndex = 17;
            this.btnFeatureServiceStop.Text = "Stop";
            this.btnFeatureServiceStop.UseVisualStyleBackColor = true;
            this.btnFeatureServiceStop.Click += new System.EventHandler(this.btnFeatureServiceStop_Click);
            // 
            // btnFeatureServiceStart
            // 
            this.btnFeatureServiceStart.Location = new System.Drawing.Point(515, 266);
            this.btnFeatureServiceStart.Name = "btnFeatureServiceStart";
            this.btnFeatureServiceStart.Size = new System.Drawing.Size(75, 30);
            this.btnFeatureServiceStart.TabIndex = 16;
            this.btnFeatureServiceStart.Text = "Start";
            this.btnFeatureServiceStart.UseVisualStyleBackColor = true;
            this.btnFeatureServiceStart.Click += new System.EventHandler(this.btnFeatureServiceStart_Click);
            // 
            // lblFeatureServiceStatus
            // 
            this.lblFeatureServiceStatus.AutoSize = true;
            this.lblFeatureServiceStatus.Location = new System.Drawing.Point(690, 230);
            this.lblFeatureServiceStatus.Name = "lblFeatureServiceStatus";
            this.lblFeatureServiceStatus.Size = new System.Drawing.Size(48, 13);
            this.lblFeatureServiceStatus.TabIndex = 35;
            this.lblFeatureServiceStatus.Text = "Disabled";
            // 
            // lblFeatureServiceStatusLabel
            // 
            this.lblFeatureServiceStatusLabel.AutoSize = true;
            this.lblFeatureServiceStatusLabel.Location = new System.Drawing.Point(515, 230);
            this.lblFeatureServiceStatusLabel.Name = "lblFeatureServiceStatusLabel";
            this.lblFeatureServiceStatusLabel.Size = new System.Drawing.Size(79, 13);
            this.lblFeatureServiceStatusLabel.TabIndex = 34;
            this.lblFeatureServiceStatusLabel.Text = "Service Status:";
            // 
            // lblDataServiceSecurePort
            // 
            this.lblDataServiceSecurePort.AutoSize = true;
            this.lblDataServiceSecurePort.Location = new System.Drawing.Point(460, 124);
            this.lblDataServiceSecurePort.Name = "lblDataServiceSecurePort";
            this.lblDataServiceSecurePort.Size = new System.Drawing.Size(31, 13);
            this.lblDataServiceSecurePort.TabIndex = 11;
            this.lblDataServiceSecurePort.Text = "5009";
            this.lblDataServiceSecurePort.Visible = false;
            // 
            // lblDataServicePort
            // 
            this.lblDataServicePort.Location = new System.Drawing.Point(399, 91);
            this.lblDataServicePort.Name = "lblDataServicePort";
            this.lblDataServicePort.Size = new System.Drawing.Size(101, 17);
            this.lblDataServicePort.TabIndex = 10;
            this.lblDataServicePort.Text = "-";
            this.lblDataServicePort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDataServicePortLabel
            // 
            this.lblDataServicePortLabel.AutoSize = true;
            this.lblDataServicePortLabel.Location = new System.Drawing.Point(263, 91);
            this.lblDataServicePortLabel.Name = "lblDataServicePortLabel";
            this.lblDataServicePortLabel.Size = new System.Drawing.Size(29, 13);
            this.lblDataServicePortLabel.TabIndex = 6;
            this.lblDataServicePortLabel.Text = "Port:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(263, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Secure Port:";
            this.label7.Visible = false;
            // 
            // lblFeatureServiceSecurePort
            // 
            this.lblFeatureServiceSecurePort.AutoSize = true;
            this.lblFeatureServiceSecurePort.Location = new System.Drawing.Point(712, 124);
            this.lblFeatureServiceSecurePort.Name = "lblFeatureServiceSecurePort";
            this.lblFeatureServiceSecurePort.Size = new System.Drawing.Size(31, 13);
            this.lblFeatureServiceSecurePort.TabIndex = 11;
            this.lblFeatureServiceSecurePort.Text = "5009";
            this.lblFeatureServiceSecurePort.Visible = false;
            // 
            // lblFeatureServicePort
            // 
            this.lblFeatureServicePort.Location = new System.Drawing.Point(657, 91);
            this.lblFeatureServicePort.Name = "lblFeatureServicePort";
            this.lblFeatureServicePort.Size = new System.Drawing.Size(96, 17);
            this.lblFeatureServicePort.TabIndex = 10;
            this.lblFeatureServicePort.Text = "-";
            this.lblFeatureServicePort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFeatureServicePortLabel
            // 
            this.lblFeatureServicePortLabel.AutoSize = true;
            this.lblFeatureServicePortLabel.Location = new System.Drawing.Point(515, 91);
            this.lblFeatureServicePortLabel.Name = "lblFeatureServicePortLabel";
            this.lblFeatureServicePortLabel.Size = new System.Drawing.Size(29, 13);
            this.lblFeatureServicePortLabel.TabIndex = 6;
            this.lblFeatureServicePortLabel.Text = "Port:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(515, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Secure Port:";
            this.label13.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Secure Port:";
            this.label5.Visible = false;
            // 
            // lblApplicationServicePortLabel
            // 
            this.lblApplicationServicePortLabel.AutoSize = true;
            this.lblApplicationServicePortLabel.Location = new System.Drawing.Point(9, 91);
            this.lblApplicationServicePortLabel.Name = "lblApplicationServicePortLabel";
            this.lblApplicationServicePortLabel.Size = new System.Drawing.Size(29, 13);
            this.lblApplicationServicePortLabel.TabIndex = 6;
            this.lblApplicationServicePortLabel.Text = "Port:";
            // 
            // lblApplicationServicePort
            // 
            this.lblApplicationServicePort.Location = new System.Drawing.Point(141, 91);
            this.lblApplicationServicePort.Name = "lblApplicationServicePort";
            this.lblApplicationServicePort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblApplicationServicePort.Size = new System.Drawing.Size(106, 17);
            this.lblApplicationServicePort.TabIndex = 10;
            this.lblApplicationServicePort.Text = "-";
            this.lblApplicationServicePort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblApplicationServiceSecurePort
            // 
            this.lblApplicationServiceSecurePort.AutoSize = true;
            this.lblApplicationServiceSecurePort.Location = new System.Drawing.Point(207, 124);
            this.lblApplicationServiceSecurePort.Name = "lblApplicationServiceSecurePort";
            this.lblApplicationServiceSecurePort.Size = new System.Drawing.Size(31, 13);
            this.lblApplicationServiceSecurePort.TabIndex = 11;
            this.lblApplicationServiceSecurePort.Text = "5009";
            this.lblApplicationServiceSecurePort.Visible = false;
            // 
            // btnApplicationServiceViewLog
            // 
            this.btnApplicationServiceViewLog.Location = new System.Drawing.Point(93, 164);
            this.btnApplicationServiceViewLog.Name = "btnApplicationServiceViewLog";
            this.btnApplicationServiceViewLog.Size = new System.Drawing.Size(75, 30);
            this.btnApplicationServiceViewLog.TabIndex = 4;
            this.btnApplicationServiceViewLog.Text = "View Log";
            this.btnApplicationServiceViewLog.UseVisualStyleBackColor = true;
            this.btnApplicationServiceViewLog.Click += new System.EventHandler(this.btnApplicationServiceViewLog_Click);
            // 
            // btnDataServiceViewLog
            // 
            this.btnDataServiceViewLog.Location = new System.Drawing.Point(344, 164);
            this.btnDataServiceViewLog.Name = "btnDataServiceViewLog";
            this.btnDataServiceViewLog.Size = new System.Drawing.Size(75, 30);
            this.btnDataServiceViewLog.TabIndex = 6;
            this.btnDataServiceViewLog.Text = "View Log";
            this.btnDataServiceViewLog.UseVisualStyleBackColor = true;
            this.btnDataServiceViewLog.Click += new System.EventHandler(this.btnDataServiceViewLog_Click);
            // 
            // btnFeatureServiceViewLog
            // 
            this.btnFeatureServiceViewLog.Location = new System.Drawing.Point(596, 164);
            this.btnFeatureServiceViewLog.Name = "btnFeatureServiceViewLog";
            this.btnFeatureServiceViewLog.Size = new System.Drawing.Size(75, 30);
            this.btnFeatureServiceViewLog.TabIndex = 8;
            this.btnFeatureServiceViewLog.Text = "View Log";
            this.btnFeatureServiceViewLog.UseVisualStyleBackColor = true;
            this.btnFeatureServiceViewLog.Click += new System.EventHandler(this.btnFeatureServiceViewLog_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // RexSvcAdmin
            // 
            this.ClientSize = new System.Drawing.Size(766, 308);
            this.Controls.Add(this.btnFeatureServiceViewLog);
            this.Controls.Add(this.btnDataServiceViewLog);
            this.Controls.Add(this.btnApplicationServiceViewLog);
            this.Controls.Add(this.lblFeatureServiceSecurePort);
            this.Controls.Add(this.lblDataServiceSecurePort);
            this.Controls.Add(this.lblFeatureServicePort);
            this.Controls.Add(this.lblApplicationServiceSecurePort);
            this.Controls.Add(this.lblFeatureServicePortLabel);
            this.Controls.Add(this.lblDataServicePort);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblDataServicePortLabel);
            this.Controls.Add(this.lblApplicationServicePort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblApplicationServicePortLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnFeatureServiceRestart);
            this.Controls.Add(this.btnFeatureServiceStop);
            this.Controls.Add(this.btnFeatureServiceStart);
            this.Controls.Add(this.lblFeatureServiceStatus);
            this.Controls.Add(this.lblFeatureServiceStatusLabel);
            this.Controls.Add(this.btnDataServiceRestart);
            this.Controls.Add(this.btnDataServiceStop);
            this.Controls.Add(this.btnDataServiceStart);
            this.Controls.Add(this.lblDataServiceStatus);
            this.Controls.Add(this.lblDataServiceStatusLabel);
            this.Controls.Add(this.btnApplicationServiceRestart);
            this.Controls.Add(this.btnApplicationServiceStop);
            this.Controls.Add(this.btnApplicationServiceStart);
            this.Controls.Add(this.lblApplicationServiceStatus);
            this.Controls.Add(this.lblApplicationServiceStatusLabel);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnFeatureServiceSetup);
            this.Controls.Add(this.btnDataServiceSetup);
            this.Controls.Add(this.btnApplicationServiceSetup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.chkFeatureService);
            this.Controls.Add(this.chkDataService);
            this.Controls.Add(this.chkApplicationService);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "RexSvcAdmin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Simulation Administration";
            this.Load += new System.EventHandler(this.RexSvcAdmin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RexSvcAdmin_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
