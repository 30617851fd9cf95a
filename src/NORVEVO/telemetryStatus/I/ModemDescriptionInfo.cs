/*
 * Plain data holders that describe a definition file: the modem variant, wireline end and firmware
 * version it targets, plus its name and numeric version.
 */
using static NORVEVO.telemetryStatus.I.Modem;

namespace NORVEVO.telemetryStatus.I
{
    public class ModemShortInterfaceID
    {
        public ModemVariant? Variant;
        public WirelineEnd? WireLineEnd;
        public int FWverMajor, FWverMinor;
    }
    public class ModemDescriptionInfo
    {
        public ModemShortInterfaceID ModemInfo;
        public string DescriptionName;
        public int DescriptionVersion;
        public ModemDescriptionInfo()
        {
            ModemInfo = new ModemShortInterfaceID();

        }
    }
}
