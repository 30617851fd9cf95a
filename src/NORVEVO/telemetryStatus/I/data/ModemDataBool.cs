using NORVEVO.telemetryStatus.I.reg;
using System;
using System.Linq;
using System.Windows.Forms;

namespace NORVEVO.telemetryStatus.I.data
{
    public class ModemDataBool : ModemDataCoreGeneric<bool?>
    {
        // Column in the description file
        private static class descColumn
        {
            /// <summary>
            /// Columns 10 to 13 of the description line. The line needs at least 14 tab-separated
            /// columns, or indexing in the constructor throws IndexOutOfRangeException.
            /// </summary>
            public const int Invert = 10;
            public const int Unavailable = 11;
            public const int True = 12;
            public const int False = 13;
        };

        // Alphanumirical encodings
        private string unknownString = "?";
        /// <summary>
        /// These defaults, with unknownString, apply only when the matching column is blank.
        /// Otherwise the constructor replaces each with the trimmed column text.
        /// </summary>
        private string falseString = "0";
        private string trueString = "1";

        /// <summary>
        /// When true the bit sense is reversed in both directions: a zero field reads as true, and
        /// SetValue(true) writes 0.
        /// </summary>
        private bool invert;
        const int firstIndexOfTypeDescriptionLine = 10;

        // Constructor
        public ModemDataBool(string statusDescriptionLine, Register[] availableRegisteres, int interval) : base(statusDescriptionLine, availableRegisteres, interval)
        {
            this.type = TypeID.BOOL;
            string[] dataDescription = statusDescriptionLine.Split('\t');

            if (dataDescription[(int)descColumn.Unavailable].Trim() != "")
            {
                unknownString = dataDescription[(int)descColumn.Unavailable].Trim();
            }
            if (dataDescription[(int)descColumn.True].Trim() != "")
            {
                trueString = dataDescription[(int)descColumn.True].Trim();
            }
            if (dataDescription[(int)descColumn.False].Trim() != "")
            {
                falseString = dataDescription[(int)descColumn.False].Trim();
            }

            // Accepts T, F or blank, in any case, and blank means not inverted. Any other text
            // throws ArgumentException, naming the item from the name column.
            if (dataDescription[firstIndexOfTypeDescriptionLine].Trim().ToUpper() == "T")
            {
                invert = true;
            }
            else if (dataDescription[firstIndexOfTypeDescriptionLine].Trim().ToUpper() == "F" | dataDescription[firstIndexOfTypeDescriptionLine].Trim().ToUpper() == "")
            {
                invert = false;
            }
            else
            {
                throw new System.ArgumentException("Invert value not valid in Status description line", "Item: " + dataDescription[descLineName] + " value: " + dataDescription[firstIndexOfTypeDescriptionLine]);
            }
        }

        // Properties
        public string FalseString
        {
            get
            {
                return falseString;
            }
        }
        public string TrueString
        {
            get
            {
                return trueString;
            }
        }
        public string UnknownString
        {
            get
            {
                return unknownString;
            }
        }

        /// <summary>
        /// Trims and lowercases both sides, so " TRUE " matches a configured "true". An empty
        /// result means the text is acceptable.
        /// </summary>
        public override string AnythingWrongWithSettingValue(Control settingControl)
        {
            if (settingControl.Text.ToLower().Trim() == trueString.ToLower().Trim()
            | settingControl.Text.ToLower().Trim() == falseString.ToLower().Trim()
            | settingControl.Text.ToLower().Trim() == unknownString.ToLower().Trim())
            {
                return "";
            }
            else
            {
                return "Text value does not match any valid value";
            }
        }
        public override bool CheckIfSettingValueUnChanged(Control settingControl)
        {
            // The unknown text, compared exactly here, counts as unchanged, so the item is not
            // written. Other text is compared trimmed and case-insensitively with the current read
            // value.
            if (settingControl.Text == unknownString)
            {
                return true;
            }
            if (settingControl.Text.ToLower().Trim() == this.ToString().ToLower().Trim())
                return true;
            return false;
        }
        public override Control GetSettingControl()
        {
            // ModemData is not writable so a simple label is returned
            if (!this.IsWriteable())
            {
                // Items with no setting level get a read-only label showing the current text.
                Label label = new Label();
                label.Text = this.ToString();
                return label;
            }

            // The texts are offered as true, false, unknown, and the box starts on the current
            // read value. A default ComboBox is editable, so typed text still has to pass
            // AnythingWrongWithSettingValue.
            ComboBox comboBox = new ComboBox();
            comboBox.Items.Add(trueString);
            comboBox.Items.Add(falseString);
            comboBox.Items.Add(unknownString);
            comboBox.Text = this.ToString();
            comboBox.SelectionLength = 0;
            
            return comboBox;
        }

        public override string GetSettingControlTooltip()
        {
            System.Text.StringBuilder tip = new System.Text.StringBuilder();
            tip.AppendLine(this.Name)
                .Append("True/Active/Set text: ")
                .AppendLine(trueString);
            tip.Append("False/Not active/Clear text: ")
                .AppendLine(falseString);
            tip.Append("Unknown/Not available/Do not change text: ")
                .AppendLine(unknownString);
            return tip.ToString();
        }

        /// <summary>
        /// Returns null when the register value is null. With getSP the target value is used once
        /// one has been set. Any nonzero field counts as set. Example: mask 0x04, shift 2 and
        /// register 0x05 give field 1, so true, or false when inverted.
        /// </summary>
        public override bool? GetValue(bool getSP = false)
        {
            uint? part = GetRelevantPartOfRegisterValue(getSP);
            if (part == null)
                return null;

            part = GetRelevantPartOfRegisterValue(getSP);

            // Return a reverted logical value if property invert is true
            if (part == 0)
                return invert ? true : false;
            else
                return invert ? false : true;
        }

        /// <summary>
        /// True or false text updates only the setpoint through SetValue. The unknown text leaves
        /// the register untouched but still reports success, and any other text returns false.
        /// </summary>
        public override bool SetSettingValue(Control settingControl)
        {
            if (settingControl.Text.ToLower().Trim() == trueString.ToLower().Trim())
            {
                return SetValue(true);
            }
            if (settingControl.Text.ToLower().Trim() == falseString.ToLower().Trim())
            {
                return SetValue(false);
            }
            if (settingControl.Text.ToLower().Trim() == unknownString.ToLower().Trim())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes 1 or 0 into the masked field of the RegisterRW target value. The base register
        /// must be a RegisterRW, or the cast in UpdateRelevantPartOfRegisterSetpoint throws.
        /// Example: with invert set, SetValue(true) writes 0.
        /// </summary>
        public bool SetValue(bool newValue)
        {
            // Return if the state was updated
            if ((invert) ? !newValue : newValue)
            {
                return UpdateRelevantPartOfRegisterSetpoint(1);
            }
            else
            {
                return UpdateRelevantPartOfRegisterSetpoint(0);
            }
        }
        /// <summary>
        /// Gives NaN, 0 or 1; UpdateDoubleBuffer stores this form for plotting.
        /// </summary>
        public override double ToDouble()
        {
            if (GetValue() == null) return double.NaN;
            if (GetValue() == false) return (0);
            return (1);
        }
        public override string ToString()
        {
            if (GetValue() == null) return unknownString;
            if (GetValue() == false) return falseString;
            return (trueString);
        }

        /// <summary>
        /// Uses the target value once it is set, otherwise the read value, so it can differ from
        /// ToString after a new target is set.
        /// </summary>
        public override string setPointToString()
        {
            if (GetValue(true) == null) return unknownString;
            if (GetValue(true) == false) return falseString;
            return (trueString);
        }
    }
}
