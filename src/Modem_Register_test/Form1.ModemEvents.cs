/*
 * Turns events from the modem object into changes on the form: a log of register traffic, the
 * progress of the first collection of all registers, and a layout switch for each connection
 * state. modemIOMessage_Processed runs for each handled read or write message. modemState_OnChange
 * hands the new state to UpdateGuiToReflectModemStateChange, which selects a tab, sets the status
 * strip and, once connected, sets up the tables and self-test views. The handlers share the form's
 * modem, modemDefinition and brukerLevel fields. The control changes they make directly are
 * wrapped in EBSUtil.BInvoke or SInvoke with the target control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using ZedGraph;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I;
using NORVEVO.telemetryStatus.I.data;
using NORVEVO.telemetryStatus.I.reg;

namespace Modem_Register_test
{
    public partial class Form1 : Form
    {
        #region modemIOMessage_Processed
        /// <summary>
        /// Called for each processed modem message. It first adds lines to the traffic log when
        /// that is allowed, then, for messages from the all-registers queue, moves the connecting
        /// progress bar. Each part has its own try, so a failure while logging does not stop the
        /// progress update.
        /// </summary>
        private void modemIOMessage_Processed(object sender, ModemIOMessageProccessedEventArguments e) {
        // Any exception from the traffic section is dropped here, so the progress section below
        // still runs for this message.
        try {
            // Traffic updates from user of app
            if (brukerLevel == AccessLevel.Expert & checkBoxTraficEnabled.Checked && e.partOfQueueID != Modem.QueueIDCollectingcontinuallyUpdatingRegisters | checkBoxFilterIncludePeriodic.Checked) {
                // Operator precedence groups the condition above as (expert level & traffic
                // enabled) && ((not the periodic queue) | include-periodic checked). For example,
                // an expert with traffic on and the periodic filter off sees every message except
                // those from QueueIDCollectingcontinuallyUpdatingRegisters.
                EBSUtil.BInvoke(listBoxShowTraffic, () => {
                    string type = "";
                    // Number of whole rows that fit in the list box, for example 200 / 20 = 10.
                    var visibleRows = listBoxShowTraffic.ClientSize.Height / listBoxShowTraffic.ItemHeight;
                    // TopIndex that shows the last item at the bottom of the view. With 50 items
                    // and 10 visible rows this is 50 - 10 + 1 = 41.
                    var lastIndex = Math.Max(listBoxShowTraffic.Items.Count - visibleRows + 1, 0);
                    // Number of rows the user has scrolled up from that bottom position. TopIndex
                    // 41 gives 0, which means the view is following; TopIndex 30 gives 11.
                    var howFarUp = lastIndex - listBoxShowTraffic.TopIndex;
                    // Each message adds two lines, an OUT line and an IN line, so two of the
                    // oldest lines are removed to keep the log near 1000 entries.
                    if (listBoxShowTraffic.Items.Count > 1000) {
                        listBoxShowTraffic.Items.RemoveAt(0);
                        listBoxShowTraffic.Items.RemoveAt(0);
                    }

                    // Writes show the target value when the register can be cast to RegisterRW. If
                    // the cast throws, the catch below logs only the register name.
                    if (e.writeCommand) {
                        try {
                            type = "Write to:  "+e.register.Name + " (" + ((RegisterRW) e.register).TargetValue + ")";
                        } catch {
                            type = "Write to:  " + e.register.Name;
                        }
                    } else {
                        // Reads are labelled with the register name only; the value shows on the
                        // IN line through register.ToString().
                        type = "Read from: "+e.register.Name;
                    }
	  
                    // OUT line: the write time in milliseconds, the bytes sent as hex, and the
                    // read or write description built above.
                    listBoxShowTraffic.Items.Add("OUT <-- " + e.writeTimestamp.ToString("HH:mm:ss.fff") + "  " + EBSUtil.printDataAsHexBytes(e.writeData.ToArray()) + "  " +  type);
                    try {

                        // IN line: a missing readData prints as an empty byte array, and a null e
                        // or register prints placeholders or nothing. Any exception while building
                        // the line falls through to the NO DATA line below.
                        listBoxShowTraffic.Items.Add("-->  IN " + (e?.readTimestamp.ToString("HH:mm:ss.fff") ?? "??:??:??.???") + "  " + EBSUtil.printDataAsHexBytes((e?.readData?.ToArray()) ?? new byte[0]) + "  " + e?.register?.ToString());
                    } catch {
                        listBoxShowTraffic.Items.Add("-->  IN NO DATA AVAILABLE");
                    }

                    // Restores the same offset from the new bottom, so a user reading older lines
                    // is not pulled down, while a view already at the bottom keeps following.
                    listBoxShowTraffic.TopIndex = Math.Max(listBoxShowTraffic.Items.Count - visibleRows + 1, 0) - howFarUp;
                    listBoxShowTraffic.EndUpdate();

                });
            }
        }catch {}




                        // Update progress bar while collecting registers
                        try {
                            // Only messages from the all-registers queue move the connecting
                            // progress bar. QueueCompletion is scaled to a percentage and
                            // truncated, so 0.456 shows as 45.
                            if (e.partOfQueueID == Modem.QueueIDCollectingAllRegisters) {
                                EBSUtil.SInvoke(progressBarConnecting, () => { 
                                      progressBarConnecting.Value = (int)(e.QueueCompletion * 100) ; });
                                EBSUtil.SInvoke(progressBarConnecting, () => { 
                                      progressBarConnecting.Text = ((int)(e.QueueCompletion * 100)).ToString(); });
                                EBSUtil.SInvoke(labelConnectingDetail, () => { 
                                    // Shows which register is being read during the initial
                                    // collection.
                                    labelConnectingDetail.Text = resStrings.textCurrentlyRetreivingRegister +  e.register.Name; });
                                // Because of truncation, the complete-message branch runs only
                                // when QueueCompletion times 100 is at least 100. For example,
                                // 0.999 gives 99 and does not enter it.
                                if ((int)(e.QueueCompletion * 100) == 100) {
                                    EBSUtil.SInvoke(labelConnectingDetail, () => { 
                                        labelConnectingDetail.Text = resStrings.textAllRegistersRetreived; });
                                    // Pauses the thread that raised the event for 150 ms after the
                                    // complete message is set.
                                    System.Threading.Thread.Sleep(150);
                                }
                            }
                        }
                        catch {
                        }
        }
        #endregion

        #region modemState_OnChange
        /// <summary>
        /// Forwards every modem state change to the method that rearranges the GUI.
        /// </summary>
        private void modemState_OnChange(object sender, ModemStateChangeEventArgs e) {
            UpdateGuiToReflectModemStateChange(e.State);
        }
        #endregion

        #region ConfigureiPhone
        /// <summary>
        /// Sets a gauge's visibility and limits. When no list is given, the limits default to 25,
        /// 50, 75 and 100.
        /// </summary>
        private void ConfigureiPhone(iPhoneWithLimits gauge, bool visible, List<double> listen=null){
            EBSUtil.BInvoke(gauge, () => {
                gauge.Visible = visible;
                gauge.Limits = listen ?? new List<double>() {25, 50, 75, 100};
            });
        }
        #endregion


        #region UpdateGuiToReflectModemStateChange
        /// <summary>
        /// Each state case selects a tab on tabMain and sets the status label's enabled flag, text,
        /// tooltip and icon. Only Connected also sets up the home page, self-test and flash-test
        /// controls and the tables. A state with no case changes nothing.
        /// </summary>
        private void UpdateGuiToReflectModemStateChange(Modem.ModemState modemState) {
            switch (modemState) {
                #region case Preinit:
                // Before initialisation the status label is disabled and shows the not-connected
                // text with the assembly ID.
                case Modem.ModemState.Preinit:
                    EBSUtil.BInvoke(tabMain, () => { tabMain.SelectedTab = tabPageConnecting;});
                   
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = false;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = resStrings.statusBarNotConnected + " " + AssemblyInfo.GetFullID(false, false);} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText = "";} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.hardware_16xLG;} );
                    break;
                #endregion
                #region case Searching:
                // While searching, the label shows the interface name, or "?" if modem or its
                // IOinterface is null.
                case Modem.ModemState.TryingToReachModem:
                    EBSUtil.BInvoke(tabMain, () => { tabMain.SelectedTab = tabPageTryingToConnect;});

                         
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = true;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = "Searching for modem on " + (modem?.IOinterface?.Name ?? "?");} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText =  "";} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.Find_5650;} );
                    break;
                #endregion
                #region case ConnectingWithAllRegisters:
                // The connecting tab's progress bar and detail label are reset here.
                // modemIOMessage_Processed then fills them in as the all-registers queue runs.
                case Modem.ModemState.GettingAllRegisters:
                    EBSUtil.BInvoke(tabMain, () => { tabMain.SelectedTab = tabPageConnecting;});
                    EBSUtil.BInvoke(progressBarConnecting, () => { progressBarConnecting.Value = 0; });
                    EBSUtil.BInvoke(labelConnectingDetail, () => { labelConnectingDetail.Text = "";});

                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = true;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = "Connecting to modem on " + (modem?.IOinterface?.Name ?? "?");} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText = "";} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.process_16xLG;} );

                    break;

                #endregion
                #region case ConnectedWithAllRegisters:
                // Connected all registers are more or less collected.
                case Modem.ModemState.Connected:
                    // For a downhole wireline end the topside widgets are hidden and the downhole
                    // widgets enabled. In the else branch the topside widgets are shown and the
                    // downhole widgets are left as they are.
                    if (modemDefinition.WirelineEnd == Modem.WirelineEnd.Downhole)
                    {
                        EBSUtil.BInvoke(pictureBoxConnection, () => { pictureBoxConnection.Visible = false; });
                        EBSUtil.BInvoke(labelLinkOK, () => { labelLinkOK.Visible = false; });

                        EBSUtil.BInvoke(HomeHeaderTopside, () => { HomeHeaderTopside.Visible = false; });
                        EBSUtil.BInvoke(iPhoneWithLimitsTSQuality, () => iPhoneWithLimitsTSQuality.Visible = false);
                        EBSUtil.BInvoke(labelTopsideQualityHeader, () => { labelTopsideQualityHeader.Visible = false; });
                        EBSUtil.BInvoke(labelTopsideGainHeader, () => { labelTopsideGainHeader.Visible = false; });
                        EBSUtil.BInvoke(labelTopsideQualityVal, () => { labelTopsideQualityVal.Visible = false; });
                        EBSUtil.BInvoke(labelTopsideGainValue, () => { labelTopsideGainValue.Visible = false; });


                        EBSUtil.BInvoke(pictureBoxConnection, () => { pictureBoxConnection.Image = Properties.Resources.A_Connected; });

                        EBSUtil.BInvoke(HomeHeaderDownhole, () => { HomeHeaderDownhole.Enabled = true; });
                        EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => { iPhoneWithLimitsDHQuality.Enabled = true; });
                        EBSUtil.BInvoke(labelDownholeQualityHeader, () => { labelDownholeQualityHeader.Enabled = true; });
                        EBSUtil.BInvoke(labelDownholeGainHeader, () => { labelDownholeGainHeader.Enabled = true; });
                        EBSUtil.BInvoke(labelDownholeQualityValue, () => { labelDownholeQualityValue.Enabled = true; });
                        EBSUtil.BInvoke(labelDownholeGainValue, () => { labelDownholeGainValue.Enabled = true; });

                        EBSUtil.BInvoke(labelLinkOK, () => { labelLinkOK.Text = "LINK OK"; });

                        EBSUtil.BInvoke(iPhoneWithLimitsDHQuality, () => { iPhoneWithLimitsDHQuality.Enabled = true; });
                        EBSUtil.BInvoke(labelExtraConnectionStatus, () => { labelExtraConnectionStatus.Text = "Connected to downhole modem"; });

                    } else {

                        EBSUtil.BInvoke(pictureBoxConnection, () => { pictureBoxConnection.Visible = true; });
                        EBSUtil.BInvoke(labelLinkOK, () => { labelLinkOK.Visible = true; });

                        EBSUtil.BInvoke(HomeHeaderTopside, () => { HomeHeaderTopside.Visible = true; });
                        EBSUtil.BInvoke(iPhoneWithLimitsTSQuality, () => iPhoneWithLimitsTSQuality.Visible = true);
                        EBSUtil.BInvoke(labelTopsideQualityHeader, () => { labelTopsideQualityHeader.Visible = true; });
                        EBSUtil.BInvoke(labelTopsideGainHeader, () => { labelTopsideGainHeader.Visible = true; });
                        EBSUtil.BInvoke(labelTopsideQualityVal, () => { labelTopsideQualityVal.Visible = true; });
                        EBSUtil.BInvoke(labelTopsideGainValue, () => { labelTopsideGainValue.Visible = true; });
                        EBSUtil.BInvoke(labelExtraConnectionStatus, () => { labelExtraConnectionStatus.Text = "Connected to topside modem"; });

                    }


                    setVisibiltyDataTrafficAndLinkTuning();
                    // Non-short-circuit OR of two null checks: the flash integrity test is offered
                    // if either the address or the sanity value is present. If modem is null, both
                    // checks are true and the not-available label is shown.
                    if ((modem?.SpesFlashSanityAdress != null) | (modem?.SpesFlashSanity != null))
                    {
                        EBSUtil.BInvoke(buttonPerformFlashIntegrityTest, () => { buttonPerformFlashIntegrityTest.Visible = true; });
                        EBSUtil.BInvoke(labelSelfTestFlashIntegrity, () => { labelSelfTestFlashIntegrity.Visible = true; });
                        EBSUtil.BInvoke(labelFlashTestNotAvailable, () => { labelFlashTestNotAvailable.Visible = false; });
                    }
                    else
                    {
                        EBSUtil.BInvoke(buttonPerformFlashIntegrityTest, () => { buttonPerformFlashIntegrityTest.Visible = false; });
                        EBSUtil.BInvoke(labelSelfTestFlashIntegrity, () => { labelSelfTestFlashIntegrity.Visible = false; });
                        EBSUtil.BInvoke(labelFlashTestNotAvailable, () => { labelFlashTestNotAvailable.Visible = true; });
                    }
                    // With a null modem or list, the lifted comparison is false, so the else
                    // branch hides every self-test control.
                    if (modem?.SelfTestAllRegisters?.Count() > 0)
                    {
                        EBSUtil.BInvoke(labelSelftestInfo, () => { labelSelftestInfo.Visible = true; });
                        EBSUtil.BInvoke(listPanelSelfTet, () => { listPanelSelfTet.Visible = true; });
                        EBSUtil.BInvoke(zedGraphSelftest, () => { zedGraphSelftest.Visible = true; });
                        EBSUtil.BInvoke(labelNoSelfTest, () => { labelNoSelfTest.Visible = false; });
                        EBSUtil.BInvoke(buttonPerformSelfTest2, () => { buttonPerformSelfTest2.Visible = false; });
                        EBSUtil.BInvoke(buttonPerformSelfTest1, () => { buttonPerformSelfTest1.Visible = false; });
                        // When neither self-test command exists, the label shown says the
                        // self-test ran on startup. Otherwise each button appears only when its
                        // own command is non-null.
                        if ((modem?.SelfTestCmdInner == null) & (modem?.SelfTestCmdOuter == null))
                        {
                            EBSUtil.BInvoke(labelSelfTestPerformedOnStartup, () => { labelSelfTestPerformedOnStartup.Visible = true; });
                        }
                        else
                        {
                            EBSUtil.BInvoke(labelSelfTestPerformedOnStartup, () => { labelSelfTestPerformedOnStartup.Visible = false; });
                            if (modem?.SelfTestCmdInner != null)
                            {
                                EBSUtil.BInvoke(buttonPerformSelfTest1, () => { buttonPerformSelfTest1.Visible = true; });
                            }
                            if (modem?.SelfTestCmdOuter != null)
                            {
                                EBSUtil.BInvoke(buttonPerformSelfTest2, () => { buttonPerformSelfTest2.Visible = true; });
                            }
                        }

                    }
                    else
                    {
                        EBSUtil.BInvoke(buttonPerformSelfTest2, () => { buttonPerformSelfTest2.Visible = false; });
                        EBSUtil.BInvoke(buttonPerformSelfTest1, () => { buttonPerformSelfTest1.Visible = false; });
                        EBSUtil.BInvoke(labelSelfTestPerformedOnStartup, () => { labelSelfTestPerformedOnStartup.Visible = false; });
                        EBSUtil.BInvoke(labelSelftestInfo, () => { labelSelftestInfo.Visible = false; });
                        EBSUtil.BInvoke(listPanelSelfTet, () => { listPanelSelfTet.Visible = false; });
                        EBSUtil.BInvoke(zedGraphSelftest, () => { zedGraphSelftest.Visible = false; });
                        EBSUtil.BInvoke(labelNoSelfTest, () => { labelNoSelfTest.Visible = true; });
                    }
                    // Missing quality limits become an empty list, so the gauges always get a
                    // non-null Limits value.
                    EBSUtil.SInvoke(iPhoneWithLimitsTSQuality, () => { iPhoneWithLimitsTSQuality.Limits = modem?.SpesQualityTSLimits ?? new List<double>(); });
                    EBSUtil.SInvoke(iPhoneWithLimitsDHQuality, () => { iPhoneWithLimitsDHQuality.Limits = modem?.SpesQualityDHLimits ?? new List<double>(); });

                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = true;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText = "Connected to sn: " + modem.ModemSerialNumber + " HW:" + (modem?.ModemHW ?? "?")+ " FW:" + (modem?.ModemFW ?? "?")+ " Based on definition: "+modemDefinition.DefinitionID+".";} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = "Connected via " + (modem?.IOinterface?.Name ?? "?") + " to " + (modem?.ModemSerialNumber ?? "?")  + " using tcd " + modemDefinition.DefinitionID;} ); 
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.hardware_16xLG;} );

                    // Order matters here. The control tables are set up before the continually
                    // updated registers are read and before UpdateStaticTableContents and
                    // UpdateControlTables fill them. A failure while reading those registers is
                    // dropped, so the tables are still filled.
                    IniitaliseControlTables();
                    try{
                        modem.ReadAllContinuallyUpdatedRegisters();
                    }
                    catch{}

                    UpdateStaticTableContents();
                    UpdateControlTables();

                    try
                    {
                        // Home page status errors are dropped so that the self-test display and
                        // the switch to the normal tab still happen.
                        UpdateHomePageStatus();
                    }
                    catch
                    {
                    }

                    DisplaySelfTestResult();
                    // The normal tab is selected only after the tables and status have been
                    // filled.
                    EBSUtil.BInvoke(tabMain, () => { tabMain.SelectedTab = tabPageNormal;});
                    // The remote panel is shown only while the modem reports remote mode as
                    // enabled.
                    if (modem.RemoteEnabled)
                    {
                        EBSUtil.BInvoke(panelRemote, () => { panelRemote.Visible=true;});
                    }
                    else
                    {
                        EBSUtil.BInvoke(panelRemote, () => { panelRemote.Visible = false; });
                    }


                    break;
                #endregion
                #region case Reconnecting: 
                // A lost connection returns to the trying-to-connect tab, and the label shows the
                // interface being retried.
                case Modem.ModemState.TryingToReconnect:
                    EBSUtil.SInvoke(tabMain, () => { tabMain.SelectedTab = tabPageTryingToConnect;});

                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = true;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText = "";} );
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = "Trying to reestablish connection to modem on " + (modem?.IOinterface?.Name ?? "?");} );
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.Find_5650;} );
                    break;
                #endregion
                #region case Closing:
                // On closing, the label is disabled with the not-connected text, and the offline
                // tab is selected last.
                case Modem.ModemState.Closing:
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Enabled = false;} );
                    EBSUtil.BInvoke(statusStrip1, () => { toolStripStatusLabelStatus.ToolTipText = "";} );
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Text = resStrings.statusBarNotConnected +" "+ AssemblyInfo.GetFullID(false, false);} );
                    EBSUtil.SInvoke(statusStrip1, () => { toolStripStatusLabelStatus.Image = Properties.Resources.CallerOrCalleeView_8871;} );
                    EBSUtil.SInvoke(tabMain, () => { tabMain.SelectedTab = tabPageOffline; });
                    break;
                    #endregion
            }
        }
        #endregion

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Periodic refresh: updates the control tables, then the graphs, then the home page
        /// status, each time it is called.
        /// </summary>
        private void modem_Tick(object sender)
        {
            UpdateControlTables();
            UpdateGraphs();
            UpdateHomePageStatus();
        }
    }
}
