using System.IO;
using System.Linq;
using NORVEVO.telemetryStatus.I.reg;
using Xunit;

namespace Modem_Register_test.Tests
{
    public class ModemConnectionTests : IClassFixture<SimulatedModem>
    {
        readonly SimulatedModem simulator;
        public ModemConnectionTests(SimulatedModem simulator) { this.simulator = simulator; }

        [Fact]
        public void ModemConnectsThroughSerialIOAndWritesARegister()
        {
            string logs = Path.Combine(Path.GetTempPath(), "modem-connect-" + System.Guid.NewGuid());
            var modem = simulator.Connect(logs);
            try
            {
                Assert.Equal("40817", modem.ModemSerialNumber);
                Assert.Equal("3.1R2", modem.ModemHW);
                Assert.Equal("18R1.5", modem.ModemFW);

                var txLevel = (RegisterRW)modem.AllRegister.Single(r => r.Name == "TX LEVEL");
                txLevel.TargetValue = 42;
                Assert.True(modem.CommitSingleRegisterToModem(txLevel));
                txLevel.Value = null;
                modem.ForceRegisterRefresh();
                System.Threading.Thread.Sleep(1500);
                Assert.Equal(42u, txLevel.Value);
            }
            finally
            {
                modem.Close();
            }
            string log = Directory.GetFiles(logs, "*.csv").Single();
            Assert.Contains("NORVEVO telemetry 40817 log", log);
            Assert.Contains("Topside gain", File.ReadAllText(log));
        }
    }
}
