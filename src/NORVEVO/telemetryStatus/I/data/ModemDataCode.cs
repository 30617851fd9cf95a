using System.Windows.Forms;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Utility; 

namespace NORVEVO.telemetryStatus.I.data
{
    public class ModemDataCode : ModemDataCoreGeneric<string>
    {

        /// <summary>
        /// Column indices into the tab-split description line. The type column needs at least 10
        /// columns, and the signal-quality case needs 12, or indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        static class descColumn
        {
            public const int Type = 9;
            public const int SignalQRegColumn = 10;
            public const int SignalQBitColumn = 11;
        }

        enum DecodeType { ModemHw, ModemFw, SignalQ };


        /// <summary>
        /// Only set for SignalQ. When bit SecondatryBitIndex of this register's value is set, the
        /// quality reading is forced to "0".
        /// </summary>
        Register SecondaryDataRegister;
        int SecondatryBitIndex;
        DecodeType decodeType;


        const int firstIndexOfTypeDescriptionLine = 9;

        public ModemDataCode(string statusDescriptionLine, Register[] availableRegisteres, int interval)
            : base(statusDescriptionLine, availableRegisteres, interval)
        {
            type = TypeID.CODE;
            string[] tokens = statusDescriptionLine.Split('\t');

            // The type text is compared trimmed and upper-cased, so " modem fw " matches as well.
            if (tokens[descColumn.Type].Trim().ToUpper() == "MODEM FW")
            {
                decodeType = DecodeType.ModemFw;
            }
            else if (tokens[descColumn.Type].Trim().ToUpper() == "MODEM HW")
            {
                decodeType = DecodeType.ModemHw;
            }
            else if (tokens[descColumn.Type].Trim().ToUpper() == "SIGNAL Q")
            {
                decodeType = DecodeType.SignalQ;
                SecondaryDataRegister = null;
                string secRegName = tokens[descColumn.SignalQRegColumn].Trim().ToUpper();
                // Register names match case-insensitively, and the first match wins if names
                // repeat.
                foreach(Register r in availableRegisteres)
                {
                    if(r.Name.ToUpper() == secRegName)
                    {
                        SecondaryDataRegister = r;
                        break;
                    }
                }
                if (SecondaryDataRegister == null) { throw new System.ArgumentException("Register name not found in Data description line", "Data item: " + Name + "  Register name: " + secRegName); }
                // The bit of the secondary register to test; a blank column gives bit 0.
                int.TryParse(tokens[descColumn.SignalQBitColumn].Trim(), out SecondatryBitIndex);
            }
            else
            {
                // Any other type text stops construction, so every built instance has one of the
                // three decode kinds.
                throw new System.ArgumentException("Format value not valid. You may have to upgrade the interface software.", "Line: "+statusDescriptionLine);
            }
        }

        //------------ Control Interface implementation ---------------//


        public override string AnythingWrongWithSettingValue(Control settingControl)
        {
            // This uses the same separators as calculateValueFromCode, so the check and the write
            // accept the same text. For example, "3.2R1" splits into 3, 2 and 1, and tokens past
            // the third are ignored.
            char[] desCharList = { '.', ',', 'R', 'r' };
            string[] tokens = settingControl.Text.Split(desCharList);

            ushort encVal16hi;
            if (!ushort.TryParse(tokens[0], out encVal16hi))
            {
                return "Could not interpret first part of text value as 16 bit unsigned integer";
            }
            byte encVal8med;
            if (tokens.Length < 2 || !byte.TryParse(tokens[1], out encVal8med))
            {
                return "Could not interpret second part of text value as 8 bit unsigned integer";
            }
            byte encVal8lo;
            if (tokens.Length < 3 || !byte.TryParse(tokens[2], out encVal8lo))
            {
                return "Could not interpret third part of text value as 8 bit unsigned integer";
            }
            // An empty string means the text is acceptable.
            return "";
        }
        public override Control GetSettingControl()
        {
            // Read-only items get a Label showing the decoded text, and writeable ones get a
            // TextBox prefilled with it.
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

            switch (decodeType)
            {
                case DecodeType.ModemHw:
                    return "Format: [0-65535].[0-255]R[0-255]";
                case DecodeType.ModemFw:
                    return "Format: R[0-255].[0-255]";
                case DecodeType.SignalQ:
                    return "Attenuation";
                default:
                    return "?";
            }
        }
        public override bool IsValid()
        {
            // Signal quality also needs the second register to have a value, since GetValue cannot
            // test the gating bit without it.
            if (decodeType == DecodeType.SignalQ)
            {
                if (GetRelevantPartOfRegisterValue(false) == null) { return false; }
                if (SecondaryDataRegister != null)
                {
                    if (SecondaryDataRegister.Value != null)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            else
            {
                if (GetRelevantPartOfRegisterValue(false) == null) { return false; }
                return true;
            }
        }
        public override string GetValue(bool getSP = false)
        {
            uint val;
            System.Text.StringBuilder ss = new System.Text.StringBuilder();

            if ((GetRelevantPartOfRegisterValue(getSP)) == null)
            {
                return null;
            }
            // For example, val 0x00030201 gives "3.2R1" for ModemHw and "3R2.1" for ModemFw.
            val = GetRelevantPartOfRegisterValue(getSP).Value;
            switch (decodeType)
            {
                case DecodeType.ModemHw:
                    ss.Append(((val & 0xffff0000) >> 16).ToString() + ".");
                    ss.Append(((val & 0x0000ff00) >> 8).ToString() + "R");
                    ss.Append((val & 0x000000ff).ToString());
                    break;
                case DecodeType.ModemFw:
                    ss.Append(((val & 0xffff0000) >> 16).ToString() + "R");
                    ss.Append(((val & 0x0000ff00) >> 8).ToString() + ".");
                    ss.Append((val & 0x000000ff).ToString());
                    break;
                case DecodeType.SignalQ:
                    if (SecondaryDataRegister != null)
                    {
                        if (SecondaryDataRegister.Value != null)
                        {
                            // If the chosen bit of the second register is set, the quality reads
                            // "0". For example, with bit index 2 and a second value of 0b100 it
                            // reads "0"; otherwise it shows the raw value in decimal.
                            if (((SecondaryDataRegister.Value.Value >> SecondatryBitIndex) & 1) != 0)
                            {
                                return "0";
                            }
                            return val.ToString();
                        }
                        return double.NaN.ToString();
                    }
                    break;
            }

            return ss.ToString();
        }
        public override bool SetSettingValue(Control settingControl)
        {
            return SetValue(settingControl.Text);
        }
        //---------------------------------------//

        public bool SetValue(string newValue)
        {
            // Null means the text did not parse into three fields, so nothing is written and the
            // result is false.
            uint? val = calculateValueFromCode(newValue);
            if (val == null)
            {
                return false;
            }
            return UpdateRelevantPartOfRegisterSetpoint(val.Value);
        }
        uint? calculateValueFromCode(string newValue)
        {
            char[] desCharList = { '.', ',', 'R','r' };
            string[] tokens = newValue.Split(desCharList);

            ushort encVal16hi;
            if (!ushort.TryParse(tokens[0], out encVal16hi))
            {
                return null;
            }
            byte encVal8med;
            if (tokens.Length < 2 || !byte.TryParse(tokens[1], out encVal8med))
            {
                return null;
            }
            byte encVal8lo;
            if (tokens.Length < 3 || !byte.TryParse(tokens[2], out encVal8lo))
            {
                return null;
            }
            // Packs the fields back together: "3.2R1" becomes (3<<16)+(2<<8)+1 = 197121 =
            // 0x00030201. "3R2.1" gives the same number, so both GetValue texts round-trip.
            return (uint)((encVal16hi<<16) + (encVal8med<<8) + (encVal8lo));
        }
        public override bool CheckIfSettingValueUnChanged(Control settingControl)
        {
            uint? val = calculateValueFromCode(settingControl.Text);
            // The comparison is between nullable uints, so unparsable text counts as unchanged
            // only when the register also has no value.
            return val == GetRelevantPartOfRegisterValue(false);
        }
        public override double ToDouble()
        {
            uint val;
            if ((GetRelevantPartOfRegisterValue(false)) == null)
            {
                return double.NaN;
            }
            val = GetRelevantPartOfRegisterValue(false).Value;
            switch (decodeType)
            {
                case DecodeType.ModemHw:
                    // The upper 16 bits form the integer part and the lower 16 bits the fraction;
                    // 0x00030201 gives 3 + 513/65536 ≈ 3.0078.
                    return ((val & 0xffff0000) >> 16) + ((val & 0x0000ffff) / 65536.0);
                case DecodeType.ModemFw:
                    // The upper 24 bits form the integer part and the low byte the fraction;
                    // 0x00030201 gives 770 + 1/256 ≈ 770.0039.
                    return ((val & 0xffffff00) >> 8) + ((val & 0x000000ff) / 256.0);
                case DecodeType.SignalQ:
                    try
                    {
                        // This reuses the gated text, so a set gating bit gives 0. NaN text, or a
                        // raw value above int.MaxValue, makes int.Parse throw, and the catch
                        // returns NaN.
                        return int.Parse(GetValue());
                    }
                    catch
                    {
                        return double.NaN;
                    }
                default:
                    return double.NaN;
            }
            
        }
        public override string ToString()
        {
            return GetValue(); ;
        }
        public override string setPointToString()
        {
            // Decodes the setpoint part, but for signal quality the gating bit still comes from
            // the second register's current value.
            return GetValue(true);
        }
    }
}
