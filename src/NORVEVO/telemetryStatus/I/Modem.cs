/*
 * Drives a modem over a fixed-length command link. The constructor parses tab- and line-based
 * definition strings into registers, data objects, categories, self-test layouts, special bindings
 * and presets. Start opens the link and launches a background worker that runs a state machine:
 * probe the first register, read every register once, then poll the continually updated registers
 * each interval, refresh the data buffers, write the log and raise ModemTick, falling back to a
 * reconnect state when a poll fails. Every bus access queues registers on
 * ModemIO.addRegistersToQueue with a ManualResetEvent and a completion object, then waits with a
 * timeout a little longer than the queue timeout. The public read, commit, remote and self-test
 * methods therefore need Start to have created modemInterface first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;

using NORVEVO.IxvaNex.File;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.IxvaNex.Com;

namespace NORVEVO.telemetryStatus.I
{
    /// <summary>
    /// Owns the parsed register and data model and the worker thread that keeps it in step with the
    /// modem; the worker and callers of the public commit and read methods share modemInterface and
    /// the same Register objects.
    /// </summary>
    public class Modem
    {
        /// <summary>
        /// Directory that self-test report files are written into; taken from the file interface in
        /// the constructor.
        /// </summary>
        private string corePath;
        /// <summary>
        /// Incrementing counter; in SimulatedDataMode each polled tracking register is given the
        /// next value of it after a successful poll.
        /// </summary>
        private int debugTeller = -500;

        #region simpleEnums
        /// <summary>
        /// The worker moves Preinit to TryingToReachModem to GettingAllRegisters to Connected, and
        /// Connected to TryingToReconnect and back. Closing is only announced by Close through
        /// StatusChanged; the worker never switches into it.
        /// </summary>
        public enum ModemState { Preinit, TryingToReachModem, GettingAllRegisters , Connected, TryingToReconnect, Closing}
        /// <summary>
        /// Handler for StatusChanged; the event args carry the state being entered.
        /// </summary>
        public delegate void ModemStatusChangedHandler(Object sender, ModemStateChangeEventArgs e);
        public enum WirelineEnd { Topside = 0, Downhole }
        public delegate void ModemTickHandler(Object sender);
        public enum ModemVariant {QPSK=0, FSK}
        #endregion

        #region queue ids and constants
        /// <summary>
        /// Queue identifier handed to ModemIO for the full read of every register done by
        /// readAllRegsiters.
        /// </summary>
        public static string QueueIDCollectingAllRegisters = "gathereingAllRegisters";
        /// <summary>
        /// Queue identifier for the per-cycle poll of the continually updated registers.
        /// </summary>
        public static string QueueIDCollectingcontinuallyUpdatingRegisters = "gatheringContinuallyUpdatingRegisters";
        public static string QueueIDComittingChanges = "comittingChanges";

        /// <summary>
        /// Link speed per wireline end, named to match WirelineEnd.
        /// </summary>
        public static class WirelineEndBaud
        {
            public static int Topside = 112500;
            public static int Downhole = 125000;
        }
        #endregion

        #region ClassVariables
        //string retreived from the modem description file
        public List<Register> allRegisters;
        /// <summary>
        /// Subset of allRegisters whose ContinualPolling flag is set, filled once in the
        /// constructor in definition order. It is polled every Connected cycle and checked for
        /// staleness during reconnect.
        /// </summary>
        private List<Register> trackingRegisters;
        /// <summary>
        /// Data objects built over the register array in the constructor; their buffers are updated
        /// once per Connected cycle.
        /// </summary>
        private List<ModemDataCore> allData;
        /// <summary>
        /// Register written with the self-test command; found by name in the self-test string or
        /// built from a configured address, and null when neither is given.
        /// </summary>
        private RegisterRW selfTestControlRegister;
        // List of bytes presets. Get,Set write and read for all
        List<registerPreset> presetList;

        /// <summary>
        /// Written and read only by the worker thread after Start; starts as Preinit, the enum
        /// default.
        /// </summary>
        private ModemState modemState;
        /// <summary>
        /// Created in Start; null until then, so every queueing method depends on Start having run.
        /// </summary>
        public ModemIO modemInterface;
      
        private WirelineEnd wireLineEnd;

        /// <summary>
        /// Null when the constructor got no file interface, which is why the worker calls it
        /// through ?. everywhere.
        /// </summary>
        public modemLogFile modemLogFile;

        /// <summary>
        /// Data objects resolved by name from the special string; each is null when its name is
        /// missing or unknown.
        /// </summary>
        private ModemDataCore spesSerialNumber;
        private ModemDataCore spesModemHW;
        private ModemDataCore spesModemFW;
        private ModemDataCore spesModemLink;
        /// <summary>
        /// Used by TestFlashSanity only when no flash test command address is configured.
        /// </summary>
        private Register spesFlashSanity;
        /// <summary>
        /// Flash test command address parsed from the special string and truncated to a byte; when
        /// set, TestFlashSanity builds a temporary register over it instead of using
        /// spesFlashSanity.
        /// </summary>
        private int? spesFlashSanityAdress;

        /// <summary>
        /// Address, data and strobe registers used together by remoteRegisterAccess; RemoteEnabled
        /// is true only when all three were found.
        /// </summary>
        private RegisterRW spesRemoteAdr;
        private RegisterRW spesRemoteData;
        private RegisterRW spesRemoteStrobe;

        /// <summary>
        /// RW registers minus the configured skip list; built only when preset backup is enabled,
        /// otherwise it stays null.
        /// </summary>
        private List<Register> backupRegisters;
        #region gainAndQuality
        private ModemDataCore spesGainTS;
        private ModemDataCore spesGainDH;
        private ModemDataCore spesQualityTS;
        private ModemDataCore spesQualityDH;

        # region dataRate
        /// <summary>
        /// Registers holding the current link data rates; DataRateUpstream and DataRateDownstream
        /// read them directly.
        /// </summary>
        private Register upstreamRateRegister;
        private Register downstreamRateRegister;
        /// <summary>
        /// The value of this register ANDed with licenceRegisterMask is the key into
        /// licenceCodeVsUprate.
        /// </summary>
        private Register licenceRegister;
        private uint licenceRegisterMask;
        #endregion
        #endregion
        #region LinkTuning
        /// <summary>
        /// Bool data objects for link tuning; both must be found for LinkTuningPossible.
        /// </summary>
        private ModemDataBool linkTuningEnabledData;
        private ModemDataBool linkTuningActiveData;
        #endregion
        #region selfTestingTools
        /// <summary>
        /// Every register read back after a self test: all matrix registers row by row, followed by
        /// the additional relevant registers.
        /// </summary>
        private List<Register> allSelfTestRegisters = new List<Register>();
        /// <summary>
        /// One row per gain number, each holding one register per frequency number in ascending
        /// order; entries may be null when a generated name is not defined.
        /// </summary>
        private List<List<Register>> selfTestGainFrequencyMatrix = new List<List<Register>>();
        /// <summary>
        /// Extra self-test registers listed as "Relevant register 1:" to "Relevant register 8:";
        /// only found ones are kept.
        /// </summary>
        private List<Register> selftestAditionalRegisters = new List<Register>();
        #endregion

        #region dataRate
        private int maxDataRateUpstream = 50000;
        /// <summary>
        /// Falls back to 14000 when "Downstream bps:" is missing, unparsable or its parsing throws.
        /// </summary>
        public int MaxDataRateDownstream { get; private set; } = 14000;
        /// <summary>
        /// Maps a masked licence code to an upstream rate; filled from the "License mask:" line in
        /// PrepSpesialDatas.
        /// </summary>
        Dictionary<int, int> licenceCodeVsUprate = new Dictionary<int, int>();
        #endregion

        //bool
        bool forceRefresh;

        //HashMaps
        public HashSet<String> CatagoriesOfData { get; private set; } = new HashSet<String>();

        //Strings
        private String spesialStringHolder = "";
        private String selfTestStringHolder = "";
        private String catagoryStringHolder = "";
        /// <summary>
        /// Holds "?" until the first successful full read calls UpdateSpesialDataFromModem.
        /// </summary>
        private String modemSerialNumber = "?";
        private String modemHW = "?";
        private String modemFW = "?";
        private String programIdentefier = "";

        //numeric
        private int mainWorkerInterval = 500;

        //Objects
        private IAsciiLogFile filInterface;
        public IBasicComIOFixedLen IOinterface;
        private Thread mainWorkerThread;
        #endregion

        #region EVENTS
        //Selftest additions
        public event FileEventHandler SelftestFileOpenedEvent;

        //Change of modem state event
        public event ModemStatusChangedHandler StatusChanged;
        // Something broadcastso external read when internal main thread has done all the communications as the same time as possible.
        public event ModemTickHandler ModemTick;
        #endregion

        #region properties
        /// <summary>
        /// Null when "Start Value. Outer loop" is missing or neither "R" nor a parsable unsigned
        /// number.
        /// </summary>
        public SelftestCommand SelfTestCmdOuter
        {
            get; private set;
        }
        public SelftestCommand SelfTestCmdInner
        {
            get; private set;
        }
        /// <summary>
        /// When true, a successful tracking poll overwrites each tracking register with the debug
        /// counter.
        /// </summary>
        public bool SimulatedDataMode { get; set; }

        //remote access
        public bool RemoteEnabled { get; private set; }

        //preset backup enabled when possiblle
        public bool SpecBackupEnabled { get; private set; }
        #region gainAndQuality

        /// <summary>
        /// Numbers found on the gain line after the leader; entries double.TryParse rejects, such
        /// as a name, are left out.
        /// </summary>
        public List<double> SpesGainTSLimits { get; private set; }
        public List<double> SpesGainDHLimits { get; private set; }

        public List<double> SpesQualityTSLimits { get; private set; }
        public List<double> SpesQualityDHLimits { get; private set; }
        #endregion
        #region link tuning
        public bool LinkTuningPossible { get; private set; }
        /// <summary>
        /// False when link tuning is not configured or the data object has no value.
        /// </summary>
        public bool LinkTuningEnabled => linkTuningEnabledData?.Value ?? false;
        public bool LinkTuningActive => linkTuningActiveData?.Value ?? false;
        /// <summary>
        /// Set true on every Connected cycle with link up; cleared after 5 seconds without link,
        /// and reset when a state change is announced to a subscriber.
        /// </summary>
        public bool LinkTuningIsFineTuning { get; private set; }
        #endregion
        /// <summary>
        /// True only when both rate registers were found by name.
        /// </summary>
        public bool DataRatesAvaialble { get; private set; }
        /// <summary>
        /// NaN when the register is not configured or has not been read yet.
        /// </summary>
        public float DataRateUpstream
        {
            get
            {
                var temp = upstreamRateRegister?.Value;
                if (temp == null) return float.NaN;
                else return (float)temp;  
            }
        }
        public float DataRateDownstream
        {
            get
            {
                var temp = downstreamRateRegister?.Value;
                if (temp == null) return float.NaN;
                else return (float)temp;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Parsing order matters: registers first, then data objects that bind to the register
        /// array, then self-test, special and category strings, which look things up by name in
        /// both lists, and presets last because they match against RW registers. An unknown line
        /// prefix in the register or data string throws ArgumentException out of the constructor.
        /// </summary>
        public Modem(WirelineEnd wirelineEnd, String registerDefinitionString, String dataDefinitionString, 
            string catagoriDefinitionString, 
            String spesialString, String selfTestString ,List<string> presetStrings, IBasicComIOFixedLen IOinterface, IAsciiLogFile filInterface, string programIdentefier)
        {
            //set the end of the line, we can only be either one
            wireLineEnd = wirelineEnd;
            // The file interface is dereferenced here, before anything else uses it.
            corePath = filInterface.CorePath;

            this.programIdentefier = programIdentefier;
            
            //register init
            this.filInterface = filInterface;
            this.IOinterface = IOinterface;
            //iterfaces addition
            this.allRegisters = new List<Register>(DecodeRegisterDefinitionString(registerDefinitionString));
            // Only registers flagged for continual polling are tracked; all others are read only
            // during a full read.
            trackingRegisters = new List<Register>();
            //filter out the non updated registers for cyclic polling
            foreach (Register r in allRegisters)
            {
                if (r.ContinualPolling)
                {
                    trackingRegisters.Add(r);
                }
            }
            // The data objects get the poll interval so they can relate their values to the cycle
            // length.
            this.allData = DecodeDataDefinitionString(dataDefinitionString, allRegisters.ToArray(),mainWorkerInterval);
            //decode spesial strings for future use
            this.spesialStringHolder = spesialString;
            this.selfTestStringHolder = selfTestString;
            this.catagoryStringHolder = catagoriDefinitionString;

            //decode strings
            PrepSelftestRegitsers(this.selfTestStringHolder);
            PrepSpesialDatas(this.spesialStringHolder);
            PrepCatagories(this.catagoryStringHolder);

            //decode preset string
            this.presetList =  DecodePresetStrings(presetStrings);


        }
        #endregion
        #region public method

        #region Presets. Get,Set Write and read
        #region Presets functionality

        /// <summary>
        /// Names in the order the presets were decoded.
        /// </summary>
        public List<string> GetPresetNames()
        {
            List<string> names = new List<string>();
            foreach (var preset in presetList)
            {
                names.Add(preset.name);
            }
            return names;
        }

        public registerPreset GetPreset(string nameToSeek)
        {
            // Match is trimmed and case-insensitive; List.Find returns null when no preset
            // matches.
            return presetList.Find(x => x.name.ToUpper().Trim() == nameToSeek.ToUpper().Trim());
        }

        /// <summary>
        /// Wraps a single preset text so the list overload can decode it.
        /// </summary>
        public List<registerPreset> DecodePresetStrings(string presetString)
        {
            List<string> temp = new List<string>() { presetString };
            return DecodePresetStrings(temp);
        }
        /// <summary>
        /// Builds a preset-format text from the backup registers so DecodePresetStrings can read it
        /// back as a preset. Returns null when backup is disabled or when anything throws while
        /// building it.
        /// </summary>
        public StringBuilder CreateBackupFile()
        {
            try
            {
                if (!SpecBackupEnabled)
                {
                    // return null reference
                    return null;
                }
                StringBuilder backup = new StringBuilder();
                // The name embeds the serial number and the current time so successive backups can
                // be told apart.
                string presetName = "NORVEVO telemetry " + (this.ModemSerialNumber??"?") + " register backup " + DateTime.Now.ToString("yyyyMMdd HHmmss");
                
                


                // Same header key and tab separator that DecodePresetStrings looks for to name a
                // preset.
                backup.AppendLine("_PRESET_NAME:" + "\t" + presetName);
                
                foreach(var reg in backupRegisters)
                {
                    // One "name<TAB>value" line per register; a register never read has a null
                    // Value, which prints as an empty string.
                    backup.AppendLine(reg.Name + "\t" + reg.Value.ToString());


                }

                return backup;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Each input string is one preset. Lines are split on CR and LF with empty lines dropped;
        /// lines starting with "%%" after trimming are comments. A "_PRESET_NAME:" line sets the
        /// name, and any other line is read as register name, tab, value. Pairs are kept only for
        /// RW registers whose name matches case-insensitively; lines with unknown names or
        /// unparsable values add nothing. A preset is kept only if it has a name and at least one
        /// pair.
        /// </summary>
        public List<registerPreset> DecodePresetStrings(List<string> presetStrings)
        {
            List<registerPreset> ret = new List<registerPreset>();
            // Only writable registers can take part in a preset.
            RegisterRW[] theRegisters = this.AllRegister.FindAll(p => p is RegisterRW).Cast<RegisterRW>().ToArray();
            foreach (string s in presetStrings)
            {
                string[] lines = s.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                registerPreset preset = new registerPreset();
                foreach (string l in lines)
                {
                    //look for comment and _Name
                    if (!l.Trim().StartsWith("%%"))
                    {
                        string[] pares = l.Split('\t');
                        // Header key must match exactly, with the colon, as the first tab field.
                        if (pares[0] == "_PRESET_NAME:")
                        {
                            preset.name = pares[1];
                        }
                        else
                        {
                            //split at tab, number is found in side[1]; a line without one is skipped
                            uint? regVal = pares.Length > 1 ? pares[1].UInt32FromHexOrDec() : null;
                            if (regVal != null)
                            {
                                // Every RW register with a matching name gets a pair, and a
                                // register named on several lines gets several pairs.
                                foreach (RegisterRW r in theRegisters)
                                {
                                    if (r.Name.ToUpper().Trim() == pares[0].ToUpper().Trim())
                                    {
                                        presetRegisterValuePare pair = new presetRegisterValuePare();
                                        pair.register = r;
                                        pair.value = (uint)regVal;
                                        preset.registerValuePares.Add(pair);
                                    }
                                }
                            }
                        }
                    }
                }
                // A text without a name line, or with no recognised register lines, yields no
                // preset at all.
                if (preset.name != "" && preset.registerValuePares.Count > 0)
                {
                    ret.Add(preset);
                }
                //split at "\n\r" and at tab
                //parse, translat and deliver
            }
            return ret;
        }
        #endregion
        #endregion
        /// <summary>
        /// Creates the IO wrapper and the log file, opens the port and launches the worker. Call it
        /// once after construction and before any method that queues registers, since they all use
        /// modemInterface.
        /// </summary>
        public void Start()
        {
            modemInterface = new ModemIO(IOinterface);
            
            if (this.filInterface != null)
            {
                // The log file covers every register and data object; recording begins only after
                // the first successful full read.
                modemLogFile = new modemLogFile(this.filInterface, allRegisters.ToArray(), allData.ToArray(),false, this.programIdentefier, "Values ");
            }
            else
            {
                modemLogFile = null;
            }
            
            modemInterface.open();

            LinkTuningIsFineTuning = false;

            //start the main worker
            mainWorkerThread = new Thread(new ThreadStart(this.modemMainWorker));
            // Background thread, so it does not keep the process alive on exit.
            mainWorkerThread.IsBackground = true;
            mainWorkerThread.Priority = ThreadPriority.Normal;
            mainWorkerThread.Start();
        }

        #region getters
        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<ModemDataCore> AllData { get { return allData; } }
        public List<Register> AllRegister { get { return allRegisters; } }

        /// <summary>
        /// Looks up the upstream rate for the masked licence code. For example, mask 15 and a
        /// register value of 53 give key 53 &amp; 15 = 5. Any failure, such as no licence register,
        /// an unread value mapped to 0 with no key for it, or a code not in the map, returns 50000.
        /// </summary>
        public int MaxDataRateUpstream
        {
            get 
            {
                try
                {
                    return licenceCodeVsUprate[(int)((licenceRegister.Value ?? 0) & licenceRegisterMask)];
                }
                catch
                {
                    return 50000;
                }
            }
        }
        #endregion
        #region setters
        /// <summary>
        /// The worker picks this up on its next Connected cycle and does a full read in place of
        /// the tracking poll.
        /// </summary>
        public void ForceRegisterRefresh()
        {
            forceRefresh = true;
        }
        #endregion
        #region destructors
        /// <summary>
        /// Announces Closing, stops the worker and waits for it, then stops log recording and
        /// closes the port. Needs Start to have run, because the thread and interface are created
        /// there.
        /// </summary>
        public void Close()
        {
            //tell the world we are switiching
            
            if (StatusChanged != null)
            {
                ModemStateChangeEventArgs eb = new ModemStateChangeEventArgs();
                eb.State = ModemState.Closing;
                StatusChanged(this, eb);
            }
            //stop the worker thread
            mainWorkerThread.Abort();
            // Waits for the worker to end before the port is closed, so no queued job runs against
            // a closed interface.
            mainWorkerThread.Join();
            if (this.modemLogFile != null)
            {
                this.modemLogFile.stopRecording();
            }
            this.modemInterface.close();

        }
        ~Modem()
        {
        }
        #endregion
        #endregion


        #region modem mai worker thread

        /// <summary>
        /// Body of the worker thread. Each pass announces a state change seen since the previous
        /// pass, runs one step of the state machine and sleeps 15 ms. Event handlers are called on
        /// this thread. A ThreadAbortException stops log recording.
        /// </summary>
        public void modemMainWorker()
        {
            // State seen on the previous pass; a step that changes modemState is announced at the
            // top of the next pass.
            ModemState oldState = this.modemState;

            DateTime lastInterval = DateTime.Now;
            
            
            // MinValue makes the 5-second fine-tuning window already expired until link is first
            // seen.
            DateTime lastFineTuneAction = DateTime.MinValue;
            while (true)
            {
                try
                {

                    // The fine-tuning flag and timer are reset together with the event, inside the
                    // subscriber check.
                    if (oldState != this.modemState)
                    {
                        //state change;
                        if (StatusChanged != null)
                        {
                            ModemStateChangeEventArgs eb = new ModemStateChangeEventArgs();
                            eb.State = this.modemState;
                            StatusChanged(this, eb);
                            LinkTuningIsFineTuning = false;
                            lastFineTuneAction = DateTime.MinValue;
                        }
                    }
                    oldState = this.modemState;
                    switch (this.modemState)
                    {
                        case ModemState.Preinit://precision initializatioin of the data structure
                            {
                                // No initialisation work is needed here, so the worker moves
                                // straight on to probing.
                                this.modemState = ModemState.TryingToReachModem;
                                DateTime time = allRegisters[0].LastTimeInc;
                                break;
                            }
                        case ModemState.TryingToReachModem:
                            {
                                // Probes the first register from the register definition string,
                                // with a 125 ms queue timeout and a 175 ms wait; the state stays
                                // here until it answers.
                                if (ReadRegisterToSeeIfConnected(allRegisters[0]))
                                {
                                    this.modemState = ModemState.GettingAllRegisters;
                                }
                                break;
                            }
                        // A full read needs up to 19 s. On success the serial number, HW and FW
                        // strings are refreshed and the log is renamed after the serial before
                        // recording starts; on failure the worker goes back to probing.
                        case ModemState.GettingAllRegisters:
                            {
                                //read all register and update all data
                                if (this.readAllRegsiters())
                                {
                                    //ininitalrread successfull

                                    UpdateSpesialDataFromModem();

                                    //make unique log filenames based on modems serial numbers
                                    if (this.modemLogFile != null)
                                    {
                                        // Serial number must be resolved before the file name is
                                        // set, so UpdateSpesialDataFromModem runs first.
                                        this.modemLogFile.fileInterface.CoreFileName = "NORVEVO telemetry " + ModemSerialNumber.ToString() + " log ";
                                    }
                                    
                                    //start recording onto commencing of port sharing
                                    this.modemLogFile?.startRecording();
                                    

                                    // The change to Connected is announced on the next pass, after
                                    // the 150 ms pause below.
                                    this.modemState = ModemState.Connected;

                                    Thread.Sleep(150);
                                }
                                else
                                {
                                    //what ever happened, try again
                                    this.modemState = ModemState.TryingToReachModem;
                                    
                                }

                                break;
                            }
                        // One poll cycle: a pending forced refresh replaces the tracking poll, a
                        // failed poll moves to TryingToReconnect, then buffers, log and ModemTick
                        // follow whether or not the poll succeeded.
                        case ModemState.Connected:
                            {
                                if (this.forceRefresh)
                                {
                                    // The serial before the refresh is passed so
                                    // HandleForcedUpdate can tell whether another modem is now
                                    // attached.
                                    HandleForcedUpdate(this.ModemSerialNumber);
                                    this.forceRefresh = false;
                                }
                                else
                                //read all register and update all data
                                {
                                    if (!ReadAllContinuallyUpdatedRegisters())
                                    {
                                        //go to  trying to reconnect because something failed
                                        modemState = ModemState.TryingToReconnect;

                                    }
                                    else
                                    {
                                        //reads ok, no action needed
                                        
                                    }
                                }

                                // Ordered before the log write and ModemTick, so both come after
                                // this cycle's buffer update.
                                UpdateAllModemDataObjectsBuffer();
                                modemLogFile?.writeToFile();
                                //signal that we are done
                                if (this.ModemTick != null)
                                {
                                    // ModemTick is raised once per cycle after all of the cycle's
                                    // reads, so subscribers can read values in one go.
                                    this.ModemTick(this);
                                }

                                // Link up refreshes the timer; with link down the flag clears only
                                // once 5 s have passed since link was last seen. Example: link at
                                // t=0, lost at t=3, the flag stays true until the first cycle at t
                                // of 5 or later.
                                if (ModemLink)
                                {
                                    //reset the timer
                                    lastFineTuneAction = DateTime.Now;
                                    LinkTuningIsFineTuning = true;
                                }
                                else
                                {
                                    //if we are waitnig 5 seconds too no link fixed, we consider finetuning eighter not done or failed
                                    if ((DateTime.Now - lastFineTuneAction).TotalSeconds >= 5.0)
                                    {
                                        LinkTuningIsFineTuning = false;
                                    }
                                }


                                //wait for the right moment
                                EBSUtil.WaitForInterval(mainWorkerInterval, lastInterval);
                                break;
                            }
                        // Checks the link by reading the serial number register. Any reply returns
                        // to Connected, and a different serial schedules a full refresh. Registers
                        // are checked for staleness and the log and ModemTick still run, so
                        // consumers see values time out while offline.
                        case ModemState.TryingToReconnect:
                            {
                                //read one special registet to see if it successfull, if successfull change state to connected
                                string modemSerialNumberAfterCheck = ReadSerialNumberToSeeIfConnected();

                                // An empty string means no reply, or a reply with no value.
                                if (modemSerialNumberAfterCheck != "")
                                {
                                    //reset forceFresh if serials number does not match.
                                    if (modemSerialNumberAfterCheck != ModemSerialNumber)
                                    {
                                        // A different serial means another modem may be attached,
                                        // so all registers and the special data must be reread.
                                        forceRefresh = true;
                                    }
                                    //go backto normal operation, we ar connected again.
                                    modemState = ModemState.Connected;
                                    
                                }

                                //update all registers to see if they are timing out
                                this.UpdateAllRegisterTimeout();
                                
                                //coms offline all logging  offline
                                modemLogFile?.writeToFile();

                                if (this.ModemTick != null)
                                {
                                    this.ModemTick(this);
                                }
                                EBSUtil.WaitForInterval(mainWorkerInterval, lastInterval);
                                break;
                            }

                    }
                    // Short pause on every pass, in every state, between state machine steps.
                    Thread.Sleep(15);
                }
                catch (ThreadAbortException)
                {
                    //save the file and close it
                    modemLogFile?.stopRecording();
                }
            }
        }

        /// <summary>
        /// Full reread used by the Connected state when a refresh is forced. Its success is not
        /// checked. If the serial number changed, logging restarts under a file name built from the
        /// new serial. StatusChanged is raised with the unchanged current state so listeners reload
        /// everything.
        /// </summary>
        private void HandleForcedUpdate(string serialNumberBeforeUpdate)
        {
            readAllRegsiters();
            UpdateSpesialDataFromModem();

            //if serial number changed, restart logging thru logfile
            if (serialNumberBeforeUpdate != this.ModemSerialNumber)
            {
                //update filename based on serial number
                modemLogFile?.stopRecording();

                if (this.modemLogFile != null)
                {
                    this.modemLogFile.fileInterface.CoreFileName = "NORVEVO telemetry " + ModemSerialNumber.ToString() + " log ";
                }

                //start recording onto commencing of port sharing
                modemLogFile?.startRecording();
            }

            if (StatusChanged != null)
            {
                ModemStateChangeEventArgs eb = new ModemStateChangeEventArgs();
                eb.State = this.modemState;
                StatusChanged(this, eb);
            }
        }

        /// <summary>
        /// Once per Connected cycle, every data object updates its buffer from its registers.
        /// </summary>
        private void UpdateAllModemDataObjectsBuffer()
        {
            foreach (ModemDataCore d in allData)
            {
                d.UpdateDoubleBuffer();
            }
        }

        /// <summary>
        /// True only when the queued read finished and succeeded within the wait; a job still
        /// running after 175 ms counts as not connected.
        /// </summary>
        private bool ReadRegisterToSeeIfConnected(Register testRegister)
        {
            //this could be changed to a more error prone algorithm
            Register[] listToTest = new Register[] { testRegister };



            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(listToTest, "connectionCheck", mEvent, complete,false,false,null,125, true);

            mEvent.WaitOne(175);

            if (complete.finnished && complete.sucessfull)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the register behind the serial number data object and returns its value as text,
        /// or an empty string when the read failed or timed out.
        /// </summary>
        private string ReadSerialNumberToSeeIfConnected()
        {
            //this could be changed to a more error prone algorithm
            Register tempRegister =  this.spesSerialNumber.baseRegister;
            Register[] listToTest = new Register[] { tempRegister };



            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(listToTest, "connectionCheck", mEvent, complete,false,false,null,100, true);

            mEvent.WaitOne(150);

            if (complete.finnished && complete.sucessfull)
            {
                
                return tempRegister.Value.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Performas a single register read, only for internal/spesial uses
        /// </summary>
        /// <param name="registerToRead"></param>
        /// <returns></returns>
        private uint? ReadSingleRegister(Register registerToRead)
        {
            //this could be changed to a more error prone algorithm
            Register[] listToTest = new Register[] { registerToRead };



            // Longer limits than the connection checks: 400 ms queue timeout, 500 ms wait. Returns
            // null on failure; otherwise the register's value, which may itself be null.
            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(listToTest, "singleRegRead", mEvent, complete,false,false,null, 400, true);

            mEvent.WaitOne(500);

            if (complete.finnished && complete.sucessfull)
            {
                return registerToRead.Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Perform an register read or write to remote modem
        /// </summary>
        /// <param name="address"></param>
        /// <param name="writeVal"></param>
        /// <returns>same value as the written value, if null there was an error</returns>
        public uint? remoteRegisterAccess(byte address, uint? writeVal = null)
        {
            // Base pause in milliseconds between handshake steps; the waits after data writes and
            // read requests are twice this.
            const int delay = 50;

            //converting byte to 7-bit uint. Preserving the upper bit for write/read
            if (address > 127)
            {
                //check if there are no reference to write value
                if (writeVal == null)
                {
                    //a read with the upper bit set is not possible
                    return null;
                }
                else
                {
                    //prime for write
                    address = (byte)(address - 128);
                }
            }
            
            //make the return val 
            uint? retVal = null;

            // Tracks the chained handshake; once false, later steps are skipped and the method
            // returns null.
            bool ok = true;

            //if write commit the remote adr as write
            if (writeVal != null)
            {
                // Write sequence: address with the write bit set, then data, then a strobe pulse
                // high and low. Afterwards the register is read back and the read-back value is
                // the return value.
                spesRemoteAdr.TargetValue = address + 128u;
                ok = CommitSingleRegisterToModem(spesRemoteAdr);
                //commit write val
                if (ok)
                {
                    spesRemoteData.TargetValue = (uint)writeVal;
                    ok = CommitSingleRegisterToModem(spesRemoteData);
                    Thread.Sleep(delay*2);
                }
                

                //activate the write strober
                if (ok)
                {
                    //strober on;

                    spesRemoteStrobe.TargetValue = 1;
                    ok = CommitSingleRegisterToModem(spesRemoteStrobe);
                    Thread.Sleep(delay);

                }
                
                    //strober off, always, but a failed step before it still fails the write;
                    spesRemoteStrobe.TargetValue = 0;
                    // The strobe is always driven low again, and &= keeps an earlier failure as a
                    // failure.
                    ok &= CommitSingleRegisterToModem(spesRemoteStrobe);
                    Thread.Sleep(delay);
                
                
            }

            //read back the register
            //if write was successfull -> 
            // rest adress to blank
            if(ok)
            {
                // The data register is filled with uint.MaxValue before the read request, so a
                // value still at MaxValue afterwards may mean the remote never answered.
                spesRemoteData.TargetValue = uint.MaxValue;
                ok = CommitSingleRegisterToModem(spesRemoteData);
            }

            // Read request: address without the write bit, then 100 ms for the remote value to
            // reach the data register.
            if (ok)
            {
                //query for read form spesial address
                spesRemoteAdr.TargetValue = address;
                ok = CommitSingleRegisterToModem(spesRemoteAdr);
                //wait for valid read;
                Thread.Sleep(delay*2);
            }

            //Read spesial data reg.
            if (ok)
            {
                // A MaxValue result is ambiguous between the blank fill and a real value, so the
                // read is repeated with 0 as the blank.
                retVal = ReadSingleRegister(spesRemoteData);
                //uint max may still be the blank value, so it has to be double checked
                if (retVal == uint.MaxValue)
                {
                    //lets double check that read is really succesfull
                    if(ok)
                    {
                        // Second attempt: clear the data register to 0 and send the request again.
                        spesRemoteData.TargetValue = 0;
                        ok = CommitSingleRegisterToModem(spesRemoteData);
                    }

                    if (ok)
                    {
                        spesRemoteAdr.TargetValue = address;
                        ok = CommitSingleRegisterToModem(spesRemoteAdr);
                        //wait for valid read;
                        Thread.Sleep(delay*2);
                    }

                    retVal = ReadSingleRegister(spesRemoteData);
                    // After the second read, any nonzero value is returned, including a real
                    // MaxValue; a value of 0 or a failed read gives null.
                    if (retVal != 0)
                    {
                        return retVal;
                    }

     
     
                    return null;
                 }

                else
                {
                    return retVal;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Performs test on flash sanity register, and returns value, -1 if error
        /// </summary>
        /// <returns></returns>
        public int TestFlashSanity()
        {
            // With a flash test command address configured, a temporary RW register for that
            // address is built and read. Otherwise the named flash test register is read.
            // Timeouts, failures and exceptions, including a null register or a null value cast to
            // int, all give -1.
            if (spesFlashSanityAdress != null)
            {
                try {
                    // The line follows the register definition format: type, address, name, and
                    // further tab-separated fields in the order the parser expects.
                    RegisterRW flashSanityWrapper = new RegisterRW("RW\t" + spesFlashSanityAdress + "\tFLASH\tF\tT\t8\tFlash test register.\t\t");
                    Register[] listToTest = new Register[] { flashSanityWrapper };

                    ManualResetEvent mEvent = new ManualResetEvent(false);
                    ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
                    modemInterface.addRegistersToQueue(listToTest, "flashSanityCheck", mEvent, complete, false,false,null, 100, true);

                    mEvent.WaitOne(150);

                    if (complete.finnished && complete.sucessfull)
                    {
                        return (int)flashSanityWrapper.Value;
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch
                {
                    return -1;
                }
            }
            else
            {
                try
                {
                    Register[] listToTest = new Register[] { spesFlashSanity };

                    ManualResetEvent mEvent = new ManualResetEvent(false);
                    ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
                    modemInterface.addRegistersToQueue(listToTest, "flashSanityCheck", mEvent, complete,  false,false,null, 100, true);

                    mEvent.WaitOne(150);


                    if (complete.finnished && complete.sucessfull)
                    {
                        return (int)this.spesFlashSanity.Value;
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Queues every register with a 16 s queue timeout and a 19 s wait. Success is judged by
        /// halfWaySucsessfull rather than sucessfull.
        /// </summary>
        private bool readAllRegsiters()
        {
            //this could be changed to amore effective algorithm
            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(allRegisters.ToArray(), QueueIDCollectingAllRegisters, mEvent, complete,false,false,null,16000, true,true);
            


            mEvent.WaitOne(19000);
            if (complete.finnished && complete.halfWaySucsessfull)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Polls only the tracking registers, with a 1250 ms queue timeout and a 1380 ms wait.
        /// Returns false on timeout or failure, which sends the worker to TryingToReconnect.
        /// </summary>
        public bool ReadAllContinuallyUpdatedRegisters()
        {

            //this could be changed to amore effective algorithm
            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(trackingRegisters.ToArray(), QueueIDCollectingcontinuallyUpdatingRegisters, mEvent, complete,false,true,null,1250, true);


            mEvent.WaitOne(1380);
            if (complete.finnished && complete.sucessfull)
            {
                // Simulated values replace the real ones only after a real poll succeeded, so the
                // modem must still answer.
                if (SimulatedDataMode)
                {
                    foreach (Register reg in this.trackingRegisters)
                    {
                        reg.Value = (uint?)this.debugTeller++;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// During reconnect only the tracking registers are checked for staleness; the others keep
        /// their last values.
        /// </summary>
        private void UpdateAllRegisterTimeout()
        {
            foreach (Register r in trackingRegisters)
            {
                r.CheckIfStillValid();
            }
        }
        #endregion


        #region decoding of strings
        /// <summary>
        /// convert register deffinition string to a list of register objects
        /// </summary>
        /// <returns></returns>
        private List<Register> DecodeRegisterDefinitionString(String registerDefinitionString)
        {
            // Lines are split on CR and LF with empty lines dropped. Each must start with "RW",
            // giving a writable register, or "RO", giving a read-only one. Definition order is
            // kept, and the first line becomes the register the worker probes.
            String[] lines = registerDefinitionString.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<Register> ret = new List<Register>();
            foreach (String s in lines)
            {
                if (s.StartsWith("RW"))
                {
                    ret.Add(new RegisterRW(s));
                }
                else if (s.StartsWith("RO"))
                {
                    ret.Add(new Register(s));
                }
                else
                {
                    // Any other prefix aborts the whole decode and with it the constructor.
                    throw new ArgumentException("Register type not found in start of line", "complete line: " + s);
                }
            }
            return ret;
    }

        /// <summary>
        /// convert decscription string to modem data objects
        /// </summary>
        /// <returns></returns>
        private List<ModemDataCore> DecodeDataDefinitionString(String dataDefinitionString, Register[] availableRegisters,int interval)
        {
            // Each line's prefix must be the text of a TypeID member, which selects the data
            // class; every data object binds to the already decoded registers.
            String[] lines = dataDefinitionString.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<ModemDataCore> ret = new List<ModemDataCore>();
            foreach (String s in lines)
            {
                if (s.StartsWith(TypeID.BOOL.ToString()))
                {
                    ret.Add(new ModemDataBool(s, availableRegisters, interval));
                }
                else if (s.StartsWith(TypeID.ENUM.ToString()))
                {
                    ret.Add(new ModemDataEnum(s, availableRegisters, interval));
                }
                else if (s.StartsWith(TypeID.NUMB.ToString()))
                {
                    ret.Add(new ModemDataNumeric(s, availableRegisters, interval));
                }
                else if (s.StartsWith(TypeID.GENE.ToString()))
                {
                    ret.Add(new ModemDataGeneric(s, availableRegisters, interval));
                }
                else if (s.StartsWith(TypeID.CODE.ToString()))
                {
                    ret.Add(new ModemDataCode(s, availableRegisters, interval));
                }
                else
                {
                    // An unrecognised data type aborts construction, like an unknown register
                    // type.
                    throw new ArgumentException("Data type not found in start of line", "complete line: " + s);
                }
            }
            return ret;
        }
        #endregion

       

        /// <summary>
        /// Settings visible at the given access level, compared by enum order. Objects with any
        /// dynamic level are left out unless IncludeDynamicData is true, so by default only data
        /// whose DynamicLevel is NotAvailable is returned.
        /// </summary>
        public List<ModemDataCore> GetSettingDataObjects(AccessLevel accessLevel, bool IncludeDynamicData  = false)
        {
            List<ModemDataCore> ret = new List<ModemDataCore>();
            foreach (ModemDataCore c in allData)
            {
                if (c.SettingLevel <= accessLevel)
                {
                    if (IncludeDynamicData)
                    {
                        ret.Add(c);
                    }
                    else if(c.DynamicLevel == AccessLevel.NotAvailable)
                    {
                        ret.Add(c);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// All data whose status level is at or below the given access level.
        /// </summary>
        public List<ModemDataCore> GetInfoDataObjects(AccessLevel accessLevel)
        {
            List<ModemDataCore> ret = new List<ModemDataCore>();
            foreach (ModemDataCore c in allData)
            {
                if (c.StatusLevel <= accessLevel)
                {
                    ret.Add(c);
                }
            }
            return ret;
        }

        /// <summary>
        /// All data whose dynamic level is at or below the given access level; NotAvailable takes
        /// part in the same ordering comparison.
        /// </summary>
        public List<ModemDataCore> GetDynamicDataObjects(AccessLevel accessLevel)
        {
            List<ModemDataCore> ret = new List<ModemDataCore>();
            foreach (ModemDataCore c in allData)
            {
                if (c.DynamicLevel <= accessLevel)
                {
                    ret.Add(c);
                }
            }
            return ret;
        }

        #region getters for spesial data
        /// <summary>
        /// "?" until the first successful full read.
        /// </summary>
        public String ModemSerialNumber
        {
            get
            {
                return this.modemSerialNumber;
            }

        }
        public String ModemHW { get { return this.modemHW; } }
        public String ModemFW { get { return this.modemFW; } }
        /// <summary>
        /// False both when link is down and when the link data object has no value yet.
        /// </summary>
        public bool ModemLink
        {
            get
            {
                if (((ModemDataBool)spesModemLink).GetValue(false) == null)
                {
                    return false;
                }
                else
                {
                    return (bool)((ModemDataBool)spesModemLink).GetValue(false);
                }
            }

        }
        public string ModemLinkName
        {
            get
            {
                return spesModemLink.Name;
            }
        }
        public ModemDataCore GainTS
        {
            get { return spesGainTS; }
        }
        public ModemDataCore GainDH
        {
            get { return spesGainDH; }
        }
        public ModemDataCore QualityTS
        {
            get { return spesQualityTS; }
        }
        public ModemDataCore QualityDH
        {
            get { return spesQualityDH; }
        }
        /// <summary>
        /// Null when no self-test control register could be found or built.
        /// </summary>
        public RegisterRW SelfTestControlRegister
        {
            get
            {
                return selfTestControlRegister;
            }
        }

        /// <summary>
        /// These getters hand out the live lists, so callers see the self-test layout built in the
        /// constructor.
        /// </summary>
        public List<Register> SelftestAditionalRegisters
        {
            get
            {
                return selftestAditionalRegisters;
            }
        }
        public List<List<Register>> SelfTestGainFrequencyMatrix
        {
            get
            {
                return selfTestGainFrequencyMatrix;
            }
        }

        public List<Register> SelfTestAllRegisters
        {
            get
            {
                return allSelfTestRegisters;
            }
        }
        /// <summary>
        /// Null when no flash test command address was configured or it failed to parse.
        /// </summary>
        public int? SpesFlashSanityAdress
        {
            get
            {
                return spesFlashSanityAdress;
            }
        }
        public Register SpesFlashSanity
        {
            get
            {
                return spesFlashSanity;
            }
        }
        #endregion

        #region selftesting
        /// <summary>
        /// Queues the control register with cmd as its target; Write direction commits it and Read
        /// direction reads it. On success it waits 200 ms for the modem to run the test, then reads
        /// every self-test register with a 2 s queue timeout. Returns false if either step fails or
        /// times out.
        /// </summary>
        public bool PerformSelfTest(uint cmd, SelftestCommandDirection dir)
        {

            selfTestControlRegister.TargetValue = cmd;
            Register[] listToSet = new Register[] { selfTestControlRegister };


            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(listToSet, "startSelfTest", mEvent, complete, dir == SelftestCommandDirection.Write, true, null, 250, false);
            mEvent.WaitOne(300);
            // The results are read only if the command step finished and succeeded within 300 ms.
            if (complete.finnished && complete.sucessfull)
            {
                //give the modem time to run the test
                System.Threading.Thread.Sleep(200);
                //if ok then retrieve the values

                Register[] listToRead = allSelfTestRegisters.ToArray();

                ManualResetEvent mEventS = new ManualResetEvent(false);
                ModemIoQueueProcessedEventArguments completeS = new ModemIoQueueProcessedEventArguments();
                modemInterface.addRegistersToQueue(listToRead, "selfTestRetreival", mEventS, completeS,false,false,null, 2000, true);
                mEventS.WaitOne(2200);

                if (completeS.finnished && completeS.sucessfull)
                {
                    return true;
                }
                else
                {
                    return false;
                }
    
                
                                
                

            }
            else
            {
                return false;
            }

        }


        
        #endregion
        #region simple  tools

        /// <summary>
        /// Collects the numeric values on the line after the leader, in order; values that
        /// double.TryParse rejects with the current culture are skipped.
        /// </summary>
        private List<double> GetListOfSpesialDoubles(String spesialString, String leader)
        {
            List<double> temp = new List<double>();
            List<string> aValue = FileUtil.GetCsvLineValuesAfterLeader(spesialString, leader);
            foreach (string s in aValue)
            {
                double ret;
                if (double.TryParse(s, out ret))
                {
                    temp.Add(ret);
                }
            }
            return temp;
        }

        #endregion

        /// <summary>
        /// Each line is "dataName&lt;TAB&gt;major*minor". The major part is trimmed and
        /// upper-cased, added to CatagoriesOfData and set as the data object's CatagoryMajor; an
        /// empty major sets CatagoryMajor to "". Unknown data names are skipped by the empty catch.
        /// Example: "GAIN\tlink*rx" adds "LINK" and sets GAIN's major category to "LINK".
        /// </summary>
        private void PrepCatagories(string catString)
        {
            this.CatagoriesOfData.Clear();
            String[] lines = this.catagoryStringHolder.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (String s in lines)
            {
                // Every line needs a tab, or values[1] throws out of the constructor.
                string[] values = s.Split('\t');
                string[] majorMinorCatagoryPare = values[1].Split('*');
                if (majorMinorCatagoryPare[0].ToUpper().Trim() != "")
                {
                    this.CatagoriesOfData.Add(majorMinorCatagoryPare[0].ToUpper().Trim());
                    try
                    {
                        this.FindDataFromName(values[0].Trim()).CatagoryMajor = majorMinorCatagoryPare[0].ToUpper().Trim();
                    }
                    catch { 
                    }
                    
                }
                else
                {
                    try
                    {
                        //if there is no catagory specifeid as minor, set it as empty string
                        this.FindDataFromName(values[0].Trim()).CatagoryMajor = "";
                    }
                    catch {
                    }
                }
            }
            // An empty category is added whenever any category exists, so data without a major
            // category still has a bucket.
            if (this.CatagoriesOfData.Count() > 0)
            {
                this.CatagoriesOfData.Add("");
            }

        }

        /// <summary>
        /// Binds special roles to data objects and registers using named leaders in the special
        /// string. Missing names leave null fields, and each optional group has its own try so that
        /// its failure only clears that group.
        /// </summary>
        private void PrepSpesialDatas(String spesialString)
        {
            //initiate system
            string temp;

            //the usual suspets,
            this.spesSerialNumber = this.FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Serial Number:"));
            // HW and FW may stay null; UpdateSpesialDataFromModem then reports "0.0" for them.
            this.spesModemHW =  this.FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Modem HW:"));
            this.spesModemFW =  this.FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Modem FW:"));

            //boolean link (synchsed)
            this.spesModemLink = this.FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Link bool:"));

            // Used only when no flash test command address is configured.
            this.spesFlashSanity = this.FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Flash test register:"));

            //shows and hides       
            try
            {
                // Up to ten rules, each with a target data name, a controlling bool data name and
                // a flag, where "T" is passed as true and anything else as false. The try wraps
                // the whole loop, so the first failing rule stops the remaining ones.
                for (int i = 1; i <= 10; i++)
                {
                    List<string> temposList = FileUtil.GetCsvLineValuesAfterLeader(spesialString, "Show hide " + i.ToString() + ":");

                    if (temposList.Count() >= 3)
                    {
                        //one of three are empty
                        FindDataFromName(temposList[0]).MakeConditionalyVisible((ModemDataBool)FindDataFromName(temposList[1]), temposList[2].Trim().ToUpper() == "T");
                    }
                }
            }

            catch { }


            //backup and remote:
             
            try
            {
                // Backup covers every RW register, minus up to 21 names listed as "Backup skipp
                // N:".
                if (FileUtil.GetCsvValueAfterLeader(spesialString, "Preset backup enabled:") == "T")
                {
                    this.SpecBackupEnabled = true;
                    //has stronger boundry then register rw, for now it is the same...
                    backupRegisters = new List<Register>(AllRegister.FindAll(p => p is RegisterRW).ToArray());
                    //check for limitations in backup registers
                    
                    
                    for (int i = 1; i <= 21; i++)
                    {
                        string backupSkip;
                        backupSkip = FileUtil.GetCsvValueAfterLeader(spesialString, "Backup skipp " + i.ToString() + ":");
                        if (backupSkip != "")
                        {
                            // A skip name that is not found yields null, and removing null leaves
                            // the list unchanged.
                            backupRegisters.Remove(FindRegisterFromName(backupSkip));
                        }
                    }


                }
                else
                {
                    this.SpecBackupEnabled = false;
                }

                //spesRemoteAdr
                this.spesRemoteAdr = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Addr:"));
                // Each lookup is cast to RegisterRW; a read-only register throws, and the catch
                // disables remote access entirely.
                this.spesRemoteData = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Data:"));
                this.spesRemoteStrobe = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Strobe:"));
                if (this.spesRemoteAdr != null & this.spesRemoteData != null & this.spesRemoteStrobe != null)
                {
                    this.RemoteEnabled = true;
                }
                else
                {
                    this.RemoteEnabled = false;
                }
            }
            catch
            {
                this.spesRemoteAdr = null;
                this.spesRemoteData = null;
                this.spesRemoteStrobe = null;
                this.RemoteEnabled = false;
            }

            //Strings
            try
            {
                //spesRemoteAdr
                this.spesRemoteAdr = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Addr:"));
                this.spesRemoteData = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Data:"));
                this.spesRemoteStrobe = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Remote Strobe:"));
                if (this.spesRemoteAdr != null & this.spesRemoteData != null & this.spesRemoteStrobe != null)
                {
                    this.RemoteEnabled = true;
                }
                else
                {
                    this.RemoteEnabled = false;
                }
            }
            catch
            {
                this.spesRemoteAdr = null;
                this.spesRemoteData = null;
                this.spesRemoteStrobe = null;
                this.RemoteEnabled = false;
            }


            

            



            try
            {
                // Accepts hexadecimal with a 0x prefix or decimal, truncated to a byte: "0x1F"
                // gives 31, and "300" gives 44. Empty or unparsable text gives null.
                temp = FileUtil.GetCsvValueAfterLeader(spesialString, "Flash test Cmd:");
                if (temp.Trim() == "")
                {
                    this.spesFlashSanityAdress = null;
                }
                else if (temp.Trim().ToUpper().StartsWith("0X"))
                {
                    this.spesFlashSanityAdress = (byte)Convert.ToUInt16(temp.Trim(), 16);
                }
                else
                {
                    this.spesFlashSanityAdress = (byte)Convert.ToUInt16(temp.Trim());
                }
            }
            catch
            {
                spesFlashSanityAdress = null;
            }
            //Gain

            this.spesGainTS = FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Topside Gain:"));
            // The same line can carry both the data name and numeric limits, which
            // GetListOfSpesialDoubles extracts.
            this.SpesGainTSLimits = GetListOfSpesialDoubles(spesialString, "Topside Gain:");


            this.spesGainDH = FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Downhole Gain:"));
            this.SpesGainDHLimits = GetListOfSpesialDoubles(spesialString, "Downhole Gain:");


            //Quality
            this.spesQualityTS = FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Topside Quality:"));
            this.SpesQualityTSLimits = GetListOfSpesialDoubles(spesialString, "Topside Quality:");


            this.spesQualityDH = FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Downhole Quality:"));
            this.SpesQualityDHLimits = GetListOfSpesialDoubles(spesialString, "Downhole Quality:");


            //Dataraete
            try
            {
                // Either rate register may be null; DataRatesAvaialble needs both.
                upstreamRateRegister = FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Upstream rate register:"));
                downstreamRateRegister = FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Downstream rate register:"));

                // Any failure in this group resets the rate settings to their defaults in the
                // catch below.
                MaxDataRateDownstream = (int)(FileUtil.GetCsvValueAfterLeader(spesialString, "Downstream bps:").UInt32FromHexOrDec() ?? 14000);

                DataRatesAvaialble = upstreamRateRegister != null && downstreamRateRegister != null;
            }
            catch
            {
                DataRatesAvaialble = false;
                upstreamRateRegister = null;
                downstreamRateRegister = null;
                MaxDataRateDownstream = 14000;

            }

            try
            {
                // The license line holds the mask first, then code and rate pairs. Example: "15,
                // 1, 20000, 2, 40000" gives mask 15 and the map {1: 20000, 2: 40000}. An
                // unparsable entry becomes -1; an odd pair count or a duplicate code throws and
                // clears the whole map.
                licenceRegister = FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "License register:"));
                List<string> valuesLine = FileUtil.GetCsvLineValuesAfterLeader(spesialString, "License mask:");

                licenceRegisterMask = valuesLine[0].ToString().UInt32FromHexOrDec() ?? 0;
                licenceCodeVsUprate.Clear();
                for (int i = 1; i < valuesLine.Count();)
                {
                    licenceCodeVsUprate.Add((int?)valuesLine[i++].ToString().UInt32FromHexOrDec() ?? -1, (int?)valuesLine[i++].ToString().UInt32FromHexOrDec() ?? -1);
                }

            }
            catch
            {

                this.licenceRegister = null;
                this.licenceRegisterMask = 0;
                this.maxDataRateUpstream = 50000;
                licenceCodeVsUprate.Clear();
            }
            //link tuning

            try
            {
                // A data object that is not a bool makes the cast throw, which turns link tuning
                // off.
                linkTuningEnabledData = (ModemDataBool)FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString,"Link tuning enabled:"));
                linkTuningActiveData = (ModemDataBool)FindDataFromName(FileUtil.GetCsvValueAfterLeader(spesialString, "Link tuning active:"));

                LinkTuningPossible = (linkTuningEnabledData!=null && linkTuningActiveData != null);

            }
            catch
            {
                LinkTuningPossible = false;
            }


        }

        #region update
        /// <summary>
        /// Copies the display strings of the serial, HW and FW data objects after a full read. The
        /// serial number data object must be configured, because it is dereferenced without a
        /// check.
        /// </summary>
        private void UpdateSpesialDataFromModem()
        {
            //these are the string values for the spesial string data, not necesarly the inrenal representations.
            this.modemSerialNumber = this.spesSerialNumber.ToString();

            // An unconfigured HW or FW binding is reported as "0.0".
            if (this.spesModemHW != null)
            {
                this.modemHW = this.spesModemHW?.ToString();
            }
            else
            {
                this.modemHW = "0.0";
            }
            if (this.spesModemFW != null)
            {
                this.modemFW = this.spesModemFW?.ToString();
            }
            else
            {
                this.modemFW = "0.0";
            }
        }
        #endregion
        #region selftesting
        /// <summary>
        /// Parses the self-test configuration: the outer and inner start commands, the control
        /// register, the gain-by-frequency result matrix and up to eight extra registers.
        /// </summary>
        private void PrepSelftestRegitsers(String selfTestString)
        {
            Register tempRegister;
            string redVal;
            //Readout codes

            //outer loop
            try
            {
                // "R" means the loop is read with a dummy value of 0; anything else must parse as
                // an unsigned number to be written.
                redVal = FileUtil.GetCsvValueAfterLeader(selfTestString, "Start Value. Outer loop");
                if (redVal == "R")
                {
                    SelfTestCmdOuter = new SelftestCommand(SelftestCommandDirection.Read, 0);
                }
                else
                {
                    SelfTestCmdOuter = new SelftestCommand(SelftestCommandDirection.Write, uint.Parse(redVal));
                }
            }
            catch
            {
                this.SelfTestCmdOuter = null;
            }
            //inner loop
            try
            {
                redVal = FileUtil.GetCsvValueAfterLeader(selfTestString, "Start Value. Inner loop");
                if (redVal == "R")
                {
                    SelfTestCmdInner = new SelftestCommand(SelftestCommandDirection.Read, 0);
                }
                else
                {
                    SelfTestCmdInner = new SelftestCommand(SelftestCommandDirection.Write, uint.Parse(redVal));
                }
            }
            catch
            {
                this.SelfTestCmdInner = null;
            }





            //output values | self teststart reg
            selfTestControlRegister = (RegisterRW)FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(selfTestString, "Self test control"));
            // If no register is named, the control register is built from a hex or decimal
            // address, truncated to a byte like the flash test address.
            if (selfTestControlRegister == null)
            {
                try
                {
                    string temp =  FileUtil.GetCsvValueAfterLeader(selfTestString, "Self test control adress");
                    int regAddr;
                    if (temp.Trim() == "")
                    {
                        this.selfTestControlRegister = null;
                    }
                    else
                    {
                        if (temp.Trim().ToUpper().StartsWith("0X"))
                        {
                            regAddr = (byte)Convert.ToUInt16(temp.Trim(), 16);
                        }
                        else
                        {
                            regAddr = (byte)Convert.ToUInt16(temp.Trim());
                        }
                        this.selfTestControlRegister  = new RegisterRW("RW\t" + regAddr.ToString() + "\tFLASH\tF\tT\t8\tSelf test register.\t\t");
                    }
                }
                catch
                {
                    this.spesFlashSanityAdress = null;
                }
            }

            //Result values

            //get the register format description
            string format = FileUtil.GetCsvValueAfterLeader(selfTestString, "Result core (# =gain, + = Hz)");
            //do the gain down frequency across.
            //varible
            try
            {
                // The matrix spans the inclusive gain and frequency ranges. Each name is the
                // format with "#" replaced by the gain and "+" by the frequency, so "ST_G#_F+"
                // with gain 1 and frequency 3 gives "ST_G1_F3". A missing or unparsable bound
                // leaves the matrix empty.
                int minGainRegNumber = int.Parse(FileUtil.GetCsvValueAfterLeader(selfTestString, "Min Gain number(#)"));
                int maxGainRegNumber  = int.Parse(FileUtil.GetCsvValueAfterLeader(selfTestString, "Max Gain number(#)"));
                int maxFreqRegNumber = int.Parse(FileUtil.GetCsvValueAfterLeader(selfTestString, "Max Frequenzy number(+)"));
                int minFreqRegNumber = int.Parse(FileUtil.GetCsvValueAfterLeader(selfTestString, "Min Frequenzy number(+)"));
                for (int gain = minGainRegNumber; gain <= maxGainRegNumber; gain++)
                {
                    //create a new list and use that for this line
                    List<Register> gainLine = new List<Register>();
                    // Names that are not defined add null entries, which the report formats as
                    // empty cells.
                    for (int freq = minFreqRegNumber; freq <= maxFreqRegNumber; freq++)
                    {
                        //find the register from the string
                        tempRegister = FindRegisterFromName(format.Replace("#", gain.ToString()).Replace("+", freq.ToString()).Trim());
                        //add the register to line
                        gainLine.Add(tempRegister);
                        //add the register to the list of all registers
                        this.allSelfTestRegisters.Add(tempRegister);
                    }
                    //add line to structure if all goes well
                    selfTestGainFrequencyMatrix.Add(new List<Register>(gainLine));
                }
            }
            catch
            { }

            //now do special registers
            for (int i = 1; i <= 8; i++)
            {
                // Only found registers are kept, so gaps in the numbering 1 to 8 are allowed.
                tempRegister = FindRegisterFromName(FileUtil.GetCsvValueAfterLeader(selfTestString, "Relevant register " + i.ToString() + ":"));
                if(tempRegister != null)
                {
                    this.selftestAditionalRegisters.Add(tempRegister);
                    allSelfTestRegisters.Add(tempRegister);
                }
            }


        }

        /// <summary>
        /// Writes a header, then the matrix rows with each register's text right-aligned in 8
        /// characters. The measured rows go under relay setting 0 or 1 and three rows of zeros
        /// stand in for the other setting. Any other relay value throws
        /// ArgumentOutOfRangeException. The timestamp defaults to now.
        /// </summary>
        public string GetSelftestReportString(int relaySetting, DateTime? timeStamp = null)
        {
            if (timeStamp == null)
            {
                timeStamp = DateTime.Now;
            }
            StringBuilder sb = new StringBuilder();
            StringBuilder sbActive = new StringBuilder();
            StringBuilder sbInactive = new StringBuilder();
            //format line and tab seperators for the self test prints
            string missingLine = "       0       0       0       0       0       0       0       0";

            sb.AppendLine("---------------------------------------------");
            sb.AppendLine(string.Format("Self Test Values - {0:dd-MMM-yyyy H:mm:ss}", timeStamp));
            sb.AppendLine("row 1-3: Relay setting 0");
            sb.AppendLine("row 4-6: Relay setting 1");
            sb.AppendLine("col 1-8: Frequency");
            sb.AppendLine("---------------------------------------------");

            foreach (List<Register> line in selfTestGainFrequencyMatrix)
            {
                StringBuilder fLine = new StringBuilder();
                foreach (Register b in line)
                {
                    fLine.Append(string.Format("{0,8}", b));
                }
                sbActive.AppendLine(fLine.ToString());
            }

            // Filler rows for the relay setting that was not measured, so the report keeps its row
            // layout.
            sbInactive.AppendLine(missingLine).AppendLine(missingLine).AppendLine(missingLine);

            if (relaySetting == 0)
            {
                sb.Append(sbActive.ToString()).Append(sbInactive.ToString());
            }
            else if (relaySetting == 1)
            {
                sb.Append(sbInactive.ToString()).Append(sbActive.ToString());
            }
            else
            {
                throw new ArgumentOutOfRangeException("relaySetting", "Only Relay setting 0 and 1 supported");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the report into corePath under a name built from the serial, the current time and
        /// the relay setting, creating the directory if needed. It appends if the file exists,
        /// raises SelftestFileOpenedEvent with the path and returns true; I/O errors propagate to
        /// the caller.
        /// </summary>
        public bool CreateAndStoreSelfTestFile(int relaySetting, DateTime? timeStamp = null)
        {

            string nameSection = "NORVEVO telemetry " + this.ModemSerialNumber.ToString() + " log ";
            string selfTestReport = GetSelftestReportString(relaySetting, timeStamp);

            // The file name uses the current time even when a different timestamp was passed for
            // the report header.
            string path = System.IO.Path.Combine(corePath, nameSection + DateTime.Now.ToString("yyyyMMdd HHmmss") + String.Format(" self-test (relay {0}).stv", relaySetting));

            System.IO.Directory.CreateDirectory(corePath);
            using (StreamWriter sw = new StreamWriter(path, true))
            {
                sw.WriteLine(selfTestReport);
            }
            if (SelftestFileOpenedEvent != null)
            {
                SelftestFileOpenedEvent(this, new fileEventArguments(path));
            }

            return true;

        }

        #endregion

        #region find methods
        /// <summary>
        /// First data object whose name matches exactly and case-sensitively; null when none does.
        /// </summary>
        private ModemDataCore FindDataFromName(String dataName)
        {
            try
            {
                return allData.Find(p => p.Name == dataName);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// First register whose name matches exactly and case-sensitively; null when none does.
        /// </summary>
        private Register FindRegisterFromName(String dataName)
        {
            try
            {
                return this.allRegisters.Find(p => p.Name == dataName);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        //CommitPreset
        public bool CommitSingleRegisterToModem(RegisterRW register)
        {
            // Writes the register's TargetValue with a 200 ms queue timeout and a 250 ms wait;
            // true only when the job finished and succeeded in time.
            Register[] listToTest = new RegisterRW[] { register };
            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(listToTest, "SingleRegisterCommit", mEvent, complete, true, true,null,200, true);

            mEvent.WaitOne(250);

            //only if success can we say so
            if (complete.finnished && complete.sucessfull)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites every RW register that is not continually polled with the value last read from
        /// it. If any of them has never been read, it returns false before queueing anything,
        /// although the targets of registers earlier in the list have already been changed.
        /// </summary>
        public bool ReCommitAllRegistersToModem()
        {
            List<RegisterRW> theRW = new List<RegisterRW>();
            
            foreach( Register r in allRegisters.FindAll(p=> p is RegisterRW))
            {
                if (!((RegisterRW)r).ContinualPolling)
                {
                    theRW.Add(r as RegisterRW);
                }
            }

            foreach (RegisterRW r in theRW)
            {
                if (r.Value != null)
                {
                    r.TargetValue = (uint)r.Value;
                }
                else
                {
                    return false;
                }
            }
            //commit it
            ManualResetEvent mEvent = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
            // Timeouts scale with the count: 12 registers give a 1200 ms queue timeout and a 1300
            // ms wait.
            modemInterface.addRegistersToQueue(theRW.ToArray(), "Recommit_all_RW", mEvent, complete,true, true, null, 100 * theRW.Count, true);

            mEvent.WaitOne(100 * theRW.Count + 100);

            //only if success can we say so
            if (complete.finnished && complete.sucessfull)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Commits every RW register whose IsRegisterUpToDate is false in one queue job with a 400
        /// ms queue timeout and a 450 ms wait. With nothing pending it returns true without bus
        /// traffic.
        /// </summary>
        public bool CommitAllregistersWithChangesToModem()
        {
            //as precaution all registers are not up to date by now, so no logic is nessesary here

            List<Register> regsToCommit = this.allRegisters.FindAll(p => p is RegisterRW).FindAll(p => !(p as RegisterRW).IsRegisterUpToDate());
            if (regsToCommit.Count > 0)
            {

                ManualResetEvent mEvent = new ManualResetEvent(false);
                ModemIoQueueProcessedEventArguments complete = new ModemIoQueueProcessedEventArguments();
                modemInterface.addRegistersToQueue(regsToCommit.ToArray(), "Commit_all_registers", mEvent, complete,true,true,null, 400, true);

                mEvent.WaitOne(450);

                foreach (RegisterRW r in regsToCommit)
                {
                    debugTeller++;
                }

                //only if success can we say so
                if (complete.finnished && complete.sucessfull)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        #region preset classes
        /// <summary>
        /// One register and the value a preset assigns to it.
        /// </summary>
        public class presetRegisterValuePare
        {
            public RegisterRW register;
            public uint value;
        }

        /// <summary>
        /// Named list of register assignments decoded from preset text; the name defaults to "",
        /// which DecodePresetStrings treats as unnamed.
        /// </summary>
        public class registerPreset
        {
            public List<presetRegisterValuePare> registerValuePares;
            public string name = "";

            public registerPreset()
            {
                registerValuePares = new List<presetRegisterValuePare>();
            }
        }
        #endregion
    }
}
