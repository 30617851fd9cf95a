/*
 * Turns a register part into a scaled floating-point value, raw * gain + offset, reading the raw
 * part as unsigned or signed according to a flag. The constructor reads unit, gain, offset,
 * decimal places and the signed flag from columns 14 to 18 of the tab-separated description line;
 * blank columns give gain 1, offset 0, 0 decimals and unsigned. SetValue applies the inverse
 * scaling and, for signed items, stores negatives as 32-bit two's complement before writing the
 * setpoint. ToString and setPointToString round to the configured decimal places.
 */
using System;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.telemetryStatus.I.data
{
    public class ModemDataNumeric : ModemDataCoreGeneric<double>
    {
        /// <summary>
        /// The description line needs at least 19 columns, since column 18 is always read.
        /// </summary>
        static class descColumn
        {
            public const int Unit = 14;
            public const int Gain = 15;
            public const int Offset = 16;
            public const int DesNumb = 17;
            public const int IsSigned = 18;
        }

        const int firstIndexOfTypeDescriptionLine = 14;

        int decimalPoints;
        double gain = 1;
        double offset = 0;
        string unit = "";
        bool signed;

        public ModemDataNumeric(string statusDescriptionLine, Register[] availableRegisteres, int interval)
            : base(statusDescriptionLine, availableRegisteres, interval)
        {
            type = TypeID.NUMB;
            string[] tokens = statusDescriptionLine.Split('\t');
            unit = tokens[descColumn.Unit];
            if (tokens[descColumn.Gain].Trim() == "")
            {
                gain = 1;
            }
            else
            {
                // Parsed by a helper that accepts either decimal separator.
                gain = EBSUtil.ToDoubleAnyDesimalSeperator(tokens[descColumn.Gain].Trim());
            }
            if (tokens[descColumn.Offset].Trim() == "")
            {
                offset = 0;
            }
            else
            {
                offset = EBSUtil.ToDoubleAnyDesimalSeperator(tokens[descColumn.Offset].Trim());
            }
            if (tokens[descColumn.DesNumb].Trim() == "")
            {
                decimalPoints = 0;
            }
            else
            {
                decimalPoints = Convert.ToInt32(tokens[descColumn.DesNumb].Trim());
            }
            if (tokens[descColumn.IsSigned].Trim() == "")
            {
                signed = false;
            }
            else
            {
                decimalPoints = Convert.ToInt32(tokens[descColumn.DesNumb].Trim());
            }
            // The flag accepts T or F, trimmed and in any case; anything else stops construction
            // with ArgumentException.
            if (tokens[descColumn.IsSigned].Trim().ToUpper() == "T")
            {
                signed = true;
            }
            else if (tokens[descColumn.IsSigned].Trim().ToUpper() == "F" | tokens[descColumn.IsSigned].Trim().ToUpper() == "")
            {
                signed = false;
            }
            else
            {
                throw new System.ArgumentException("Invert value not valid in Status description line", "Item: " + tokens[1] + " value: " + tokens[descColumn.IsSigned]);
            }
        }

        //----------Control interface implementation
        public override string AnythingWrongWithSettingValue(Control settingControl)
        {
            double val;
            // double.TryParse uses the current culture's number format.
            if (!double.TryParse(settingControl.Text, out val))
            {
                return "Could not interpret text value as a floating point numerical value";
            }
            return "";
        }
        public override Control GetSettingControl()
        {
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
            return "Enter valid numerical data";
        }
        public override double GetValue(bool getSP = false)
        {
            // The result is NaN rather than null when there is no value, since the value type is
            // double.
            if (signed)
            {
                if (GetRelevantPartOfRegisterValueSigned(getSP) == null)
                {
                    return double.NaN;
                }
                return GetRelevantPartOfRegisterValueSigned(getSP).Value * gain + offset;
            }
            else
            {
                if (GetRelevantPartOfRegisterValue(getSP) == null)
                {
                    return double.NaN;
                }
                // For example, raw 50 with gain 0.5 and offset -10 gives 15.
                return GetRelevantPartOfRegisterValue(getSP).Value * gain + offset;
            }

        }
        public override bool SetSettingValue(Control settingControl)
        {
            double val;
            if (!double.TryParse(settingControl.Text, out val))
            {
                return false;
            }
            return SetValue(val);
        }
        public override bool CheckIfSettingValueUnChanged(Control settingControl)
        {
            double val;
            if (!double.TryParse(settingControl.Text, out val))
            {
                return false;
            }
            // Compares against the unrounded value, so re-entering a displayed "15.0" when the
            // value is 15.04 counts as changed.
            return val == GetValue();
        }
        public bool SetValue(double newValue)
        {
            if (signed)
            {
                // The cast truncates toward zero: with gain 0.5 and offset 0, -1.7 gives -3.4 and
                // then -3, which the next step turns into 4294967293, its 32-bit two's complement.
                long newRegVal = (long)((newValue - offset) / gain);
                if (newRegVal < 0)
                {
                    newRegVal = newRegVal + 4294967296;
                }
                return UpdateRelevantPartOfRegisterSetpoint((uint)(newRegVal));
            }
            else
            {
                // The inverse of GetValue: 15 with gain 0.5 and offset -10 gives (15+10)/0.5 = 50,
                // with any fraction truncated.
                return UpdateRelevantPartOfRegisterSetpoint((uint)((newValue - offset) / gain));

            }
        }
        
        public override double ToDouble()
        {
            return GetValue();
        }
        //---------------------------------------//
        public override string ToString()
        {
            // For example, 15 with 1 decimal place gives "15.0", and a missing value prints the
            // culture's NaN symbol.
            return GetValue().ToString("F" + decimalPoints.ToString());
        }
        public override string setPointToString()
        {
            
            return GetValue(true).ToString("F" + decimalPoints.ToString());
        }
    }
}
