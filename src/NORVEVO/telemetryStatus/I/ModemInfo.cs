/*
 * Holds the identity of the modem found by a search: the firmware and hardware fields unpacked
 * from 32-bit register words, the variant, the serial number and the search outcome. ShortID
 * mirrors the subset that ModemShortInterfaceID carries, so it can be compared with
 * definition-file info.
 */
using static NORVEVO.telemetryStatus.I.Modem;

namespace NORVEVO.telemetryStatus.I
{
    public class ModemInfo
    {
        WirelineEnd? wireLineEnd;
        public byte FWverMajor { get; private set; }
        public byte FWverMinor { get; private set; }
        public ushort FWID { get; private set; }
        public ushort HWID { get; private set; }
        public byte HWsubID { get; private set; }
        public byte HWversion { get; private set; }
        public ModemVariant? Variant { get; private set; }
        public bool Found { get; private set; }
        public bool SearchFinnished { get; private set; }
        public uint SerialNumber { get; private set; }

        public WirelineEnd? WireLineEnd {

            get
            {
                return wireLineEnd;
            }
            set
            {
                // Set through this property so that ShortID stays in step with the value.
                wireLineEnd = value;
                ShortID.WireLineEnd = value;
            }
        }

        

        public ModemShortInterfaceID ShortID { get; private set; } = new ModemShortInterfaceID();

        /// <summary>
        /// Each register word is split as upper 16 bits, next byte and low byte; e.g. regFWVal
        /// 0x00120304 gives FWID 0x0012, FWverMajor 3 and FWverMinor 4. The byte casts drop any
        /// higher bits.
        /// </summary>
        public void SetModemFound(uint regSnoVal, uint regFWVal, uint regHWVal, bool isFSK)
        {
            FWID = (ushort)(regFWVal >> 16);
            FWverMajor = (byte)(regFWVal >> 8);
            FWverMinor = (byte)(regFWVal >> 0);

            HWID = (ushort)(regHWVal >> 16);
            HWsubID = (byte)(regHWVal >> 8);
            HWversion = (byte)(regHWVal >> 0);

            if (isFSK) Variant = ModemVariant.FSK;
            else Variant = ModemVariant.QPSK;

            // Both flags are set so that callers can tell a finished, successful search apart from
            // one still in progress.
            Found = true;
            SearchFinnished = true;

            ShortID.FWverMajor = FWverMajor;
            ShortID.FWverMinor = FWverMinor;
            ShortID.Variant = Variant;
            ShortID.WireLineEnd = WireLineEnd;
        }

        /// <summary>
        /// Leaves the earlier ID fields as they were; only the two flags change.
        /// </summary>
        public void SetModemNotFound()
        {
            Found = false;
            SearchFinnished = true;
        }
    }
}
