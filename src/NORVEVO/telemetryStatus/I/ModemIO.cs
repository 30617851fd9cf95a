using System;
using System.Collections.Generic;
using System.Linq;
using NORVEVO.IxvaNex.Com;
using System.Threading;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.telemetryStatus.I
{
    /// <summary>
    /// Event class for modem status chages.
    /// </summary>
    public class ModemStateChangeEventArgs : EventArgs
    {
        public Modem.ModemState State;
    }

    #region class SelftestCommand
    public class SelftestCommand
    {
        public SelftestCommand(SelftestCommandDirection direction, uint writeCommand)
        {
            Direction = direction;
            WriteCommand = writeCommand;
        }
        public SelftestCommandDirection Direction;
        public uint WriteCommand;
    }

    #endregion

    /// <summary>
    /// Class for argument to be use with events from ModemIO.handleList(QueueItem)
    /// </summary>
    public class ModemIoQueueProcessedEventArguments : EventArgs
    {
        /// <summary>
        /// Indicates that handling of queued up registers have finished
        /// </summary>
        public Boolean finnished;
        /// <summary>
        /// Identifies the queued up registers
        /// </summary>
        public String queueID;
        /// <summary>
        /// Indicates truth->ALL registers handled, Flase-> not all registers handled
        /// </summary>
        public Boolean sucessfull;
        /// <summary>
        /// Indicates truth->more than half of the registers handled, Flase-> less than<= half of the registers handled
        /// </summary>
        public Boolean halfWaySucsessfull;
        /// <summary>
        /// List of register inculves in the queue.
        /// </summary>
        public List<Register> reigsterList = new List<Register>();
    }
    /// <summary>
    /// Class for the argument to be use with events from ModemIO.handleList(QueueItem)
    /// </summary>
    public class ModemIOMessageProccessedEventArguments : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="partOfQueueID"></param>
        /// <param name="QueueCompletion"></param>
        /// <param name="retryNumb"></param>
        /// <param name="register"></param>
        /// <param name="writeData"></param>
        /// <param name="writeTimestamp"></param>
        /// <param name="readData"></param>
        /// <param name="readTimestamp"></param>
        /// <param name="validReply"></param>
        /// <param name="writeCommand"></param>
        public ModemIOMessageProccessedEventArguments(string partOfQueueID, double QueueCompletion, int retryNumb, Register register, List<byte> writeData, DateTime writeTimestamp, List<byte> readData,DateTime readTimestamp, bool validReply, bool writeCommand)
        {
            this.partOfQueueID = partOfQueueID;
            this.QueueCompletion = QueueCompletion;
            this.retryNumb = retryNumb;
            this.register = register;
            this.writeData=writeData;
            this.writeTimestamp=writeTimestamp;
            this.readData=readData;
            this.readTimestamp=readTimestamp;
            this.validReply=validReply;
            this.writeCommand = writeCommand;
        }


        /// <summary>
        /// The ID for the queue item
        /// </summary>
        public String partOfQueueID;
        /// <summary>
        /// Indicates the relative number of register handled in queue
        /// </summary>
        public double QueueCompletion;
        /// <summary>
        /// Indicates the number of retries with this register
        /// </summary>
        public int retryNumb;
        /// <summary>
        /// Register handled
        /// </summary>
        public Register register;
        /// <summary>
        /// The ASOCII string written with the register by ModemIO
        /// </summary>
        public List<byte> writeData;
        /// <summary>
        /// Timestamp of when the register was written
        /// </summary>
        public DateTime writeTimestamp;
        /// <summary>
        /// The ASOCII string returned from the modem when communication with the register.
        /// </summary>
        public List<byte> readData;
        /// <summary>
        /// Timestamp for when the string was read
        /// </summary>
        public DateTime readTimestamp;
        /// <summary>
        /// If the reply from the modem is valid, indicates a correct communication
        /// </summary>
        public bool validReply;
        /// <summary>
        /// If a write was to be performed, or a read.
        /// </summary>
        public bool writeCommand;
    }
    #region Class ModemIO
    public class ModemIO
    {
        #region Subclasses
        //Delegetes
        public delegate void ModemIOMessageProcessedEvent(object sender, ModemIOMessageProccessedEventArguments e);
        public delegate void ModemIoQueueProcessedEvent(object sender, ModemIoQueueProcessedEventArguments e);

        private struct QueueItem
        {
            public bool highPri;//priority in List
            public bool write;//Write or read Register
            public bool requireCorrectWriteReadback;//require read back value for write regiter
            public bool mapAvailableRegisters;//mark register as unaviable after the MaxRetries is done.
            public string queueID;
            public ManualResetEvent finnishedOrFailedSync;
            public ModemIoQueueProcessedEvent finnishedOrFailedEvent;
            public ModemIoQueueProcessedEventArguments finnishedOrFailedByRef;
            public List<QueueRegisterPack> list;
            public DateTime timeout;
        }

        private struct QueueRegisterPack
        {
            /// <summary>
            /// Construcutre
            /// </summary>
            /// <param name="register"></param>
            /// <param name="markUnavailableAsProcessed"></param>
            public QueueRegisterPack(Register register, bool markUnavailableAsProcessed = false)
            {
                this.register = register;
                if (markUnavailableAsProcessed) hasBeenProcessed = !register.Available;
                else hasBeenProcessed = false;
                numberOfRetries = 0;
                failed = false;
            }
            /// <summary>
            /// The register
            /// </summary>
            public Register register;
            /// <summary>
            /// Indicates that the register has been handled by the modem ex. No more handling required
            /// </summary>
            public bool hasBeenProcessed;
            private bool failed;
            /// <summary>
            /// Indicates the truth -> the register has reached the max number of retrys(3).
            /// </summary>
            public bool Failed { 
                get 
                {
                    // The retry limit is fixed at 3 here; the private failed field is never read.
                    if (numberOfRetries >= 3) return true;
                    return false;
                } 
            }
            /// <summary>
            /// Number og retrys with the register
            /// </summary>
            public int numberOfRetries;
            
        }

        public enum WirelineEndBaudrate
        {
            Topside = 115200,
            Downhole = 125000,
        }
        #endregion
        #region Events
        public event ModemIOMessageProcessedEvent MessageProcessedHandler;

        #endregion
        int debugListHandleException = 0;

        private Thread modemIoQueueHandler;

        private IBasicComIOFixedLen iOInterface;

        /// <summary>
        /// Add a number of registers to the queue so that they will be handled by the modem
        /// </summary>
        /// <param name="registerListe"></param>
        /// <param name="queueID">A identifyable queue Id, to identefy the queue returned with the finished or failed</param>
        /// <param name="finnishedOrFailedSync">Optianl - A mutex that will set when the queue is finished or has failed</param>
        /// <param name="finnishedOrFailedByRef">Optional - A object refrence containing information about what happend when the queue was finished or failed</param>
        /// <param name="write">Optional - Indicates truth if the registers are read or written, Flase if the registers are read.</param>
        /// <param name="highPri">Optional - Indicates that the queue handing should take priority over another queue.</param>
        /// <param name="finnishedOrFailedEvent">Optional - Event that will be triggered when the queue has finished or failed</param>
        /// <param name="timeoutMS">Optional - Timeout time => time before the queue handling fails</param>
        /// <param name="requireCorrectReadBack">Optional - Indicates that a write is only valid if the register value is the same after the write as the the target.</param>
        /// <param name="mapAvailableRegisters">Optinal - Indicates that if a register fails it should mark it unavailable</param>
        /// <returns></returns>
        public bool addRegistersToQueue(Register[] registerListe, string queueID, ManualResetEvent finnishedOrFailedSync = null,ModemIoQueueProcessedEventArguments finnishedOrFailedByRef = null, bool write = false, bool highPri = false, ModemIoQueueProcessedEvent finnishedOrFailedEvent = null,int timeoutMS=1000,bool requireCorrectReadBack = true, bool mapAvailableRegisters=false)
        {
            // Check the queue id to assure that there is no other queue with the same id alreaddy in the queue.
            // The check and the Add below share the worker's lock on the list, so no other queue
            // with the same ID can slip in between.
            lock (modemIoQueue)
            {
                foreach (QueueItem qu in modemIoQueue)
                {
                    if (qu.queueID == queueID) return false;
                }
                QueueItem queueItem = new QueueItem();
                queueItem.list = new List<QueueRegisterPack>();

                // The constructor's flag is the inverse of mapAvailableRegisters, so a plain queue
                // pre-marks registers already unavailable as processed and skips them, while a mapping
                // queue retries every register so its availability can be re-established.
                foreach (Register r in registerListe) { QueueRegisterPack qp = new QueueRegisterPack(r, !mapAvailableRegisters); queueItem.list.Add(qp); }
                queueItem.queueID = queueID;
                queueItem.highPri = highPri;
                queueItem.requireCorrectWriteReadback = requireCorrectReadBack;
                queueItem.mapAvailableRegisters = mapAvailableRegisters;
                queueItem.write = write;
                queueItem.finnishedOrFailedSync = finnishedOrFailedSync;
                queueItem.finnishedOrFailedEvent = finnishedOrFailedEvent;
                if (finnishedOrFailedByRef != null) finnishedOrFailedByRef.queueID = queueID;
                queueItem.finnishedOrFailedByRef = finnishedOrFailedByRef;
                // The timeout starts counting when the item is queued, not when it is first handled,
                // so time spent waiting behind other queues uses up the budget.
                queueItem.timeout = DateTime.Now.AddMilliseconds(timeoutMS);
                modemIoQueue.Add(queueItem);
            }


            return true;

        }

        private List<QueueItem> modemIoQueue = new List<QueueItem>();

        public ModemIO(IBasicComIOFixedLen IOinterface)
        {
            this.iOInterface = IOinterface;
            modemIoQueueHandler = new Thread(modemIoQueueWorker);
            modemIoQueueHandler.IsBackground = true;
            modemIoQueueHandler.Priority = ThreadPriority.Normal;
            modemIoQueueHandler.Start();
        }

        ~ModemIO()
        {
            try
            {
                close();
            }
            catch
            {

            }
        }

        #region Com IO connection
        /// <summary>
        /// Opens the com port connection
        /// </summary>
        /// <returns>True if connection is sucsessfull</returns>
        public bool open()
        {
            try
            {
                iOInterface.Open();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes the com port connection.
        /// </summary>
        /// <returns></returns>
        public bool close()
        {
            // The worker is aborted and joined before the port closes, so no register exchange can
            // be in progress on a closed port.
            modemIoQueueHandler.Abort();
            modemIoQueueHandler.Join();

            if (iOInterface.IsOpen)
            {
                return iOInterface.Close(1);
            }
            return true;
        }
        #endregion

        #region Read Write register
        /// <summary>
        /// Read a register once without any queuing.
        /// </summary>
        /// <param name="register"></param>
        /// <returns></returns>
        public bool readRegister(Register register, out List<byte> writeData, out DateTime writeTimestamp, out List<byte> readData, out DateTime readTimestamp)
        {
            writeTimestamp = DateTime.Now;
            // The reply is expected to be exactly 7 bytes within a 100 ms timeout; if the write
            // fails or times out, readData is set to null instead.
            if (iOInterface.WriteStringReadStringFixedSize(writeData = Protocol.RegisterRead.GetStringCommandReadRegister(register.Address), Protocol.Register.ReplyLength, out readData, 100))
            {
                register.Value = Protocol.Register.GetRegisterValueFromReply(readData, register.Address);
                readTimestamp = DateTime.Now;
                if (register.Value != null) return true;
                else return false;
            }
            else
            {
                readTimestamp = DateTime.Now;
                readData = null;
            }
            return false;
        }
        /// <summary>
        /// write a register once, checking readback value without any queuing.
        /// </summary>
        /// <param name="register"></param>
        /// <param name="requireCorrectReadback"></param>
        /// <returns></returns>
        private bool writeRegister(RegisterRW register, out List<byte> writeData, out DateTime writeTimestamp, out List<byte> readData, out DateTime readTimestamp, bool requireCorrectReadback = true)
        {
            writeTimestamp = DateTime.Now;
            if (iOInterface.WriteStringReadStringFixedSize(writeData = Protocol.RegisterWrite.GetStringCommandWriteRegister(register.TargetValue, register.Address), Protocol.Register.ReplyLength, out readData, 100))
            {
                register.Value = Protocol.Register.GetRegisterValueFromReply(readData, register.Address);
                readTimestamp = DateTime.Now;
                // With requireCorrectReadback false, any parsable reply counts as success even
                // when the modem returned a different value than the target.
                if (register.Value != null && (!requireCorrectReadback || register.Value == register.TargetValue)) return true;
                else return false;
            }
            else
            {
                readTimestamp = DateTime.Now;
                readData = null;
            }


            return false;
        }

        #endregion

        #region ModemIoQueueHandling

        /// <summary>
        /// Thread for handling the register read and writes in a queue
        /// </summary>
        public void modemIoQueueWorker()
        {
            int choosenIndex = -1;
            QueueItem chosen;

            while (true)
            {
                try
                {
                    choosenIndex = -1;
                    // When the queue is empty the worker polls every 10 ms instead of blocking.
                    if (modemIoQueue.Count == 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    lock (modemIoQueue)
                    {
                        //check
                        for (int i = modemIoQueue.Count - 1; i >= 0; i--)
                        {
                            // Scanning runs from the end toward index 0, and each later match
                            // overwrites the choice, so ties are won by the lowest index, which is
                            // the oldest queue item still waiting. A plain item does not replace a
                            // high-priority or write choice.
                            if (choosenIndex == -1 || !modemIoQueue[choosenIndex].highPri && !modemIoQueue[choosenIndex].write) choosenIndex = i;//choose the oldest one

                            if (modemIoQueue[i].highPri) choosenIndex = i;
                            if (modemIoQueue[i].write) choosenIndex = i;
                            //found one...!
                            if (modemIoQueue[i].highPri && modemIoQueue[i].write)
                            {
                                // A high-priority write queue wins at once; otherwise the last
                                // assignment wins, so any write beats a high-priority read because
                                // the write check comes second.
                                choosenIndex = i;//choose then if it is highpri and write!
                                break;
                            }
                        }

                        chosen = modemIoQueue[choosenIndex];
                    }

                    try
                    {
                        // The registers are exchanged outside the lock, so callers can queue
                        // meanwhile; new items only go to the end, so choosenIndex stays valid.
                        // QueueItem is a struct as well, so the copy returned by handleList
                        // has to be written back into the queue slot.
                        chosen = handleList(chosen);
                        lock (modemIoQueue) modemIoQueue[choosenIndex] = chosen;
                    }
                    catch (Exception e)
                    {
                        // This HResult is the one a ThreadAbortException carries, so aborting
                        // the worker from close() does not count as a handling error or get
                        // logged.
                        if (e.HResult != -2146233040)//Skip debugging if thread abordet exception...
                        {
                            debugListHandleException++;
                            
                            // Error logging stops after about a thousand exceptions, so a
                            // persistent fault does not flood the debug log.
                            if (debugListHandleException <= 1001)
                            {
                                Modem_Register_test.Debug.AddHandledException(e, "Error in handle list #" + debugListHandleException.ToString());
                                //Add a error...
                                try
                                {
                                    Modem_Register_test.Debug.AddSimpleMessage("modmeIOQueue", " Count:" + modemIoQueue.Count.ToString() + " ToString: " + modemIoQueue.ToString());
                                    Modem_Register_test.Debug.AddSimpleMessage("List index", " Index:" + choosenIndex.ToString());
                                    Modem_Register_test.Debug.AddSimpleMessage("List Item", " ToString:" + modemIoQueue[choosenIndex].ToString() + " ID:" + modemIoQueue[choosenIndex].queueID + " Pri: " + modemIoQueue[choosenIndex].highPri.ToString() + " Write: " + modemIoQueue[choosenIndex].write.ToString() + " Require readback : " + modemIoQueue[choosenIndex].requireCorrectWriteReadback.ToString() + " Timeout: " + modemIoQueue[choosenIndex].timeout.ToString() + " Map: " + modemIoQueue[choosenIndex].mapAvailableRegisters.ToString());
                                    Modem_Register_test.Debug.AddSimpleMessage("List Item list", " Count:" + (modemIoQueue[choosenIndex].list.Count).ToString() + " Tostring:" + modemIoQueue[choosenIndex].list.ToString());
                                    foreach (QueueRegisterPack rp in modemIoQueue[choosenIndex].list)
                                    {
                                        Modem_Register_test.Debug.AddSimpleMessage("List Item list item", " Been processed:" + rp.hasBeenProcessed.ToString() + " Retries:" + rp.numberOfRetries.ToString() + " Register:" + rp.register.ToString() + " Reg.header:" + rp.register.Header + " Reg.adr:" + rp.register.Address.ToString() + " Reg.time:" + rp.register.LastTimeInc.ToString() + " Reg.avail:" + rp.register.Available.ToString());
                                    }
                                }
                                catch
                                {
                                    //Dont add if something is wrong...
                                }
                            }
                        }
                    }
                    lock (modemIoQueue)
                    {
                        //now delete registers that cant proceed
                        for (int i = modemIoQueue.Count - 1; i >= 0; i--)
                        {
                            // An item leaves the queue before its waiter is woken, so the waiter
                            // can queue the same ID again at once.
                            QueueItem item = modemIoQueue[i];

                            //if all registers processed...
                            if ((from p in modemIoQueue[i].list where p.hasBeenProcessed == false select p).Count() == 0)
                            {
                                // With an integer list count, "more than half" means at least
                                // Count / 2 + 1 failures; for example 5 registers need 3 failures
                                // and 4 registers need 3 failures, so exactly 2 of 4 ends up in
                                // the partial branch below.
                                if ((from p in modemIoQueue[i].list where p.Failed == true select p).Count() >= (modemIoQueue[i].list.Count / 2 + 1))//more than halv failed
                                {
                                    modemIoQueue.RemoveAt(i);
                                    itemFinnishedOrFailedNotefication(item, false, false);
                                }
                                else if ((from p in modemIoQueue[i].list where p.Failed == true select p).Count() >= 1)//atleas one failed
                                {
                                    modemIoQueue.RemoveAt(i);
                                    itemFinnishedOrFailedNotefication(item, false, true);
                                }
                                else //sucess all register completed last time
                                {

                                    modemIoQueue.RemoveAt(i);
                                    itemFinnishedOrFailedNotefication(item, true, true);

                                }
                                continue;//contiune to next i
                            }
                            //Removeing overtimeedd queue items
                            if (DateTime.Now > modemIoQueue[i].timeout)
                            {

                                modemIoQueue.RemoveAt(i);
                                itemFinnishedOrFailedNotefication(item, false, false);
                            }
                        }
                    }
                }
                catch (ThreadAbortException)
                {

                }
            }
        }

        /// <summary>
        /// Makes a notefication of a queue
        /// </summary>
        /// <param name="qItem"></param>
        /// <param name="sucessfull"></param>
        /// <param name="halfWaySucessfull"></param>
        private void itemFinnishedOrFailedNotefication(QueueItem qItem,  Boolean sucessfull, Boolean halfWaySucessfull)
        {
            if (qItem.finnishedOrFailedByRef != null)
            {
                qItem.finnishedOrFailedByRef.sucessfull = sucessfull;
                qItem.finnishedOrFailedByRef.halfWaySucsessfull = halfWaySucessfull;
                qItem.finnishedOrFailedByRef.finnished = true;
                qItem.finnishedOrFailedByRef.queueID = qItem.queueID;
                foreach (QueueRegisterPack qr in qItem.list)
                {
                    qItem.finnishedOrFailedByRef.reigsterList.Add(qr.register);
                }
            }
            if (qItem.finnishedOrFailedEvent != null)
            {
                ModemIoQueueProcessedEventArguments m = new ModemIoQueueProcessedEventArguments();
                m.sucessfull = sucessfull;
                m.halfWaySucsessfull = halfWaySucessfull;
                m.finnished = true;
                m.queueID = qItem.queueID;
                foreach (QueueRegisterPack qr in qItem.list)
                {
                    m.reigsterList.Add(qr.register);
                }

                qItem.finnishedOrFailedEvent(this, m);
            }
            if (qItem.finnishedOrFailedSync != null)
            {
                // The sync handle is set last, so a waiting thread sees the by-reference result
                // already filled in.
                qItem.finnishedOrFailedSync.Set();
            }
        }

        /// <summary>
        /// Handles a singe item in the queue and returns the updated item
        /// </summary>
        /// <param name="qItem"></param>
        /// <returns></returns>
        private QueueItem handleList(QueueItem qItem)
        {
            int choosenIndex =-1;
            bool readback =false;
            QueueItem oqItem = qItem;
            QueueRegisterPack oqrp;

            List<byte> writeDataByte = new List<byte>();
            DateTime writeTimestamp= new DateTime();
            List<byte> readDataByte = new List<byte>();
            DateTime readTimestamp= new DateTime();

            for (int i = oqItem.list.Count - 1; i >= 0; i--)
            {
                // The loop walks backwards and keeps overwriting, so the first unprocessed
                // register in list order is handled, exactly one per call.
                if (oqItem.list[i].hasBeenProcessed==false) choosenIndex = i;
            }
            if (choosenIndex != -1)
            {
                // A write queue casts each register to RegisterRW; a register that is not
                // RegisterRW yields null and throws inside writeRegister, which the worker catches
                // and logs.
                if (oqItem.write) readback = writeRegister(qItem.list[choosenIndex].register as RegisterRW, out writeDataByte, out writeTimestamp,out readDataByte,out readTimestamp, qItem.requireCorrectWriteReadback);
                else readback = readRegister(qItem.list[choosenIndex].register, out writeDataByte, out writeTimestamp, out readDataByte, out readTimestamp);
                oqrp = oqItem.list[choosenIndex];

                if (readback)
                {
                    
                    
                    oqrp.hasBeenProcessed = true;
                    // Resetting retries on success keeps Failed false for a register that needed
                    // retries before it finally succeeded.
                    oqrp.numberOfRetries = 0;
                }
                else
                {
                    // A failed attempt leaves the register unprocessed so it is picked again on
                    // the next pass, until Failed turns true after three attempts.
                    oqrp.numberOfRetries++;
                    
                    if(oqrp.Failed)
                    {
                        oqrp.hasBeenProcessed = true;
                        if (oqItem.mapAvailableRegisters)
                        { 
                            oqrp.register.Available = false;
                        }
                    }

                }
                // QueueRegisterPack is a struct, so the modified copy must be stored back into the
                // list or the retry count and processed flag are lost.
                oqItem.list[choosenIndex] = oqrp;


                int processedCount = (from p in oqItem.list where p.hasBeenProcessed==true select p).Count();

                if (MessageProcessedHandler != null)
                {
                    // Completion is the fraction of registers processed so far; for example 3 of 4
                    // processed gives 0.75. Failed registers count as processed too.
                    ModemIOMessageProccessedEventArguments m = new ModemIOMessageProccessedEventArguments(qItem.queueID, processedCount / (double)(oqItem.list.Count), qItem.list[choosenIndex].numberOfRetries, qItem.list[choosenIndex].register, writeDataByte, writeTimestamp, readDataByte,readTimestamp, readback, oqItem.write);
                    MessageProcessedHandler(this, m);
                }
            }
            return oqItem;
        }
        #endregion
    }
    #endregion
}
