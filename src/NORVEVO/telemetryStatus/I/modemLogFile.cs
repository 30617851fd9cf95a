/*
 * Logs modem registers and data values to a file through IAsciiLogFile, either from a background
 * thread on a fixed interval or whenever a caller invokes writeToFile. The constructor splits the
 * inputs into values written in every row and values that are only watched for change.
 * startRecording takes a snapshot of the watched values, builds the header and sets the column
 * names, and rows are written only after it has run. Each row holds the tracked values plus a flag
 * column that is "1" when any watched value moved since the previous row. The header lists every
 * register and data value and is rebuilt whenever the file interface reports a closed file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NORVEVO.IxvaNex.File;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.telemetryStatus.I.data;
using System.Threading;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.telemetryStatus.I
{
    public class modemLogFile
    {
        public IAsciiLogFile fileInterface { get; set; }
        private Register[] registersToTrack;
        private Register[] allRegisters;
        private Register[] registersToMonitorForChange;
        private ModemDataCore[] datasToTrack;
        private ModemDataCore[] datasToMonitorForChange;
        private ModemDataCore[] allData;

        /// <summary>
        /// Last value seen for each watched register or data item, index-aligned with
        /// registersToMonitorForChange and datasToMonitorForChange; startRecording fills it and
        /// every comparison overwrites it.
        /// </summary>
        private uint?[] regiserChangeTrackingRefrence;
        private Double[] dataChangeTrackingRefrence;
        private String fileHeaderText;
        private String programID;
        private int intervalMS = 500;
        private Boolean recording;
        /// <summary>
        /// Assigned only here, so every includeDatas branch in this class runs.
        /// </summary>
        private bool includeDatas = true;
        private List<IHasHeader> columnHeaderData;
        private List<IHasToDouble> loggingData;

        private Thread modemLogFileHandler;

        public modemLogFile(IAsciiLogFile fileInterface, Register[] allRegisters, ModemDataCore[] allDatas, bool automaticStoring, String programIdentefier, string filenameCore = "Values ")
        {
            List<Register> registersTrack = new List<Register>();
            List<ModemDataCore> datasTrack = new List<ModemDataCore>();
            List<ModemDataCore> datasTrackMonitorForChange = new List<ModemDataCore>();
            List<Register> registersTrackMonitorForChange = new List<Register>();

            this.fileInterface = fileInterface;
            this.allRegisters = allRegisters;
            // Registers with ContinualPolling become columns in every row; all other registers are
            // only watched and show up through the change flag.
            foreach (Register robj in allRegisters)
            {
                if (robj.ContinualPolling)
                {
                    registersTrack.Add(robj);
                }
                else
                {
                    registersTrackMonitorForChange.Add(robj);
                }
            }
            registersToTrack = registersTrack.ToArray();
            registersToMonitorForChange = registersTrackMonitorForChange.ToArray();
            if (includeDatas)
            {
                allData = allDatas;
                foreach (ModemDataCore dobj in allDatas)
                {
                    // Data whose DynamicLevel is anything but NotAvailable becomes a logged
                    // column; NotAvailable data is only watched for change.
                    if (dobj.DynamicLevel != AccessLevel.NotAvailable)
                    {
                        datasTrack.Add(dobj);
                    }
                    else
                    {
                        datasTrackMonitorForChange.Add(dobj);
                    }
                }
                datasToTrack = datasTrack.ToArray();
                datasToMonitorForChange = datasTrackMonitorForChange.ToArray();
            }

            loggingData = new List<IHasToDouble>();
            columnHeaderData = new List<IHasHeader>();

            if (includeDatas)
            {
                // Headers and values are added in the same order, data first and then registers,
                // so header i matches value i in each row.
                columnHeaderData.AddRange(datasToTrack);
                loggingData.AddRange(datasToTrack);
            }



            columnHeaderData.AddRange(registersToTrack);
            loggingData.AddRange(registersToTrack);



            this.programID = programIdentefier;
            this.fileInterface.CoreFileName = filenameCore;
            // Until startRecording runs, the register references hold null and the data references
            // hold 0.0.
            regiserChangeTrackingRefrence = new uint?[registersToMonitorForChange.Count()];
            dataChangeTrackingRefrence = new Double[datasToMonitorForChange.Count()];

            this.fileInterface.FileClosedEvent += new FileEventHandler(fileInterface_FileClosedEvent);
            // Without automaticStoring no thread is started, and rows appear only when writeToFile
            // is called.
            if (automaticStoring)
            {
                modemLogFileHandler = new Thread(modemLogFileWorker);
                modemLogFileHandler.IsBackground = true;
                modemLogFileHandler.Priority = ThreadPriority.Normal;
                modemLogFileHandler.Start();
            }


        }

        ~modemLogFile() 
        {
            stopRecording();
            if(modemLogFileHandler != null)
            modemLogFileHandler.Abort();
            if (modemLogFileHandler != null)
            modemLogFileHandler.Join();
        }

        private void modemLogFileWorker()
        {
            DateTime lastTime = DateTime.Now;

            while (true)
            {
                try
                {
                    // writeToFile does nothing until startRecording sets recording, so the thread
                    // can start during construction without writing rows.
                    writeToFile();
                    EBSUtil.WaitForInterval(intervalMS, lastTime);
                }
                catch (ThreadAbortException)
                {

                }
            }
        }

        public void startRecording()
        {
            // Taking the snapshot here means the first row flags only changes made after recording
            // began.
            for (int i = 0; i < registersToMonitorForChange.Count(); i++)
            {
                regiserChangeTrackingRefrence[i] = registersToMonitorForChange[i].Value;
            }
            if (includeDatas)
            {
                for (int i = 0; i < dataChangeTrackingRefrence.Count(); i++)
                {
                    dataChangeTrackingRefrence[i] = datasToMonitorForChange[i].ToDouble();
                }
            }

            updateFileHeaderText();
            fileInterface.FileHeader = fileHeaderText;
            // The two extra names label the time column and the change-flag column that
            // writeToFile fills.
            fileInterface.SetColumnHeaders(columnHeaderData.ToArray(), "Time", "Other regs changed");
            fileInterface.FileHeader = fileHeaderText;

            recording = true;
        }
        public void stopRecording()
        {
            fileInterface.ForceCloseFile();
            recording = false;
        }

        /// <summary>
        /// Builds "Name(old-&gt;new)" entries for changed registers and "Name(value)" entries for
        /// changed data, separated by tabs, and resets each reference to the current value as it
        /// goes.
        /// </summary>
        private String checkForRegisterChangesAndMakeChangeString()
        {
            StringBuilder sB = new StringBuilder();
            if (includeDatas)
            {
                for (int i = 0; i < dataChangeTrackingRefrence.Count(); i++)
                {
                    if (dataChangeTrackingRefrence[i] != datasToMonitorForChange[i].ToDouble())
                    {
                        sB.Append(datasToMonitorForChange[i].Name);
                        sB.Append("(");
                        sB.Append(datasToMonitorForChange[i].ToString());
                        sB.Append(") \t");
                    }
                    dataChangeTrackingRefrence[i] = datasToMonitorForChange[i].ToDouble();
                }
            }


            for (int i = 0; i < regiserChangeTrackingRefrence.Count(); i++)
            {
                // This is a lifted comparison on uint?, so a null reference against a non-null
                // value counts as a change.
                if (regiserChangeTrackingRefrence[i] != registersToMonitorForChange[i].Value)
                {
                    sB.Append(registersToMonitorForChange[i].Name);
                    sB.Append("(");
                    // The old value is printed as the register's prefix plus the raw stored
                    // number, while the new value comes from the register's own ToString.
                    sB.Append(registersToMonitorForChange[i].getFormatPreString() + regiserChangeTrackingRefrence[i].ToString());
                    sB.Append("->");
                    sB.Append(registersToMonitorForChange[i].ToString());
                    sB.Append(") \t");
                }
                // The reference is reset on every pass, so each change is reported once: if a
                // value reads 5, then 7, then 7, only the second row is flagged.
                regiserChangeTrackingRefrence[i] = registersToMonitorForChange[i].Value;
            }

            return sB.ToString();
        }
        public void writeToFile()
        {
            if (recording)
            {
                // Only the length of the change string is used: non-empty gives "1" and empty
                // gives "0". The names and values it builds never reach the file.
                fileInterface.WriteValues(loggingData.ToArray(), null, checkForRegisterChangesAndMakeChangeString().Length != 0 ? "1" : "0");
            }
        }
        /// <summary>
        /// Starts with the programID line, then lists every data item and register, not only the
        /// logged ones, as tab-separated "Name: value" pairs.
        /// </summary>
        private void updateFileHeaderText()
        {
            StringBuilder headerText = new StringBuilder(programID);
            headerText.Append("\r\n");
            if (includeDatas)
            {
                foreach (ModemDataCore data in allData)
                {
                    headerText.Append(data.Name + ": " + data.ToString() + "\t");
                }
            }
            foreach (Register register in allRegisters)
            {
                headerText.Append(register.Name + ": " + register.ToString() + "\t");
            }
            fileHeaderText = headerText.ToString();
        }

        /// <summary>
        /// Rebuilt on every close, so the header set for a later file shows the values at that
        /// moment rather than those from startRecording.
        /// </summary>
        void fileInterface_FileClosedEvent(object sender, fileEventArguments e)
        {
            updateFileHeaderText();
            fileInterface.FileHeader = fileHeaderText;
        }



    }
}
