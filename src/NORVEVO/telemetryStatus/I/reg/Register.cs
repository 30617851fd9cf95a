/*
 * Parses one tab-separated register description line into an address, name, polling flag, number
 * format and description, and holds the latest raw 32-bit value read. Writes to Value stamp the
 * time and raise PropertyChanged when the value changes. For continually polled registers, reading
 * Value or calling CheckIfStillValid clears a value older than 2.5 seconds, so a stalled poll
 * shows as unknown. Value reads and writes share lock(this) around the stored value and its
 * timestamp. ToString renders the stored value as 0x-prefixed hex or as decimal, padded to the
 * configured digits, with "?" for unknown.
 */
using System;
using System.Linq;
using System.Text;
using NORVEVO.IxvaNex.File;
using System.IO.Ports;
using System.ComponentModel;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.telemetryStatus.I.reg
{
    public class Register :
        IHasToString,
        IHasHeader,
        INotifyPropertyChanged,
        IStringDisplayAble,
        IStringable,
        IsValidCheck,
        IHasToDouble
    {
        /// <summary>
        /// Column 0 is not read. The line needs at least seven tab-separated columns, or indexing
        /// throws IndexOutOfRangeException.
        /// </summary>
        private enum descColumn
        {
            Adress = 1,
            Name = 2,
            Polling = 3,
            Hex = 4,
            Digits = 5,
            Description = 6
        }

        /// <summary>
        /// Raised with "Value" whenever the stored value changes, including when expiry clears it
        /// to null.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged will raise the PropertyChanged event passing the
        // source property that is being updated
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Value starts null, so the register reads as unknown until it is first set. Polled
        /// registers expire after 2.5 seconds; for others validitySeconds is null, which turns
        /// expiry off.
        /// </summary>
        private void setup(byte address, string name, bool continualPolling, bool hexPrefered = true, int digits = 0)
        {
            this.address = address;
            value = null;
            this.hexPrefered = hexPrefered;
            this.digits = digits;
            this.name = name;
            lastTimeInc = DateTime.MinValue;
            this.continualPolling = continualPolling;

            if (continualPolling)
                validitySeconds = 2.5;
            else
                validitySeconds = null;

        }

        public bool Available { get; set; } = true;

        /// <summary>
        /// Register constructor, set all parameters.
        /// </summary>
        /// <param name="registerDescriptionLine">One line of a tab separated description of a register</param>
        public Register(string registerDescriptionLine)
        {
            byte add;
            string name;
            bool continualPolling;
            bool hexPrefered;
            int digits;
            StringBuilder sb = new StringBuilder();
            string[] splitLine = registerDescriptionLine.Split('\t');

            // Check register name
            name = splitLine[(int)descColumn.Name];

            // Process continual polling input
            if (splitLine[(int)descColumn.Polling].Trim().ToUpper() == "T")
            {
                // Polling accepts T, F or blank in any case, and blank means not polled. Anything
                // else throws ArgumentException naming the item.
                continualPolling = true;
            }
            else if (splitLine[(int)descColumn.Polling].Trim().ToUpper() == "F" | splitLine[(int)descColumn.Polling].Trim() == "")
            {
                continualPolling = false;
            }
            else
            {
                throw new System.ArgumentException("Polling value not valid in regiser description line",
                    "Item: " + name + " value: " + splitLine[(int)descColumn.Polling]);
            }

            // Process hexadecimal input
            if (splitLine[(int)descColumn.Hex].Trim().ToUpper() == "T" | splitLine[(int)descColumn.Hex].Trim() == "")
            {
                // Blank defaults to hex display; only F selects decimal.
                hexPrefered = true;
            }
            else if (splitLine[(int)descColumn.Hex].Trim().ToUpper() == "F")
            {
                hexPrefered = false;
            }
            else
            {
                throw new System.ArgumentException("Hex prefered value not valid in regiser description line",
                    "Item: " + name + " value: " + splitLine[(int)descColumn.Hex]);
            }

            // Process digits input
            digits = Convert.ToInt32(splitLine[(int)descColumn.Digits].Trim());

            // Process register address input
            if (splitLine[(int)descColumn.Adress].Trim().ToUpper().StartsWith("0X"))
            {
                // The base-16 conversion accepts the 0x prefix. The byte cast keeps only the low 8
                // bits, so "0x1A" gives 26 and "0x11A" also gives 26.
                add = (byte)Convert.ToUInt16(splitLine[(int)descColumn.Adress].Trim(), 16);
            }
            else
            {
                // Decimal input is truncated the same way, so "300" gives 44.
                add = (byte)Convert.ToUInt16(splitLine[(int)descColumn.Adress].Trim());
            }

            // generate header line
            descriptionHeader = sb.Append(name).Append(" Address: 0x").Append(add.ToString("X2")).ToString();

            // Process description
            description = splitLine[(int)descColumn.Description].Replace("//",Environment.NewLine);

            // Make register
            setup(add, name, continualPolling, hexPrefered, digits);
        }

        // Properties and getters / setters
        private byte address;
        /// <summary>
        /// Time of the last non-null write; expiry is measured from here.
        /// </summary>
        private DateTime lastTimeInc;
        private string description;
        private string descriptionHeader;
        /// <summary>
        /// Raw register content. Null means never read, expired, or explicitly cleared.
        /// </summary>
        protected uint? value = null;
        private bool continualPolling;
        /// <summary>
        /// A lifted comparison with a null value is false, so a null here keeps values forever.
        /// </summary>
        private double? validitySeconds;
        private bool hexPrefered;
        private int digits;
        private string name;

        public string Name
        {
            get
            {
                return name;
            }
        }

        public uint? Value
        {
            get
            {
                if (Available == false) return null;
                // Check if the last read message is more than validitySeconds seconds ago
                // The check and the clear hold the setter's lock, so a value written meanwhile is
                // not lost.
                if (continualPolling) lock (this)
                {
                    TimeSpan ts = DateTime.Now - lastTimeInc;
                    // Example: a polled register set at time t and read at t+3 s gives 3 > 2.5, so
                    // it is cleared and PropertyChanged fires. Read at t+2 s, it is kept.
                    if (validitySeconds < ts.TotalSeconds && validitySeconds != null && value != null)
                    {
                        value = null;
                        NotifyPropertyChanged("Value");
                    }
                }

                return value;
            }

            set
            {
                lock (this)
                {
                    // Only a real change notifies listeners. The timestamp below is refreshed on
                    // every non-null write, so re-reading the same value keeps it from expiring.
                    // Writing null does not move the timestamp.
                    if (this.value != value)
                    {
                        this.value = value;
                        NotifyPropertyChanged("Value");
                    }

                    if(value != null)
                        lastTimeInc = DateTime.Now;
                }
            }
        }

        public string TextValue
        {
            get
            {
                return this.ToString();
            }
        }

        public byte Address
        {
            get
            {
                return address;
            }

        }

        public bool ContinualPolling
        {
            get
            {
                return continualPolling;
            }

        }

        public DateTime LastTimeInc
        {
            get
            {
                return lastTimeInc;
            }

        }

        public string Description
        {
            get
            {
                
                // Header line "Name Address: 0xNN", a line break from FileUtil, then the
                // description with each "//" turned into a line break.
                return descriptionHeader+FileUtil.GetValidEndOfLine()+description;
            }

        }

        public uint? checkMessage()
        {
            return null;
        }

        /// <summary>
        /// Applies the same expiry rule as the Value getter, then reports whether a value remains.
        /// It reads the field directly, so Available is not consulted.
        /// </summary>
        public bool CheckIfStillValid()
        {
            // Check if the last read message is more than validitySeconds seconds ago
            if (continualPolling)
            {
                TimeSpan ts = DateTime.Now - lastTimeInc;
                if (validitySeconds < ts.TotalSeconds && validitySeconds != null && value != null)
                {
                    value = null;
                    NotifyPropertyChanged("Value");
                }

            }

            if (value == null)
                return false;
            else
                return true;
        }

        public string getFormatPreString()
        {
            if (hexPrefered) return "0x";
            else return "";
        }
        public string getFormatString()
        {
            // The digits set the minimum width. Example: digits 4 and value 26 give "x4", rendered
            // as "0x001a"; digits 0 gives "0x1a". Decimal with digits 3 gives "026".
            if (hexPrefered) return "x" + digits.ToString();
            else return "d" + digits.ToString();
        }

        public override string ToString()
        {
            // Reads the field directly, so an expired value still prints until Value or
            // CheckIfStillValid clears it.
            if (this.value == null) return "?";
            uint value = (uint)this.value;
            return this.getFormatPreString() + value.ToString(this.getFormatString());

        }

        public double ToDouble()
        {
            if (this.value == null) return double.NaN;
            uint value = (uint)this.value;
            return value;
        }

        /// <summary>
        /// Unlike ToString(), adds no 0x prefix and uses the caller's format.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            if (this.value == null) return "?";
            uint value = (uint)this.value;
            return value.ToString(format, provider);
        }

        public string Header
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Goes through the Value getter, so both Available and expiry apply.
        /// </summary>
        public bool IsValid()
        {
            if (Value == null) return false;
            else return true;
        }
    }
}
