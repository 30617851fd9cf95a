namespace Modem_Register_test
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.modemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripGetDefinition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemLocalFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFTPFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemReportUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReportLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPreset = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCreatePresetCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLoadDirect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownUserlevel = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripTextPassword = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSavingTo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabMain = new Modem_Register_test.TablessControl();
            this.tabPageOffline = new System.Windows.Forms.TabPage();
            this.buttonLogo = new System.Windows.Forms.Button();
            this.labelUnitSelecotr = new System.Windows.Forms.Label();
            this.comboBoxSelectUnit = new System.Windows.Forms.ComboBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.labelComport = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.labelLogFilePath = new System.Windows.Forms.Label();
            this.textBoxLoggingFilePath = new System.Windows.Forms.TextBox();
            this.buttonSelectLoggingPath = new System.Windows.Forms.Button();
            this.buttonConnectToModem = new System.Windows.Forms.Button();
            this.tabPageTryingToConnect = new System.Windows.Forms.TabPage();
            this.buttonNORVEVO = new System.Windows.Forms.Button();
            this.labelTryingToConnect = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonDisconnect1 = new System.Windows.Forms.Button();
            this.tabPageConnecting = new System.Windows.Forms.TabPage();
            this.buttonNORVEVO2 = new System.Windows.Forms.Button();
            this.labelConnecting = new System.Windows.Forms.Label();
            this.progressBarConnecting = new System.Windows.Forms.ProgressBar();
            this.labelConnectingDetail = new System.Windows.Forms.Label();
            this.buttonDisconnect2 = new System.Windows.Forms.Button();
            this.tabPageNormal = new System.Windows.Forms.TabPage();
            this.tabNormalOperation = new System.Windows.Forms.TabControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonDisconnect3 = new System.Windows.Forms.Button();
            this.buttonReport = new System.Windows.Forms.Button();
            this.checkBoxAdvancedInterface = new System.Windows.Forms.CheckBox();
            this.labelUsingSimulatedData = new System.Windows.Forms.Label();
            this.buttonNORVEVO3 = new System.Windows.Forms.Button();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.labelExtraConnectionStatus = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.HomeHeaderTopside = new System.Windows.Forms.Label();
            this.labelTopsideQualityHeader = new System.Windows.Forms.Label();
            this.labelTopsideQualityVal = new System.Windows.Forms.Label();
            this.labelTopsideGainHeader = new System.Windows.Forms.Label();
            this.labelTopsideGainValue = new System.Windows.Forms.Label();
            this.iPhoneWithLimitsTSQuality = new Modem_Register_test.iPhoneWithLimits();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxConnection = new System.Windows.Forms.PictureBox();
            this.labelLinkOK = new System.Windows.Forms.Label();
            this.HomeHeaderDownhole = new System.Windows.Forms.Label();
            this.labelDownholeQualityHeader = new System.Windows.Forms.Label();
            this.labelDownholeQualityValue = new System.Windows.Forms.Label();
            this.labelDownholeGainHeader = new System.Windows.Forms.Label();
            this.labelDownholeGainValue = new System.Windows.Forms.Label();
            this.iPhoneWithLimitsDHQuality = new Modem_Register_test.iPhoneWithLimits();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDatareateHeader = new System.Windows.Forms.Label();
            this.labelUpstreamtrafficName = new System.Windows.Forms.Label();
            this.iPhoneUpstreamRate = new Modem_Register_test.iPhoneWithLimitsAndBarColor();
            this.DatarateUpstream = new System.Windows.Forms.Label();
            this.labelDownstreamName = new System.Windows.Forms.Label();
            this.iPhoneDownstreamRate = new Modem_Register_test.iPhoneWithLimitsAndBarColor();
            this.DatarateDownstream = new System.Windows.Forms.Label();
            this.labelLinkTuningHeader = new System.Windows.Forms.Label();
            this.labelLinkTuningSeeking = new System.Windows.Forms.Label();
            this.labelLinkTuningTuning = new System.Windows.Forms.Label();
            this.labelLinkTuningFinished = new System.Windows.Forms.Label();
            this.labelLinkTuningDisabled = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.comboBoxGraphTimespans = new System.Windows.Forms.ComboBox();
            this.buttonAddPlot = new System.Windows.Forms.Button();
            this.checkBoxAverage = new System.Windows.Forms.CheckBox();
            this.plotPanel = new Modem_Register_test.plotSplitTablePanel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.listPanelDynamicDataWithZero = new Modem_Register_test.ListPanelHeaderAndStringIndicatorWithZero();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panelRemote = new System.Windows.Forms.Panel();
            this.labelRemoteLinkStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxRemoteAddress = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.textBoxRemoteWriteValue = new System.Windows.Forms.TextBox();
            this.buttonRemoteWrite = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.textBoxRemoteReadValue = new System.Windows.Forms.TextBox();
            this.buttonRemoteRead = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.listPanelStaticInfo = new Modem_Register_test.ListPanelHeaderAndStringIndicator();
            this.tabPageSelftest = new System.Windows.Forms.TabPage();
            this.labelSelftestInfo = new System.Windows.Forms.Label();
            this.labelNoSelfTest = new System.Windows.Forms.Label();
            this.buttonPerformSelfTest1 = new System.Windows.Forms.Button();
            this.buttonPerformSelfTest2 = new System.Windows.Forms.Button();
            this.labelSelfTestPerformedOnStartup = new System.Windows.Forms.Label();
            this.listPanelSelfTet = new Modem_Register_test.ListPanelHeaderAndStringIndicator();
            this.zedGraphSelftest = new ZedGraph.ZedGraphControl();
            this.buttonPerformFlashIntegrityTest = new System.Windows.Forms.Button();
            this.labelSelfTestFlashIntegrity = new System.Windows.Forms.Label();
            this.labelFlashTestNotAvailable = new System.Windows.Forms.Label();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.listPanelSettings = new Modem_Register_test.ListPanelHeaderAndSetting();
            this.panelConfiguration = new System.Windows.Forms.Panel();
            this.buttonCommitSettingsToModem = new System.Windows.Forms.Button();
            this.buttonUndoConfig = new System.Windows.Forms.Button();
            this.buttonLoadPresets = new System.Windows.Forms.Button();
            this.buttonPreset = new System.Windows.Forms.Button();
            this.tabPageExpert = new System.Windows.Forms.TabPage();
            this.listPanelAllRegistersView = new Modem_Register_test.ListPanelHeaderAndStringIndicator();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelExpertDebug = new System.Windows.Forms.Panel();
            this.listBoxShowTraffic = new System.Windows.Forms.ListBox();
            this.panelTraficListControl = new System.Windows.Forms.Panel();
            this.checkBoxTraficEnabled = new System.Windows.Forms.CheckBox();
            this.checkBoxFilterIncludePeriodic = new System.Windows.Forms.CheckBox();
            this.buttonClearTrafficList = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBoxCustomRegisterToChange = new System.Windows.Forms.ComboBox();
            this.textBoxCustromRegisterValue = new System.Windows.Forms.TextBox();
            this.buttonWriteCustomValue = new System.Windows.Forms.Button();
            this.checkBoxSimulatedValues = new System.Windows.Forms.CheckBox();
            this.buttonForceRefresh = new System.Windows.Forms.Button();
            this.checkBoxAutoSignOnAsExpert = new System.Windows.Forms.CheckBox();
            this.contextMenuStripGetDefinition.SuspendLayout();
            this.contextMenuStripReport.SuspendLayout();
            this.contextMenuStripPreset.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPageOffline.SuspendLayout();
            this.tabPageTryingToConnect.SuspendLayout();
            this.tabPageConnecting.SuspendLayout();
            this.tabPageNormal.SuspendLayout();
            this.tabNormalOperation.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panelRemote.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageSelftest.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.panelConfiguration.SuspendLayout();
            this.tabPageExpert.SuspendLayout();
            this.panelExpertDebug.SuspendLayout();
            this.panelTraficListControl.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // modemBindingSource
            // 
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTip1
            // 
            // 
            // contextMenuStripGetDefinition
            // 
            this.contextMenuStripGetDefinition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLocalFile,
            this.toolStripMenuItemFTPFile,
            this.ToolStripMenuItemOpenFolder});
            this.contextMenuStripGetDefinition.Name = "contextMenuStripGetDefinition";
            this.contextMenuStripGetDefinition.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGetDefinition_Opening);
            this.contextMenuStripGetDefinition.Click += new System.EventHandler(this.contextMenuStripGetDefinition_Click);
            // 
            // toolStripMenuItemLocalFile
            // 
            this.toolStripMenuItemLocalFile.Text = "From local file...";
            this.toolStripMenuItemLocalFile.Name = "toolStripMenuItemLocalFile";
            this.toolStripMenuItemLocalFile.Click += new System.EventHandler(this.toolStripMenuItemLocalFile_Click);
            // 
            // toolStripMenuItemFTPFile
            // 
            this.toolStripMenuItemFTPFile.Text = "From FTP server...";
            this.toolStripMenuItemFTPFile.Name = "toolStripMenuItemFTPFile";
            this.toolStripMenuItemFTPFile.Click += new System.EventHandler(this.toolStripMenuItemFTPFile_Click);
            // 
            // ToolStripMenuItemOpenFolder
            // 
            this.ToolStripMenuItemOpenFolder.Text = "Open definition folder";
            this.ToolStripMenuItemOpenFolder.Name = "ToolStripMenuItemOpenFolder";
            this.ToolStripMenuItemOpenFolder.Click += new System.EventHandler(this.ToolStripMenuItemOpenFolder_Click);
            // 
            // contextMenuStripReport
            // 
            this.contextMenuStripReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemReportUpload,
            this.toolStripMenuItemReportLocal});
            this.contextMenuStripReport.Name = "contextMenuStripReport";
            // 
            // toolStripMenuItemReportUpload
            // 
            this.toolStripMenuItemReportUpload.Text = "Upload report to server";
            this.toolStripMenuItemReportUpload.Name = "toolStripMenuItemReportUpload";
            this.toolStripMenuItemReportUpload.Click += new System.EventHandler(this.toolStripMenuItemReportUpload_Click);
            // 
            // toolStripMenuItemReportLocal
            // 
            this.toolStripMenuItemReportLocal.Text = "Save report locally...";
            this.toolStripMenuItemReportLocal.Name = "toolStripMenuItemReportLocal";
            this.toolStripMenuItemReportLocal.Click += new System.EventHandler(this.toolStripMenuItemReportLocal_Click);
            // 
            // contextMenuStripPreset
            // 
            this.contextMenuStripPreset.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreatePresetCurrent,
            this.toolStripMenuItemLoadDirect});
            this.contextMenuStripPreset.Name = "contextMenuStripPreset";
            this.contextMenuStripPreset.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPreset_Opening);
            // 
            // toolStripMenuItemCreatePresetCurrent
            // 
            this.toolStripMenuItemCreatePresetCurrent.Text = "Create backup of the current settings...";
            this.toolStripMenuItemCreatePresetCurrent.Name = "toolStripMenuItemCreatePresetCurrent";
            this.toolStripMenuItemCreatePresetCurrent.Click += new System.EventHandler(this.toolStripMenuItemCreatePresetCurrent_Click);
            // 
            // toolStripMenuItemLoadDirect
            // 
            this.toolStripMenuItemLoadDirect.Text = "Load preset and write to modem...";
            this.toolStripMenuItemLoadDirect.Name = "toolStripMenuItemLoadDirect";
            this.toolStripMenuItemLoadDirect.Click += new System.EventHandler(this.toolStripMenuItemLoadDirect_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabMain);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1000, 658);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Size = new System.Drawing.Size(1000, 680);
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownUserlevel,
            this.toolStripStatusLabelStatus,
            this.toolStripStatusSavingTo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripDropDownUserlevel
            // 
            this.toolStripDropDownUserlevel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextPassword});
            this.toolStripDropDownUserlevel.Image = global::Modem_Register_test.Properties.Resources.Login_6031;
            this.toolStripDropDownUserlevel.Text = "User level";
            this.toolStripDropDownUserlevel.ToolTipText = "User level Basic. Click to change.";
            this.toolStripDropDownUserlevel.Name = "toolStripDropDownUserlevel";
            this.toolStripDropDownUserlevel.Click += new System.EventHandler(this.toolStripDropDownUserlevel_Click);
            this.toolStripDropDownUserlevel.DropDownOpening += new System.EventHandler(this.toolStripDropDownUserlevel_DropDownOpening);
            // 
            // toolStripTextPassword
            // 
            this.toolStripTextPassword.Size = new System.Drawing.Size(160, 23);
            this.toolStripTextPassword.Name = "toolStripTextPassword";
            this.toolStripTextPassword.Click += new System.EventHandler(this.toolStripTextPassword_Click);
            this.toolStripTextPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextPassword_KeyPress);
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Spring = true;
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Click += new System.EventHandler(this.toolStripStatusLabelStatus_Click);
            // 
            // toolStripStatusSavingTo
            // 
            this.toolStripStatusSavingTo.DoubleClickEnabled = true;
            this.toolStripStatusSavingTo.Name = "toolStripStatusSavingTo";
            this.toolStripStatusSavingTo.DoubleClick += new System.EventHandler(this.toolStripStatusSavingTo_DoubleClick);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageOffline);
            this.tabMain.Controls.Add(this.tabPageTryingToConnect);
            this.tabMain.Controls.Add(this.tabPageConnecting);
            this.tabMain.Controls.Add(this.tabPageNormal);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ShowTabs = false;
            this.tabMain.TabIndex = 0;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPageOffline
            // 
            this.tabPageOffline.Controls.Add(this.buttonLogo);
            this.tabPageOffline.Controls.Add(this.labelUnitSelecotr);
            this.tabPageOffline.Controls.Add(this.comboBoxSelectUnit);
            this.tabPageOffline.Controls.Add(this.buttonImport);
            this.tabPageOffline.Controls.Add(this.labelComport);
            this.tabPageOffline.Controls.Add(this.comboBoxComPort);
            this.tabPageOffline.Controls.Add(this.labelLogFilePath);
            this.tabPageOffline.Controls.Add(this.textBoxLoggingFilePath);
            this.tabPageOffline.Controls.Add(this.buttonSelectLoggingPath);
            this.tabPageOffline.Controls.Add(this.buttonConnectToModem);
            this.tabPageOffline.Location = new System.Drawing.Point(0, 0);
            this.tabPageOffline.Size = new System.Drawing.Size(1000, 658);
            this.tabPageOffline.AutoScroll = true;
            this.tabPageOffline.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOffline.Text = "Offline";
            this.tabPageOffline.UseVisualStyleBackColor = true;
            this.tabPageOffline.Name = "tabPageOffline";
            this.tabPageOffline.Click += new System.EventHandler(this.tabPageOffline_Click);
            // 
            // buttonLogo
            // 
            this.buttonLogo.Location = new System.Drawing.Point(20, 20);
            this.buttonLogo.Size = new System.Drawing.Size(110, 36);
            this.buttonLogo.Text = "NORVEVO";
            this.buttonLogo.UseVisualStyleBackColor = true;
            this.buttonLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLogo.Name = "buttonLogo";
            this.buttonLogo.Click += new System.EventHandler(this.buttonCompanyLogo_Click);
            // 
            // labelUnitSelecotr
            // 
            this.labelUnitSelecotr.AutoSize = true;
            this.labelUnitSelecotr.Location = new System.Drawing.Point(150, 103);
            this.labelUnitSelecotr.Text = "Unit";
            this.labelUnitSelecotr.Name = "labelUnitSelecotr";
            // 
            // comboBoxSelectUnit
            // 
            this.comboBoxSelectUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectUnit.Location = new System.Drawing.Point(260, 100);
            this.comboBoxSelectUnit.Size = new System.Drawing.Size(300, 21);
            this.comboBoxSelectUnit.TabIndex = 0;
            this.comboBoxSelectUnit.Name = "comboBoxSelectUnit";
            this.comboBoxSelectUnit.DropDown += new System.EventHandler(this.comboBoxSelectUnit_DropDown);
            this.comboBoxSelectUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectUnit_SelectedIndexChanged);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(570, 98);
            this.buttonImport.Size = new System.Drawing.Size(110, 25);
            this.buttonImport.Text = "Import...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.ContextMenuStrip = this.contextMenuStripGetDefinition;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            this.buttonImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonImport_MouseDown);
            // 
            // labelComport
            // 
            this.labelComport.AutoSize = true;
            this.labelComport.Location = new System.Drawing.Point(150, 143);
            this.labelComport.Text = "COM port";
            this.labelComport.Name = "labelComport";
            // 
            // comboBoxComPort
            // 
            this.comboBoxComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComPort.Location = new System.Drawing.Point(260, 140);
            this.comboBoxComPort.Size = new System.Drawing.Size(300, 21);
            this.comboBoxComPort.TabIndex = 1;
            this.comboBoxComPort.Name = "comboBoxComPort";
            this.comboBoxComPort.DropDown += new System.EventHandler(this.comboBoxComPort_DropDown);
            this.comboBoxComPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxComPort_SelectedIndexChanged);
            this.comboBoxComPort.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxComPort_Validating);
            // 
            // labelLogFilePath
            // 
            this.labelLogFilePath.AutoSize = true;
            this.labelLogFilePath.Location = new System.Drawing.Point(150, 183);
            this.labelLogFilePath.Text = "Log folder";
            this.labelLogFilePath.Name = "labelLogFilePath";
            this.labelLogFilePath.Click += new System.EventHandler(this.labelLogFilePath_Click);
            // 
            // textBoxLoggingFilePath
            // 
            this.textBoxLoggingFilePath.Location = new System.Drawing.Point(260, 180);
            this.textBoxLoggingFilePath.Size = new System.Drawing.Size(300, 20);
            this.textBoxLoggingFilePath.TabIndex = 2;
            this.textBoxLoggingFilePath.Name = "textBoxLoggingFilePath";
            // 
            // buttonSelectLoggingPath
            // 
            this.buttonSelectLoggingPath.Location = new System.Drawing.Point(570, 178);
            this.buttonSelectLoggingPath.Size = new System.Drawing.Size(110, 25);
            this.buttonSelectLoggingPath.Text = "Browse...";
            this.buttonSelectLoggingPath.UseVisualStyleBackColor = true;
            this.buttonSelectLoggingPath.Name = "buttonSelectLoggingPath";
            this.buttonSelectLoggingPath.Click += new System.EventHandler(this.buttinSelectLoggingPath_Click);
            // 
            // buttonConnectToModem
            // 
            this.buttonConnectToModem.Location = new System.Drawing.Point(260, 230);
            this.buttonConnectToModem.Size = new System.Drawing.Size(300, 45);
            this.buttonConnectToModem.Text = "Connect";
            this.buttonConnectToModem.UseVisualStyleBackColor = true;
            this.buttonConnectToModem.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnectToModem.TabIndex = 3;
            this.buttonConnectToModem.Name = "buttonConnectToModem";
            this.buttonConnectToModem.Click += new System.EventHandler(this.buttonConnectToModem_Click);
            // 
            // tabPageTryingToConnect
            // 
            this.tabPageTryingToConnect.Controls.Add(this.buttonNORVEVO);
            this.tabPageTryingToConnect.Controls.Add(this.labelTryingToConnect);
            this.tabPageTryingToConnect.Controls.Add(this.pictureBox1);
            this.tabPageTryingToConnect.Controls.Add(this.buttonDisconnect1);
            this.tabPageTryingToConnect.Location = new System.Drawing.Point(0, 0);
            this.tabPageTryingToConnect.Size = new System.Drawing.Size(1000, 658);
            this.tabPageTryingToConnect.AutoScroll = true;
            this.tabPageTryingToConnect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTryingToConnect.Text = "Searching";
            this.tabPageTryingToConnect.UseVisualStyleBackColor = true;
            this.tabPageTryingToConnect.Name = "tabPageTryingToConnect";
            // 
            // buttonNORVEVO
            // 
            this.buttonNORVEVO.Location = new System.Drawing.Point(20, 20);
            this.buttonNORVEVO.Size = new System.Drawing.Size(110, 36);
            this.buttonNORVEVO.Text = "NORVEVO";
            this.buttonNORVEVO.UseVisualStyleBackColor = true;
            this.buttonNORVEVO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNORVEVO.Name = "buttonNORVEVO";
            this.buttonNORVEVO.Click += new System.EventHandler(this.buttonCompanyLogo_Click);
            // 
            // labelTryingToConnect
            // 
            this.labelTryingToConnect.AutoSize = true;
            this.labelTryingToConnect.Location = new System.Drawing.Point(260, 110);
            this.labelTryingToConnect.Text = "Searching for modem";
            this.labelTryingToConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTryingToConnect.Name = "labelTryingToConnect";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Modem_Register_test.Properties.Resources.Connecting1;
            this.pictureBox1.Location = new System.Drawing.Point(260, 150);
            this.pictureBox1.Size = new System.Drawing.Size(96, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // buttonDisconnect1
            // 
            this.buttonDisconnect1.Location = new System.Drawing.Point(260, 260);
            this.buttonDisconnect1.Size = new System.Drawing.Size(300, 45);
            this.buttonDisconnect1.Text = "Abort";
            this.buttonDisconnect1.UseVisualStyleBackColor = true;
            this.buttonDisconnect1.Name = "buttonDisconnect1";
            this.buttonDisconnect1.Click += new System.EventHandler(this.buttonDissconnect2_Click);
            // 
            // tabPageConnecting
            // 
            this.tabPageConnecting.Controls.Add(this.buttonNORVEVO2);
            this.tabPageConnecting.Controls.Add(this.labelConnecting);
            this.tabPageConnecting.Controls.Add(this.progressBarConnecting);
            this.tabPageConnecting.Controls.Add(this.labelConnectingDetail);
            this.tabPageConnecting.Controls.Add(this.buttonDisconnect2);
            this.tabPageConnecting.Location = new System.Drawing.Point(0, 0);
            this.tabPageConnecting.Size = new System.Drawing.Size(1000, 658);
            this.tabPageConnecting.AutoScroll = true;
            this.tabPageConnecting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnecting.Text = "Connecting";
            this.tabPageConnecting.UseVisualStyleBackColor = true;
            this.tabPageConnecting.Name = "tabPageConnecting";
            // 
            // buttonNORVEVO2
            // 
            this.buttonNORVEVO2.Location = new System.Drawing.Point(20, 20);
            this.buttonNORVEVO2.Size = new System.Drawing.Size(110, 36);
            this.buttonNORVEVO2.Text = "NORVEVO";
            this.buttonNORVEVO2.UseVisualStyleBackColor = true;
            this.buttonNORVEVO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNORVEVO2.Name = "buttonNORVEVO2";
            this.buttonNORVEVO2.Click += new System.EventHandler(this.buttonCompanyLogo_Click);
            // 
            // labelConnecting
            // 
            this.labelConnecting.AutoSize = true;
            this.labelConnecting.Location = new System.Drawing.Point(260, 110);
            this.labelConnecting.Text = "Connecting to modem";
            this.labelConnecting.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnecting.Name = "labelConnecting";
            this.labelConnecting.Click += new System.EventHandler(this.labelConnecting_Click);
            // 
            // progressBarConnecting
            // 
            this.progressBarConnecting.Location = new System.Drawing.Point(260, 150);
            this.progressBarConnecting.Size = new System.Drawing.Size(300, 23);
            this.progressBarConnecting.Name = "progressBarConnecting";
            this.progressBarConnecting.Click += new System.EventHandler(this.progressBarConnecting_Click);
            // 
            // labelConnectingDetail
            // 
            this.labelConnectingDetail.AutoSize = true;
            this.labelConnectingDetail.Location = new System.Drawing.Point(260, 180);
            this.labelConnectingDetail.Text = "";
            this.labelConnectingDetail.Name = "labelConnectingDetail";
            // 
            // buttonDisconnect2
            // 
            this.buttonDisconnect2.Location = new System.Drawing.Point(260, 260);
            this.buttonDisconnect2.Size = new System.Drawing.Size(300, 45);
            this.buttonDisconnect2.Text = "Abort";
            this.buttonDisconnect2.UseVisualStyleBackColor = true;
            this.buttonDisconnect2.Name = "buttonDisconnect2";
            this.buttonDisconnect2.Click += new System.EventHandler(this.buttonDissconnect2_Click);
            // 
            // tabPageNormal
            // 
            this.tabPageNormal.Controls.Add(this.tabNormalOperation);
            this.tabPageNormal.Controls.Add(this.panel3);
            this.tabPageNormal.Location = new System.Drawing.Point(0, 0);
            this.tabPageNormal.Size = new System.Drawing.Size(1000, 658);
            this.tabPageNormal.AutoScroll = true;
            this.tabPageNormal.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNormal.Text = "Normal";
            this.tabPageNormal.UseVisualStyleBackColor = true;
            this.tabPageNormal.Name = "tabPageNormal";
            // 
            // tabNormalOperation
            // 
            this.tabNormalOperation.Controls.Add(this.tabPageMain);
            this.tabNormalOperation.Controls.Add(this.tabPage5);
            this.tabNormalOperation.Controls.Add(this.tabPage6);
            this.tabNormalOperation.Controls.Add(this.tabPage7);
            this.tabNormalOperation.Controls.Add(this.tabPageInfo);
            this.tabNormalOperation.Controls.Add(this.tabPageSelftest);
            this.tabNormalOperation.Controls.Add(this.tabPageConfig);
            this.tabNormalOperation.Controls.Add(this.tabPageExpert);
            this.tabNormalOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabNormalOperation.Location = new System.Drawing.Point(3, 3);
            this.tabNormalOperation.Size = new System.Drawing.Size(994, 606);
            this.tabNormalOperation.TabIndex = 0;
            this.tabNormalOperation.Name = "tabNormalOperation";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonDisconnect3);
            this.panel3.Controls.Add(this.buttonReport);
            this.panel3.Controls.Add(this.checkBoxAdvancedInterface);
            this.panel3.Controls.Add(this.labelUsingSimulatedData);
            this.panel3.Controls.Add(this.buttonNORVEVO3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 609);
            this.panel3.Size = new System.Drawing.Size(994, 46);
            this.panel3.Name = "panel3";
            // 
            // buttonDisconnect3
            // 
            this.buttonDisconnect3.Location = new System.Drawing.Point(6, 5);
            this.buttonDisconnect3.Size = new System.Drawing.Size(160, 36);
            this.buttonDisconnect3.Text = "Disconnect";
            this.buttonDisconnect3.UseVisualStyleBackColor = true;
            this.buttonDisconnect3.Name = "buttonDisconnect3";
            this.buttonDisconnect3.Click += new System.EventHandler(this.buttonDissconnect2_Click);
            // 
            // buttonReport
            // 
            this.buttonReport.Location = new System.Drawing.Point(176, 5);
            this.buttonReport.Size = new System.Drawing.Size(120, 36);
            this.buttonReport.Text = "Report...";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.ContextMenuStrip = this.contextMenuStripReport;
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonReport_MouseDown);
            // 
            // checkBoxAdvancedInterface
            // 
            this.checkBoxAdvancedInterface.AutoSize = true;
            this.checkBoxAdvancedInterface.Location = new System.Drawing.Point(310, 15);
            this.checkBoxAdvancedInterface.Text = "Advanced";
            this.checkBoxAdvancedInterface.UseVisualStyleBackColor = true;
            this.checkBoxAdvancedInterface.Name = "checkBoxAdvancedInterface";
            this.checkBoxAdvancedInterface.CheckedChanged += new System.EventHandler(this.checkBoxAdvancedInterface_CheckedChanged);
            this.checkBoxAdvancedInterface.Click += new System.EventHandler(this.checkBoxAdvancedInterface_Click);
            // 
            // labelUsingSimulatedData
            // 
            this.labelUsingSimulatedData.AutoSize = true;
            this.labelUsingSimulatedData.Location = new System.Drawing.Point(420, 16);
            this.labelUsingSimulatedData.Text = "SIMULATED DATA";
            this.labelUsingSimulatedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsingSimulatedData.ForeColor = System.Drawing.Color.Red;
            this.labelUsingSimulatedData.Visible = false;
            this.labelUsingSimulatedData.Name = "labelUsingSimulatedData";
            this.labelUsingSimulatedData.Click += new System.EventHandler(this.labelUsingSimulatedData_Click);
            // 
            // buttonNORVEVO3
            // 
            this.buttonNORVEVO3.Location = new System.Drawing.Point(870, 5);
            this.buttonNORVEVO3.Size = new System.Drawing.Size(110, 36);
            this.buttonNORVEVO3.Text = "NORVEVO";
            this.buttonNORVEVO3.UseVisualStyleBackColor = true;
            this.buttonNORVEVO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNORVEVO3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonNORVEVO3.Name = "buttonNORVEVO3";
            this.buttonNORVEVO3.Click += new System.EventHandler(this.buttonCompanyLogo_Click);
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.labelExtraConnectionStatus);
            this.tabPageMain.Controls.Add(this.pictureBox2);
            this.tabPageMain.Controls.Add(this.HomeHeaderTopside);
            this.tabPageMain.Controls.Add(this.labelTopsideQualityHeader);
            this.tabPageMain.Controls.Add(this.labelTopsideQualityVal);
            this.tabPageMain.Controls.Add(this.labelTopsideGainHeader);
            this.tabPageMain.Controls.Add(this.labelTopsideGainValue);
            this.tabPageMain.Controls.Add(this.iPhoneWithLimitsTSQuality);
            this.tabPageMain.Controls.Add(this.label1);
            this.tabPageMain.Controls.Add(this.pictureBoxConnection);
            this.tabPageMain.Controls.Add(this.labelLinkOK);
            this.tabPageMain.Controls.Add(this.HomeHeaderDownhole);
            this.tabPageMain.Controls.Add(this.labelDownholeQualityHeader);
            this.tabPageMain.Controls.Add(this.labelDownholeQualityValue);
            this.tabPageMain.Controls.Add(this.labelDownholeGainHeader);
            this.tabPageMain.Controls.Add(this.labelDownholeGainValue);
            this.tabPageMain.Controls.Add(this.iPhoneWithLimitsDHQuality);
            this.tabPageMain.Controls.Add(this.label3);
            this.tabPageMain.Controls.Add(this.labelDatareateHeader);
            this.tabPageMain.Controls.Add(this.labelUpstreamtrafficName);
            this.tabPageMain.Controls.Add(this.iPhoneUpstreamRate);
            this.tabPageMain.Controls.Add(this.DatarateUpstream);
            this.tabPageMain.Controls.Add(this.labelDownstreamName);
            this.tabPageMain.Controls.Add(this.iPhoneDownstreamRate);
            this.tabPageMain.Controls.Add(this.DatarateDownstream);
            this.tabPageMain.Controls.Add(this.labelLinkTuningHeader);
            this.tabPageMain.Controls.Add(this.labelLinkTuningSeeking);
            this.tabPageMain.Controls.Add(this.labelLinkTuningTuning);
            this.tabPageMain.Controls.Add(this.labelLinkTuningFinished);
            this.tabPageMain.Controls.Add(this.labelLinkTuningDisabled);
            this.tabPageMain.Location = new System.Drawing.Point(4, 22);
            this.tabPageMain.Size = new System.Drawing.Size(986, 580);
            this.tabPageMain.AutoScroll = true;
            this.tabPageMain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMain.Text = "Home";
            this.tabPageMain.UseVisualStyleBackColor = true;
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Click += new System.EventHandler(this.tabPageMain_Click);
            // 
            // labelExtraConnectionStatus
            // 
            this.labelExtraConnectionStatus.AutoSize = true;
            this.labelExtraConnectionStatus.Location = new System.Drawing.Point(20, 12);
            this.labelExtraConnectionStatus.Text = "";
            this.labelExtraConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExtraConnectionStatus.Name = "labelExtraConnectionStatus";
            this.labelExtraConnectionStatus.Click += new System.EventHandler(this.labelExtraConnectionStatus_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox2.Location = new System.Drawing.Point(860, 10);
            this.pictureBox2.Size = new System.Drawing.Size(110, 36);
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // HomeHeaderTopside
            // 
            this.HomeHeaderTopside.AutoSize = true;
            this.HomeHeaderTopside.Location = new System.Drawing.Point(20, 60);
            this.HomeHeaderTopside.Text = "Topside modem";
            this.HomeHeaderTopside.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HomeHeaderTopside.Name = "HomeHeaderTopside";
            // 
            // labelTopsideQualityHeader
            // 
            this.labelTopsideQualityHeader.AutoSize = true;
            this.labelTopsideQualityHeader.Location = new System.Drawing.Point(20, 85);
            this.labelTopsideQualityHeader.Text = "Quality";
            this.labelTopsideQualityHeader.Name = "labelTopsideQualityHeader";
            this.labelTopsideQualityHeader.Click += new System.EventHandler(this.labelTopsideQualityHeader_Click);
            // 
            // labelTopsideQualityVal
            // 
            this.labelTopsideQualityVal.AutoSize = true;
            this.labelTopsideQualityVal.Location = new System.Drawing.Point(120, 85);
            this.labelTopsideQualityVal.Text = "N/A";
            this.labelTopsideQualityVal.Name = "labelTopsideQualityVal";
            // 
            // labelTopsideGainHeader
            // 
            this.labelTopsideGainHeader.AutoSize = true;
            this.labelTopsideGainHeader.Location = new System.Drawing.Point(20, 108);
            this.labelTopsideGainHeader.Text = "Gain";
            this.labelTopsideGainHeader.Name = "labelTopsideGainHeader";
            // 
            // labelTopsideGainValue
            // 
            this.labelTopsideGainValue.AutoSize = true;
            this.labelTopsideGainValue.Location = new System.Drawing.Point(120, 108);
            this.labelTopsideGainValue.Text = "255";
            this.labelTopsideGainValue.Name = "labelTopsideGainValue";
            // 
            // iPhoneWithLimitsTSQuality
            // 
            this.iPhoneWithLimitsTSQuality.DispName = "Quality";
            this.iPhoneWithLimitsTSQuality.Location = new System.Drawing.Point(20, 135);
            this.iPhoneWithLimitsTSQuality.Size = new System.Drawing.Size(200, 100);
            this.iPhoneWithLimitsTSQuality.Limits = new System.Collections.Generic.List<double> { 25, 50, 75, 100 };
            this.iPhoneWithLimitsTSQuality.Name = "iPhoneWithLimitsTSQuality";
            this.iPhoneWithLimitsTSQuality.Load += new System.EventHandler(this.iPhoneWithLimitsTSQuality_Load);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(280, 60);
            this.label1.Text = "Link";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBoxConnection
            // 
            this.pictureBoxConnection.Image = global::Modem_Register_test.Properties.Resources.A_Disconnected;
            this.pictureBoxConnection.Location = new System.Drawing.Point(280, 90);
            this.pictureBoxConnection.Size = new System.Drawing.Size(120, 60);
            this.pictureBoxConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxConnection.TabStop = false;
            this.pictureBoxConnection.Name = "pictureBoxConnection";
            // 
            // labelLinkOK
            // 
            this.labelLinkOK.AutoSize = true;
            this.labelLinkOK.Location = new System.Drawing.Point(280, 160);
            this.labelLinkOK.Text = "NO LINK";
            this.labelLinkOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinkOK.Name = "labelLinkOK";
            // 
            // HomeHeaderDownhole
            // 
            this.HomeHeaderDownhole.AutoSize = true;
            this.HomeHeaderDownhole.Location = new System.Drawing.Point(460, 60);
            this.HomeHeaderDownhole.Text = "Downhole modem";
            this.HomeHeaderDownhole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HomeHeaderDownhole.Name = "HomeHeaderDownhole";
            // 
            // labelDownholeQualityHeader
            // 
            this.labelDownholeQualityHeader.AutoSize = true;
            this.labelDownholeQualityHeader.Location = new System.Drawing.Point(460, 85);
            this.labelDownholeQualityHeader.Text = "Quality";
            this.labelDownholeQualityHeader.Name = "labelDownholeQualityHeader";
            // 
            // labelDownholeQualityValue
            // 
            this.labelDownholeQualityValue.AutoSize = true;
            this.labelDownholeQualityValue.Location = new System.Drawing.Point(560, 85);
            this.labelDownholeQualityValue.Text = "N/A";
            this.labelDownholeQualityValue.Name = "labelDownholeQualityValue";
            // 
            // labelDownholeGainHeader
            // 
            this.labelDownholeGainHeader.AutoSize = true;
            this.labelDownholeGainHeader.Location = new System.Drawing.Point(460, 108);
            this.labelDownholeGainHeader.Text = "Gain";
            this.labelDownholeGainHeader.Name = "labelDownholeGainHeader";
            // 
            // labelDownholeGainValue
            // 
            this.labelDownholeGainValue.AutoSize = true;
            this.labelDownholeGainValue.Location = new System.Drawing.Point(560, 108);
            this.labelDownholeGainValue.Text = "255";
            this.labelDownholeGainValue.Name = "labelDownholeGainValue";
            // 
            // iPhoneWithLimitsDHQuality
            // 
            this.iPhoneWithLimitsDHQuality.DispName = "Quality";
            this.iPhoneWithLimitsDHQuality.Location = new System.Drawing.Point(460, 135);
            this.iPhoneWithLimitsDHQuality.Size = new System.Drawing.Size(200, 100);
            this.iPhoneWithLimitsDHQuality.Limits = new System.Collections.Generic.List<double> { 25, 50, 75, 100 };
            this.iPhoneWithLimitsDHQuality.Name = "iPhoneWithLimitsDHQuality";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(20, 255);
            this.label3.Size = new System.Drawing.Size(640, 2);
            this.label3.Name = "label3";
            // 
            // labelDatareateHeader
            // 
            this.labelDatareateHeader.AutoSize = true;
            this.labelDatareateHeader.Location = new System.Drawing.Point(20, 275);
            this.labelDatareateHeader.Text = "Data rate";
            this.labelDatareateHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDatareateHeader.Name = "labelDatareateHeader";
            // 
            // labelUpstreamtrafficName
            // 
            this.labelUpstreamtrafficName.AutoSize = true;
            this.labelUpstreamtrafficName.Location = new System.Drawing.Point(20, 305);
            this.labelUpstreamtrafficName.Text = "Upstream";
            this.labelUpstreamtrafficName.Name = "labelUpstreamtrafficName";
            // 
            // iPhoneUpstreamRate
            // 
            this.iPhoneUpstreamRate.ActiveBgColors = new System.Collections.Generic.List<System.Drawing.Color> { System.Drawing.Color.Red, System.Drawing.Color.Orange, System.Drawing.Color.Gold, System.Drawing.Color.YellowGreen, System.Drawing.Color.Green };
            this.iPhoneUpstreamRate.InactiveBgColors = new System.Collections.Generic.List<System.Drawing.Color> { System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight };
            this.iPhoneUpstreamRate.Location = new System.Drawing.Point(110, 295);
            this.iPhoneUpstreamRate.Size = new System.Drawing.Size(160, 40);
            this.iPhoneUpstreamRate.Limits = new System.Collections.Generic.List<double> { 20, 40, 60, 80, 100 };
            this.iPhoneUpstreamRate.Name = "iPhoneUpstreamRate";
            // 
            // DatarateUpstream
            // 
            this.DatarateUpstream.AutoSize = true;
            this.DatarateUpstream.Location = new System.Drawing.Point(285, 305);
            this.DatarateUpstream.Text = "0kbps";
            this.DatarateUpstream.Name = "DatarateUpstream";
            // 
            // labelDownstreamName
            // 
            this.labelDownstreamName.AutoSize = true;
            this.labelDownstreamName.Location = new System.Drawing.Point(20, 355);
            this.labelDownstreamName.Text = "Downstream";
            this.labelDownstreamName.Name = "labelDownstreamName";
            // 
            // iPhoneDownstreamRate
            // 
            this.iPhoneDownstreamRate.ActiveBgColors = new System.Collections.Generic.List<System.Drawing.Color> { System.Drawing.Color.Red, System.Drawing.Color.Orange, System.Drawing.Color.Gold, System.Drawing.Color.YellowGreen, System.Drawing.Color.Green };
            this.iPhoneDownstreamRate.InactiveBgColors = new System.Collections.Generic.List<System.Drawing.Color> { System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight, System.Drawing.SystemColors.ControlLight };
            this.iPhoneDownstreamRate.Location = new System.Drawing.Point(110, 345);
            this.iPhoneDownstreamRate.Size = new System.Drawing.Size(160, 40);
            this.iPhoneDownstreamRate.Limits = new System.Collections.Generic.List<double> { 20, 40, 60, 80, 100 };
            this.iPhoneDownstreamRate.Name = "iPhoneDownstreamRate";
            // 
            // DatarateDownstream
            // 
            this.DatarateDownstream.AutoSize = true;
            this.DatarateDownstream.Location = new System.Drawing.Point(285, 355);
            this.DatarateDownstream.Text = "0kbps";
            this.DatarateDownstream.Name = "DatarateDownstream";
            // 
            // labelLinkTuningHeader
            // 
            this.labelLinkTuningHeader.AutoSize = true;
            this.labelLinkTuningHeader.Location = new System.Drawing.Point(460, 275);
            this.labelLinkTuningHeader.Text = "Link tuning";
            this.labelLinkTuningHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLinkTuningHeader.Name = "labelLinkTuningHeader";
            // 
            // labelLinkTuningSeeking
            // 
            this.labelLinkTuningSeeking.AutoSize = true;
            this.labelLinkTuningSeeking.Location = new System.Drawing.Point(460, 300);
            this.labelLinkTuningSeeking.Text = "Seeking";
            this.labelLinkTuningSeeking.Enabled = false;
            this.labelLinkTuningSeeking.Name = "labelLinkTuningSeeking";
            // 
            // labelLinkTuningTuning
            // 
            this.labelLinkTuningTuning.AutoSize = true;
            this.labelLinkTuningTuning.Location = new System.Drawing.Point(460, 322);
            this.labelLinkTuningTuning.Text = "Tuning";
            this.labelLinkTuningTuning.Enabled = false;
            this.labelLinkTuningTuning.Name = "labelLinkTuningTuning";
            // 
            // labelLinkTuningFinished
            // 
            this.labelLinkTuningFinished.AutoSize = true;
            this.labelLinkTuningFinished.Location = new System.Drawing.Point(460, 344);
            this.labelLinkTuningFinished.Text = "Finished";
            this.labelLinkTuningFinished.Enabled = false;
            this.labelLinkTuningFinished.Name = "labelLinkTuningFinished";
            this.labelLinkTuningFinished.Click += new System.EventHandler(this.labelLinkTuningFinished_Click);
            // 
            // labelLinkTuningDisabled
            // 
            this.labelLinkTuningDisabled.AutoSize = true;
            this.labelLinkTuningDisabled.Location = new System.Drawing.Point(460, 366);
            this.labelLinkTuningDisabled.Text = "Disabled";
            this.labelLinkTuningDisabled.Enabled = false;
            this.labelLinkTuningDisabled.Name = "labelLinkTuningDisabled";
            this.labelLinkTuningDisabled.Click += new System.EventHandler(this.labelLinkTuningDisabled_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.comboBoxGraphTimespans);
            this.tabPage5.Controls.Add(this.buttonAddPlot);
            this.tabPage5.Controls.Add(this.checkBoxAverage);
            this.tabPage5.Controls.Add(this.plotPanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Size = new System.Drawing.Size(986, 580);
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Text = "Plots";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            // 
            // comboBoxGraphTimespans
            // 
            this.comboBoxGraphTimespans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphTimespans.Location = new System.Drawing.Point(6, 7);
            this.comboBoxGraphTimespans.Size = new System.Drawing.Size(140, 21);
            this.comboBoxGraphTimespans.Name = "comboBoxGraphTimespans";
            this.comboBoxGraphTimespans.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphTimespans_SelectedIndexChanged);
            // 
            // buttonAddPlot
            // 
            this.buttonAddPlot.Location = new System.Drawing.Point(156, 5);
            this.buttonAddPlot.Size = new System.Drawing.Size(100, 25);
            this.buttonAddPlot.Text = "Add plot";
            this.buttonAddPlot.UseVisualStyleBackColor = true;
            this.buttonAddPlot.Name = "buttonAddPlot";
            this.buttonAddPlot.Click += new System.EventHandler(this.buttonAddPlot_Click);
            // 
            // checkBoxAverage
            // 
            this.checkBoxAverage.AutoSize = true;
            this.checkBoxAverage.Location = new System.Drawing.Point(270, 9);
            this.checkBoxAverage.Text = "Average over 60 samples";
            this.checkBoxAverage.UseVisualStyleBackColor = true;
            this.checkBoxAverage.Name = "checkBoxAverage";
            this.checkBoxAverage.CheckedChanged += new System.EventHandler(this.checkBoxAverage_CheckedChanged);
            // 
            // plotPanel
            // 
            this.plotPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.plotPanel.Location = new System.Drawing.Point(3, 36);
            this.plotPanel.Size = new System.Drawing.Size(978, 538);
            this.plotPanel.Name = "plotPanel";
            this.plotPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.plotPanel_Paint);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.listPanelDynamicDataWithZero);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Size = new System.Drawing.Size(986, 580);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Text = "Data";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            // 
            // listPanelDynamicDataWithZero
            // 
            this.listPanelDynamicDataWithZero.AutoScroll = true;
            this.listPanelDynamicDataWithZero.ColumnCount = 3;
            this.listPanelDynamicDataWithZero.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelDynamicDataWithZero.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelDynamicDataWithZero.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelDynamicDataWithZero.AutoSize = true;
            this.listPanelDynamicDataWithZero.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.listPanelDynamicDataWithZero.Location = new System.Drawing.Point(3, 3);
            this.listPanelDynamicDataWithZero.Name = "listPanelDynamicDataWithZero";
            this.listPanelDynamicDataWithZero.Paint += new System.Windows.Forms.PaintEventHandler(this.listPanelDynamicDataWithZero_Paint);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panelRemote);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Size = new System.Drawing.Size(986, 580);
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Text = "Remote";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Name = "tabPage7";
            // 
            // panelRemote
            // 
            this.panelRemote.Controls.Add(this.labelRemoteLinkStatus);
            this.panelRemote.Controls.Add(this.label2);
            this.panelRemote.Controls.Add(this.textBoxRemoteAddress);
            this.panelRemote.Controls.Add(this.pictureBox3);
            this.panelRemote.Controls.Add(this.textBoxRemoteWriteValue);
            this.panelRemote.Controls.Add(this.buttonRemoteWrite);
            this.panelRemote.Controls.Add(this.pictureBox4);
            this.panelRemote.Controls.Add(this.textBoxRemoteReadValue);
            this.panelRemote.Controls.Add(this.buttonRemoteRead);
            this.panelRemote.Controls.Add(this.pictureBox5);
            this.panelRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRemote.Visible = false;
            this.panelRemote.Name = "panelRemote";
            // 
            // labelRemoteLinkStatus
            // 
            this.labelRemoteLinkStatus.AutoSize = true;
            this.labelRemoteLinkStatus.Location = new System.Drawing.Point(20, 15);
            this.labelRemoteLinkStatus.Text = "";
            this.labelRemoteLinkStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRemoteLinkStatus.Name = "labelRemoteLinkStatus";
            this.labelRemoteLinkStatus.Click += new System.EventHandler(this.labelRemoteLinkStatus_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Text = "Remote register address (0-127)";
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // textBoxRemoteAddress
            // 
            this.textBoxRemoteAddress.Location = new System.Drawing.Point(220, 47);
            this.textBoxRemoteAddress.Size = new System.Drawing.Size(120, 20);
            this.textBoxRemoteAddress.Name = "textBoxRemoteAddress";
            this.textBoxRemoteAddress.TextChanged += new System.EventHandler(this.textBoxRemoteAddress_TextChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(196, 78);
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Name = "pictureBox3";
            // 
            // textBoxRemoteWriteValue
            // 
            this.textBoxRemoteWriteValue.Location = new System.Drawing.Point(220, 77);
            this.textBoxRemoteWriteValue.Size = new System.Drawing.Size(120, 20);
            this.textBoxRemoteWriteValue.Name = "textBoxRemoteWriteValue";
            // 
            // buttonRemoteWrite
            // 
            this.buttonRemoteWrite.Location = new System.Drawing.Point(350, 75);
            this.buttonRemoteWrite.Size = new System.Drawing.Size(110, 25);
            this.buttonRemoteWrite.Text = "Write value";
            this.buttonRemoteWrite.UseVisualStyleBackColor = true;
            this.buttonRemoteWrite.Enabled = false;
            this.buttonRemoteWrite.Name = "buttonRemoteWrite";
            this.buttonRemoteWrite.Click += new System.EventHandler(this.buttonRemoteWrite_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(196, 108);
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Name = "pictureBox4";
            // 
            // textBoxRemoteReadValue
            // 
            this.textBoxRemoteReadValue.Location = new System.Drawing.Point(220, 107);
            this.textBoxRemoteReadValue.ReadOnly = true;
            this.textBoxRemoteReadValue.Size = new System.Drawing.Size(120, 20);
            this.textBoxRemoteReadValue.Name = "textBoxRemoteReadValue";
            this.textBoxRemoteReadValue.TextChanged += new System.EventHandler(this.textBoxRemoteReadValue_TextChanged);
            // 
            // buttonRemoteRead
            // 
            this.buttonRemoteRead.Location = new System.Drawing.Point(350, 105);
            this.buttonRemoteRead.Size = new System.Drawing.Size(110, 25);
            this.buttonRemoteRead.Text = "Read value";
            this.buttonRemoteRead.UseVisualStyleBackColor = true;
            this.buttonRemoteRead.Enabled = false;
            this.buttonRemoteRead.Name = "buttonRemoteRead";
            this.buttonRemoteRead.Click += new System.EventHandler(this.buttonRemoteRead_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(20, 140);
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Name = "pictureBox5";
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.listPanelStaticInfo);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Size = new System.Drawing.Size(986, 580);
            this.tabPageInfo.AutoScroll = true;
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            this.tabPageInfo.Name = "tabPageInfo";
            // 
            // listPanelStaticInfo
            // 
            this.listPanelStaticInfo.AutoScroll = true;
            this.listPanelStaticInfo.ColumnCount = 2;
            this.listPanelStaticInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelStaticInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelStaticInfo.AutoSize = true;
            this.listPanelStaticInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.listPanelStaticInfo.Location = new System.Drawing.Point(3, 3);
            this.listPanelStaticInfo.Name = "listPanelStaticInfo";
            this.listPanelStaticInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.listPanelStaticInfo_Paint);
            // 
            // tabPageSelftest
            // 
            this.tabPageSelftest.Controls.Add(this.labelSelftestInfo);
            this.tabPageSelftest.Controls.Add(this.labelNoSelfTest);
            this.tabPageSelftest.Controls.Add(this.buttonPerformSelfTest1);
            this.tabPageSelftest.Controls.Add(this.buttonPerformSelfTest2);
            this.tabPageSelftest.Controls.Add(this.labelSelfTestPerformedOnStartup);
            this.tabPageSelftest.Controls.Add(this.listPanelSelfTet);
            this.tabPageSelftest.Controls.Add(this.zedGraphSelftest);
            this.tabPageSelftest.Controls.Add(this.buttonPerformFlashIntegrityTest);
            this.tabPageSelftest.Controls.Add(this.labelSelfTestFlashIntegrity);
            this.tabPageSelftest.Controls.Add(this.labelFlashTestNotAvailable);
            this.tabPageSelftest.Location = new System.Drawing.Point(4, 22);
            this.tabPageSelftest.Size = new System.Drawing.Size(986, 580);
            this.tabPageSelftest.AutoScroll = true;
            this.tabPageSelftest.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelftest.Text = "Self test";
            this.tabPageSelftest.UseVisualStyleBackColor = true;
            this.tabPageSelftest.Name = "tabPageSelftest";
            this.tabPageSelftest.Click += new System.EventHandler(this.tabPageSelftest_Click);
            // 
            // labelSelftestInfo
            // 
            this.labelSelftestInfo.AutoSize = true;
            this.labelSelftestInfo.Location = new System.Drawing.Point(10, 10);
            this.labelSelftestInfo.Text = "Self test results, gain by frequency. Disconnect the wireline before a test.";
            this.labelSelftestInfo.Name = "labelSelftestInfo";
            this.labelSelftestInfo.Click += new System.EventHandler(this.labelSelftestInfo_Click);
            // 
            // labelNoSelfTest
            // 
            this.labelNoSelfTest.AutoSize = true;
            this.labelNoSelfTest.Location = new System.Drawing.Point(10, 10);
            this.labelNoSelfTest.Text = "This modem has no self test.";
            this.labelNoSelfTest.Visible = false;
            this.labelNoSelfTest.Name = "labelNoSelfTest";
            // 
            // buttonPerformSelfTest1
            // 
            this.buttonPerformSelfTest1.Location = new System.Drawing.Point(10, 32);
            this.buttonPerformSelfTest1.Size = new System.Drawing.Size(170, 30);
            this.buttonPerformSelfTest1.Text = "Inner loop self test";
            this.buttonPerformSelfTest1.UseVisualStyleBackColor = true;
            this.buttonPerformSelfTest1.Visible = false;
            this.buttonPerformSelfTest1.Name = "buttonPerformSelfTest1";
            this.buttonPerformSelfTest1.Click += new System.EventHandler(this.buttonPerformSelfTest1_Click);
            // 
            // buttonPerformSelfTest2
            // 
            this.buttonPerformSelfTest2.Location = new System.Drawing.Point(190, 32);
            this.buttonPerformSelfTest2.Size = new System.Drawing.Size(170, 30);
            this.buttonPerformSelfTest2.Text = "Outer loop self test";
            this.buttonPerformSelfTest2.UseVisualStyleBackColor = true;
            this.buttonPerformSelfTest2.Visible = false;
            this.buttonPerformSelfTest2.Name = "buttonPerformSelfTest2";
            this.buttonPerformSelfTest2.Click += new System.EventHandler(this.buttonPerformSelfTest2_Click);
            // 
            // labelSelfTestPerformedOnStartup
            // 
            this.labelSelfTestPerformedOnStartup.AutoSize = true;
            this.labelSelfTestPerformedOnStartup.Location = new System.Drawing.Point(10, 40);
            this.labelSelfTestPerformedOnStartup.Text = "The self test is performed on startup.";
            this.labelSelfTestPerformedOnStartup.Visible = false;
            this.labelSelfTestPerformedOnStartup.Name = "labelSelfTestPerformedOnStartup";
            this.labelSelfTestPerformedOnStartup.Click += new System.EventHandler(this.labelSelfTestPerformedOnStartup_Click);
            // 
            // listPanelSelfTet
            // 
            this.listPanelSelfTet.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.listPanelSelfTet.AutoScroll = true;
            this.listPanelSelfTet.ColumnCount = 2;
            this.listPanelSelfTet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelSelfTet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelSelfTet.Location = new System.Drawing.Point(10, 70);
            this.listPanelSelfTet.Size = new System.Drawing.Size(300, 430);
            this.listPanelSelfTet.Name = "listPanelSelfTet";
            // 
            // zedGraphSelftest
            // 
            this.zedGraphSelftest.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.zedGraphSelftest.Location = new System.Drawing.Point(320, 70);
            this.zedGraphSelftest.ScrollGrace = 0D;
            this.zedGraphSelftest.Size = new System.Drawing.Size(660, 430);
            this.zedGraphSelftest.Name = "zedGraphSelftest";
            // 
            // buttonPerformFlashIntegrityTest
            // 
            this.buttonPerformFlashIntegrityTest.Location = new System.Drawing.Point(10, 515);
            this.buttonPerformFlashIntegrityTest.Size = new System.Drawing.Size(170, 30);
            this.buttonPerformFlashIntegrityTest.Text = "Flash integrity test";
            this.buttonPerformFlashIntegrityTest.UseVisualStyleBackColor = true;
            this.buttonPerformFlashIntegrityTest.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonPerformFlashIntegrityTest.Name = "buttonPerformFlashIntegrityTest";
            this.buttonPerformFlashIntegrityTest.Click += new System.EventHandler(this.buttonPerformFlashIntegrityTest_Click);
            // 
            // labelSelfTestFlashIntegrity
            // 
            this.labelSelfTestFlashIntegrity.AutoSize = true;
            this.labelSelfTestFlashIntegrity.Location = new System.Drawing.Point(190, 523);
            this.labelSelfTestFlashIntegrity.Text = "No flash integrity test performed.";
            this.labelSelfTestFlashIntegrity.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.labelSelfTestFlashIntegrity.Name = "labelSelfTestFlashIntegrity";
            this.labelSelfTestFlashIntegrity.Click += new System.EventHandler(this.labelSelfTestFlashIntegrity_Click);
            // 
            // labelFlashTestNotAvailable
            // 
            this.labelFlashTestNotAvailable.AutoSize = true;
            this.labelFlashTestNotAvailable.Location = new System.Drawing.Point(10, 523);
            this.labelFlashTestNotAvailable.Text = "Flash integrity test not available for this modem.";
            this.labelFlashTestNotAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.labelFlashTestNotAvailable.Visible = false;
            this.labelFlashTestNotAvailable.Name = "labelFlashTestNotAvailable";
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.listPanelSettings);
            this.tabPageConfig.Controls.Add(this.panelConfiguration);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Size = new System.Drawing.Size(986, 580);
            this.tabPageConfig.AutoScroll = true;
            this.tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfig.Text = "Config";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Click += new System.EventHandler(this.tabPageConfig_Click);
            // 
            // listPanelSettings
            // 
            this.listPanelSettings.AutoScroll = true;
            this.listPanelSettings.ColumnCount = 2;
            this.listPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelSettings.AutoSize = true;
            this.listPanelSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.listPanelSettings.Location = new System.Drawing.Point(3, 3);
            this.listPanelSettings.Name = "listPanelSettings";
            this.listPanelSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.listPanelSettings_Paint);
            this.listPanelSettings.UpdateNeeded += new Modem_Register_test.ListPanelSettingUpdateNeedChangedHandler(this.listPanelSettings_UpdateNeeded);
            // 
            // panelConfiguration
            // 
            this.panelConfiguration.Controls.Add(this.buttonCommitSettingsToModem);
            this.panelConfiguration.Controls.Add(this.buttonUndoConfig);
            this.panelConfiguration.Controls.Add(this.buttonLoadPresets);
            this.panelConfiguration.Controls.Add(this.buttonPreset);
            this.panelConfiguration.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelConfiguration.Size = new System.Drawing.Size(978, 42);
            this.panelConfiguration.Name = "panelConfiguration";
            this.panelConfiguration.Paint += new System.Windows.Forms.PaintEventHandler(this.panelConfiguration_Paint);
            // 
            // buttonCommitSettingsToModem
            // 
            this.buttonCommitSettingsToModem.Location = new System.Drawing.Point(6, 6);
            this.buttonCommitSettingsToModem.Size = new System.Drawing.Size(300, 30);
            this.buttonCommitSettingsToModem.Text = "Update modem";
            this.buttonCommitSettingsToModem.UseVisualStyleBackColor = true;
            this.buttonCommitSettingsToModem.Enabled = false;
            this.buttonCommitSettingsToModem.Name = "buttonCommitSettingsToModem";
            this.buttonCommitSettingsToModem.Click += new System.EventHandler(this.buttonCommitSettingsToModem_Click);
            // 
            // buttonUndoConfig
            // 
            this.buttonUndoConfig.Location = new System.Drawing.Point(316, 6);
            this.buttonUndoConfig.Size = new System.Drawing.Size(100, 30);
            this.buttonUndoConfig.Text = "Undo";
            this.buttonUndoConfig.UseVisualStyleBackColor = true;
            this.buttonUndoConfig.Enabled = false;
            this.buttonUndoConfig.Name = "buttonUndoConfig";
            this.buttonUndoConfig.Click += new System.EventHandler(this.buttonUndoConfig_Click);
            // 
            // buttonLoadPresets
            // 
            this.buttonLoadPresets.Location = new System.Drawing.Point(426, 6);
            this.buttonLoadPresets.Size = new System.Drawing.Size(120, 30);
            this.buttonLoadPresets.Text = "Load preset...";
            this.buttonLoadPresets.UseVisualStyleBackColor = true;
            this.buttonLoadPresets.Name = "buttonLoadPresets";
            this.buttonLoadPresets.Click += new System.EventHandler(this.buttonLoadPresets_Click);
            // 
            // buttonPreset
            // 
            this.buttonPreset.Location = new System.Drawing.Point(556, 6);
            this.buttonPreset.Size = new System.Drawing.Size(100, 30);
            this.buttonPreset.Text = "Presets";
            this.buttonPreset.UseVisualStyleBackColor = true;
            this.buttonPreset.ContextMenuStrip = this.contextMenuStripPreset;
            this.buttonPreset.Name = "buttonPreset";
            this.buttonPreset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPreset_MouseDown);
            // 
            // tabPageExpert
            // 
            this.tabPageExpert.Controls.Add(this.listPanelAllRegistersView);
            this.tabPageExpert.Controls.Add(this.splitter1);
            this.tabPageExpert.Controls.Add(this.panelExpertDebug);
            this.tabPageExpert.Location = new System.Drawing.Point(4, 22);
            this.tabPageExpert.Size = new System.Drawing.Size(986, 580);
            this.tabPageExpert.AutoScroll = true;
            this.tabPageExpert.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExpert.Text = "Expert";
            this.tabPageExpert.UseVisualStyleBackColor = true;
            this.tabPageExpert.Name = "tabPageExpert";
            this.tabPageExpert.Click += new System.EventHandler(this.tabPageExpert_Click);
            // 
            // listPanelAllRegistersView
            // 
            this.listPanelAllRegistersView.AutoScroll = true;
            this.listPanelAllRegistersView.ColumnCount = 2;
            this.listPanelAllRegistersView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelAllRegistersView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.listPanelAllRegistersView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanelAllRegistersView.Name = "listPanelAllRegistersView";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Size = new System.Drawing.Size(4, 550);
            this.splitter1.Name = "splitter1";
            // 
            // panelExpertDebug
            // 
            this.panelExpertDebug.Controls.Add(this.listBoxShowTraffic);
            this.panelExpertDebug.Controls.Add(this.panelTraficListControl);
            this.panelExpertDebug.Controls.Add(this.panel2);
            this.panelExpertDebug.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelExpertDebug.Size = new System.Drawing.Size(480, 550);
            this.panelExpertDebug.Name = "panelExpertDebug";
            this.panelExpertDebug.Paint += new System.Windows.Forms.PaintEventHandler(this.panelExpertDebug_Paint);
            // 
            // listBoxShowTraffic
            // 
            this.listBoxShowTraffic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxShowTraffic.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxShowTraffic.HorizontalScrollbar = true;
            this.listBoxShowTraffic.Name = "listBoxShowTraffic";
            this.listBoxShowTraffic.SelectedIndexChanged += new System.EventHandler(this.listBoxShowTraffic_SelectedIndexChanged);
            // 
            // panelTraficListControl
            // 
            this.panelTraficListControl.Controls.Add(this.checkBoxTraficEnabled);
            this.panelTraficListControl.Controls.Add(this.checkBoxFilterIncludePeriodic);
            this.panelTraficListControl.Controls.Add(this.buttonClearTrafficList);
            this.panelTraficListControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTraficListControl.Size = new System.Drawing.Size(480, 32);
            this.panelTraficListControl.Name = "panelTraficListControl";
            // 
            // checkBoxTraficEnabled
            // 
            this.checkBoxTraficEnabled.AutoSize = true;
            this.checkBoxTraficEnabled.Location = new System.Drawing.Point(6, 8);
            this.checkBoxTraficEnabled.Text = "Show traffic";
            this.checkBoxTraficEnabled.UseVisualStyleBackColor = true;
            this.checkBoxTraficEnabled.Name = "checkBoxTraficEnabled";
            this.checkBoxTraficEnabled.CheckedChanged += new System.EventHandler(this.checkBoxTraficEnabled_CheckedChanged);
            // 
            // checkBoxFilterIncludePeriodic
            // 
            this.checkBoxFilterIncludePeriodic.AutoSize = true;
            this.checkBoxFilterIncludePeriodic.Location = new System.Drawing.Point(120, 8);
            this.checkBoxFilterIncludePeriodic.Text = "Include periodic reads";
            this.checkBoxFilterIncludePeriodic.UseVisualStyleBackColor = true;
            this.checkBoxFilterIncludePeriodic.Name = "checkBoxFilterIncludePeriodic";
            // 
            // buttonClearTrafficList
            // 
            this.buttonClearTrafficList.Location = new System.Drawing.Point(300, 4);
            this.buttonClearTrafficList.Size = new System.Drawing.Size(80, 25);
            this.buttonClearTrafficList.Text = "Clear";
            this.buttonClearTrafficList.UseVisualStyleBackColor = true;
            this.buttonClearTrafficList.Name = "buttonClearTrafficList";
            this.buttonClearTrafficList.Click += new System.EventHandler(this.buttonClearTrafficList_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBoxCustomRegisterToChange);
            this.panel2.Controls.Add(this.textBoxCustromRegisterValue);
            this.panel2.Controls.Add(this.buttonWriteCustomValue);
            this.panel2.Controls.Add(this.checkBoxSimulatedValues);
            this.panel2.Controls.Add(this.buttonForceRefresh);
            this.panel2.Controls.Add(this.checkBoxAutoSignOnAsExpert);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(480, 100);
            this.panel2.Name = "panel2";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // comboBoxCustomRegisterToChange
            // 
            this.comboBoxCustomRegisterToChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCustomRegisterToChange.Location = new System.Drawing.Point(6, 8);
            this.comboBoxCustomRegisterToChange.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCustomRegisterToChange.Name = "comboBoxCustomRegisterToChange";
            // 
            // textBoxCustromRegisterValue
            // 
            this.textBoxCustromRegisterValue.Location = new System.Drawing.Point(216, 8);
            this.textBoxCustromRegisterValue.Size = new System.Drawing.Size(120, 20);
            this.textBoxCustromRegisterValue.Name = "textBoxCustromRegisterValue";
            this.textBoxCustromRegisterValue.TextChanged += new System.EventHandler(this.textBoxCustromRegisterValue_TextChanged);
            // 
            // buttonWriteCustomValue
            // 
            this.buttonWriteCustomValue.Location = new System.Drawing.Point(346, 6);
            this.buttonWriteCustomValue.Size = new System.Drawing.Size(110, 25);
            this.buttonWriteCustomValue.Text = "Write register";
            this.buttonWriteCustomValue.UseVisualStyleBackColor = true;
            this.buttonWriteCustomValue.Enabled = false;
            this.buttonWriteCustomValue.Name = "buttonWriteCustomValue";
            this.buttonWriteCustomValue.Click += new System.EventHandler(this.buttonWriteCustomValue_Click);
            // 
            // checkBoxSimulatedValues
            // 
            this.checkBoxSimulatedValues.AutoSize = true;
            this.checkBoxSimulatedValues.Location = new System.Drawing.Point(6, 42);
            this.checkBoxSimulatedValues.Text = "Simulated values";
            this.checkBoxSimulatedValues.UseVisualStyleBackColor = true;
            this.checkBoxSimulatedValues.Name = "checkBoxSimulatedValues";
            this.checkBoxSimulatedValues.CheckedChanged += new System.EventHandler(this.checkBoxSimulatedValues_CheckedChanged);
            // 
            // buttonForceRefresh
            // 
            this.buttonForceRefresh.Location = new System.Drawing.Point(346, 38);
            this.buttonForceRefresh.Size = new System.Drawing.Size(110, 25);
            this.buttonForceRefresh.Text = "Force refresh";
            this.buttonForceRefresh.UseVisualStyleBackColor = true;
            this.buttonForceRefresh.Name = "buttonForceRefresh";
            this.buttonForceRefresh.Click += new System.EventHandler(this.buttonForceRefresh_Click);
            // 
            // checkBoxAutoSignOnAsExpert
            // 
            this.checkBoxAutoSignOnAsExpert.AutoSize = true;
            this.checkBoxAutoSignOnAsExpert.Location = new System.Drawing.Point(6, 70);
            this.checkBoxAutoSignOnAsExpert.Text = "Sign on as Expert at start";
            this.checkBoxAutoSignOnAsExpert.UseVisualStyleBackColor = true;
            this.checkBoxAutoSignOnAsExpert.Name = "checkBoxAutoSignOnAsExpert";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.toolStripContainer1);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.modemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelTraficListControl.ResumeLayout(false);
            this.panelTraficListControl.PerformLayout();
            this.panelExpertDebug.ResumeLayout(false);
            this.panelExpertDebug.PerformLayout();
            this.tabPageExpert.ResumeLayout(false);
            this.tabPageExpert.PerformLayout();
            this.panelConfiguration.ResumeLayout(false);
            this.panelConfiguration.PerformLayout();
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageConfig.PerformLayout();
            this.tabPageSelftest.ResumeLayout(false);
            this.tabPageSelftest.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.panelRemote.ResumeLayout(false);
            this.panelRemote.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabNormalOperation.ResumeLayout(false);
            this.tabPageNormal.ResumeLayout(false);
            this.tabPageNormal.PerformLayout();
            this.tabPageConnecting.ResumeLayout(false);
            this.tabPageConnecting.PerformLayout();
            this.tabPageTryingToConnect.ResumeLayout(false);
            this.tabPageTryingToConnect.PerformLayout();
            this.tabPageOffline.ResumeLayout(false);
            this.tabPageOffline.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.contextMenuStripPreset.ResumeLayout(false);
            this.contextMenuStripReport.ResumeLayout(false);
            this.contextMenuStripGetDefinition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
