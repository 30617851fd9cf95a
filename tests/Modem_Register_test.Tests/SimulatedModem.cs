/*
 * Starts the Python modem simulator once per fixture and reads the name of its port from the
 * script's first output line. Connect builds a Modem from a definition on that port and blocks
 * until the modem reports Connected. Dispose kills the script and deletes the port path. Root is
 * found once by walking up from the test binaries to the folder holding stubs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using NORVEVO.IxvaNex.File;
using NORVEVO.IxvaNex.IO;
using NORVEVO.telemetryStatus.I;

namespace Modem_Register_test.Tests
{
    /// <summary>
    /// Runs the simulated modem of stubs/modem on a port of its own for the tests of one class.
    /// </summary>
    public sealed class SimulatedModem : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string StubDefinition = Path.Combine(Root, "stubs", "modem", "SIM-TS-1.tcd");
        /// <summary>
        /// Shared across fixtures; incremented with Interlocked so each simulator in the process
        /// gets its own port name.
        /// </summary>
        static int instances;
        readonly Process process;
        public string Port { get; }

        public SimulatedModem() : this("SIM-TS-1.values") { }

        /// <summary>
        /// A simulated modem starting from other register values.
        /// </summary>
        internal SimulatedModem(string values)
        {
            string modemDir = Path.Combine(Root, "stubs", "modem");
            // A port path such as /dev/ttyUSB-TEST1234-2 for process 1234's second simulator;
            // quotes keep a values name with spaces one argument.
            string args = string.Join(" ", "sim_modem.py", "SIM-TS-1.tcd", "\"" + values + "\"",
                "/dev/ttyUSB-TEST" + Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref instances));
            process = Process.Start(new ProcessStartInfo("python3", args)
            {
                WorkingDirectory = modemDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until the script prints, so the constructor returns only once the
            // simulator has announced its port.
            Port = process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// A Modem on this port, built and started as Form1.ConnectToModem does, waited for until
        /// it is Connected.
        /// </summary>
        public Modem Connect(string logFolder, string definition = null)
        {
            // A definition passed in replaces the stub file, letting a test connect with other
            // contents.
            var tcd = new TCD_File(definition ?? File.ReadAllText(StubDefinition), new[] { 0, 1, 2 });
            var uart = new SerialIO();
            // The baud rate follows the wireline end declared in the definition.
            uart.setSerialSettings(tcd.WirelineEnd == Modem.WirelineEnd.Downhole ? Modem.WirelineEndBaud.Downhole : Modem.WirelineEndBaud.Topside,
                8, StopBits.One, Parity.None, Handshake.None);
            uart.Name = Port;
            // An unopened port ends the connect with IOException, before any Modem is built.
            if (!uart.Open()) throw new IOException("could not open " + Port);
            var modem = new Modem(tcd.WirelineEnd, tcd.RegisterSection, tcd.DataSection, tcd.CatagorySection, tcd.SpesialSection,
                tcd.SelfTestSection, tcd.PresetSection, uart, new AsciiLogFile(logFolder, 86400, 10485760), "test");
            var connected = new ManualResetEvent(false);
            // Subscribing before Start keeps the Connected notification from being missed.
            modem.StatusChanged += (s, e) => { if (e.State == Modem.ModemState.Connected) connected.Set(); };
            modem.Start();
            // After 20 s without Connected, the call fails with TimeoutException and no modem is
            // returned.
            if (!connected.WaitOne(20000)) throw new TimeoutException("modem did not connect");
            return modem;
        }

        public void Dispose()
        {
            // Errors are swallowed so a simulator that has already exited does not fail the
            // teardown.
            try { process.Kill(); process.WaitForExit(); } catch { }
            try { File.Delete(Port); } catch { }
        }

        static string FindRoot()
        {
            // If no ancestor has a stubs folder, dir becomes null above the filesystem root and
            // Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
