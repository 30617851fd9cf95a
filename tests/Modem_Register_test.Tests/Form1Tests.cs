/*
 * Exercises the main form end to end against a simulated modem: start-up and connection, access
 * levels, register tables, setting edits, remote registers, self tests, the traffic list and
 * report files. One ConnectedForm fixture is shared by all the tests, so each test sets the access
 * level and tab it needs, and tests that disconnect or change settings put them back. Private
 * handlers are invoked by name through app.Click and app.Call. Table rows are found through each
 * control's Tag, which carries an IHasHeader. Register values come from app.Modem, after Refresh
 * where a fresh read is needed.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.IxvaNex.File;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;
using Xunit;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;

namespace Modem_Register_test.Tests
{
    public class Form1Tests : IClassFixture<ConnectedForm>
    {
        readonly ConnectedForm app;
        public Form1Tests(ConnectedForm app) { this.app = app; }

        /// <summary>
        /// Returns the register with that exact name; Single throws when none or several match.
        /// </summary>
        Register Reg(string name) => app.Modem.AllRegister.Single(r => r.Name == name);

        /// <summary>
        /// Reads every register again and waits until the tables have shown it.
        /// </summary>
        void Refresh()
        {
            app.Modem.ForceRegisterRefresh();
            app.WaitForRefresh();
        }

        /// <summary>
        /// Finds a row's display control by its header; Buttons are skipped because the zero
        /// buttons in the same panel also carry a header tag.
        /// </summary>
        static Control Row(ListPanelHeaders panel, string name) =>
            panel.Controls.Cast<Control>().First(c => c.Tag is IHasHeader h && h.Header == name && !(c is Button));

        [Fact]
        public void StartShowsTheOfflinePage()
        {
            Ui.Run(() =>
            {
                // An empty FileLocation makes a new form fall back to the default app-data log
                // folder checked below; the fixture's folder is put back at the end so later tests
                // log there.
                Settings.Default.FileLocation = "";
                // A second Form1, disposed at the end, shows the state before any connection:
                // auto-detect first in the unit list, the simulator's port offered, not-connected
                // status, 15 graph spans and four normal-operation tabs.
                using (var form = new Form1())
                {
                    form.Show();
                    var units = Ui.Get<ComboBox>(form, "comboBoxSelectUnit").Items.Cast<string>().ToList();
                    Assert.Equal(resStrings.SelectUnitAutoDetect, units[0]);
                    Assert.Contains("SIM-TS-1", units);
                    Assert.Contains(app.Simulator.Port, Ui.Get<ComboBox>(form, "comboBoxComPort").Items.Cast<string>());
                    Assert.Equal(FileUtil.DefaultAppDataPath("log"), Ui.Get<TextBox>(form, "textBoxLoggingFilePath").Text);
                    Assert.Equal(resStrings.statusBarNotConnected + " " + AssemblyInfo.GetFullID(false, false), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelStatus").Text);
                    Assert.Equal(15, Ui.Get<ComboBox>(form, "comboBoxGraphTimespans").Items.Count);
                    Assert.Equal("Signal path self test", Ui.Get<ZedGraph.ZedGraphControl>(form, "zedGraphSelftest").GraphPane.Title.Text);
                    Assert.Same(Ui.Get<TabPage>(form, "tabPageOffline"), Ui.Get<TabControl>(form, "tabMain").SelectedTab);
                    Assert.Equal(4, Ui.Get<TabControl>(form, "tabNormalOperation").TabPages.Count);
                }
                Settings.Default.FileLocation = app.LogFolder;
            });
        }

        [Fact]
        public void ImportCopiesDefinitionsAndAsksBeforeReplacing()
        {
            // The source sits in the temp folder and the target is where imported definitions are
            // kept; deleting the target first makes the first import a fresh copy.
            string source = Path.Combine(Path.GetTempPath(), "SIM-TS-IMPORT.tcd");
            string target = TCD_File_Provider.GetDefinitionPathFromName("SIM-TS-IMPORT");
            File.Copy(SimulatedModem.StubDefinition, source, true);
            File.Delete(target);
            Ui.Run(() =>
            {
                // Answers the file dialog with the source and confirms with OK; the copy must
                // match the source exactly and the new name joins the unit list.
                Ui.Answer(Ui.Open(source), Ui.Click("OK"));
                app.Click("toolStripMenuItemLocalFile_Click");
                Assert.Equal(File.ReadAllText(source), File.ReadAllText(target));
                Assert.Contains("SIM-TS-IMPORT", app.Get<ComboBox>("comboBoxSelectUnit").Items.Cast<string>());

                File.WriteAllText(source, "changed");
                // On the second import the target already exists, so the form asks before
                // replacing it; answering No keeps the earlier copy, and the "changed" text is
                // never written.
                Ui.Answer(Ui.Open(source), Ui.Click("No"), Ui.Click("OK"));
                app.Click("toolStripMenuItemLocalFile_Click");
                Assert.NotEqual("changed", File.ReadAllText(target));
            });
            // Removing the imported definition lets the next run start with a fresh import.
            File.Delete(target);
        }

        [Fact]
        public void ConnectingNamesTheModemAndOpensTheLogFile()
        {
            Ui.Run(() =>
            {
                // The status names the port, the serial number 40817 and the definition in use.
                // The log label shows the file name and keeps the full path, inside the fixture's
                // log folder, in its tooltip.
                Assert.Equal("Connected via " + app.Simulator.Port + " to 40817 using tcd SIM-TS-1", app.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text);
                var savingTo = app.Get<ToolStripStatusLabel>("toolStripStatusSavingTo");
                Assert.StartsWith("NORVEVO telemetry 40817 log", savingTo.Text);
                Assert.True(File.Exists(savingTo.ToolTipText));
                Assert.StartsWith(app.LogFolder, savingTo.ToolTipText);
            });
        }

        [Fact]
        public void EachBadConnectionFieldIsReported()
        {
            Ui.Run(() =>
            {
                // Returns an empty string when every field passes, and otherwise a text holding
                // one message per bad field.
                Assert.Equal("", app.Call("CheckConnectionSettingsValidity"));
                var unit = app.Get<ComboBox>("comboBoxSelectUnit");
                var path = app.Get<TextBox>("textBoxLoggingFilePath");
                string keptPath = path.Text;
                // Clearing the unit and giving a relative path produce both messages, while the
                // untouched port adds none.
                unit.SelectedIndex = -1;
                path.Text = "relative/logs";
                string problems = (string)app.Call("CheckConnectionSettingsValidity");
                Assert.Contains(resStrings.errorUnitStringNotValid, problems);
                Assert.Contains(resStrings.errorPathStringNotValid, problems);
                Assert.DoesNotContain(resStrings.errorComportStringInvalid, problems);
                unit.SelectedItem = resStrings.SelectUnitAutoDetect;
                path.Text = keptPath;
                Assert.Equal("", app.Call("CheckConnectionSettingsValidity"));
                // Reselects the fixture's own definition so the shared form is left as it was.
                unit.SelectedItem = "SIM-TS-1";
            });
        }

        [Fact]
        public void DisconnectReturnsToTheOfflinePageAndClosesTheLog()
        {
            Ui.Run(() =>
            {
                // The page and log label are polled with WaitUntil instead of checked at once;
                // once offline, the form holds no modem.
                app.Click("buttonDissconnect2_Click");
                Ui.WaitUntil(() => app.Get<TabControl>("tabMain").SelectedTab == app.Get<TabPage>("tabPageOffline"));
                Assert.Null(app.Modem);
                Ui.WaitUntil(() => app.Get<ToolStripStatusLabel>("toolStripStatusSavingTo").Text == resStrings.statusBarNotFile);
                Assert.StartsWith(resStrings.statusBarNotConnected, app.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text);
                // Reconnects so the following tests find the fixture connected.
                app.Connect();
            });
        }

        [Fact]
        public void HomePageShowsLinkGainQualityAndRates()
        {
            Ui.Run(() =>
            {
                // Lets the form run first so the labels show values from periodic reads; quality,
                // gain and rate are checked against ranges, not exact values.
                Ui.Pump(1200);
                Assert.Equal("LINK OK", app.Get<Label>("labelLinkOK").Text);
                Assert.InRange(double.Parse(app.Get<Label>("labelTopsideQualityVal").Text), 72, 84);
                Assert.InRange(double.Parse(app.Get<Label>("labelDownholeGainValue").Text), 26, 30);
                // The quality gauge's limits step by 20 from 20 up to 100.
                Assert.Equal(new double[] { 20, 40, 60, 80, 100 }, app.Get<iPhoneWithLimits>("iPhoneWithLimitsTSQuality").Limits);
                Assert.Matches("^(7[89]|8[0-6])kbps$", app.Get<Label>("DatarateUpstream").Text);
                Assert.True(app.Get<Label>("labelLinkTuningFinished").Enabled);
                Assert.False(app.Get<Label>("labelLinkTuningDisabled").Enabled);
            });
        }

        [Fact]
        public void PasscodesChangeTheLevelAndItsPages()
        {
            Ui.Run(() =>
            {
                var box = app.Get<ToolStripTextBox>("toolStripTextPassword");
                var pages = app.Get<TabControl>("tabNormalOperation").TabPages;
                // Walks the passcode menu as a user would: open the drop-down, type the first
                // character, which must then be alone in the box, set the full code, then call
                // both click handlers.
                void Enter(string code)
                {
                    app.Call("toolStripDropDownUserlevel_DropDownOpening", box, EventArgs.Empty);
                    app.Call("toolStripTextPassword_KeyPress", box, new KeyPressEventArgs(code[0]));
                    Assert.Equal(code.Substring(0, 1), box.Text);
                    box.Text = code;
                    app.Call("toolStripTextPassword_Click", box, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    app.Call("toolStripTextPassword_Click", box, EventArgs.Empty);
                }
                // Starting from Basic, 4567 raises the level to Expert and adds the expert page.
                app.SetLevel(AccessLevel.Basic);
                Enter("4567");
                Assert.Equal(AccessLevel.Expert, app.Get<AccessLevel>("brukerLevel"));
                Assert.Contains(app.Get<TabPage>("tabPageExpert"), pages.Cast<TabPage>());
                // 0000 steps down one level at a time: first to Advanced, which hides the expert
                // page, keeps config and checks the advanced box, then to Basic with four pages.
                Enter("0000");
                Assert.Equal(AccessLevel.Advanced, app.Get<AccessLevel>("brukerLevel"));
                Assert.DoesNotContain(app.Get<TabPage>("tabPageExpert"), pages.Cast<TabPage>());
                Assert.Contains(app.Get<TabPage>("tabPageConfig"), pages.Cast<TabPage>());
                Assert.True(app.Get<CheckBox>("checkBoxAdvancedInterface").Checked);
                Enter("0000");
                Assert.Equal(AccessLevel.Basic, app.Get<AccessLevel>("brukerLevel"));
                Assert.Equal(4, pages.Count);
                // 123 sets Advanced with seven pages, and the box is left empty afterwards.
                Enter("123");
                Assert.Equal(AccessLevel.Advanced, app.Get<AccessLevel>("brukerLevel"));
                Assert.Equal(7, pages.Count);
                Assert.Equal("", box.Text);
            });
        }

        [Fact]
        public void TablesFollowTheLevelAndTheModem()
        {
            Ui.Run(() =>
            {
                // At Expert the static table shows the serial number, the all-registers view shows
                // GAIN TS, and the dynamic table includes Upstream rate.
                app.SetLevel(AccessLevel.Expert);
                Ui.Pump(1200);
                Assert.Equal("40817", Row(app.Get<ListPanelHeaders>("listPanelStaticInfo"), "Serial number").Text);
                Assert.InRange(double.Parse(Row(app.Get<ListPanelHeaders>("listPanelAllRegistersView"), "GAIN TS").Text), 30, 34);
                var dynamic = app.Get<ListPanelHeaders>("listPanelDynamicDataWithZero");
                Assert.Contains(dynamic.Controls.Cast<Control>(), c => c.Tag is IHasHeader h && h.Header == "Upstream rate");

                // At Advanced the all-registers view is empty and Upstream rate leaves the dynamic
                // table.
                app.SetLevel(AccessLevel.Advanced);
                app.Show("tabPage6");
                Assert.Empty(app.Get<ListPanelHeaders>("listPanelAllRegistersView").Controls);
                Assert.DoesNotContain(dynamic.Controls.Cast<Control>(), c => c.Tag is IHasHeader h && h.Header == "Upstream rate");
                // Error count has a zero button beside its row; after a click and a refresh, ERROR
                // COUNT reads back as 0.
                Button zero = dynamic.Controls.OfType<Button>().Single(b => ((IHasHeader)b.Tag).Header == "Error count");
                zero.PerformClick();
                Refresh();
                Assert.Equal(0u, Reg("ERROR COUNT").Value);
            });
        }

        [Fact]
        public void ConfigWritesChangedSettingsAndUndoDropsThem()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Advanced);
                app.Show("tabPageConfig");
                var settings = app.Get<ListPanelHeaderAndSetting>("listPanelSettings");
                var commit = app.Get<Button>("buttonCommitSettingsToModem");
                // Typing 12 into the TX level row and calling SettingTextChanged directly marks
                // the panel as changed, which enables both commit and undo.
                Control txLevel = Row(settings, "TX level");
                txLevel.Text = "12";
                Ui.Call(settings, "SettingTextChanged", txLevel, EventArgs.Empty);
                Assert.True(commit.Enabled);
                Assert.True(app.Get<Button>("buttonUndoConfig").Enabled);
                // Commit writes the setting: after a refresh the register holds 44 and the row
                // shows the read-back value as 12.0.
                commit.PerformClick();
                Refresh();
                Assert.Equal(44u, Reg("TX LEVEL").Value);
                Assert.Equal("12.0", Row(settings, "TX level").Text);

                // An uncommitted -2 is then dropped by Undo, which restores the shown 12.0 and
                // clears the TX LEVEL target.
                Row(settings, "TX level").Text = "-2";
                Ui.Call(settings, "SettingTextChanged", Row(settings, "TX level"), EventArgs.Empty);
                app.Get<Button>("buttonUndoConfig").PerformClick();
                Assert.Equal("12.0", Row(settings, "TX level").Text);
                Assert.False(((RegisterRW)Reg("TX LEVEL")).TargetBeenSet);
            });
        }

        [Fact]
        public void SettingTableHandlerTellsOfChangesAndSparesANewerTable()
        {
            Ui.Run(() =>
            {
                var panel = new TableLayoutPanel();
                // Two handlers are built over the same panel with the same setting objects, as
                // when a table is rebuilt.
                ModemDataCore[] datas = app.Modem.GetSettingDataObjects(AccessLevel.Expert, false).ToArray();
                var older = new controlTableHandler(panel, datas, true);
                var newer = new controlTableHandler(panel, datas, true);
                int raised = 0;
                newer.SettingRequireUpdateStateChange_Handler += (s, e) => raised++;
                // Column 2 of the first row holds the setting control; editing it through the
                // newer handler sets SettingsRequireUpdate and raises its event exactly once.
                Control setting = panel.GetControlFromPosition(2, 0);
                setting.Text = "changed";
                newer.SettingControlValue_Change(setting, EventArgs.Empty);
                Assert.True(newer.SettingsRequireUpdate);
                Assert.Equal(1, raised);

                // The older handler's finalizer, as the collector runs it once the handler is dropped.
                Ui.Call(older, "Finalize");
                // SuppressFinalize stops the collector from running the finalizer a second time.
                GC.SuppressFinalize(older);
                // Three controls per setting object remain, so the older handler's finalizer did
                // not remove the newer handler's controls.
                Assert.Equal(datas.Length * 3, panel.Controls.Count);
            });
        }

        [Fact]
        public void UpdateButtonCaptionSwitchesToForceWriteForExpertsOnly()
        {
            Ui.Run(() =>
            {
                var commit = app.Get<Button>("buttonCommitSettingsToModem");
                var settings = app.Get<ListPanelHeaderAndSetting>("listPanelSettings");
                app.SetLevel(AccessLevel.Expert);
                app.Show("tabPageConfig");
                // For an Expert with no pending change, the commit button stays enabled as a force
                // write of every setting register; with nothing changed, the write leaves TX LEVEL
                // as it was.
                app.Call("listPanelSettings_UpdateNeeded", settings, new ListPanelSettingUpdeateNeededArgs(false));
                Assert.True(commit.Enabled);
                Assert.Equal("FORCE WRITE ALL SETTING REGISTERS TO MODEM", commit.Text);
                var tx = (RegisterRW)Reg("TX LEVEL");
                uint before = tx.Value.Value;
                commit.PerformClick();
                Assert.Equal(before, tx.Value);
                // Once changes are pending, the caption goes back to the normal update text.
                app.Call("listPanelSettings_UpdateNeeded", settings, new ListPanelSettingUpdeateNeededArgs(true));
                Assert.Equal(resStrings.btnUpdateModem, commit.Text);

                app.SetLevel(AccessLevel.Basic);
                // At Basic, no pending change disables the button and keeps the normal caption.
                app.Call("listPanelSettings_UpdateNeeded", settings, new ListPanelSettingUpdeateNeededArgs(false));
                Assert.False(commit.Enabled);
                Assert.Equal(resStrings.btnUpdateModem, commit.Text);
            });
        }

        [Fact]
        public void CustomRegisterWriteTakesHexOrDecimal()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Expert);
                app.Show("tabPageExpert");
                var value = app.Get<TextBox>("textBoxCustromRegisterValue");
                var write = app.Get<Button>("buttonWriteCustomValue");
                // The value box takes hex with 0x or plain decimal; an invalid hex digit keeps
                // Write disabled.
                app.Get<ComboBox>("comboBoxCustomRegisterToChange").SelectedItem = "RX THRESHOLD";
                value.Text = "0x8Z";
                Assert.False(write.Enabled);
                value.Text = "0x80";
                Assert.True(write.Enabled);
                // Each write reaches the modem at once, so the register reads 0x80 and then 96.
                write.PerformClick();
                Assert.Equal(0x80u, Reg("RX THRESHOLD").Value);
                value.Text = "96";
                write.PerformClick();
                Assert.Equal(96u, Reg("RX THRESHOLD").Value);
            });
        }

        [Fact]
        public void RemoteRegistersAreWrittenAndReadThroughTheLink()
        {
            Ui.Run(() =>
            {
                app.Show("tabPage7");
                Assert.True(app.Get<Panel>("panelRemote").Visible);
                var address = app.Get<TextBox>("textBoxRemoteAddress");
                // Address 128 is refused and disables Write, while 0x05 is accepted, so addresses
                // take hex or decimal.
                address.Text = "128";
                Assert.False(app.Get<Button>("buttonRemoteWrite").Enabled);
                address.Text = "0x05";
                Assert.True(app.Get<Button>("buttonRemoteRead").Enabled);
                app.Get<TextBox>("textBoxRemoteWriteValue").Text = "1234";
                // Writing 1234 to remote register 5 shows it in the read box; reading 6 then gives
                // 0 and reading 5 again gives 1234, so only the addressed register changed.
                app.Get<Button>("buttonRemoteWrite").PerformClick();
                Assert.Equal("1234", app.Get<TextBox>("textBoxRemoteReadValue").Text);
                address.Text = "6";
                app.Get<Button>("buttonRemoteRead").PerformClick();
                Assert.Equal("0", app.Get<TextBox>("textBoxRemoteReadValue").Text);
                address.Text = "5";
                app.Get<Button>("buttonRemoteRead").PerformClick();
                Assert.Equal("1234", app.Get<TextBox>("textBoxRemoteReadValue").Text);
            });
        }

        [Fact]
        public void SelfTestFillsTableGraphAndReportFile()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Advanced);
                app.Show("tabPageSelftest");
                // Answers the self test's confirmation prompt with Yes.
                Ui.Answer(Ui.Click("Yes"));
                app.Get<Button>("buttonPerformSelfTest2").PerformClick();
                var curves = app.Get<ZedGraph.ZedGraphControl>("zedGraphSelftest").GraphPane.CurveList;
                // The graph has three curves in red, blue and black, and the ST G2F1 result is
                // above ST G0F1.
                Assert.Equal(3, curves.Count);
                Assert.Equal(new[] { Color.Red, Color.Blue, Color.Black }, curves.Select(c => c.Color));
                Assert.True(Reg("ST G2F1").Value > Reg("ST G0F1").Value);
                // The self test adds a relay-1 report file to the files used during this
                // connection, and its table lists ST G1F4.
                Assert.Contains(app.Get<System.Collections.Generic.List<string>>("loggingFilesUsedDuringConnection"), f => f.EndsWith("self-test (relay 1).stv"));
                Assert.Contains("ST G1F4", app.Get<ListPanelHeaders>("listPanelSelfTet").Controls.Cast<Control>().Select(c => c.Text));
            });
        }

        [Fact]
        public void FlashIntegrityTestReportsOk()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Advanced);
                app.Show("tabPageSelftest");
                // A passing flash test shows Flash memory OK in the normal text colour.
                app.Get<Button>("buttonPerformFlashIntegrityTest").PerformClick();
                Assert.Equal("Flash memory OK", app.Get<Label>("labelSelfTestFlashIntegrity").Text);
                Assert.Equal(SystemColors.WindowText, app.Get<Label>("labelSelfTestFlashIntegrity").ForeColor);
            });
        }

        [Fact]
        public void TrafficListShowsMessagesAndFiltersPeriodicReads()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Expert);
                app.Show("tabPageExpert");
                var list = app.Get<ListBox>("listBoxShowTraffic");
                // The list is cleared and logging turned on before the flash test, so only the new
                // messages are checked.
                app.Get<Button>("buttonClearTrafficList").PerformClick();
                app.Get<CheckBox>("checkBoxTraficEnabled").Checked = true;
                app.Click("buttonPerformFlashIntegrityTest_Click");
                Ui.Pump(1200);
                var lines = list.Items.Cast<string>().ToList();
                // The outgoing read for FLASH TEST uses the seven-byte read layout with register
                // 0x23, and the reply is listed as incoming with the same bytes.
                Assert.Contains(lines, l => l.StartsWith("OUT <-- ") && l.Contains("02 23 00 00 00 00 03") && l.EndsWith("Read from: FLASH TEST"));
                Assert.Contains(lines, l => l.StartsWith("-->  IN ") && l.Contains("02 23 00 00 00 00 03"));
                // Periodic reads such as GAIN TS stay hidden until the periodic filter is checked;
                // then one must appear within 5000.
                Assert.DoesNotContain(lines, l => l.EndsWith("Read from: GAIN TS"));
                app.Get<CheckBox>("checkBoxFilterIncludePeriodic").Checked = true;
                Ui.WaitUntil(() => list.Items.Cast<string>().Any(l => l.EndsWith("Read from: GAIN TS")), 5000);
                // With logging off, clearing leaves the list empty.
                app.Get<CheckBox>("checkBoxTraficEnabled").Checked = false;
                app.Get<Button>("buttonClearTrafficList").PerformClick();
                Assert.Empty(list.Items);
            });
        }

        [Fact]
        public void SimulatedValuesAndForceRefresh()
        {
            Ui.Run(() =>
            {
                app.SetLevel(AccessLevel.Expert);
                app.Show("tabPageExpert");
                // Turning on simulated values shows the notice label, and GAIN TS then reads above
                // 1000000; unchecking turns the mode off on the modem object.
                app.Get<CheckBox>("checkBoxSimulatedValues").Checked = true;
                Assert.True(app.Get<Label>("labelUsingSimulatedData").Visible);
                Ui.Pump(1200);
                Assert.True(Reg("GAIN TS").Value > 1000000);
                app.Get<CheckBox>("checkBoxSimulatedValues").Checked = false;
                Assert.False(app.Modem.SimulatedDataMode);

                // LICENSE is changed only in the local register to 7; Force refresh reads the
                // modem again and the value returns to 2.
                Reg("LICENSE").Value = 7;
                app.Get<Button>("buttonForceRefresh").PerformClick();
                app.WaitForRefresh();
                Assert.Equal(2u, Reg("LICENSE").Value);
            });
        }

        [Fact]
        public void ReportZipHoldsTheConnectionsLog()
        {
            Ui.Run(() =>
            {
                // The report is a zip whose name holds the serial number and which contains the
                // connection's CSV log; it is deleted afterwards.
                string zip = (string)app.Call("CreateZipFileReportAndReturnPath");
                Assert.EndsWith(".zip", zip);
                Assert.Contains("NORVEVO telemetry 40817 report", zip);
                using (var archive = ZipFile.OpenRead(zip))
                {
                    Assert.Contains(archive.Entries, e => e.Name.StartsWith("NORVEVO telemetry 40817 log") && e.Name.EndsWith(".csv"));
                }
                File.Delete(zip);
            });
        }
    }
}
