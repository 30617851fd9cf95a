using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I.reg;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NORVEVO.telemetryStatus.I.data
{
    /// <summary>
    /// base class for data items read from the modem(s)
    /// </summary>
    public abstract class ModemDataCore : IStringDisplayAble,
        IStringable,
        IHasToString,
        IHasHeader,
        IsValidCheck,
        IStringAndSettingAble,
        IHasToDouble,
        IHasConditionalWritability,
        IHasCatagory

    {
        /// <summary>
        /// Number of values to store in buffer (48 hours) when plotting and reading with 500 ms intervals
        /// </summary>
        protected const int bufferSize = (48 * 60 * 60 * 2);

        /// <summary>
        /// Points to the column in the description file that holds the name
        /// </summary>
        protected const int descLineName = 1;

        /// <summary>
        /// Data item columns; column 0 is never read. Subclasses read their own columns from 9
        /// upward.
        /// </summary>
        private enum descColumn
        {
            Name = 1,
            Register = 2,
            Mask = 3,
            Shift = 4,
            Dynamic = 5,
            Status = 6,
            Setting = 7,
            Description = 8
        }

        // Serializable properties
        private string description;
        private uint mask;
        private string name;
        private int rightShift;
        private AccessLevel settingLevel;
        private AccessLevel statusLevel;

        // Non serializable properties
        /// <summary>
        /// Described the name of the hardware register from with the value is extracted
        /// </summary>
        public Register baseRegister;

        /// <summary>
        /// Indicates when the data item should be updated
        /// </summary>
        protected AccessLevel dynamicLevel;

        /// <summary>
        /// Indicates if the buffers on the data is active that is if bufferGraphAlternate are filled
        /// </summary>
        protected bool hasBuffer = false;

        /// <summary>
        /// Data type of data item
        /// </summary>
        protected TypeID type;

        // For alternative plot with time resolution
        private List<double> bufferGraphAlternate;
        private List<double> bufferGraphAlternateAverage;

        private List<double> bufferGraphAlternateTimeStamps;

        private DateTime bufferGraphAlternateLastUpdated;
        private double bufferGraphAlternateLastValue = double.NaN;
        private double bufferGraphAlternateAveragedLastValue = double.NaN;

        private bool isConditionalyVisible;
        private ModemDataBool ConditionalVisiblityBool;
        private bool conditialVisibilityInverted;

        /// <summary>
        /// Gets the description of the data item
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
        }

        /// <summary>
        /// Gets the dynamic level of the data item
        /// </summary>
        public AccessLevel DynamicLevel
        {
            get
            {
                return dynamicLevel;
            }
        }

        /// <summary>
        /// Gets the header of the data item
        /// </summary>
        public string Header
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Gets the name of the data item
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Gets the setting level of the data item
        /// </summary>
        public AccessLevel SettingLevel
        {
            get
            {
                return settingLevel;
            }
        }

        /// <summary>
        /// Gets the status level of thedata iten
        /// </summary>
        public AccessLevel StatusLevel
        {
            get
            {
                return statusLevel;
            }
        }

        /// <summary>
        /// Gets the text value of the data item.
        /// </summary>
        public string Texten
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Gets the type of the data item
        /// </summary>
        public TypeID Type
        {
            get
            {
                return type;
            }
        }

        /// <summary>
        /// Gets if the ModemData is shown
        /// </summary>
        public bool IsConditionalyVisible
        {
            get
            {
                return isConditionalyVisible;
            }
            set
            {
                isConditionalyVisible = value;
            }
        }

        // For alternative plot with time resolution

        /// <summary>
        /// Gets the time the last buffered data was aquired
        /// </summary>
        /// <returns></returns>
        public DateTime BufferDoubleGetLastUpdated()
        {
            return bufferGraphAlternateLastUpdated;
        }

        /// <summary>
        /// Gets the last value put in the buffer. Get last element of BufferDouble
        /// </summary>
        /// <returns></returns>
        public double BufferDoubleGetLastValue() {
            // With averaging switched on, numeric items report the 60-sample running average
            // instead of the raw value.
            if ((GlobalVariables.PlottUseAverage) && this is ModemDataNumeric)
                return bufferGraphAlternateAveragedLastValue;
            return bufferGraphAlternateLastValue;
        }

        public double BufferAverageDoubleGetLastValue()
        {
            return bufferGraphAlternateAveragedLastValue;
        }

        /// <summary>
        /// Gets the values of the buffer for ModemData object in a list
        /// </summary>
        /// <param name="getTimeStamp">True if the time stamps are requested</param>
        /// <returns></returns>
        public List<double> GetBufferDouble(bool getTimeStamp = false)
        {
            // These return copies taken under the lock, so callers can read them while
            // AddToBufferGraphAlternate keeps changing the buffers.
            lock (this)
            {
                if (getTimeStamp)
                {
                    return bufferGraphAlternateTimeStamps.ToList();
                }
                else
                {
                    if ((GlobalVariables.PlottUseAverage) && this is ModemDataNumeric)
                        return bufferGraphAlternateAverage.ToList();
                    return bufferGraphAlternate.ToList();
                }
            }
        }

        /// <summary>
        /// Gets the averaged values of the buffer for ModemData object in a list
        /// </summary>
        /// <param name="getTimeStamp">True if the time stamps are requested</param>
        /// <returns></returns>
        public List<double> GetAveragedBufferDouble(bool getTimeStamp = false)
        {
            lock (this)
            {
                if (getTimeStamp)
                {
                    return bufferGraphAlternateTimeStamps.ToList();
                }
                else
                {
                    if (this is ModemDataNumeric)
                        return bufferGraphAlternateAverage.ToList();
                    return bufferGraphAlternate.ToList();
                }
            }
        }

        /// <summary>
        /// Returns the last numberOfValues entries, or all of them if there are fewer. The lists
        /// are null for items without a buffer, and that NullReferenceException is caught and
        /// returned as null.
        /// </summary>
        public List<double> GetAveragedBufferDouble(int numberOfValues, bool getTimeStamp = false)
        {
            lock (this)
            {
                try
                {
                    if (!getTimeStamp)
                    {
                        if (this is ModemDataNumeric)
                            return bufferGraphAlternateAverage.Skip(bufferGraphAlternate.Count - numberOfValues).Take(numberOfValues).ToList();
                        return bufferGraphAlternate.Skip(bufferGraphAlternate.Count - numberOfValues).Take(numberOfValues).ToList();
                    }
                    else
                    {
                        return bufferGraphAlternateTimeStamps.Skip(bufferGraphAlternateTimeStamps.Count - numberOfValues).Take(numberOfValues).ToList();
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The sample count is the time span divided by the sampling interval. For example, 10
        /// minutes at 500 ms gives 600000 / 500 = 1200 samples.
        /// </summary>
        public List<double> GetAveragedBufferDouble(TimeSpan timespan, bool getTimeStamp = false)
        {
            return GetAveragedBufferDouble((int)(timespan.TotalMilliseconds / intervalMS), getTimeStamp);
        }

        public List<double> GetBufferDouble(int numberOfValues, bool getTimeStamp = false)
        {
            lock (this)
            {
                try
                {
                    if (!getTimeStamp)
                    {
                        if ((GlobalVariables.PlottUseAverage) && this is ModemDataNumeric)
                            return bufferGraphAlternateAverage.Skip(bufferGraphAlternateAverage.Count - numberOfValues).Take(numberOfValues).ToList();
                        return bufferGraphAlternate.Skip(bufferGraphAlternate.Count - numberOfValues).Take(numberOfValues).ToList();
                    }
                    else
                    {
                        return bufferGraphAlternateTimeStamps.Skip(bufferGraphAlternateTimeStamps.Count - numberOfValues).Take(numberOfValues).ToList();
                    }
                }
                catch
                {
                    return null;
                }
            }
        }

        public List<double> GetBufferDouble(TimeSpan timespan, bool getTimeStamp = false)
        {
            if ((GlobalVariables.PlottUseAverage) && this is ModemDataNumeric)
                return GetAveragedBufferDouble((int)(timespan.TotalMilliseconds / intervalMS), getTimeStamp);
            else
                return GetBufferDouble((int)(timespan.TotalMilliseconds / intervalMS), getTimeStamp);
        }

        /// <summary>
        /// ModemData data has the ability to enter a number of non valid values some of these are " ","?",""
        /// If this is the case ot returns false else returns true
        /// </summary>
        /// <returns>Bool one of valid or invalid</returns>
        public virtual bool IsValid()
        {
            if ((GetRelevantPartOfRegisterValue(getSP: false)) == null)
                return false;
            return true;
        }

        /// <summary>
        /// Checks if ModemData object has write priviledges
        /// </summary>
        /// <returns></returns>
        public bool IsWriteable()
        {
            return settingLevel < AccessLevel.NotAvailable;
        }

        /// <summary>
        /// Checks if ModemData object has write priviledges and is writable at any given acces level of the argument
        /// </summary>
        /// <returns></returns>
        public bool IsWriteable(AccessLevel user)
        {
            // Lower AccessLevel values are less restricted. The item is writable when its setting
            // level is below NotAvailable and no higher than the user's level.
            return (this.settingLevel < AccessLevel.NotAvailable) && (!(this.settingLevel > user));
        }

        /// <summary>
        /// Checks if modemdata object is handle by a conditional boolean.
        /// </summary>
        /// <returns>status variable</returns>
        public bool IsCurrentlyWritable()
        {
            // When the linked bool is unknown, it defaults to the invert flag, which makes the
            // comparison false, so the item is not writable. Otherwise the item is writable when
            // the bool differs from the invert flag, that is, true when not inverted.
            if (this.IsConditionalyVisible)
                return conditialVisibilityInverted != ConditionalVisiblityBool.Value.GetValueOrDefault(conditialVisibilityInverted);
            return true;
        }

        // Buffer handlers

        /// <summary>
        /// Picks up the current value of the ModemData object and stores an item i double matrices as needed if the object has capabilities for buffering.
        /// </summary>
        public void UpdateDoubleBuffer()
        {
            if (hasBuffer == true)
            {
                AddToBufferGraphAlternate(ToDouble());
            }
        }

        /// <summary>
        /// Gets the parts of the register that is masked by the register's mask and
        /// shifted the register's rightShift amount.
        /// </summary>
        /// <returns>The relevant part of the register value as an uint</returns>
        protected uint? GetRelevantPartOfRegisterValue(bool getSP = false)
        {
            // The setpoint is used only when the register is a RegisterRW with a target set. A
            // failed cast lands in the catch and falls back to the value read.
            if (getSP)
            {
                try
                {
                    RegisterRW baseReg = (RegisterRW)baseRegister;
                    if (baseReg.TargetBeenSet)
                    {
                        return (baseReg.TargetValue & mask) >> rightShift;
                    }
                    else
                    {
                        return getRelevantPartofActualRegisterValue();
                    }
                }
                catch
                {
                    return getRelevantPartofActualRegisterValue();
                }
            }
            else
            {
                return getRelevantPartofActualRegisterValue();
            }
        }

        /// <summary>
        /// Gets the parts of the register that is masked by the register's mask and
        /// shifted the register's rightShift amount. Interprets the masked register field as a signed value. This
        /// implementation requires that the mask is a single range of bits.
        /// </summary>
        /// <param name="getSP">If set the targetValue is returned</param>
        /// <returns>The relevant part of the register value as an int</returns>
        protected int? GetRelevantPartOfRegisterValueSigned(bool getSP = false)
        {
            if (getSP)
            {
                try
                {
                    RegisterRW baseReg = (RegisterRW)baseRegister;
                    if (baseReg.TargetBeenSet)
                    {
                        return getRelevantPartofSPRegisterValueSigned();
                    }
                    else
                    {
                        return getRelevantPartofActualRegisterValueSigned();
                    }
                }
                catch
                {
                    return getRelevantPartofActualRegisterValueSigned();
                }
            }
            else
            {
                return getRelevantPartofActualRegisterValueSigned();
            }
        }

        private uint? getRelevantPartofActualRegisterValue()
        {
            if (baseRegister.Value == null) return null;
            return (baseRegister.Value & mask) >> rightShift;

        }

        /// <summary>
        /// Sign extension: the loop finds the highest mask bit. If that bit is set in the value,
        /// the bits above the field are filled with ones and 2^32 is subtracted. For example, mask
        /// 0xF0, shift 4, value 0xE0: (0x0E | 0xFFFFFFF0) - 2^32 = -2. A zero mask returns null.
        /// </summary>
        private int? getRelevantPartofActualRegisterValueSigned()
        {
            if (baseRegister.Value == null) return null;

            uint m = 0;
            for (int i = 31; i >= 0; i--)
            {
                m += (uint)1 << i;
                if ((mask & m) != 0)
                {
                    if ((mask & m & baseRegister.Value) != 0)
                        return (int)(((baseRegister.Value >> rightShift) | ~(mask >> rightShift)) - (0xFFFFFFFF + (long)1));
                    else
                        return (int)(baseRegister.Value & mask) >> rightShift;
                }
            }
            return null;
        }

        private int? getRelevantPartofSPRegisterValueSigned()
        {
            RegisterRW baseReg = (RegisterRW)baseRegister;
            uint m = 0;
            for (int i = 31; i >= 0; i--)
            {
                m += (uint)1 << i;
                if ((mask & m) != 0)
                {
                    if ((mask & m & baseReg.TargetValue) != 0)
                        return (int)(((baseReg.TargetValue >> rightShift) | ~(mask >> rightShift)) - (0xFFFFFFFF + (long)1));
                    else
                        return (int)(baseReg.TargetValue & mask) >> rightShift;
                }
            }
            return null;
        }

        // Register handlers

        /// <summary>
        /// Update the setpoint part of the register that is handling this data item.
        /// </summary>
        /// <param name="value">Value to be updated in the part of the register</param>
        protected bool UpdateRelevantPartOfRegisterSetpoint(uint value)
        {
            // Read-modify-write under the register lock, so items that share a register can each
            // change only their own bits. The value is shifted into place and masked, so any bits
            // wider than the field are dropped.
            lock (baseRegister)
            {
                ((RegisterRW)baseRegister).TargetValue = (((RegisterRW)baseRegister).TargetValue & (~mask)) | ((value << rightShift) & mask);
            }
            return true;
        }

        /// <summary>
        /// Zeroes the setting connected to the data item. If this is a maskes boolean all masked bits are zeroed.
        /// </summary>
        /// <returns></returns>
        public bool ZeroSetting(object ownerModem = null)
        {
            // Check if modem data is wirtable
            bool retVal;
            if (this.IsWriteable())
            {
                // Change register value / set point
                if (UpdateRelevantPartOfRegisterSetpoint(0))
                {
                    // Register create a command byte string to be put in the write buffer, which later is pulled by the read thread in the modem
                    if (ownerModem != null)
                    {
                        try
                        {
                            retVal = ((Modem)ownerModem).CommitSingleRegisterToModem((RegisterRW)this.baseRegister);
                        }
                        catch
                        {
                            retVal = false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// Add a value to the graph buffer that is handing the alternative plot system
        /// </summary>
        /// <param name="value"></param>
        private void AddToBufferGraphAlternate(double value, DateTime? time = null)
        {
            // The raw list, the timestamp list and the average list are trimmed and filled
            // together, so their indexes stay aligned.
            lock (this)
            {
                // Remove the first element if full
                if (bufferGraphAlternate.Count == bufferSize)
                {
                    bufferGraphAlternate.RemoveAt(0);
                    bufferGraphAlternateTimeStamps.RemoveAt(0);
                    if (this is ModemDataNumeric)
                        bufferGraphAlternateAverage.RemoveAt(0);
                }

                DateTime timestamp;
                if (time == null)
                {
                    timestamp = DateTime.Now;
                }
                else
                {
                    timestamp = (DateTime)time;
                }

                bufferGraphAlternateLastValue = value;
                bufferGraphAlternateLastUpdated = DateTime.Now;
                bufferGraphAlternate.Add(value);
                // Timestamps are stored as OLE Automation doubles.
                bufferGraphAlternateTimeStamps.Add(timestamp.ToOADate());

                if (this is ModemDataNumeric)
                {
                    // The average covers up to the last 60 samples, including this one; with fewer
                    // samples it averages all of them. A NaN sample keeps the average at NaN until
                    // it drops out of the window.
                    bufferGraphAlternateAveragedLastValue = bufferGraphAlternate.Skip(bufferGraphAlternate.Count - 60).Take(60).Average();
                    bufferGraphAlternateAverage.Add(bufferGraphAlternateAveragedLastValue);
                }
            }
        }

        // IstringAndSettingAble IstringAble Interface

        /// <summary>
        /// Indicates that the setting control holds illegal value for the control type
        /// </summary>
        /// <param name="settingControl">Gives an optional setting control for the function implicit.
        /// If none is provided the one connected to the class is used</param>
        /// <returns>Returns an error using ErrorTool</returns>
        // This method checks that an object has valid values and returns an info string about it
        // The setting control that is checked may be provided as an argument or will just be the SettingControl
        // attribute of a derived type
        public abstract string AnythingWrongWithSettingValue(Control settingControl);

        /// <summary>
        /// Creates a new control as a setting control for that control type
        /// </summary>
        /// <returns>Returns serretting control</returns>
        // This method creates a user interface Control for the data object
        public abstract Control GetSettingControl();

        public abstract bool CheckIfSettingValueUnChanged(Control settingControl);

        /// <summary>
        /// Creates a tooltip with all ext in the controls connected to the data object
        /// </summary>
        /// <returns></returns>
        // This method creates a tool tip for a setting control
        public abstract string GetSettingControlTooltip();

        /// <summary>
        /// When this method is invoked the settingcontrol value is interpreted and the simlated state in the register is updated
        /// </summary>
        /// <param name="value">Value holding control is the  serretting control</param>
        /// <returns>Bool indicating the processing went well</returns>
        // This method parses the value of the updated setting given by a setting control
        public abstract bool SetSettingValue(Control settingControl);

        // IhasToDouble

        /// <summary>
        /// Provides a double representation of the data item to be used if the item has to be plotted together with other items
        /// </summary>
        /// <returns>Returns a double value</returns>
        // This method converts the value of an object into a double, if the object is logical it is converted to 0 or 1.
        public abstract double ToDouble();

        // IhasToString Ihasheader interface

        /// <summary>
        /// Toring provides a string representation of the current status of the data object containing value and unit 
        /// </summary>
        /// <returns>The ToData Textual representation</returns>
        //The method returns the value of the ModemData object with a unit
        public abstract override string ToString();

        /// <summary>
        /// A string representation of the setpoint fo the object used for transmit to the modem.
        /// </summary>
        /// <returns></returns>
        public abstract string setPointToString();

        protected int intervalMS = 500;

        public string CatagoryMajor { get; set; } = "";

        public string CatagoryMinor { get; set; } = "";

        /// <summary>
        /// The description line must have at least nine tab-separated fields. The register named in
        /// column 2 must already be in availableRegisteres; names are matched without regard to
        /// case, and the first match wins.
        /// </summary>
        public ModemDataCore(string statusDescriptionLine, Register[] availableRegisteres, int bufferInterval)
        {
            bufferGraphAlternateLastUpdated = DateTime.Now;
            intervalMS = bufferInterval;
            bool foundLevel = false;

            string[] StatusDescriptionArray = statusDescriptionLine.Split('\t');
            name = StatusDescriptionArray[(int)descColumn.Name].Trim();
            description = StatusDescriptionArray[(int)descColumn.Description].Trim().Replace("//",Environment.NewLine);
            // A blank mask means the whole register (0xFFFFFFFF) with no shift. The mask column is
            // always read as hex, with or without a 0x prefix.
            if (StatusDescriptionArray[(int)descColumn.Mask].Trim() == "")
            {
                mask = uint.MaxValue;
            }
            else
            {
                mask = Convert.ToUInt32(StatusDescriptionArray[(int)descColumn.Mask].Trim(), 16);
            }

            // Shift
            if (StatusDescriptionArray[(int)descColumn.Shift].Trim() == "")
            {
                rightShift = 0;
            }
            else
            {
                rightShift = Convert.ToInt32(StatusDescriptionArray[(int)descColumn.Shift].Trim());
            }

            // Register
            string possibleRegisterName = StatusDescriptionArray[(int)descColumn.Register].Trim().ToUpper();
            baseRegister = null;
            foreach (Register avReg in availableRegisteres)
            {
                if (avReg.Name.ToUpper() == possibleRegisterName)
                {
                    baseRegister = avReg;

                    // Register is found no need to search longer
                    break;
                }
            }
            if (baseRegister == null)
            {
                throw new System.ArgumentException("Register name not found in Data description line", "Data item: " + name + "  Register name: " + possibleRegisterName);
            }

            // A blank level means NotAvailable.
            foundLevel = false;
            foreach (AccessLevel availA in (AccessLevel[])Enum.GetValues(typeof(AccessLevel)))
            {
                if (availA.ToString().Trim().ToUpper() == StatusDescriptionArray[(int)descColumn.Status].Trim().ToUpper())
                {
                    statusLevel = availA;
                    foundLevel = true;
                    break;
                }
            }
            if (StatusDescriptionArray[(int)descColumn.Status].Trim().ToUpper() == "")
            {
                statusLevel = AccessLevel.NotAvailable;
                foundLevel = true;
            }
            if (foundLevel == false)
            {
                throw new System.ArgumentException("StatusLevel value not valid in Data description line",
                    "Data item: " + name + " value: " + StatusDescriptionArray[(int)descColumn.Status]);
            }



            foundLevel = false;
            foreach (AccessLevel availA in (AccessLevel[])Enum.GetValues(typeof(AccessLevel)))
            {
                if (availA.ToString().Trim().ToUpper() == StatusDescriptionArray[(int)descColumn.Setting].Trim().ToUpper())
                {
                    settingLevel = availA;
                    // An explicit Unspecified setting level becomes Advanced, while a blank
                    // setting level means not writable.
                    if (settingLevel == AccessLevel.Unspecified)
                    {
                        settingLevel = AccessLevel.Advanced;
                    }

                    foundLevel = true;
                    break;
                }
            }
            if (StatusDescriptionArray[(int)descColumn.Setting].Trim().ToUpper() == "")
            {
                settingLevel = AccessLevel.NotAvailable;
                foundLevel = true;
            }
            if (foundLevel == false)
            {
                throw new System.ArgumentException("SettingLevel value not valid in Data description line",
                    "Data item: " + name + " value: " + StatusDescriptionArray[(int)descColumn.Setting]);

            }

            foundLevel = false;
            foreach (AccessLevel availA in (AccessLevel[])Enum.GetValues(typeof(AccessLevel)))
            {
                if (availA.ToString().Trim().ToUpper() == StatusDescriptionArray[(int)descColumn.Dynamic].Trim().ToUpper())
                {
                    dynamicLevel = availA;
                    foundLevel = true;
                    break;
                }
            }
            if (StatusDescriptionArray[(int)descColumn.Dynamic].Trim().ToUpper() == "")
            {
                dynamicLevel = AccessLevel.NotAvailable;
                foundLevel = true;
            }
            if (foundLevel == false)
            {
                throw new System.ArgumentException("DynamicLevel value not valid in Data description line",
                    "Data item: " + name + " value: " + StatusDescriptionArray[(int)descColumn.Dynamic]);
            }

            //Special handling of buffer for alternative plot when automatic plot is used
            if (dynamicLevel < AccessLevel.Unattended)
            {
                hasBuffer = true;
                bufferGraphAlternate = new List<double>(bufferSize);
                if (this is ModemDataNumeric)
                    bufferGraphAlternateAverage = new List<double>(bufferSize);
                bufferGraphAlternateTimeStamps = new List<double>(bufferSize);

                statusLevel = AccessLevel.NotAvailable;
            }
        }
        public void MakeConditionalyVisible(ModemDataBool linkedConditionalControlData, bool isInverted)
        {
            this.IsConditionalyVisible = true;
            this.ConditionalVisiblityBool = linkedConditionalControlData;
            this.conditialVisibilityInverted = isInverted;
        }

    }

    /// <summary>
    /// Adds a typed Value property, which reads the measured value and not the setpoint.
    /// </summary>
    public abstract class ModemDataCoreGeneric<T> : ModemDataCore
    {
        /// <summary>
        /// Gets the value of the data item either setpoint or measured value
        /// </summary>
        public T Value
        {
            get
            {
                return GetValue();
            }
        }

        public abstract T GetValue(bool getSP = false);

        // Constuctor
        public ModemDataCoreGeneric(string statusDescriptionLine, Register[] availableRegisteres, int interval) : base(statusDescriptionLine, availableRegisteres, interval) { }

    }

}
