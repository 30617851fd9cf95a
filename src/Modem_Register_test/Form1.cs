/*
 * Runs the main window of a desktop tool that connects to a wireline modem over a serial port and
 * shows its registers, settings, dynamic data, self-test results and plots. A connection attempt
 * goes through several stages in order. The GUI fields are validated first. A definition is then
 * chosen, either by hand or through an autodetect dialog, and the definition file is loaded and
 * checked. Next a traffic log file and a UART are opened, with the baud rate chosen by which
 * wireline end the definition describes. Finally a Modem is built and started, and its events are
 * subscribed. The modem and brukerLevel fields are shared by the table and graph initialisers,
 * which only fill panels once a modem exists. User choices are written to application settings
 * after a successful connect and read back on load, and every file path reported as opened is
 * gathered into two lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.IxvaNex.File;
using NORVEVO.IxvaNex.IO;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;


namespace Modem_Register_test
{
    public partial class Form1 : Form
    {
        #region inits
        private ErrorProvider generalErrorProvider;
        /// <summary>
        /// Firmware generator versions accepted for definitions; the same array is handed to the
        /// definition provider, the autodetect dialog and each TCD_File, so all of them receive one
        /// identical list.
        /// </summary>
        int[] compatibleFWGeneratorVersions = { 0, 1, 2 };
        /// <summary>
        /// The active connection, null while offline. It is assigned only inside ConnectToModem and
        /// set back to null by DisconnectFromModem or when Start throws; the control-table methods
        /// test it before touching modem data.
        /// </summary>
        private Modem modem = null;
        /// <summary>
        /// Definition parsed on the latest connection attempt; it is assigned before its
        /// FileLooksOk check, so it stays set even when that check fails and the attempt is
        /// abandoned.
        /// </summary>
        private TCD_File modemDefinition = null;
        /// <summary>
        /// Access level passed to every modem data query here; it decides which info, setting and
        /// dynamic objects come back and whether the expert-only register views are filled.
        /// </summary>
        private AccessLevel brukerLevel;
        /// <summary>
        /// Paths of files opened during the current connection; cleared at the start of each
        /// ConnectToModem, before the new traffic log is created.
        /// </summary>
        private List<string> loggingFilesUsedDuringConnection = new List<string>();
        /// <summary>
        /// Receives the same paths as the per-connection list but is not cleared on connect, so it
        /// keeps paths across reconnects for the life of the program.
        /// </summary>
        private List<string> loggingFilesUsedDuringSWUptime = new List<string>();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private TabPage tabPageOffline;
        private TabPage tabPageTryingToConnect;
        private TabPage tabPageConnecting;
        private TabPage tabPageNormal;
        private ComboBox comboBoxSelectUnit;
        private Button buttonSelectLoggingPath;
        private TextBox textBoxLoggingFilePath;
        private ComboBox comboBoxComPort;
        private StatusStrip statusStrip1;
        private ToolStripContainer toolStripContainer1;
        private Button buttonConnectToModem;
        private Label labelComport;
        private Label labelUnitSelecotr;
        private Label labelLogFilePath;
        private Label labelTryingToConnect;
        private PictureBox pictureBox1;
        private Button buttonDisconnect1;
        private Button buttonDisconnect2;
        private Label labelConnecting;
        private Label labelConnectingDetail;
        private TabControl tabNormalOperation;
        private TabPage tabPageMain;
        private TabPage tabPageExpert;
        private ProgressBar progressBarConnecting;
        private ToolStripStatusLabel toolStripStatusSavingTo;
        private ToolStripStatusLabel toolStripStatusLabelStatus;
        private Button buttonDisconnect3;
        private ToolStripDropDownButton toolStripDropDownUserlevel;
        private ToolStripTextBox toolStripTextPassword;
        private Splitter splitter1;
        private ListBox listBoxShowTraffic;
        private TabPage tabPageInfo;
        private TabPage tabPageConfig;
        private BindingSource modemBindingSource;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TablessControl tabMain;
        private Panel panelConfiguration;
        private Button buttonCommitSettingsToModem;
        private Timer timer1;
        private ListPanelHeaderAndStringIndicator listPanelAllRegistersView;
        private ListPanelHeaderAndStringIndicator listPanelStaticInfo;
        private ListPanelHeaderAndSetting listPanelSettings;
        private ComboBox comboBoxGraphTimespans;
        private Button buttonAddPlot;
        private plotSplitTablePanel plotPanel;
        private ImageList imageList;
        private TabPage tabPageSelftest;
        private Label labelSelfTestFlashIntegrity;
        private Button buttonPerformFlashIntegrityTest;
        private Button buttonPerformSelfTest2;
        private Button buttonPerformSelfTest1;
        private ZedGraphControl zedGraphSelftest;
        private ListPanelHeaderAndStringIndicator listPanelSelfTet;
        private Label labelSelfTestPerformedOnStartup;
        private Panel panel3;
        private Panel panelExpertDebug;
        private Panel panel2;
        private Panel panelTraficListControl;
        private CheckBox checkBoxTraficEnabled;
        private CheckBox checkBoxFilterIncludePeriodic;
        private Button buttonClearTrafficList;
        private Button buttonImport;
        private ContextMenuStrip contextMenuStripGetDefinition;
        private ToolStripMenuItem toolStripMenuItemLocalFile;
        private ToolStripMenuItem toolStripMenuItemFTPFile;
        private Button buttonReport;
        private ToolStripMenuItem ToolStripMenuItemOpenFolder;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStripReport;
        private ToolStripMenuItem toolStripMenuItemReportUpload;
        private ToolStripMenuItem toolStripMenuItemReportLocal;
        private Button buttonLogo;
        private iPhoneWithLimits iPhoneWithLimitsTSQuality;
        private iPhoneWithLimits iPhoneWithLimitsDHQuality;
        private Label labelLinkOK;
        private Label labelUsingSimulatedData;
        private CheckBox checkBoxSimulatedValues;
        private Button buttonNORVEVO;
        private Button buttonNORVEVO2;
        private Button buttonNORVEVO3;
        private Label labelSelftestInfo;
        private Label labelFlashTestNotAvailable;
        private Label labelNoSelfTest;
        private ListPanelHeaderAndStringIndicatorWithZero listPanelDynamicDataWithZero;
        private Label label3;
        private Label label1;
        private Label labelExtraConnectionStatus;
        private Label labelTopsideQualityHeader;
        private Label HomeHeaderDownhole;
        private Label HomeHeaderTopside;
        private Label labelDownholeGainValue;
        private Label labelDownholeQualityValue;
        private Label labelDownholeGainHeader;
        private Label labelDownholeQualityHeader;
        private Label labelTopsideGainValue;
        private Label labelTopsideQualityVal;
        private Label labelTopsideGainHeader;
        private PictureBox pictureBoxConnection;
        private PictureBox pictureBox2;
        private ComboBox comboBoxCustomRegisterToChange;
        private Button buttonWriteCustomValue;
        private TextBox textBoxCustromRegisterValue;
        private CheckBox checkBoxAutoSignOnAsExpert;
        private CheckBox checkBoxAdvancedInterface;
        private Button buttonForceRefresh;
        private Button buttonUndoConfig;
        private Button buttonLoadPresets;
        private Panel panelRemote;
        private TextBox textBoxRemoteAddress;
        private Label label2;
        private TextBox textBoxRemoteWriteValue;
        private Button buttonRemoteRead;
        private Button buttonRemoteWrite;
        private TextBox textBoxRemoteReadValue;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private Label labelRemoteLinkStatus;
        private Button buttonPreset;
        private ContextMenuStrip contextMenuStripPreset;
        private ToolStripMenuItem toolStripMenuItemCreatePresetCurrent;
        private ToolStripMenuItem toolStripMenuItemLoadDirect;
        private iPhoneWithLimitsAndBarColor iPhoneUpstreamRate;
        private Label labelDatareateHeader;
        private Label labelLinkTuningSeeking;
        private Label labelLinkTuningHeader;
        private Label DatarateUpstream;
        private Label labelLinkTuningDisabled;
        private Label labelLinkTuningFinished;
        private Label labelLinkTuningTuning;
        private Label labelUpstreamtrafficName;
        private Label DatarateDownstream;
        private Label labelDownstreamName;
        private iPhoneWithLimitsAndBarColor iPhoneDownstreamRate;
        private CheckBox checkBoxAverage;
        #endregion


        #region MAIN

        public Form1()
        {
            // Creates all designer controls; everything below and every handler depend on these
            // fields being non-null.
            InitializeComponent();

            #region Set title name
            // When the assembly build number is judged invalid, the title is wrapped in
            // development warnings and a system sound plays; any failure to play the sound is
            // swallowed so start-up continues.
            if (AssemblyInfo.InvalidBuildNumber() )
            {
                this.Text = "!DEVELOPMENT ONLY! " + AssemblyInfo.GetFullID(false, false) + " !DEVELOPMENT ONLY!";
                try
                {
                    System.Media.SystemSounds.Hand.Play();
                }
                catch { }
            }
            else
            {
                // Release builds use the suggested main header as the window title.
                this.Text = AssemblyInfo.GetsuggestedMainHeaderA();
            
            }
            #endregion

            Debug.SetupdCrashHook();
        }

        /// <summary>
        /// Windows Forms reads CreateParams when the window handle is created, so this change
        /// applies from the form's creation onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {

                CreateParams cpar = base.CreateParams;
                // The |= keeps every extended style bit the base class set and adds just this one
                // bit.
                cpar.ExStyle |= 0x02000000;
                return cpar;
            }
        }

        #endregion
        #region Form Controls
        #region Disconnect
        /// <summary>
        /// Disconnect and cleanup from modem/comport.
        /// </summary>
        /// <returns>False if we somehow were unable to disconnect.</returns>
        private Boolean DisconnectFromModem()
        {
            // The plot layout is copied into settings before the modem is dropped, so the next
            // IniitaliseGraphs can restore it; it reaches disk the next time Settings.Default.Save
            // runs, which SaveGUIConfigValues does.
            Settings.Default.PlotSerialised = plotPanel.SerialisedControl;
            // Close is called only when a connection exists; the field is then set to null so the
            // null tests in the table methods treat the form as offline.
            if (modem != null)
                modem.Close();
            modem = null;
            return true;
        }
        #endregion


        #region Graphs
        /// <summary>
        /// Offers the plot panel the dynamic data objects visible at brukerLevel as plottable
        /// curves, then restores the saved plot layout.
        /// </summary>
        private void IniitaliseGraphs()
        {
            try
            {
                // Any exception here, including the NullReferenceException from a null modem, is
                // swallowed and leaves the previous curve list in place.
                plotPanel.AvailableCurves = modem.GetDynamicDataObjects(brukerLevel).ToArray();
            }
            catch
            {

            }
            // The saved layout is applied whether or not the curve list was set above.
            plotPanel.SerialisedControl = Settings.Default.PlotSerialised;
        }

        private void UpdateGraphs()
        {
            // Redraws plot content from data already held by the plot panel; it does not query the
            // modem here.
            plotPanel.UpdatePlotContent();
        }
        #endregion
        #region Control tables
        /// <summary>
        /// Setup content and features for control tables.
        /// </summary>
        private void IniitaliseControlTables()
        {
            // With no modem nothing is filled, but UpdateControlTables below still runs and makes
            // its own null test.
            if (modem != null)
            {
                // Any exception stops the remaining panel setup silently; panels already filled
                // keep their new content.
                try
                {
                    // The static info panel gets the info objects for the current level plus the
                    // modem's categories, and is then refreshed once.
                    EBSUtil.SInvoke(listPanelStaticInfo, () => listPanelStaticInfo.SetContent(modem.GetInfoDataObjects(brukerLevel).ToArray(), modem.CatagoriesOfData) );
                    EBSUtil.SInvoke(listPanelStaticInfo, () => listPanelStaticInfo.UpdateContent());

                    // Only Expert sessions get the all-register view and the list of registers
                    // that can be written by hand.
                    if (brukerLevel == AccessLevel.Expert)
                    {
                        //allRegisterView
                        EBSUtil.SInvoke(listPanelAllRegistersView, () => listPanelAllRegistersView.SetContent(modem.allRegisters.ToArray(), null));
                        EBSUtil.SInvoke(comboBoxCustomRegisterToChange, () =>
                        {
                            comboBoxCustomRegisterToChange.Items.Clear();
                            // Only RegisterRW entries are offered, so the custom write box can
                            // only name registers of that type.
                            foreach (RegisterRW rw in modem.AllRegister.FindAll(p => p is RegisterRW))
                                comboBoxCustomRegisterToChange.Items.Add(rw.Name.ToString());
                            // A definition with no RegisterRW entries leaves the list empty.
                            if (comboBoxCustomRegisterToChange.Items.Count > 0)
                                comboBoxCustomRegisterToChange.SelectedIndex = 0;
                        });
                    }
                    else //non-expert
                    {
                        // Lower levels clear both expert views, so nothing filled during an
                        // earlier Expert session stays visible.
                        EBSUtil.SInvoke(listPanelAllRegistersView, () => listPanelAllRegistersView.Controls.Clear());
                        EBSUtil.SInvoke(comboBoxCustomRegisterToChange, () => comboBoxCustomRegisterToChange.Items.Clear());
                    }

                    // The settings panel is filled from GetSettingDataObjects at the current level
                    // and is then refreshed once.
                    EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.SetContent(modem.GetSettingDataObjects(brukerLevel, false).ToArray(), modem.CatagoriesOfData) );
                    EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.UpdateContent());

                    // One flag is built per dynamic data object, true when its SettingLevel is at
                    // or below brukerLevel; for example, an object whose SettingLevel equals
                    // brukerLevel gets true.
                    List<bool> hasSettingList = new List<bool>();
                    // The flags are matched by position to the list fetched again below, so both
                    // calls must return the objects in the same order.
                    foreach (var m in modem.GetDynamicDataObjects(brukerLevel))
                    {
                        if (m.SettingLevel <= brukerLevel)
                            hasSettingList.Add(true);
                        else
                            hasSettingList.Add(false);
                    }

                    EBSUtil.SInvoke(listPanelDynamicDataWithZero, () => listPanelDynamicDataWithZero.SetContent(
                        modem.GetDynamicDataObjects(brukerLevel).ToArray(), hasSettingList.ToArray(), modem, modem.CatagoriesOfData));
                    EBSUtil.SInvoke(listPanelDynamicDataWithZero, () => listPanelDynamicDataWithZero.UpdateContent());
                }
                catch
                {

                }
            }
            // Runs even when the setup above failed or was skipped, giving the dynamic panels a
            // first refresh.
            UpdateControlTables();
        }

        /// <summary>
        /// Refreshes only the info and settings panels; the dynamic and register panels are left as
        /// they are.
        /// </summary>
        private void UpdateStaticTableContents()
        {
            EBSUtil.SInvoke(listPanelStaticInfo, () => listPanelStaticInfo.UpdateContent());

            EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.UpdateContent());
        }

        /// <summary>
        /// Update dynamically data control tables.
        /// </summary>
        private void UpdateControlTables()
        {
            if (modem != null)
            {
                // The all-register view is refreshed only for Expert, the only level at which
                // IniitaliseControlTables fills it.
                if (brukerLevel == AccessLevel.Expert)
                {
                    EBSUtil.BInvoke(listPanelAllRegistersView, () => listPanelAllRegistersView.UpdateContent());
                }

                EBSUtil.SInvoke(listPanelDynamicDataWithZero, () => listPanelDynamicDataWithZero.UpdateContent());

                // The settings panel receives only UpdateValueOfTemporarilyNonWritableConf here,
                // not a full UpdateContent.
                EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.UpdateValueOfTemporarilyNonWritableConf());

            }
        }
        #endregion
        #region Connect
        /// <summary>
        /// Function for connecting to the modem using settings in GUI.
        /// </summary>
        /// <returns></returns>
        private bool ConnectToModem()
        {
            int baudRate;

            #region Check GUI input valididy
            // Validation comes first: the combined text is empty only when unit, port and path all
            // pass, and any message aborts before files or the port are touched.
            string gui_errorstring = CheckConnectionSettingsValidity();
            if (gui_errorstring != "")
            {
                MessageBox.Show(gui_errorstring);
                return false;
            }

            #endregion
            #region decide modem type
            string ModemDefinitionFileName;
            // Choosing the autodetect entry hands the choice of definition to a dialog instead of
            // reading it from the combo.
            if (comboBoxSelectUnit.Text == resStrings.SelectUnitAutoDetect)
            {
                //perform autodetect
                var allDescriptions = new List<ModemDescriptionInfo>(TCD_File_Provider.GetAllInterfaces(compatibleFWGeneratorVersions));
                // The dialog is given the port name and compatible versions; once it closes,
                // ContactModem says whether to go on and ModemDescriptionToUse names the
                // definition.
                modemAutodetectForm modemAuto = new modemAutodetectForm(comboBoxComPort.Text, compatibleFWGeneratorVersions);
                modemAuto.ShowDialog();
                modemAuto.Dispose();
                if (modemAuto.ContactModem)
                {
                    ModemDefinitionFileName = modemAuto.ModemDescriptionToUse.DescriptionName.ToString();
                    // The field checks are run again after the dialog and before the detected
                    // definition is used.
                    gui_errorstring = CheckConnectionSettingsValidity();
                    if (gui_errorstring != "")
                    {
                        MessageBox.Show(gui_errorstring);
                        return false;
                    }
                }
                else
                {
                    // A declined autodetect ends the attempt with no message.
                    return false;
                }
            }
            else // manual definition selection
            {
                // In manual mode the combo text itself is the definition name, already checked by
                // CheckUnitComboboxValidity.
                ModemDefinitionFileName = comboBoxSelectUnit.Text;
            }
            #endregion

            #region Check if the modem definition file looks ok, and load it
            // A null lookup result means no definition file matches that name, so the attempt
            // stops with a message.
            if (TCD_File_Provider.GetFileFromName(ModemDefinitionFileName) == null)
            {
                MessageBox.Show(resStrings.errorCouldNotOpenModemDefinitionFile);
                return false;
            }
            // The file is looked up again and parsed with the compatible generator versions.
            modemDefinition = new TCD_File(TCD_File_Provider.GetFileFromName(ModemDefinitionFileName), compatibleFWGeneratorVersions);

            // A failed first-pass check shows the parser's problem list under the general error
            // text.
            if (modemDefinition.FileLooksOk == false)
            {
                MessageBox.Show(resStrings.errorFirstPassDefinitionFileFailed + Environment.NewLine + modemDefinition.FileProblemList);
                return false;
            }
            #endregion

            #region Setup IO devices to use
            // Cleared before the new log file is created, so paths the logger reports from here on
            // belong to this connection.
            loggingFilesUsedDuringConnection.Clear();
            // Prepare to log raw network traffic
            AsciiLogFile filelog = new AsciiLogFile(textBoxLoggingFilePath.Text, 86400, 10485760); //24h or 10MB
            // Each file the traffic logger opens is recorded in both path lists.
            filelog.FileOpenedEvent += FileInterface_FileOpenedEvent;

            // Prepare UART for communication
            SerialIO UART = new SerialIO();
            // The baud rate depends on which end of the wireline the definition describes.
            if (modemDefinition.WirelineEnd == Modem.WirelineEnd.Downhole)
                baudRate = Modem.WirelineEndBaud.Downhole;
            else
                baudRate = Modem.WirelineEndBaud.Topside;

            // Eight data bits, one stop bit, no parity and no handshake at the baud rate chosen
            // above; the port name is taken from the combo text.
            UART.setSerialSettings(baudRate, 8, StopBits.One, Parity.None, Handshake.None);
            UART.Name = comboBoxComPort.Text;
            // If the port cannot be opened no Modem is created and the attempt ends with a
            // message.
            if (UART.Open() == false)
            {
                MessageBox.Show(resStrings.errorComportCouldNotOpen);
                return false;
            }
            #endregion

            #region Actually connect to modem
            // Now try to contact it
            try
            {
                // The Modem is built from the definition's wireline end and sections, plus the
                // open UART, the traffic logger and a header of the form "<main header>
                // [<version>] Using definition: <name>".
                modem = new Modem(
                    modemDefinition.WirelineEnd
                    , modemDefinition.RegisterSection
                    , modemDefinition.DataSection
                    , modemDefinition.CatagorySection
                    , modemDefinition.SpesialSection
                    , modemDefinition.SelfTestSection
                    , modemDefinition.PresetSection
                    //UART
                    , UART
                    //LOGGER
                    , filelog
                    //SUGESSTED NAME
                    , AssemblyInfo.GetsuggestedMainHeaderA() + " [" + AssemblyInfo.GetVersion() + "] Using definition: " + ModemDefinitionFileName
                    
                    );
                }
            catch(Exception ex)
            {
                // A construction failure shows the exception text, closes the UART and leaves the
                // modem field as it was.
                MessageBox.Show(resStrings.errorSecondPassDefinitionFileFailed + Environment.NewLine+ Environment.NewLine+ex.Message);
                UART.Close(1);
                return false;
            }
            try
            {
                // Start runs only after construction succeeds. If it throws, the half-started
                // modem is dropped and the UART is closed.
                modem.Start();


            }
            catch (Exception ex)
            {
                modem = null;
                MessageBox.Show(resStrings.errorConnection + Environment.NewLine + Environment.NewLine + ex.Message);
                UART.Close(1);
                return false;
            }

            // These subscriptions are made only after Start succeeds, so they are attached to a
            // running modem.
            modem.SelftestFileOpenedEvent += SelfTest_FileOpenedEvent;
            modem.modemInterface.MessageProcessedHandler += modemIOMessage_Processed;
            #endregion

            #region setup events
            // Status changes, ticks and the modem log file's open and close events are routed to
            // the form's handlers.
            modem.StatusChanged += modemState_OnChange;
            modem.ModemTick += modem_Tick;
            modem.modemLogFile.fileInterface.FileOpenedEvent += File_OnOpen;
            modem.modemLogFile.fileInterface.FileClosedEvent += File_OnClose;
            #endregion

            #region cleanup GUI
            // The flash integrity result from any earlier connection is reset to neutral text and
            // the default colour.
            labelSelfTestFlashIntegrity.Text = "No flash integrity test performed.";
            labelSelfTestFlashIntegrity.ForeColor = SystemColors.WindowText;
            // Settings are saved only after a successful start, so a failed attempt never
            // overwrites the stored port, unit or path.
            SaveGUIConfigValues();


            // Graphs are set up after the modem exists, so IniitaliseGraphs can query its dynamic
            // data objects.
            IniitaliseGraphs();
            #endregion
            // The custom-write and remote read/write buttons start each new connection disabled.
            buttonWriteCustomValue.Enabled = false;
            buttonRemoteWrite.Enabled = false;
            buttonRemoteRead.Enabled = false;
            return true;

        }
        #endregion
        #region Save GUI Config
        /// <summary>
        /// Raised by the traffic logger for each file it opens; the path goes into both the
        /// per-connection and the whole-uptime lists.
        /// </summary>
        private void FileInterface_FileOpenedEvent(object sender, fileEventArguments e)
        {
            loggingFilesUsedDuringConnection.Add(e.filePath);
            loggingFilesUsedDuringSWUptime.Add(e.filePath);
        }
        /// <summary>
        /// Same recording as the traffic logger handler, but for files opened by the modem's self
        /// test.
        /// </summary>
        private void SelfTest_FileOpenedEvent(object sender, fileEventArguments e)
        {
            loggingFilesUsedDuringConnection.Add(e.filePath);
            loggingFilesUsedDuringSWUptime.Add(e.filePath);
        }
        /// <summary>
        /// Save GUI settings for next time.
        /// </summary>
        private void SaveGUIConfigValues()
        {
            // Port, unit and log path are stored as plain text and matched against the lists again
            // at the next start-up.
            Settings.Default.Comport = comboBoxComPort.Text;
            Settings.Default.UnitType = comboBoxSelectUnit.Text;
            Settings.Default.FileLocation = textBoxLoggingFilePath.Text;
            // The time span is stored as an index, so the order returned by
            // GraphSpan.GetStringArray must stay the same for it to restore correctly.
            Settings.Default.GraphSpan = comboBoxGraphTimespans.SelectedIndex;

            // The auto-expert choice is stored as a fixed marker string that Form1_Load compares
            // against; any other stored value means the box starts unchecked.
            if (checkBoxAutoSignOnAsExpert.Checked)
                Settings.Default.AutoExpert = "314";
            else
                Settings.Default.AutoExpert = "";

            // Persists everything held in Settings.Default, including the plot layout written by
            // DisconnectFromModem.
            Settings.Default.Save();
        }
        #endregion

        #endregion
        #region dialog helpers
        /// <summary>
        /// Returns the chosen folder, or null when the dialog is cancelled; callers keep their
        /// current path on null.
        /// </summary>
        private string ShowFolderSelectDialog(string initialPath = "C:\\", string description = "Select folder")
        {
            FolderBrowserDialog sFBD = new FolderBrowserDialog();
            sFBD.ShowNewFolderButton = true;
            // Browsing is rooted at My Computer, with the initial selection set to the given path.
            sFBD.RootFolder = Environment.SpecialFolder.MyComputer;
            sFBD.Description = description;

            sFBD.SelectedPath = System.IO.Path.Combine(initialPath); ;

            if (sFBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return sFBD.SelectedPath;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Returns the full paths of the chosen .tcd files, or null when the dialog is cancelled.
        /// </summary>
        private string[] ShowSelectExistingFilesDialog(string initialPath = "C:\\", string description = "Select files", bool multipleFiles = true)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Telemetry Communication Data (*.tcd)|*.tcd";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.Title = description;

            openFileDialog1.InitialDirectory = initialPath;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return openFileDialog1.FileNames;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the full path chosen for saving, or null on cancel; by default only zip report
        /// files are offered.
        /// </summary>
        private string ShowSelectNewSaveFileDialog(string initialPath = "C:\\", string suggestedName = "", string description = "Select location to save" , string filter = "Report zip file (*.zip)|*.zip")
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = filter;
            sfd.FilterIndex = 0;
            sfd.Title = description;

            sfd.InitialDirectory = initialPath;
            sfd.FileName = suggestedName;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return sfd.FileName;
            }
            else
            {
                return null;
            }

        }
        #endregion
        #region Validation of settings in GUI
        /// <summary>
        /// Perform a number of checks on all fileds in GUI and  report a human readable error messaage of any problem.
        /// </summary>
        /// <returns></returns>
        private string CheckConnectionSettingsValidity()
        {

            // Each check returns an empty string or one message ending in a newline, so for
            // example a bad port and a bad path together give two lines.
            return CheckUnitComboboxValidity() + CheckComPortComboboxValidity() + CheckLogginFilePathValidity();
        }
        /// <summary>
        /// Check if the comport in the GUI is not valid, and report of any problem as a human readable error messaage.
        /// </summary>
        /// <returns></returns>
        private string CheckComPortComboboxValidity()
        {
            // The text must exactly equal one of the port names the system reports at this moment.
            if (SerialPort.GetPortNames().Contains(comboBoxComPort.Text))
            {
                return "";
            }
            else
            {
                return resStrings.errorComportStringInvalid + Environment.NewLine;
            }
        }
        /// <summary>
        /// Check if the UnitListbox in the GUI is not valid, and report of any problem as a human readable error messaage.
        /// </summary>
        /// <returns></returns>
        private string CheckUnitComboboxValidity()
        {
            // The name is valid if it exactly matches a definition name, case included, or the
            // autodetect entry.
            foreach (var item in TCD_File_Provider.GetDefinitionNames())
            {
                if (item.ToString() == comboBoxSelectUnit.Text)
                {
                    return "";
                }
            }
            if (comboBoxSelectUnit.Text == resStrings.SelectUnitAutoDetect)
            {
                return "";
            }
            return resStrings.errorUnitStringNotValid + Environment.NewLine;

        }
        /// <summary>
        /// Check if the filepath in textbox in the GUI is not valid, and report of any problem as a human readable error messaage.
        /// </summary>
        /// <returns></returns>
        private string CheckLogginFilePathValidity()
        {
            // A path rejected by FileUtil.IsFolderPathValid gives one message line.
            if (FileUtil.IsFolderPathValid(textBoxLoggingFilePath.Text) == false)
                return resStrings.errorPathStringNotValid + Environment.NewLine;
            else
                return "";
        }
        #endregion
        #region Populate GUI fields
        /// <summary>
        /// Applies resource strings to labels and buttons; the first two disconnect buttons abort a
        /// connection attempt, while the third disconnects a live modem.
        /// </summary>
        private void LoadResourceTextIntoGUIElements()
        {
            //Note that changing text might require resizing GUI elements
            buttonConnectToModem.Text = resStrings.textConnectToModem ;
            buttonDisconnect1.Text = resStrings.textAbortConnectionAttempt;
            buttonDisconnect2.Text = resStrings.textAbortConnectionAttempt;
            buttonDisconnect3.Text = resStrings.textDisconnectFromModem;
            buttonCommitSettingsToModem.Text = resStrings.btnUpdateModem;

            labelComport.Text = resStrings.textSelectComport;
            labelLogFilePath.Text = resStrings.textSelectPath;
            labelUnitSelecotr.Text = resStrings.textSelectUnit;
            labelTryingToConnect.Text = resStrings.textSearchingForModem;
            labelConnecting.Text = resStrings.textConnectingToModem;
        }
        private void CreateErrorProviders()
        {
            generalErrorProvider = new ErrorProvider();
        }
        /// <summary>
        /// Populate ComportList in GUI and trigger different verification test.
        /// </summary>
        private void PopulateComPortList()
        {
            // Rebuilds the list from the current system port names, dropping ports that are no
            // longer present.
            comboBoxComPort.Items.Clear();

            foreach (string PortName in SerialPort.GetPortNames())
            {
                comboBoxComPort.Items.Add(PortName);
            }
        }
        /// <summary>
        /// Load modem definition names and populate UnitSelector menu in GUI and trigger and verification test.
        /// Note that since the modem definition filename also doubles as the Unittype, only the filename without the .tcd extension is allowed
        /// </summary>
        private void PopulateUnitList()
        {

            // The autodetect entry is always added first at index 0, and SetInitialValueUnitList
            // relies on that as its default.
            comboBoxSelectUnit.Items.Clear();
            comboBoxSelectUnit.Items.Add(resStrings.SelectUnitAutoDetect);

            foreach (var item in TCD_File_Provider.GetDefinitionNames())
            {
                comboBoxSelectUnit.Items.Add(item.ToString());
            }

        }
        /// <summary>
        /// Set initail value of unit selector menu in GUI (at program/application startup).
        /// </summary>
        private void SetInitialValueUnitList()
        {
            string value = Settings.Default.UnitType;
            // Defaults to the first item, then picks the saved unit with a case-insensitive match;
            // for example, a saved "abc" selects an item "ABC".
            comboBoxSelectUnit.SelectedItem = comboBoxSelectUnit.Items[0].ToString();
            foreach (string item in comboBoxSelectUnit.Items)
            {
                if (item.ToUpper() == value.ToUpper())
                {
                    comboBoxSelectUnit.SelectedItem = item;
                    return;
                }
            }
        }
        /// <summary>
        /// Set initial value of comport selector menu in GUI (at program/application startup).
        /// </summary>
        private void SetInitialValueComportList()
        {
            // Case-insensitive match against the saved port; with no match, for example when the
            // saved port is not present, nothing is selected.
            string value = Settings.Default.Comport;
            foreach (string item in comboBoxComPort.Items)
            {
                if (item.ToUpper() == value.ToUpper())
                {
                    comboBoxComPort.SelectedItem = item;
                    return;
                }
            }
        }

        //uniqe way to control access
        private void Form1_Load(object sender, EventArgs e)
        {

            // Expert, info, self-test and config pages start removed, so only the pages still
            // present are visible until access changes.
            tabNormalOperation.TabPages.Remove(tabPageExpert);
            tabNormalOperation.TabPages.Remove(tabPageInfo);
            tabNormalOperation.TabPages.Remove(tabPageSelftest);
            tabNormalOperation.TabPages.Remove(tabPageConfig);

            // The port list is filled before its saved value is applied, and the same order is
            // kept for the unit list; the initialisers can only select items that already exist.
            LoadResourceTextIntoGUIElements();
            PopulateComPortList();
            SetInitialValueComportList();
            PopulateUnitList();
            SetInitialValueUnitList();


            inititalizeStatusBar();

            // An empty saved location falls back to the default application data path for "log".
            if (Settings.Default.FileLocation == "")
                textBoxLoggingFilePath.Text = FileUtil.DefaultAppDataPath("log");
            else
                textBoxLoggingFilePath.Text = Settings.Default.FileLocation;

            //Fill time spans with data
            comboBoxGraphTimespans.Items.AddRange(GraphSpan.GetStringArray());
            // Restores the saved time span by index into the list just added.
            comboBoxGraphTimespans.SelectedIndex = Settings.Default.GraphSpan;
            // Attached here so wheel events over the time span combo go through the handler below.
            comboBoxGraphTimespans.MouseWheel += new MouseEventHandler(this.ComboBoxGraphTimespans_MouseWheel);

            // When the stored marker is present, the box is checked and the user is signed on as
            // Expert at start-up.
            if (Settings.Default.AutoExpert == "314")
            {
                checkBoxAutoSignOnAsExpert.Checked = true;
                updUserAccess(AccessLevel.Expert);
            }
            else
            {
                checkBoxAutoSignOnAsExpert.Checked = false;
            }




            initSelfTestGraph();
        }
        #endregion

        #region GUI helpers
        /// <summary>
        /// Marking the wheel event handled stops the mouse wheel from changing the selected time
        /// span while scrolling over the combo.
        /// </summary>
        private void ComboBoxGraphTimespans_MouseWheel(object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true;
        #endregion
        #region GUI events
        private void button1_Click(object sender, EventArgs e)
        {

        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }
        private void labelLogFilePath_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void labelConnecting_Click(object sender, EventArgs e)
        {

        }

        private void buttonDissconnect2_Click(object sender, EventArgs e)
        {

            // Used for every disconnect button wired to it: the plot layout is stored and the
            // modem is closed and cleared.
            DisconnectFromModem();
        }

        private void buttonConnectToModem_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the connect attempt; failures are already reported by message
            // boxes inside ConnectToModem, so the return value is not used here.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            ConnectToModem();

            System.Windows.Forms.Cursor.Current = Cursors.Default;

        }

        private void buttinSelectLoggingPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current log path, and the text box changes only when a
            // folder is actually chosen.
            string tempPath = ShowFolderSelectDialog(textBoxLoggingFilePath.Text, resStrings.textSelectFolderDialog);
            if (tempPath != null)
                textBoxLoggingFilePath.Text = tempPath;
        }

        private void comboBoxComPort_Validating(object sender, CancelEventArgs e)
        {
        }

        private void comboBoxComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        #endregion

        private void label1_Click_1(object sender, EventArgs e)
        {

        }



        private void progressBarConnecting_Click(object sender, EventArgs e)
        {

        }



    }
}
