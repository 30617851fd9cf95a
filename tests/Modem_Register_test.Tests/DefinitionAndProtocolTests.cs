using System.Collections.Generic;
using System.IO;
using NORVEVO.telemetryStatus.I;
using Xunit;

namespace Modem_Register_test.Tests
{
    public class DefinitionAndProtocolTests
    {
        static readonly int[] Generators = { 0, 1, 2 };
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
            var crlf = new TCD_File(Stub.Replace("Selection ID:\tSIM-TS-1\t", "Selection ID:\tSIM-TS-1"), Generators);
            var lf = new TCD_File(Stub.Replace("\r\n", "\n").Replace("Selection ID:\tSIM-TS-1\t", "Selection ID:\tSIM-TS-1"), Generators);
            Assert.True(crlf.FileLooksOk, crlf.FileProblemList);
            Assert.Equal("SIM-TS-1", crlf.DefinitionID);
            Assert.Equal("SIM-TS-1", lf.DefinitionID);
            Assert.Equal(lf.SpesialSection, crlf.SpesialSection.Replace("\r\n", "\n"));
            Assert.Equal(lf.PresetSection[1], crlf.PresetSection[1].Replace("\r\n", "\n"));
        }

        [Fact]
        public void UnsupportedGeneratorAndUnknownWirelineEndAreReported()
        {
            var newer = new TCD_File(Stub.Replace("Generator version:\t2.1", "Generator version:\t3.0"), Generators);
            Assert.False(newer.FileLooksOk);
            Assert.Contains("does not support this Telemetry FW definition file", newer.FileProblemList);
            Assert.True(new TCD_File(Stub.Replace("Generator version:\t2.1", "Generator version:\t3.0")).FileLooksOk);

            var middle = new TCD_File(Stub.Replace("Topside or Downhole:\tTopside", "Topside or Downhole:\tMiddle"), Generators);
            Assert.False(middle.FileLooksOk);
            Assert.Contains("Modem type or Topside/Down load not available.", middle.FileProblemList);
            Assert.DoesNotContain("does not support", middle.FileProblemList);
        }

        [Fact]
        public void RegisterFramesAreBuiltAsTheProtocolSays()
        {
            Assert.Equal(new byte[] { 2, 0x05, 0, 0, 0, 0, 3 }, Protocol.RegisterRead.GetStringCommandReadRegister(5));
            Assert.Equal(new byte[] { 2, 0x85, 0x12, 0x34, 0x56, 0x78, 3 }, Protocol.RegisterWrite.GetStringCommandWriteRegister(0x12345678, 5));
        }

        [Fact]
        public void ReplyIsCheckedBeforeItsValueIsTaken()
        {
            var reply = new List<byte> { 2, 0x05, 0x12, 0x34, 0x56, 0x78, 3 };
            Assert.Equal(0x12345678u, Protocol.Register.GetRegisterValueFromReply(reply, 5));
            Assert.Equal(0u, Protocol.Register.GetRegisterValueFromReply(new List<byte> { 2, 5, 0, 0, 0, 0, 3 }, 5));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(new List<byte> { 1, 5, 0, 0, 0, 1, 3 }, 5));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(new List<byte> { 2, 5, 0, 0, 0, 1, 4 }, 5));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(reply, 6));
            Assert.Null(Protocol.Register.GetRegisterValueFromReply(reply.GetRange(0, 6), 5));
        }
    }
}
