/*
 * Checks the definition-file parser TCD_File and the register protocol helpers against the
 * simulated modem's stub definition and hand-built byte frames. The parser tests build TCD_File
 * from the stub text, usually after one Replace that alters or removes a single leader, then read
 * FileLooksOk, FileProblemList and the parsed values and sections. The protocol tests compare read
 * frames, write frames and reply decoding byte for byte. The data-object tests feed register lines
 * and data lines to ModemDataNumeric, ModemDataGeneric and ModemDataCode to see how each maps text
 * to register values.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NORVEVO.IxvaNex.File;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;
using Xunit;

namespace Modem_Register_test.Tests
{
    public class DefinitionAndProtocolTests
    {
        /// <summary>
        /// The generator list given to TCD_File: the stub's generator version 2.1 is accepted
        /// against it, while version 3.0 is rejected.
        /// </summary>
        static readonly int[] Generators = { 0, 1, 2 };
        /// <summary>
        /// Reads the stub file again on every access, so each test edits its own fresh copy of the
        /// text.
        /// </summary>
        static string Stub => File.ReadAllText(SimulatedModem.StubDefinition);

        [Fact]
        public void StubDefinitionParsesWithItsSections()
        {
            var tcd = new TCD_File(Stub, Generators);
            Assert.True(tcd.FileLooksOk, tcd.FileProblemList);
            Assert.Equal("SIM-TS-1", tcd.DefinitionID);
            Assert.Equal(Modem.WirelineEnd.Topside, tcd.WirelineEnd);
            Assert.Equal(1, tcd.RevMajor);
            Assert.Equal(-1, tcd.RevMinor);
            Assert.Equal(2, tcd.PresetSection.Count);
            Assert.StartsWith("RO\t0x00\tSTATUS", tcd.RegisterSection);
        }

        [Fact]
        public void CrlfAndLfDefinitionsGiveTheSameValuesAndSections()
        {
            Assert.Contains("\r\n", Stub);
            // Both copies drop the tab after the selection ID, so the CRLF and LF texts differ
            // only in their line endings and both give the same ID.
            var crlf = new TCD_File(Stub.Replace("Selection ID:\tSIM-TS-1\t", "Selection ID:\tSIM-TS-1"), Generators);
            var lf = new TCD_File(Stub.Replace("\r\n", "\n").Replace("Selection ID:\tSIM-TS-1\t", "Selection ID:\tSIM-TS-1"), Generators);
            Assert.True(crlf.FileLooksOk, crlf.FileProblemList);
            Assert.Equal("SIM-TS-1", crlf.DefinitionID);
            Assert.Equal("SIM-TS-1", lf.DefinitionID);
            // Sections keep the file's own line endings, so the CRLF section is turned into LF
            // before it is compared.
            Assert.Equal(lf.SpesialSection, crlf.SpesialSection.Replace("\r\n", "\n"));
            Assert.Equal(lf.PresetSection[1], crlf.PresetSection[1].Replace("\r\n", "\n"));
        }

        [Fact]
        public void UnsupportedGeneratorAndUnknownWirelineEndAreReported()
        {
            // Version 3.0 is outside the accepted generators, so the file is flagged with the
            // unsupported-definition message.
            var newer = new TCD_File(Stub.Replace("Generator version:\t2.1", "Generator version:\t3.0"), Generators);
            Assert.False(newer.FileLooksOk);
            Assert.Contains("does not support this Telemetry FW definition file", newer.FileProblemList);
            // Built without a generator list, the same 3.0 file passes, so the version is only
            // checked when generators are given.
            Assert.True(new TCD_File(Stub.Replace("Generator version:\t2.1", "Generator version:\t3.0")).FileLooksOk);

            // An unknown wireline end gives its own problem message and does not bring in the
            // generator message.
            var middle = new TCD_File(Stub.Replace("Topside or Downhole:\tTopside", "Topside or Downhole:\tMiddle"), Generators);
            Assert.False(middle.FileLooksOk);
            Assert.Contains("Modem type or Topside/Down load not available.", middle.FileProblemList);
            Assert.DoesNotContain("does not support", middle.FileProblemList);
        }

        [Fact]
        public void MissingLeadersGiveNoValue()
        {
            // Removing the whole revision line, line ending included, leaves DefinitionRev as the
            // empty string and adds a problem.
            var tcd = new TCD_File(Stub.Replace("Definition revision:\tA.1\t\r\n", ""), Generators);
            Assert.False(tcd.FileLooksOk);
            Assert.Equal("", tcd.DefinitionRev);
            Assert.Contains("Definition revision not OK.", tcd.FileProblemList);
            // When the leader is absent, FileUtil's lookups give an empty string and an empty list
            // instead of failing.
            Assert.Equal("", FileUtil.GetCsvValueAfterLeader(tcd.SpesialSection, "Missing:"));
            Assert.Empty(FileUtil.GetCsvLineValuesAfterLeader(tcd.SpesialSection, "Missing:"));
        }

        [Fact]
        public void RegisterFramesAreBuiltAsTheProtocolSays()
        {
            // Frames are seven bytes: 2, the register address, four value bytes, then 3. A read
            // carries zeros, and a write sets the address's high bit, so register 5 becomes 0x85
            // and 0x12345678 is sent most significant byte first.
            Assert.Equal(new byte[] { 2, 0x05, 0, 0, 0, 0, 3 }, Protocol.RegisterRead.GetStringCommandReadRegister(5));
            Assert.Equal(new byte[] { 2, 0x85, 0x12, 0x34, 0x56, 0x78, 3 }, Protocol.RegisterWrite.GetStringCommandWriteRegister(0x12345678, 5));
            var register = new RegisterRW("RW\t0x05\tOFFSET\tF\tF\t0\tSigned offset.");
            register.TargetValue = 0x12345678;
            // getWriteCommand gives the same frame as a string, one char per byte.
            Assert.Equal("\u0002\u0085\u0012\u0034\u0056\u0078\u0003", register.getWriteCommand());
        }

        [Fact]
        public void DataObjectsDecodeAndCheckTheirSettingValues()
        {
            var offset = new RegisterRW("RW\t0x05\tOFFSET\tF\tT\t0\tSigned offset.");
            var alarms = new Register("RO\t0x0F\tALARMS\tF\tT\t2\tBit 1 signal lost.");
            var attenuation = new Register("RO\t0x0E\tATTENUATION\tF\tF\t0\tLine attenuation in dB.");
            var registers = new Register[] { offset, alarms, attenuation };

            // Setting -1 on a signed numeric object stores its 32-bit two's complement,
            // 0xFFFFFFFF, as the OFFSET target.
            new ModemDataNumeric("NUMB\tOffset\tOFFSET\t\t\t\tBasic\tBasic\tSigned offset.\t\t\t\t\t\tdB\t1\t0\t0\tT", registers, 500).SetValue(-1);
            Assert.Equal(0xFFFFFFFFu, offset.TargetValue);

            var generic = new ModemDataGeneric("GENE\tOffset code\tOFFSET\t\t\t\tBasic\tBasic\tOffset code.\t", registers, 500);
            // The generic object takes hex text, and an invalid digit such as Z gives a non-empty
            // message.
            Assert.Equal("", generic.AnythingWrongWithSettingValue(new TextBox { Text = "0x1F" }));
            Assert.NotEqual("", generic.AnythingWrongWithSettingValue(new TextBox { Text = "0x1Z" }));

            var code = new ModemDataCode("CODE\tRevision\tOFFSET\t\t\t\tBasic\tBasic\tRevision.\tMODEM HW\t\t", registers, 500);
            // The code object rejects a plain "3" with the message about the second part, and
            // SetValue also refuses "3.1".
            Assert.Equal("Could not interpret second part of text value as 8 bit unsigned integer", code.AnythingWrongWithSettingValue(new TextBox { Text = "3" }));
            Assert.False(code.SetValue("3.1"));
            offset.Value = 5;
            // With OFFSET now 5, the text "3" does not count as unchanged.
            Assert.False(code.CheckIfSettingValueUnChanged(new TextBox { Text = "3" }));

            // This code object names ALARMS with 1: while ALARMS is 1 the ATTENUATION value 12 is
            // shown, and at 2 the result is "0".
            var signal = new ModemDataCode("CODE\tAttenuation\tATTENUATION\t\t\tAdvanced\t\t\tLine attenuation.\tSIGNAL Q\tALARMS\t1", registers, 500);
            attenuation.Value = 12;
            alarms.Value = 1;
            Assert.Equal("12", signal.GetValue());
            alarms.Value = 2;
            Assert.Equal("0", signal.GetValue());
        }

        [Fact]
        public void ReplyIsCheckedBeforeItsValueIsTaken()
        {
            var reply = new List<byte> { 2, 0x05, 0x12, 0x34, 0x56, 0x78, 3 };
            // A reply is accepted only as start byte 2, the expected register, four value bytes
            // and end byte 3, with the value read most significant byte first.
            Assert.Equal(0x12345678u, Protocol.Register.GetRegisterValueFromReply(reply, 5));
            Assert.Equal(0u, Protocol.Register.GetRegisterValueFromReply(new List<byte> { 2, 5, 0, 0, 0, 0, 3 }, 5));
            // A wrong start byte, a wrong end byte, a different expected register or a six-byte
            // reply each give null instead of a value.
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(new List<byte> { 1, 5, 0, 0, 0, 1, 3 }, 5));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(new List<byte> { 2, 5, 0, 0, 0, 1, 4 }, 5));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(reply, 6));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(reply.GetRange(0, 6), 5));
        }
    }
}
