using System;
using System.Collections.Generic;
using System.Linq;

namespace NORVEVO.telemetryStatus.I
{
    public static class Protocol
    {
        /// <summary>
        /// Class only holding constants. 
        /// </summary>
        public class Core
        {
            #region Constants

            /// <summary>
            /// STX value received and send
            /// </summary>
            public const byte STXvalue = 2;

            /// <summary>
            /// ECT value received and send
            /// </summary>
            public const byte ETXvalue = 3;

            #endregion
        }
        /// <summary>
        /// Class only holding command bytes inorder to interact with a register inside the system.
        /// </summary>
        public class Register : Core
        {
            #region Constants

            /// <summary>
            /// The length of a command for setting and reading a register inside the system.
            /// </summary>
            public const byte CmdLength = 7;

            /// <summary>
            /// The length of the reply for a command for setting and reading a register inside the system.
            /// </summary>
            public const byte ReplyLength = 7;

            /// <summary>
            /// Index in the command/reply array where the STX bit is.
            /// </summary>
            public const byte StxIndex = 0;

            /// <summary>
            /// Index in the command/reply array where the address is.
            /// </summary>
            public const byte AddressIndex = 1;

            /// <summary>
            /// Index in the command/reply array where the MSB of the value to be (Set/Read) is.
            /// </summary>
            public const byte Data0MsbIndex = 2;

            /// <summary>
            /// Index in the command/reply array where the second byte of the value to be (Set/Read) is.
            /// </summary>
            public const byte Data1Index = 3;

            /// <summary>
            /// Index in the command/reply array where the third byte of the value to be (Set/Read) is.
            /// </summary>
            public const byte Data2Index = 4;

            /// <summary>
            /// Index in the command/reply array where the LSB of the value to be (Set/Read) is.
            /// </summary>
            public const byte Data3Index = 5;

            /// <summary>
            /// Index in the command/reply array where the ETX bit is.
            /// </summary>
            public const byte EtxIndex = 6;

            #endregion

            #region To translate command from instrument back into value(s)
            /// <summary>
            /// Will translate the reply into a register value
            /// </summary>
            /// <param name="incommingData">Recived data commin from UART</param>
            /// <returns>null for any error and the value for no error</returns>
            public static uint? GetRegisterValueFromReply(List<byte> incommingData, byte address)
            {
                // Any length other than seven bytes is rejected before indexing, so the fixed
                // index reads below can never go out of range. An empty list also returns null
                // here.
                if (incommingData.Count != ReplyLength)
                    return null;

                // Copied to an array so the checks below index by the named frame positions.
                var arr = incommingData.ToArray();

                // The frame markers are checked before the address, so a misaligned or partial
                // frame returns null rather than being read as data.
                if (arr[StxIndex] != STXvalue)
                    return null;

                if (arr[EtxIndex] != ETXvalue)
                    return null;

                // The reply must echo the address it was asked about. Callers pass the address to
                // compare against the address byte of the reply.
                if (arr[AddressIndex] != address)
                    return null;

                // Big-endian assembly: the bytes 12 34 56 78 in positions two to five give
                // 0x12345678. The sum is built as an int and then cast to uint.
                uint registerValue =    (uint) (arr[Data0MsbIndex] * (1 << 24) + 
                                                arr[Data1Index] * (1 << 16) +
                                                arr[Data2Index] * (1 << 8) + 
                                                arr[Data3Index]);

                // A reply that passes the checks always gives a value, including zero. Null always
                // means the frame was rejected.
                return registerValue;
            }
            #endregion

            #region To create command to be sent to instrument

            /// <summary>
            /// Will construct the command inorder to set (Write) a register in the system
            /// </summary>
            /// <param name="registerValue">The value to be written to the register inside the system</param>
            /// <param name="maskedAddress">The address or address and mask of the register inside the system the value should be written to</param>
            /// <returns></returns>
            protected static List<byte> GetStringRegisterCommandWithMaskedAddress(uint registerValue, byte maskedAddress)
            {
                // Frame layout: STX, address byte, four value bytes from most to least
                // significant, then ETX. Writing 0x12345678 to address 5 gives 02 85 12 34 56 78
                // 03.
                return new List<byte>(new byte[]{   STXvalue, 
                                                    maskedAddress, 
                                                    (byte) (registerValue >> 24),
                                                    (byte) (registerValue >> 16),
                                                    (byte) (registerValue >> 8),
                                                    (byte) (registerValue), 
                                                    ETXvalue});
            }
            #endregion
        }

        /// <summary>
        /// Class only holding commands to be (Read) from a system register 
        /// </summary>
        public class RegisterRead : Register
        {
            #region Constants

            /// <summary>
            /// The mask required added to the address inorder to do a read from a system register.
            /// </summary>
            public const byte OrMaskAddress = 0;
            #endregion


            #region To create command to be sent to instrument
            /// <summary>
            /// Will construct the correct command for reading a register inside the system
            /// </summary>
            /// <param name="address">The address of the register inside the system the value should be read from</param>
            /// <returns></returns>
            public static List<byte> GetStringCommandReadRegister(byte address)
            {
                // A read sends a zero value. Its OR mask is zero, so the address byte goes out
                // unchanged.
                return GetStringRegisterCommandWithMaskedAddress(0, (byte)(address | OrMaskAddress));
            }
            #endregion
        }

        /// <summary>
        /// Class only holding commands to be (Writen) to a system register 
        /// </summary>
        public class RegisterWrite : Register
        {
            #region Constants

            /// <summary>
            /// The mask required added to the address inorder to do a write to a system register.
            /// </summary>
            public const byte OrMaskAddress = 0x80;

            #endregion

            #region To create command to be sent to instrument
            /// <summary>
            /// Will construct the correct command for setting (writeing) a register inside the system
            /// </summary>
            /// <param name="registerValue">The value to be written to the register inside the system</param>
            /// <param name="address">The address of the register inside the system the value should be written to</param>
            /// <returns></returns>
            public static List<byte> GetStringCommandWriteRegister(uint registerValue, byte address)
            {
                // Setting the top bit marks the frame as a write. Address 0x05 becomes 0x85.
                return GetStringRegisterCommandWithMaskedAddress(registerValue, (byte)(address | OrMaskAddress));
            }
            #endregion
        }
    }
}
