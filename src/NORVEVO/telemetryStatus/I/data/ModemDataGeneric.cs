/*
 * Exposes a register part as a plain unsigned 32-bit number with no scaling. Editor text goes
 * through EBSUtil.UInt32FromHexOrDec for the validity check, the write and the unchanged check, so
 * all three accept the same input. Display adds the base register's prefix and format string to
 * both the reading and the setpoint.
 */
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.telemetryStatus.I.data
{
   public class ModemDataGeneric : ModemDataCoreGeneric<uint?>
    {
        public ModemDataGeneric(string statusDescriptionLine, Register[] availableRegisteres, int interval)
            : base(statusDescriptionLine, availableRegisteres, interval)
        {
            type = TypeID.GENE;
        }


        //----------Control interface implementation

        public override string AnythingWrongWithSettingValue(Control settingControl)
        {
            // Hex with a 0x prefix or decimal, as the setter reads it; empty text, negative numbers
            // and anything above 4294967295 are rejected.
            if (EBSUtil.UInt32FromHexOrDec(settingControl.Text) == null)
            {
                return "Could not interpret text value as a unsigned integer";
            }
            return "";
        }
        public override Control GetSettingControl()
        {
            // Read-only items get a Label, and writeable ones get a TextBox prefilled with the
            // formatted value.
            if (!IsWriteable())
            {
                Label l = new Label();
                l.Text = this.ToString();
                return l;
            }
            else
            {
                TextBox t = new TextBox();
                t.Text = this.ToString();
                t.SelectionLength = 0;
                return t;
            }
        }
        public override string GetSettingControlTooltip()
        {
            return "Enter valid unsigned integer";
        }
        public override uint? GetValue(bool getSP = false)
        {
            if (GetRelevantPartOfRegisterValue(getSP) == null)
            {
                return null;
            }
            return GetRelevantPartOfRegisterValue(getSP).Value;
        }
        public override bool SetSettingValue(Control settingControl)
        {
            // Unparsable text writes nothing and returns false.
            uint? val = EBSUtil.UInt32FromHexOrDec(settingControl.Text);
            if (val == null)
            {
                return false;
            }
            else
            {
                return SetValue(val.Value);
            }

        }
        public bool SetValue(uint newValue)
        {
            return UpdateRelevantPartOfRegisterSetpoint(newValue);
        }
        public override bool CheckIfSettingValueUnChanged(Control settingControl)
        {
            uint? val = EBSUtil.UInt32FromHexOrDec(settingControl.Text);
            if (val == null)
            {
                // Unparsable text reports changed rather than unchanged.
                return false;
            }
            else
            {
                return val == GetValue();
            }
        }
        public override double ToDouble()
        {
            if (GetValue() == null) { return double.NaN; }
            return GetValue().Value;
        }
        //---------------------------------------//
        public override string ToString()
        {
            // No value shows "?". Otherwise the result is the register's prefix plus the number in
            // its format; for example, a prefix "0x" with format "X8" would show 255 as
            // 0x000000FF.
            if (GetRelevantPartOfRegisterValue() == null) { return "?"; }
            uint val = GetRelevantPartOfRegisterValue().Value;
            return this.baseRegister.getFormatPreString() + val.ToString(this.baseRegister.getFormatString());
        }
        public override string setPointToString()
        {
            if (GetRelevantPartOfRegisterValue(true) == null) { return "?"; }
            uint val = GetRelevantPartOfRegisterValue(true).Value;
            return this.baseRegister.getFormatPreString() + val.ToString(this.baseRegister.getFormatString());
        }
        public string ToString(string format)
        {
            // Needs a current value, because on null the .Value access throws
            // InvalidOperationException.
            return GetValue().Value.ToString(format);
        }

    }
}
