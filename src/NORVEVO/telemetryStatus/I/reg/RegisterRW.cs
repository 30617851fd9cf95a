/*
 * Adds a target value to a register for writing. Until a target is set, TargetValue follows the
 * read value. Setting it marks the register as having a target. getWriteCommand builds the write
 * frame from TargetValue and Address, and IsRegisterUpToDate compares the target with the value
 * read back.
 */
namespace NORVEVO.telemetryStatus.I.reg
{
    public class RegisterRW : Register
    {
        private bool targetBeenSet;
        private string writeString;
        private uint targetValue;

        public uint TargetValue
        {
            get
            {
                // Before any target is set, reading TargetValue copies the current read value. A
                // masked update then starts from the real register bits rather than from zero.
                if (!targetBeenSet && Value != null)
                {
                    targetValue = (uint)Value;
                }
                return targetValue;
            }
            set
            {
                targetValue = value;
                targetBeenSet = true;
            }
        }

        public bool TargetBeenSet
        {
            get
            {
                return targetBeenSet;
            }
        }

        public void UndoTargetSet()
        {
            targetBeenSet = false;
            // Resets the target to the read value. If Value is null, the cast throws
            // InvalidOperationException.
            targetValue = (uint)Value;
        }

        public RegisterRW(string registerDescriptionLine) : base(registerDescriptionLine)
        {
        }

        public string getWriteCommand()
        {
            // The frame is the protocol's write command, built on each call, so it carries the
            // current TargetValue.
            byte[] bytes = Protocol.RegisterWrite.GetStringCommandWriteRegister(TargetValue, Address).ToArray();
            // Latin-1 maps every byte to the char of the same code, so bytes of 0x80 and above
            // round-trip through the string.
            writeString = System.Text.Encoding.GetEncoding(28591).GetString(bytes);
            return writeString;
        }

        public bool IsRegisterUpToDate()
        {
            try
            {
                if (TargetBeenSet)
                {
                    // A null read value makes the cast throw; that is caught, so the register
                    // reports not up to date until it is read.
                    if (TargetValue == (uint)value)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
