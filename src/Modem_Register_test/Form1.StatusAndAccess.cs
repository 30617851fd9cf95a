/*
 * Keeps the main window's status displays and user access level in step with the connected modem
 * and the open log file. UpdateHomePageStatus reads the shared modem object and writes data rates,
 * link-tuning phase, link state, quality and gain onto home-page controls, passing each change to
 * EBSUtil.BInvoke together with the control it touches. The user-level drop-down takes a passcode
 * typed into a tool-strip text box, and updUserAccess then changes the level icon, shows or hides
 * tab pages and reloads the curve lists. Edits to settings enable the commit button, and its
 * caption later decides whether commitSettingsToModem writes only changed registers or every
 * register. File open and close events drive the status-bar logging label, and closing the form
 * disconnects from the modem and then saves GUI settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
    using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.IxvaNex.File;
using System.Timers;
using ZedGraph;
using System.Collections.Concurrent;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Modem_Register_test
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs as five independent sections. The first two catch their own exceptions, so a
        /// failure while reading rates or tuning state does not stop the link, quality and gain
        /// updates below. With a null modem every == true test fails, so the rate and tuning
        /// sections do nothing and the link section takes its not-linked branch.
        /// </summary>
        private void UpdateHomePageStatus()
        {

            try
            {
                // Rate controls are touched only when the modem reports that rates are available;
                // otherwise they keep whatever they last showed.
                if (modem?.DataRatesAvaialble == true)
                {
                    // With a link, the rate gauges, their captions and their texts are enabled and
                    // filled from live values.
                    if (modem?.ModemLink == true)
                    {

                        EBSUtil.BInvoke(iPhoneUpstreamRate, () => { iPhoneUpstreamRate.Enabled = true; });
                        EBSUtil.BInvoke(iPhoneDownstreamRate, () => { iPhoneDownstreamRate.Enabled = true; });
                        EBSUtil.BInvoke(DatarateUpstream, () => { DatarateUpstream.Enabled = true; });
                        EBSUtil.BInvoke(DatarateDownstream, () => { DatarateDownstream.Enabled = true; });
                        EBSUtil.BInvoke(labelDatareateHeader, () => { labelDatareateHeader.Enabled = true; });
                        EBSUtil.BInvoke(labelUpstreamtrafficName, () => { labelUpstreamtrafficName.Enabled = true; });
                        EBSUtil.BInvoke(labelDownstreamName, () => { labelDownstreamName.Enabled = true; });

                        // The gauge value is the rate as a percentage of its maximum: 64000 over a
                        // maximum of 128000 gives 100 × 0.5 = 50. The ?? 0 and ?? 1 fallbacks keep
                        // the expression defined if the modem reference is null.
                        EBSUtil.BInvoke(iPhoneUpstreamRate, () => { iPhoneUpstreamRate.Value = 100f * ((modem?.DataRateUpstream ?? 0f) / (modem?.MaxDataRateUpstream ?? 1)); });
                        EBSUtil.BInvoke(iPhoneDownstreamRate, () => { iPhoneDownstreamRate.Value = 100f * ((modem?.DataRateDownstream ?? 0f) / (modem?.MaxDataRateDownstream ?? 1)); });
                        // The rate is shown in whole kbps. Dividing by 1000 and then casting to
                        // int truncates, so 64999 becomes "64kbps".
                        EBSUtil.BInvoke(DatarateUpstream, () => { DatarateUpstream.Text = ((int)((modem?.DataRateUpstream ?? 0f) / 1000f)).ToString() + "kbps"; });
                        EBSUtil.BInvoke(DatarateDownstream, () => { DatarateDownstream.Text = ((int)((modem?.DataRateDownstream ?? 0f) / 1000f)).ToString() + "kbps"; });

                    }
                    else
                    {
                        // Without a link, the same controls are greyed out and reset to zero
                        // rates.
                        EBSUtil.BInvoke(iPhoneUpstreamRate, () => { iPhoneUpstreamRate.Enabled = false; });
                        EBSUtil.BInvoke(iPhoneDownstreamRate, () => { iPhoneDownstreamRate.Enabled = false; });
                        EBSUtil.BInvoke(DatarateUpstream, () => { DatarateUpstream.Enabled = false; });
                        EBSUtil.BInvoke(DatarateDownstream, () => { DatarateDownstream.Enabled = false; });
                        EBSUtil.BInvoke(labelDatareateHeader, () => { labelDatareateHeader.Enabled = false; });
                        EBSUtil.BInvoke(labelUpstreamtrafficName, () => { labelUpstreamtrafficName.Enabled = false; });
                        EBSUtil.BInvoke(labelDownstreamName, () => { labelDownstreamName.Enabled = false; });

                        EBSUtil.BInvoke(iPhoneUpstreamRate, () => { iPhoneUpstreamRate.Value = 0; });
                        EBSUtil.BInvoke(iPhoneDownstreamRate, () => { iPhoneDownstreamRate.Value = 0; });
                        EBSUtil.BInvoke(DatarateUpstream, () => { DatarateUpstream.Text =  "0kbps"; });
                        EBSUtil.BInvoke(DatarateDownstream, () => { DatarateDownstream.Text =  "0kbps"; });


                    }




                }
            }
            catch
            {
                // Any exception while reading rates zeroes the gauges and blanks the texts, and
                // their enabled state stays as it was.
                EBSUtil.BInvoke(iPhoneUpstreamRate, () => { iPhoneUpstreamRate.Value = 0; });
                EBSUtil.BInvoke(iPhoneDownstreamRate, () => { iPhoneDownstreamRate.Value = 0; });
                EBSUtil.BInvoke(DatarateUpstream, () => { DatarateUpstream.Text = ""; });
                EBSUtil.BInvoke(DatarateDownstream, () => { DatarateDownstream.Text = ""; });




            }

            try
            {
                // Exactly one of the seeking, tuning and finished labels is lit while tuning is
                // enabled or active; otherwise only the disabled label is lit. Nothing changes
                // when the modem cannot tune the link.
                if (modem?.LinkTuningPossible == true)
                {
                    if (modem?.LinkTuningEnabled == true || modem?.LinkTuningActive == true)
                    {
                        if (modem?.LinkTuningActive == true)
                        {
                            // During an active run, fine tuning lights the tuning label and any
                            // other phase lights the seeking label.
                            if (modem?.LinkTuningIsFineTuning == true)
                            {
                                EBSUtil.BInvoke(labelLinkTuningSeeking, () => { labelLinkTuningSeeking.Enabled = false; });
                                EBSUtil.BInvoke(labelLinkTuningTuning, () => { labelLinkTuningTuning.Enabled = true; });
                            }
                            else
                            {
                                EBSUtil.BInvoke(labelLinkTuningSeeking, () => { labelLinkTuningSeeking.Enabled = true; });
                                EBSUtil.BInvoke(labelLinkTuningTuning, () => { labelLinkTuningTuning.Enabled = false; });
                            }
                            EBSUtil.BInvoke(labelLinkTuningFinished, () => { labelLinkTuningFinished.Enabled = false; });
                        }
                        else if (modem?.LinkTuningActive != true)
                        {

                            // Tuning that is enabled but not active is shown as finished.
                            EBSUtil.BInvoke(labelLinkTuningSeeking, () => { labelLinkTuningSeeking.Enabled = false; });
                            EBSUtil.BInvoke(labelLinkTuningTuning, () => { labelLinkTuningTuning.Enabled = false; });
                            EBSUtil.BInvoke(labelLinkTuningFinished, () => { labelLinkTuningFinished.Enabled = true; });

                        }
                        else
                        {
                            EBSUtil.BInvoke(labelLinkTuningSeeking, () => { labelLinkTuningSeeking.Enabled = false; });
                            EBSUtil.BInvoke(labelLinkTuningTuning, () => { labelLinkTuningTuning.Enabled = false; });
                            EBSUtil.BInvoke(labelLinkTuningFinished, () => { labelLinkTuningFinished.Enabled = true; });
                        }
                        // The disabled label is turned off whenever tuning is enabled or active.
                        EBSUtil.BInvoke(labelLinkTuningDisabled, () => { labelLinkTuningDisabled.Enabled = false; });

                    }
                    else
                    {
                        // When tuning is neither enabled nor active, only the disabled label is
                        // lit.
                        EBSUtil.BInvoke(labelLinkTuningSeeking, () => { labelLinkTuningSeeking.Enabled = false; });
                        EBSUtil.BInvoke(labelLinkTuningTuning, () => { labelLinkTuningTuning.Enabled = false; });
                        EBSUtil.BInvoke(labelLinkTuningFinished, () => { labelLinkTuningFinished.Enabled = false; });
                        EBSUtil.BInvoke(labelLinkTuningDisabled, () => { labelLinkTuningDisabled.Enabled = true; });
                    }
                }
            }
            catch { }





            // Link state sets the connection picture, the downhole panel and the link captions.
            if (modem?.ModemLink == true)
            {
                EBSUtil.BInvoke(pictureBoxConnection, () => { pictureBoxConnection.Image = Modem_Register_test.Properties.Resources.A_Connected; });
                EBSUtil.BInvoke(HomeHeaderDownhole, () => HomeHeaderDownhole.Enabled = true);
                EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Enabled = true);
                EBSUtil.BInvoke(labelDownholeQualityHeader, () => labelDownholeQualityHeader.Enabled = true);
                EBSUtil.BInvoke(labelDownholeGainHeader, () => labelDownholeGainHeader.Enabled = true);
                EBSUtil.BInvoke(labelDownholeQualityValue, () => labelDownholeQualityValue.Enabled = true);
                EBSUtil.BInvoke(labelDownholeGainValue, () => labelDownholeGainValue.Enabled = true);
                EBSUtil.BInvoke(labelLinkOK, () => labelLinkOK.Text = "LINK OK");
                EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Enabled = true);
                // The remote-link caption uses the system text colour with a link and red without
                // one.
                EBSUtil.BInvoke(labelRemoteLinkStatus, () => labelRemoteLinkStatus.Text = "Remote link is OK");
                EBSUtil.BInvoke(labelRemoteLinkStatus, () => labelRemoteLinkStatus.ForeColor = SystemColors.WindowText);

            }
            else
            {
                // Without a link, the disconnected display is applied only for a topside end; for
                // any other end these controls keep their previous state.
                if (modemDefinition.WirelineEnd == Modem.WirelineEnd.Topside)
                {
                    EBSUtil.BInvoke(labelRemoteLinkStatus, () => labelRemoteLinkStatus.Text = "NO remote link available");
                    EBSUtil.BInvoke(labelRemoteLinkStatus, () => labelRemoteLinkStatus.ForeColor = Color.Red);
                    EBSUtil.BInvoke(pictureBoxConnection, () => { pictureBoxConnection.Image = Modem_Register_test.Properties.Resources.A_Disconnected; });
                    EBSUtil.BInvoke(HomeHeaderDownhole, () => HomeHeaderDownhole.Enabled = false);
                    EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Enabled = false);
                    EBSUtil.BInvoke(labelDownholeQualityHeader, () => labelDownholeQualityHeader.Enabled = false);
                    EBSUtil.BInvoke(labelDownholeGainHeader, () => labelDownholeGainHeader.Enabled = false);
                    EBSUtil.BInvoke(labelDownholeQualityValue, () => labelDownholeQualityValue.Enabled = false);
                    EBSUtil.BInvoke(labelDownholeGainValue, () => labelDownholeGainValue.Enabled = false);
                    EBSUtil.BInvoke(labelLinkOK, () => labelLinkOK.Text = "NO LINK");
                    EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Enabled = false);
                }
            }





            // Each quality and gain block runs only when the modem has that reading. With a link
            // the value is shown; without one, quality shows NaN and "N/A", and gain shows the
            // text "255".
            if (modem?.QualityTS != null)
            {
                if (modem?.ModemLink == true)
                {
                    EBSUtil.BInvoke(iPhoneWithLimitsTSQuality, () => iPhoneWithLimitsTSQuality.Value = modem?.QualityTS?.ToDouble() ?? Double.NaN);
                    EBSUtil.BInvoke(labelTopsideQualityVal, UpdateTopsideQualityLabel);
                 
                }
                else
                {
                    EBSUtil.BInvoke(iPhoneWithLimitsTSQuality, () => iPhoneWithLimitsTSQuality.Value = Double.NaN);
                    EBSUtil.BInvoke(labelTopsideQualityVal, () =>  labelTopsideQualityVal.Text = "N/A");
                }

            }

            if (modem?.QualityDH != null)
            {
                if (modem?.ModemLink == true)
                {
                    EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Value = modem?.QualityDH?.ToDouble() ?? Double.NaN);
                    EBSUtil.BInvoke(labelDownholeQualityValue, UpdateDownholeQualityLabel);
                }
                else
                {
                    EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => iPhoneWithLimitsDHQuality.Value = Double.NaN);
                    EBSUtil.BInvoke(labelDownholeQualityValue, () => labelDownholeQualityValue.Text = "N/A");
                }

            }

            // Gain blocks follow the quality blocks but have no gauge. With a link, the label is
            // set by UpdateTopsideGainLabel or UpdateDownholeGainLabel.
            if(modem?.GainTS != null)
            {
                if (modem?.ModemLink == true)
                {
                    EBSUtil.BInvoke(labelTopsideGainValue, UpdateTopsideGainLabel);

                }
                else
                {
                    EBSUtil.BInvoke(labelTopsideGainValue, () => labelTopsideGainValue.Text = "255");
                }

            }
            if (modem?.GainDH != null)
            {
                if (modem?.ModemLink == true)
                {
                    EBSUtil.BInvoke(labelDownholeGainValue, UpdateDownholeGainLabel);
       
                }
                else
                {
                    EBSUtil.BInvoke(labelDownholeGainValue, () => labelDownholeGainValue.Text = "255");
                }

            }




        }


        /// <summary>
        /// Empty body: this handler and the other empty ones below do nothing when their events
        /// fire.
        /// </summary>
        private void tabPageOffline_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void comboBoxSelectUnit_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxComPort_DropDown(object sender, EventArgs e)
        {
            // PopulateComPortList is called every time the port list is about to drop down, not
            // only once.
            PopulateComPortList();

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnects from the modem first and then saves GUI configuration values, on every
            // close request.
            DisconnectFromModem();
            SaveGUIConfigValues();
        }
        private void tableLayoutTest_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the status bar into its no-file, not-connected state and appends the assembly ID to
        /// the status text. It also removes the image and check margins from the user-level
        /// drop-down and turns masking on for the passcode box.
        /// </summary>
        private void inititalizeStatusBar()
        {
            toolStripStatusSavingTo.Enabled = false;
            toolStripStatusSavingTo.Text = resStrings.statusBarNotFile;
            toolStripStatusSavingTo.ToolTipText = resStrings.statusBarNotFile;

            toolStripStatusLabelStatus.Enabled = false;
            toolStripStatusLabelStatus.Text = resStrings.statusBarNotConnected + " " + AssemblyInfo.GetFullID(false, false);
            ((ToolStripDropDownMenu)toolStripDropDownUserlevel.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)toolStripDropDownUserlevel.DropDown).ShowCheckMargin = false;

            SetPassCodeCharPasscodeTextbox(true);
        }

        /// <summary>
        /// Switches the passcode box between masked and plain text. It acts only when the
        /// tool-strip item hosts a TextBox and does nothing otherwise.
        /// </summary>
        private void SetPassCodeCharPasscodeTextbox(bool passChar)
        {
            if (toolStripTextPassword.Control is TextBox)
            {
                (toolStripTextPassword.Control as TextBox).UseSystemPasswordChar = passChar;
            }
        }


        /// <summary>
        /// While a file is open, the status-bar logging label is enabled, with the file name as its
        /// text and the full path as its tooltip.
        /// </summary>
        private void File_OnOpen(object sender, fileEventArguments e)
        {
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.Enabled = true);
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.Text = Path.GetFileName(e.filePath));
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.ToolTipText = e.filePath);
        }
        /// <summary>
        /// Closing the file restores the not-saving text and clears the tooltip.
        /// </summary>
        private void File_OnClose(object sender, fileEventArguments e)
        {
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.Enabled = false);
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.Text = resStrings.statusBarNotFile);
            EBSUtil.BInvoke(statusStrip1, () => toolStripStatusSavingTo.ToolTipText = "");

        }

        private void toolStripTextPassword_Click(object sender, EventArgs e)
        {
            // Mono's tool strip turns Enter in the passcode box into a click on the box, without
            // a key press; a click that did not come from the mouse is taken as that Enter.
            if (!(e is MouseEventArgs)) toolStripTextPassword_KeyPress(sender, new KeyPressEventArgs((char)13));
        }

        /// <summary>
        /// Clicking the user-level button moves focus into the passcode box with nothing selected,
        /// so typing starts at once.
        /// </summary>
        private void toolStripDropDownUserlevel_Click(object sender, EventArgs e)
        {
            toolStripTextPassword.Focus();
            toolStripTextPassword.SelectionLength = 0;

        }

        private void toolStripTextPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The drop-down opens with a grey hint text in the box. The first key press replaces
            // the hint with that character and turns masking back on. The caret goes to 1 so the
            // next keys are appended after it; the key is handled so it is not typed a second time.
            if(toolStripTextPassword.Text == resStrings.passCodeInfoText)
            {
                SetPassCodeCharPasscodeTextbox(true);
                toolStripTextPassword.ForeColor = SystemColors.WindowText;
                toolStripTextPassword.Text = e.KeyChar.ToString();
                toolStripTextPassword.SelectionStart = 1;
                e.Handled = true;
            }

            // Only Enter (character 13) goes on to be evaluated; every other key just types. If
            // Enter is the first key while the hint shows, the hint step above leaves the text as
            // a lone carriage return.
            if (e.KeyChar != (char)13) return;
            string pass;

            AccessLevel accessLevel;

            pass = toolStripTextPassword.Text;
            e.Handled = true;


            // Two fixed passcodes select Advanced and Expert. Any other entry steps the level
            // down: Expert falls to Advanced, and any other level falls to Basic.
            if (pass == "123") accessLevel = AccessLevel.Advanced;
            else if (pass == "4567") accessLevel = AccessLevel.Expert;
            else
            {
                // The error sound plays only for a real wrong entry, not for an empty box, the
                // hint text or a lone carriage return. A failure to play the sound is ignored.
                if (pass != "" & pass != resStrings.passCodeInfoText & pass != "\r") try { System.Media.SystemSounds.Hand.Play(); } catch { }
                if (brukerLevel == AccessLevel.Expert) accessLevel = AccessLevel.Advanced;
                else accessLevel = AccessLevel.Basic;
            }
            // Focus leaves the box before the level is applied, and the box is cleared afterwards,
            // so the typed code is not left in it when the drop-down is hidden.
            checkBoxAdvancedInterface.Focus();
            updUserAccess(accessLevel);
            toolStripTextPassword.Text = "";

            toolStripDropDownUserlevel.HideDropDown();
        }

        /// <summary>
        /// The icon, tooltip and advanced-interface checkbox are refreshed on every call, while the
        /// heavier work below runs only when the level actually changes. Any value other than
        /// Advanced or Expert is treated as Basic.
        /// </summary>
        private void updUserAccess(AccessLevel tempLevel)
        {
            switch (tempLevel)
            {
                case AccessLevel.Advanced:
                    toolStripDropDownUserlevel.Image = Properties.Resources.Login_6031___Advanced;
                    toolStripDropDownUserlevel.ToolTipText = "User level Advanced. Click to change.";
                    checkBoxAdvancedInterface.Checked = true;
                    break;

                case AccessLevel.Expert:
                    toolStripDropDownUserlevel.Image = Properties.Resources.Login_6031___Expert;
                    toolStripDropDownUserlevel.ToolTipText = "User level Expert. Click to change.";
                    checkBoxAdvancedInterface.Checked = true;
                    break;
                default:
                    toolStripDropDownUserlevel.Image = Properties.Resources.Login_6031;
                    toolStripDropDownUserlevel.ToolTipText = "User level Basic. Click to change.";
                    checkBoxAdvancedInterface.Checked = false;
                    break;
            }
            if(tempLevel != brukerLevel)
            {
                // The new level is stored before IniitaliseControlTables and the curve query so
                // that both see it. Errors from the curve query, such as a null modem, are
                // swallowed and the plot keeps its old curves.
                brukerLevel = tempLevel;
                IniitaliseControlTables();
                try
                {
                    plotPanel.AvailableCurves = modem.GetDynamicDataObjects(brukerLevel).ToArray();
                }
                catch { }

                // Tabs are added only if absent, so repeated calls never duplicate them, and each
                // added page goes at the end in this order. Expert gets four extra tabs, Advanced
                // three and Basic none.
                if (brukerLevel == AccessLevel.Expert)
                {
                    if (!tabNormalOperation.TabPages.Contains(tabPageInfo)) tabNormalOperation.TabPages.Add(tabPageInfo);
                    if (!tabNormalOperation.TabPages.Contains(tabPageSelftest)) tabNormalOperation.TabPages.Add(tabPageSelftest);
                    if (!tabNormalOperation.TabPages.Contains(tabPageConfig)) tabNormalOperation.TabPages.Add(tabPageConfig);
                    if (!tabNormalOperation.TabPages.Contains(tabPageExpert)) tabNormalOperation.TabPages.Add(tabPageExpert);

                }
                else
                {
                    if (brukerLevel == AccessLevel.Advanced)
                    {
                        if (!tabNormalOperation.TabPages.Contains(tabPageInfo)) tabNormalOperation.TabPages.Add(tabPageInfo);
                        if (!tabNormalOperation.TabPages.Contains(tabPageSelftest)) tabNormalOperation.TabPages.Add(tabPageSelftest);
                        if (!tabNormalOperation.TabPages.Contains(tabPageConfig)) tabNormalOperation.TabPages.Add(tabPageConfig);
                    }
                    else
                    {
                        if (tabNormalOperation.TabPages.Contains(tabPageInfo)) tabNormalOperation.TabPages.Remove(tabPageInfo);
                        if (tabNormalOperation.TabPages.Contains(tabPageSelftest)) tabNormalOperation.TabPages.Remove(tabPageSelftest);
                        if (tabNormalOperation.TabPages.Contains(tabPageConfig)) tabNormalOperation.TabPages.Remove(tabPageConfig);
                    }
                    // Any level below Expert turns simulated values off, removes the expert tab
                    // and resets the commit button caption to "Update modem".
                    // commitSettingsToModem reads that caption to choose a normal commit.
                    ControlSimulatedValues(false);
                    if (tabNormalOperation.TabPages.Contains(tabPageExpert)) tabNormalOperation.TabPages.Remove(tabPageExpert);
                    EBSUtil.SInvoke(buttonCommitSettingsToModem, () => buttonCommitSettingsToModem.Text = "Update modem");

                    tabNormalOperation.Refresh();
                }
            }

        }

        private void toolStripDropDownUserlevel_DropDownOpening(object sender, EventArgs e)
        {
            // Each opening shows the grey hint unmasked so that it is readable; the first key
            // press in toolStripTextPassword_KeyPress replaces it and restores masking.
            toolStripTextPassword.Text = resStrings.passCodeInfoText;
            toolStripTextPassword.ForeColor = System.Drawing.Color.Gray;
            SetPassCodeCharPasscodeTextbox(false);
        }

        private void tableLayoutPanel1_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void toolStripStatusSavingTo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking the logging label passes the path from textBoxLoggingFilePath to
                // Process.Start, and any exception it throws is ignored.
                System.Diagnostics.Process.Start(textBoxLoggingFilePath.Text);
            }
            catch { };
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void chart1_Click(object sender, EventArgs e)
        {
        }

        private void chart1_Click_1(object sender, EventArgs e)
        {

        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void registerBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void indicatorPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void listPanelStaticInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void listPanelHeaderAndStringIndicator1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void button1_Click_2(object sender, EventArgs e)
        {

        }

        private void listPanelSettings_UpdateNeeded(object sender, ListPanelSettingUpdeateNeededArgs e)
        {
            // In Expert mode the commit button stays enabled: with pending changes it reads
            // "Update modem", and without them it offers a forced write of every setting register.
            // At other levels it is enabled only when changes are pending. Undo follows pending
            // changes at every level.
            if (brukerLevel == AccessLevel.Expert)
            {
                EBSUtil.SInvoke(buttonCommitSettingsToModem, () => buttonCommitSettingsToModem.Enabled = true);
                if (e.NeedsUpdate)
                {
                    EBSUtil.SInvoke(buttonCommitSettingsToModem, () => buttonCommitSettingsToModem.Text = "Update modem");
                }
                else
                {
                    EBSUtil.SInvoke(buttonCommitSettingsToModem, () => buttonCommitSettingsToModem.Text = "FORCE WRITE ALL SETTING REGISTERS TO MODEM");
                }
            }
            else
            {
                EBSUtil.SInvoke(buttonCommitSettingsToModem, () => buttonCommitSettingsToModem.Enabled = e.NeedsUpdate);

            }
            EBSUtil.SInvoke(buttonUndoConfig, () => buttonUndoConfig.Enabled = e.NeedsUpdate);
        }

        private void buttonCommitSettingsToModem_Click(object sender, EventArgs e)
        {
            commitSettingsToModem();
        }
        /// <summary>
        /// The button caption picks the mode: "Update modem" commits only registers with changes,
        /// and any other caption re-commits every register. Both paths first commit the panel's
        /// edits, then call the modem (skipped if it is null), then reload both panels.
        /// </summary>
        private void commitSettingsToModem()
        {
            // The wait cursor is shown during the writes and set back to the default at the end.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            if (buttonCommitSettingsToModem.Text == "Update modem")
            {
                EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.CommitChangedSettingsToUnit());
                modem?.CommitAllregistersWithChangesToModem();
                EBSUtil.SInvoke(listPanelStaticInfo, () => listPanelStaticInfo.UpdateContent());
                EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.UpdateContent());
            }
            else
            {
                EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.CommitChangedSettingsToUnit());
                modem?.ReCommitAllRegistersToModem();
                EBSUtil.SInvoke(listPanelStaticInfo, () => listPanelStaticInfo.UpdateContent());
                EBSUtil.SInvoke(listPanelSettings, () => listPanelSettings.UpdateContent());
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;

        }

        private void labelMainHeader_Click(object sender, EventArgs e)
        {

        }

        private void zedGraphControl1_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty body, so a tick of this timer does nothing here.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void zedGraphControl1_Load(object sender, EventArgs e)
        {
            
        }
    }
}
