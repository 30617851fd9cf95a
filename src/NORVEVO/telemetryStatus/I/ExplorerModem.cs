/*
 * Detects a modem on a register-based link and records what it reports into the public modemInfo
 * object. The constructor wraps the supplied byte interface in a ModemIO and opens it right away,
 * and Close shuts it again. CheckForConnectedModem probes a fixed set of Register objects through
 * readRegisters, which queues a read and blocks until it is signalled or times out. Every read
 * fills the shared Register fields, and SetModemFound then takes the values out of them.
 */
using System.Threading;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Com;


namespace NORVEVO.telemetryStatus.I
{
    public class ExplorerModem
    {
        /// <summary>
        /// Opened by the constructor and kept open until Close; every register read goes through
        /// its queue.
        /// </summary>
        ModemIO modemInterface;
        public ModemInfo modemInfo = new ModemInfo();

        Register regFW = new Register("RO\t0x1A\tFIRMWARE REVISION\tF\tT\t8\t32bit register which holds the current firmware revision number.\t\t");
        Register regHW = new Register("RO\t0x19\tHARDWARE REVISION\tF\tT\t8\t32bit register which holds the units HW Revision\t\t");
        Register regSno = new Register("RW\t0x10\tSERIAL NUMBER\tF\tF\t0\t32bit register which holds the serial number of the modem\t\t");
        /// <summary>
        /// Used only as a probe. A successful read of this register is taken to mean the modem is
        /// FSK.
        /// </summary>
        Register regOnlyFSK = new Register("RO\t0x1C\tMAX_PAYLOAD_PACKS\tF\tF\t0\tRegister only available from FSK modems\t\t");



        public ExplorerModem(IBasicComIOFixedLen IOinterface)
        {
            modemInterface = new ModemIO(IOinterface);
            modemInterface.open();      
        }





        public bool CheckForConnectedModem()
        {


            // The serial number is read first, with a 150 ms timeout, as the presence test; no
            // answer marks the search finished with Found false.
            if (!readRegisters(new Register[] { regSno }, 150))
            {
                //No modem connected, abort
                modemInfo.SetModemNotFound();
                return false;
            }
            
            //at least 1 answer from modem. Very likely to have modem connected. Retry to avoid missing registeres
            if (readRegisters(new Register[] { regFW, regHW }, 150))
            {
                // The FSK probe gets a longer 250 ms timeout; failure here just means QPSK,
                // because SetModemFound maps false to ModemVariant.QPSK.
                bool isFSK = readRegisters(new Register[] { regOnlyFSK }, 250);
                modemInfo.SetModemFound(regSno.Value.Value, regFW.Value.Value, regHW.Value.Value, isFSK);
            }
            else if (readRegisters(new Register[] { regFW, regHW }, 150))
            {
                bool isFSK = readRegisters(new Register[] { regOnlyFSK }, 250);
                modemInfo.SetModemFound(regSno.Value.Value, regFW.Value.Value, regHW.Value.Value, isFSK);
            }
            else
            {
                //no answer from regFW regHW
                modemInfo.SetModemFound(regSno.Value.Value, 0, 0,false);
            }
            return true;
        }


        public void Close()
        {
            modemInterface.close();
        }


        /// <summary>
        /// Returns true only if the queue reported the job both finished and successful before the
        /// wait ended; read values are left in the Register objects passed in.
        /// </summary>
        private bool readRegisters(Register[] registersToRead, int timeoutMS)
        {
            ManualResetEvent mre = new ManualResetEvent(false);
            ModemIoQueueProcessedEventArguments modemIoArgs = new ModemIoQueueProcessedEventArguments();
            modemInterface.addRegistersToQueue(registersToRead, "exploreReadOtherRegisters", mre, modemIoArgs, timeoutMS: timeoutMS);
            
            // Waits 100 ms longer than the queue's own timeout so the queue can finish and set the
            // result flags first; the return value of WaitOne is ignored, and only the flags
            // decide.
            mre.WaitOne(timeoutMS + 100);
            if (modemIoArgs.finnished && modemIoArgs.sucessfull) { return true; }
            return false;
        }

    }
}
