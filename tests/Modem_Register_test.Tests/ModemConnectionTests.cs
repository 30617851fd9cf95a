/*
 * Exercises the modem stack against the class's simulated modem at two levels. The first test uses
 * a full Modem from SimulatedModem.Connect: it reads identity, writes and rereads a register, and
 * checks the CSV log left after Close. The second test drives ModemIO directly over its own
 * SerialIO. It checks queue order and the partial-success flags.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using NORVEVO.IxvaNex.IO;
using NORVEVO.telemetryStatus.I;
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
                // Identity values the simulated modem reports from its definition and values
                // files.
                Assert.Equal("40817", modem.ModemSerialNumber);
                Assert.Equal("3.1R2", modem.ModemHW);
                Assert.Equal("18R1.5", modem.ModemFW);

                // Single throws if the name is missing or repeated; the cast is needed because
                // only RegisterRW carries TargetValue.
                var txLevel = (RegisterRW)modem.AllRegister.Single(r => r.Name == "TX LEVEL");
                txLevel.TargetValue = 42;
                Assert.True(modem.CommitSingleRegisterToModem(txLevel));
                // Clearing Value makes the later assert prove a fresh read after the refresh, not
                // the value kept from the write.
                txLevel.Value = null;
                modem.ForceRegisterRefresh();
                // Gives the modem's own loop 1.5 s to reread every register after the forced
                // refresh.
                System.Threading.Thread.Sleep(1500);
                Assert.Equal(42u, txLevel.Value);
            }
            finally
            {
                // Closing in finally frees the port even when an assert fails; the log folder is
                // inspected only afterwards.
                modem.Close();
            }
            // Exactly one CSV log is expected in the fresh folder; Single throws otherwise.
            string log = Directory.GetFiles(logs, "*.csv").Single();
            Assert.Contains("NORVEVO telemetry 40817 log", log);
            Assert.Contains("Topside gain", File.ReadAllText(log));
        }

        [Fact]
        public void QueuesAreServedOldestFirstAndTellOfPartialSuccess()
        {
            var uart = new SerialIO();
            uart.setSerialSettings(Modem.WirelineEndBaud.Topside, 8, StopBits.One, Parity.None, Handshake.None);
            uart.Name = simulator.Port;
            Assert.True(uart.Open());
            var io = new ModemIO(uart);
            try
            {
                // Six read-only registers built from tab-separated definition lines, with a from 2
                // to 7 giving addresses 0x02 to 0x07.
                Register[] older = Enumerable.Range(2, 6).Select(a => new Register("RO\t0x0" + a + "\tR" + a + "\tF\tF\t0\tRead only.")).ToArray();
                // The older queue reports through this arguments object instead of a wait handle,
                // so its finnished flag is read afterwards.
                var olderDone = new ModemIoQueueProcessedEventArguments();
                var newerDone = new ManualResetEvent(false);
                io.addRegistersToQueue(older, "older", null, olderDone, timeoutMS: 5000);
                io.addRegistersToQueue(new[] { new Register("RO\t0x0D\tSUPPLY\tF\tF\t0\tRead only.") }, "newer", newerDone, timeoutMS: 5000);
                // The newer queue is added second; finding the older one finished once the newer
                // completes shows queues are served in order.
                Assert.True(newerDone.WaitOne(5000));
                Assert.True(olderDone.finnished);

                ModemIoQueueProcessedEventArguments reported = null;
                var partDone = new ManualResetEvent(false);
                // Address 0x7E is not in the simulated modem, so this one register fails.
                var missing = new Register("RO\t0x7E\tNOWHERE\tF\tF\t0\tNot in the modem.");
                // Two registers that succeed plus one that fails give sucessfull false and
                // halfWaySucsessfull true in the reported arguments.
                io.addRegistersToQueue(new[] { older[0], older[1], missing }, "part", partDone, finnishedOrFailedEvent: (sender, e) => reported = e, timeoutMS: 5000);
                Assert.True(partDone.WaitOne(5000));
                Assert.False(reported.sucessfull);
                Assert.True(reported.halfWaySucsessfull);
            }
            finally
            {
                io.close();
            }
        }
    }
}
