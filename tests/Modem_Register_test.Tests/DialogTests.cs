/*
 * Drives the preset, backup and auto-detect dialogs of the connected main form against the
 * simulated modem. Each test sets up the dialog's answer with Ui.Answer before the click that
 * opens it. Afterwards it checks register values, target values or status text. All tests in the
 * class share one ConnectedForm through the fixture, so the auto-detect test ends with the form
 * connected again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.reg;
using Xunit;

namespace Modem_Register_test.Tests
{
    public class DialogTests : IClassFixture<ConnectedForm>
    {
        readonly ConnectedForm app;
        public DialogTests(ConnectedForm app) { this.app = app; }

        /// <summary>
        /// Casts to RegisterRW, so it only suits writable registers; Single throws if the name is
        /// missing or repeated.
        /// </summary>
        RegisterRW Reg(string name) => (RegisterRW)app.Modem.AllRegister.Single(r => r.Name == name);

        /// <summary>
        /// Builds a dialog answer that picks the named preset in the dialog's only list box and
        /// then presses Load.
        /// </summary>
        static System.Func<Form, bool> Choose(string preset) => dialog =>
        {
            var list = dialog.Controls.OfType<ListBox>().Single();
            list.SelectedItem = preset;
            return Ui.Click("Load")(dialog);
        };

        [Fact]
        public void PresetsLoadAsTargetsOrAreWrittenDirectly()
        {
            Ui.Run(() =>
            {
                app.Show("tabPageConfig");
                uint txBefore = Reg("TX LEVEL").Value.Value;
                // Loading presets only sets targets. TX LEVEL and CONTROL get their preset targets
                // while the TX LEVEL value stays as it was read, and Undo becomes available and is
                // used to drop them.
                Ui.Answer(Choose("Low power"));
                app.Click("buttonLoadPresets_Click");
                Assert.Equal(20u, Reg("TX LEVEL").TargetValue);
                Assert.Equal(0x10u, Reg("CONTROL").TargetValue);
                Assert.Equal(txBefore, Reg("TX LEVEL").Value);
                Assert.True(app.Get<Button>("buttonUndoConfig").Enabled);
                app.Click("buttonUndoConfig_Click");

                Ui.Answer(Choose("High speed"));
                // Loading directly writes the preset to the modem, so the register values
                // themselves change.
                app.Click("toolStripMenuItemLoadDirect_Click");
                Assert.Equal(0x28u, Reg("TX LEVEL").Value);
                Assert.Equal(0x21u, Reg("CONTROL").Value);
            });
        }

        [Fact]
        public void BackupFileHoldsTheSettingsAsAPreset()
        {
            // A unique temporary name keeps separate runs from sharing a backup file.
            string backup = Path.Combine(Path.GetTempPath(), "modem-backup-" + System.Guid.NewGuid() + ".tbf");
            Ui.Run(() =>
            {
                Ui.Answer(Ui.Open(backup));
                app.Click("toolStripMenuItemCreatePresetCurrent_Click");
            });
            string text = File.ReadAllText(backup);
            Assert.StartsWith("_PRESET_NAME:\tNORVEVO telemetry 40817 register backup ", text);
            // The backup leaves out SERIAL NUMBER, and reading it back gives one preset whose RX
            // THRESHOLD matches the register.
            Assert.DoesNotContain("SERIAL NUMBER", text);
            var preset = app.Modem.DecodePresetStrings(text).Single();
            Assert.Equal(Reg("RX THRESHOLD").Value, preset.registerValuePares.Single(p => p.register.Name == "RX THRESHOLD").value);
            File.Delete(backup);

            // A hand-written preset string with one TX LEVEL entry of 30 decodes to a single pair
            // with value 30.
            var edited = app.Modem.DecodePresetStrings("_PRESET_NAME:\tEdited\r\n \r\nTX LEVEL\r\n%\r\nTX LEVEL\t30\r\n").Single();
            Assert.Equal(30u, edited.registerValuePares.Single().value);
        }

        [Fact]
        public void AutoDetectPicksTheDefinitionThatFitsTheModem()
        {
            Ui.Run(() =>
            {
                // Reconnects through auto-detect on the simulator's port and waits for the normal
                // page, so the fixture stays connected with the detected SIM-TS-1 definition.
                app.Click("buttonDissconnect2_Click");
                app.Get<ComboBox>("comboBoxSelectUnit").SelectedItem = resStrings.SelectUnitAutoDetect;
                app.Get<ComboBox>("comboBoxComPort").SelectedItem = app.Simulator.Port;
                app.Click("buttonConnectToModem_Click");
                Ui.WaitUntil(() => app.Get<TabControl>("tabMain").SelectedTab == app.Get<TabPage>("tabPageNormal"));
                Assert.EndsWith("using tcd SIM-TS-1", app.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text);
            });
        }

        [Fact]
        public void AutoDetectFindsNoDefinitionForOtherFirmware()
        {
            string values = Path.Combine(Path.GetTempPath(), "SIM-FW9.values");
            // Changes one value in a copy of the stub's values file so that a second simulated
            // modem reports firmware no imported definition fits; using disposes that simulator at
            // the end.
            File.WriteAllText(values, File.ReadAllText(Path.Combine(SimulatedModem.Root, "stubs", "modem", "SIM-TS-1.values")).Replace("0x00120105", "0x00120905"));
            using (var other = new SimulatedModem(values))
            {
                Ui.Run(() =>
                {
                    var detect = new modemAutodetectForm(other.Port, new[] { 0, 1, 2 });
                    string said = null;
                    // Keeps the status label's text, then closes the dialog with Close.
                    Ui.Answer(dialog => { said = Ui.Get<Label>(dialog, "labelStatus").Text; return Ui.Click("Close")(dialog); });
                    detect.ShowDialog();
                    // With no match, the dialog neither asks to contact the modem nor returns a
                    // definition.
                    Assert.False(detect.ContactModem);
                    Assert.Null(detect.ModemDescriptionToUse);
                    Assert.Equal("Found a Topside QPSK modem with firmware 9.5, but no imported definition fits it.", said);
                });
            }
        }
    }
}
