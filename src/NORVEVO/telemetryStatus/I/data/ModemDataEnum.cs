/*
 * Maps a register part to named values listed in a tab-separated description line. Column 18 holds
 * the text shown for unknown or 'do not change', and text/value pairs follow from column 19 up to
 * the first blank column. Reading goes from GetValue's raw number through GetStringFromVal to
 * text. Writing goes from the edited text through GetIndexFromString, which returns the matching
 * number rather than a list position, to the setpoint. The unknown text is offered in the editor's
 * list but maps to no number, so choosing it writes nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using NORVEVO.telemetryStatus.I.reg;
using NORVEVO.IxvaNex.Utility;
using System;

namespace NORVEVO.telemetryStatus.I.data
{
    public class ModemDataEnum : ModemDataCoreGeneric<int?>
    {
        static class descColumn
        {
            public const int Unknown = 18;
            public const int ListStart = 19;
        }

        const int firstIndexOfTypeDescriptionLine = 18; 

        /// <summary>
        /// Parallel lists where enumTexts[i] names enumVals[i]; the constructor adds to both in the
        /// same step.
        /// </summary>
        List<string> enumTexts = new List<string>();
        List<uint> enumVals = new List<uint>();
        string invalidText = "?";

        public ModemDataEnum(string statusDescriptionLine, Register[] availableRegisteres, int interval)
            : base(statusDescriptionLine, availableRegisteres, interval)
        {
            type = TypeID.ENUM;

            string[] tokens = statusDescriptionLine.Split('\t');
            // A blank column keeps "?" as the unknown text.
            if (tokens[firstIndexOfTypeDescriptionLine].Trim() == "")
            {
                invalidText = "?";
            }
            else
            {
                invalidText = tokens[firstIndexOfTypeDescriptionLine].Trim();
            }
            int index = firstIndexOfTypeDescriptionLine+1;
            // Reads text/value pairs; for example, the columns "Off","0","On","1","" give Off→0
            // and On→1. Convert.ToUInt32 throws FormatException if a value column is not a number.
            while ( index< tokens.Length)
            {
                if (tokens[index].Trim() == "")
                {
                    break;
                }
                enumTexts.Add(tokens[index++]);
                enumVals.Add(Convert.ToUInt32(tokens[index++]));
                
            }

        }

        //----------Control interface implementation

        public override string AnythingWrongWithSettingValue(Control settingControl)
        {
            // Accepts a listed text or the unknown text. Both are matched case-insensitively, and
            // the unknown text is also compared trimmed.
            if (GetIndexFromString(settingControl.Text)== -1)
            {
                if (settingControl.Text.ToLower().Trim() == invalidText.Trim().ToLower())
                {
                    return "";
                }
                else
                {
                    return "Text value does not match a valid enum value, not is it the text associated with 'do not change'";
                }
            }
            return "";

        }


        public uint[] GetEnumNumberValues()
        {
            return enumVals.ToArray();
        }

        public string[] GetEnumTextValues()
        {
            return enumTexts.ToArray();
        }
        /// <summary>
        /// Matches case-insensitively without trimming and returns the enum number of the first
        /// matching text, or -1 when none matches.
        /// </summary>
        public int GetIndexFromString(string text)
        {
            for (int i = 0; i < enumTexts.Count(); i++)
            {
                if (text.ToUpper() == enumTexts[i].ToUpper())
                {
                    return (int)enumVals[i];
                }
            }
            return -1;
        }
        public override Control GetSettingControl()
        {
            if (!IsWriteable())
            {
                System.Windows.Forms.Label l = new Label();
                l.Text = this.ToString();
                return l;
            }
            else
            {
                ComboBox c = new ComboBox();
                foreach (string s in enumTexts)
                {
                    c.Items.Add(s);
                }
                // The unknown text is offered last so the user can leave the value as it is.
                c.Items.Add(invalidText);
                c.Text = this.ToString();
                c.SelectionLength = 0;
                return c;
            }
        }
        public override string GetSettingControlTooltip()
        {
            StringBuilder ss = new StringBuilder();
            ss.AppendLine(Name);
            for (int i = 0; i < enumTexts.Count; i++)
            {
                ss.Append(enumTexts[i]).Append("\t(").Append(enumVals[i].ToString()).AppendLine(")");
            }
            ss.Append(invalidText).Append("\t(").Append("Unknown/Not available/Do not change").Append(")");
            return ss.ToString();
        }
        public string GetStringFromVal(int val)
        {
            for (int i = 0; i < enumVals.Count(); i++)
            {
                if (val == enumVals[i])
                {
                    return enumTexts[i];
                }
            }
            // Numbers that are not in the list show as the unknown text.
            return invalidText;
        }
        public override int? GetValue(bool getSP = false)
        {
            if ((GetRelevantPartOfRegisterValue(getSP)) == null)
            {
                return null;
            }
            return (int)GetRelevantPartOfRegisterValue(getSP);
        }
        public bool IsValidValue(int val)
        {
            if (enumVals.Contains((uint)val))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool IsValidValue(string val)
        {
            if (GetIndexFromString(val) != -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool SetSettingValue(Control settingControl)
        {
            return SetValue(settingControl.Text);
        }
        public bool SetValue(string text)
        {
            int index = GetIndexFromString(text);
            if (index == -1)
            {
                return false;
            }
            // The returned enum number is written as-is; for example, "On" with the pair On→1
            // writes 1.
            return UpdateRelevantPartOfRegisterSetpoint((uint)index);
        }
        public override bool CheckIfSettingValueUnChanged(Control settingControl)
        {
            // An exact, case-sensitive match with the unknown text counts as unchanged, so that
            // choice never leads to a write.
            if (invalidText == settingControl.Text)
            {
                return true;
            }
            // A missing reading is compared as -1, so in that case an unmatched text also counts
            // as unchanged.
            if (GetIndexFromString(settingControl.Text) == (GetValue() == null ? -1 : GetValue()))
            {
                return true;
            }
            return false;
        }
        public bool SetValue(int val)
        {
            // Only numbers found in enumVals are written; any other number returns false.
            if (IsValidValue(val))
            {
                return UpdateRelevantPartOfRegisterSetpoint((uint)val);
            }
            else
            {

                return false;
            }
        }
        public override double ToDouble()
        {
            // The enum number itself is the numeric value, and no reading gives NaN.
            if (GetValue() == null) { return Double.NaN; }
            return GetValue().Value;
        }
        //---------------------------------------//
        public override string ToString()
        {
            if (GetValue() == null)
            {
                // No reading shows the unknown text.
                return invalidText;
            }
            int val = GetValue().Value;
            return GetStringFromVal(val); ;
        }
        public override string setPointToString()
        {
            if (GetValue(true) == null)
            {
                return invalidText;
            }
            int val = GetValue(true).Value;
            return GetStringFromVal(val); ;
        }
    }
}
