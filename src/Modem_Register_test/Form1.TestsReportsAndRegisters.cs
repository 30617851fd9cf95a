/*
 * Handles the main form's graph, self-test, report, import and register-tool events, mostly by
 * passing user actions to the shared modem object and then refreshing list panels and ZedGraph
 * panes. A self test runs through PerformAndReportSelfTest, which on success fills the table and
 * gain curves in DisplaySelfTestResult and stores a result file, and on failure empties both
 * through ClearSelfTestResult. Reports follow a fixed order: CreateZipFileReportAndReturnPath
 * builds a temporary zip from loggingFilesUsedDuringConnection, then UploadZipFileToFTP or
 * StoreZipFileViaDialog hands it on, and CreateAndDisposeOfReport deletes it afterwards. TCD file
 * import copies chosen files into TCD_File_Provider.TcdHolderFolder and remembers the import
 * folder in Settings.Default, as report saving does with the report folder. Register tools write
 * target values to RegisterRW entries, either committing them at once or leaving them staged in
 * the settings panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.telemetryStatus.I;
using NORVEVO.IxvaNex.Utility;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;

namespace Modem_Register_test
{
    public partial class Form1 : Form
    {
        private void zedGraphControl1_DoubleClick(object sender, EventArgs e)
        {
            // The cast assumes this handler is only attached to ZedGraphControl instances; any
            // other sender throws InvalidCastException before the zoom step.
            ZedGraph.ZedGraphControl zedGraphControl = (ZedGraph.ZedGraphControl)sender;
            ZedGraph.GraphPane pane = zedGraphControl.GraphPane;
            // ZedGraph keeps a stack of zoom states for each pane, and ZoomOut goes back one level
            // on it, so repeated double-clicks walk back through earlier zooms.
            zedGraphControl.ZoomOut(pane);
        }

        private void listPanelHeaderAndStringIndicator1_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void button1_Click_3(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Event that controls the plot timespan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxGraphTimespans_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Single subscribe/dispatch for updating plot timespan
            plotPanel.PlotTimeSpan = GraphSpan.GetSecondsFromIndex(comboBoxGraphTimespans.SelectedIndex);
        }

        /// <summary>
        /// Adds a new plot to the Real time data display with these properties
        /// </summary>
        /// <param name="datas">Null for default selection, otherwise provide a set of datapoints that will be ploted.</param>
        /// <param name="fargene">Optional colors to assign to each data point, source index is shared between datapoint array and colors, if not specified (null) default colors is assigned</param>
        private void AddAPlott(NORVEVO.telemetryStatus.I.data.ModemDataCore[] datas = null, Color?[] fargene = null, int height = 250)
        {
            // The arguments are passed on unchanged, so the null-means-default handling for data
            // points and colours happens inside plotPanel, not here.
            plotPanel.AddAPlott(datas, fargene, height);
        }

        private void buttonAddPlot_Click(object sender, EventArgs e)
        {
            // Null data and colours ask for the default selection, and the height of 300 is taller
            // than the 250 the wrapper would otherwise use.
            AddAPlott(null, null, 300);
        }

        private void plotPanel_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void label1_Click_2(object sender, EventArgs e)
        {
        }
        private void PerformAndReportSelfTest(uint type, NORVEVO.telemetryStatus.I.SelftestCommandDirection dir)
        {
            // Adjust the cursor to represent working
            Cursor.Current = Cursors.WaitCursor;
            // The comparison with true sends both a null modem and a false result from
            // PerformSelfTest to the clearing branch, so stale results are never left on screen
            // after a failed run.
            if (modem?.PerformSelfTest(type, dir) == true)
            {
                // Results are drawn before the file is stored, so the display still updates if
                // storing the file throws.
                DisplaySelfTestResult();

                // Only two cases are told apart: a Read stores the file with id 0, and every other
                // direction stores it under the numeric command type.
                switch (dir)
                {
                    case NORVEVO.telemetryStatus.I.SelftestCommandDirection.Read:
                        //if we only read the command store with type 0 (hide it)
                        modem.CreateAndStoreSelfTestFile(0);
                        break;

                    default:
                        //if we wrote a command store with the respective id
                        modem.CreateAndStoreSelfTestFile((int)type);
                        break;
                }
            }
            else
            {
                // Clearing here also empties the table and graph that a previous successful run
                // left behind.
                ClearSelfTestResult();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Displays the result of a self test by formatting the data in a standardized way
        /// </summary>
        private void DisplaySelfTestResult()
        {
            // Clear result
            ClearSelfTestResult();

            // The table is filled through EBSUtil.BInvoke, while the graph below goes through
            // SInvoke. If modem or its register list is null, an empty Register array is shown, so
            // the panel is emptied rather than given null.
            EBSUtil.BInvoke(listPanelSelfTet, () =>
            {
                // Tabular results
                listPanelSelfTet.SetContent(modem?.SelfTestAllRegisters?.ToArray() ?? new NORVEVO.telemetryStatus.I.reg.Register[0]);
                listPanelSelfTet.UpdateContent();
            });

            EBSUtil.SInvoke(zedGraphSelftest, () =>
            {
                // Graphical results
                int counter = 1;
                // There are six colours and six symbols, and curve number n uses entry n-1 of
                // each. A seventh gain list would index past both arrays; the exception is caught
                // by the outer catch, so any curves already added stay and the rest are dropped.
                System.Drawing.Color[] colors = new System.Drawing.Color[]{System.Drawing.Color.Red,System.Drawing.Color.Blue,
                   System.Drawing.Color.Black,System.Drawing.Color.Brown,System.Drawing.Color.DarkGreen,System.Drawing.Color.DarkGreen};
                ZedGraph.SymbolType[] pSymbolType = new ZedGraph.SymbolType[]{ZedGraph.SymbolType.XCross,ZedGraph.SymbolType.Square,
                   ZedGraph.SymbolType.Circle,ZedGraph.SymbolType.Triangle,ZedGraph.SymbolType.TriangleDown,ZedGraph.SymbolType.Plus};
                try
                {
                    // Each inner list of the matrix becomes one curve. A null modem throws here,
                    // and the catch below takes it, leaving the graph empty after the earlier
                    // clear.
                    foreach (var list in modem.SelfTestGainFrequencyMatrix)
                    {
                        List<double> times = new List<double>();
                        List<double> plotterValues = new List<double>();

                        // X values start at 1 for each curve. With the x axis fixed to 0..9 in
                        // initSelfTestGraph, up to eight points sit between the unlabelled edge
                        // ticks, for example elements 1..8 at x = 1..8.
                        var gainFrequencyValue = 1;
                        foreach (var info in list)
                        {
                            // element index
                            times.Add(gainFrequencyValue++);

                            // When reading or converting the value throws, NaN is added instead,
                            // so the x and y lists always keep the same length for AddCurve.
                            try
                            {
                                // the selftest result value
                                plotterValues.Add((double)info.Value.Value);

                            }
                            catch
                            {
                                plotterValues.Add(double.NaN);
                            }

                        }
                        // counter is incremented only after the last argument, so the first list is
                        // "Gain1" drawn with index 0 of both arrays, and the sixth with index 5.
                        zedGraphSelftest.GraphPane.AddCurve("Gain" + counter, times.ToArray(), plotterValues.ToArray(), colors[counter - 1], pSymbolType[counter++ - 1]);
                    }

                }
                catch
                {
                }
                // Invalidate only queues a repaint, so AxisChange, which recomputes the axis
                // ranges from the new curves, still runs before the control is drawn again.
                zedGraphSelftest.Invalidate();
                zedGraphSelftest.GraphPane.AxisChange();
            });
        }
        /// <summary>
        /// Clears display of selftest result
        /// </summary>
        private void ClearSelfTestResult()
        {
            // The content is swapped directly, and only UpdateContent goes through the SInvoke
            // wrapper. An empty Register array clears the table rather than passing null.
            listPanelSelfTet.SetContent(new NORVEVO.telemetryStatus.I.reg.Register[0]);
            EBSUtil.SInvoke(listPanelSelfTet, () =>
            {
                listPanelSelfTet.UpdateContent();
            });

            EBSUtil.SInvoke(zedGraphSelftest, () =>
            {
                // Removing every curve means the next DisplaySelfTestResult starts again from
                // "Gain1", with no curves left over from an earlier run.
                zedGraphSelftest.GraphPane.CurveList.Clear();
                zedGraphSelftest.Invalidate();
                zedGraphSelftest.GraphPane.AxisChange();
            });
        }
        /// <summary>
        /// Initializes visual settings for the appropriate field
        /// </summary>
        private void initSelfTestGraph()
        {

            // Sets up the look of the self-test pane once; the Resize and scale-format handlers
            // attached below keep working for the life of the control.
            zedGraphSelftest.GraphPane.Title.Text = "Signal path self test";
            zedGraphSelftest.GraphPane.Chart.Fill.Color = SystemColors.Control;
            zedGraphSelftest.GraphPane.YAxis.Title.Text = "Result";
            zedGraphSelftest.GraphPane.XAxis.Title.Text = "";
            // A fixed 0..9 range with major and minor steps of 1 puts a tick at every integer,
            // which matches the 1-based element indices plotted by DisplaySelfTestResult.
            zedGraphSelftest.GraphPane.XAxis.Scale.Min = 0;
            zedGraphSelftest.GraphPane.XAxis.Scale.Max = 9;
            zedGraphSelftest.GraphPane.XAxis.Scale.MinorStep = 1;
            zedGraphSelftest.GraphPane.XAxis.Scale.MajorStep = 1;
            zedGraphSelftest.GraphPane.XAxis.Scale.FontSpec.Angle = 55;
            // A logarithmic y axis lets gain results that differ by orders of magnitude share one
            // chart.
            zedGraphSelftest.GraphPane.YAxis.Type = ZedGraph.AxisType.Log;
            // On every resize, the font sizes of the title, axes, legend and curve labels are
            // recomputed, so text does not grow or shrink with the pane.
            zedGraphSelftest.Resize += new EventHandler((object sender, EventArgs e) =>
            {
                //Dynamic font
                float dynamicFontSize = 12f;
                ZedGraph.GraphPane pane = ((ZedGraph.ZedGraphControl)sender).GraphPane;

                // ZedGraph multiplies font sizes by the pane scale factor, so dividing by it
                // cancels that out. For example, a factor of 1.5 gives a size of 8, which is drawn
                // at about 12.
                float scale = dynamicFontSize / pane.CalcScaleFactor();

                pane.Title.FontSpec.Size = scale;
                pane.YAxis.Scale.FontSpec.Size = scale;
                pane.YAxis.Title.FontSpec.Size = scale;
                pane.XAxis.Title.FontSpec.Size = scale;
                pane.XAxis.Scale.FontSpec.Size = scale;
                pane.Legend.FontSpec.Size = scale;
                // Curve labels are resized as well, but only those that have a FontSpec; the null
                // check skips the others.
                foreach (ZedGraph.CurveItem curveItem in pane.CurveList)
                    if (curveItem.Label.FontSpec != null)
                        curveItem.Label.FontSpec.Size = scale;
            });
            // Tick labels at the axis minimum and maximum (0 and 9) are blank, and the rest read
            // "Frequency" plus the value in "n0" format, with no decimals and with group
            // separators.
            zedGraphSelftest.GraphPane.XAxis.ScaleFormatEvent += new ZedGraph.Axis.ScaleFormatHandler((ZedGraph.GraphPane pane, ZedGraph.Axis axis, double val, int index) =>
            {
                return (val == pane.XAxis.Scale.Min || val == pane.XAxis.Scale.Max) ? "" : "Frequency " + val.ToString("n0");
            });

        }

        private void buttonPerformFlashIntegrityTest_Click(object sender, EventArgs e)
        {
            // The label is reset to "Performing test" in normal text colour before the call, so an
            // earlier red failure text does not linger.
            Cursor.Current = Cursors.WaitCursor;
            labelSelfTestFlashIntegrity.Text = "Performing test";
            labelSelfTestFlashIntegrity.ForeColor = SystemColors.WindowText;
            string resultText = "";
            bool result = false;
            // A null modem is mapped to -1 and gets the same "try again" message as a test that
            // could not be run.
            int testResult = modem?.TestFlashSanity() ?? -1;
            // Only code 0 counts as success. Codes 1 to 3 get fixed messages, and any other code
            // falls to the default branch.
            switch (testResult)
            {
                case -1:
                    resultText = "Could not perform test. Please try again.";
                    break;
                case 0:
                    resultText = "Flash memory OK";
                    result = true;
                    break;
                case 1:
                    resultText = "Temperature over 60 degC, could not write to persistent memory. (1)";
                    break;
                case 2:
                    resultText = "Flash configuration page write failed. (2)";
                    break;
                case 3:
                    resultText = "Flash configuration shadow page write failed. (3)";
                    break;
                default:
                    // An unlisted code is shown as a raw number; for example, 7 becomes "Unknown
                    // result. (7)".
                    resultText = "Unknown result. (" + testResult.ToString() + ")";
                    break;
            }
            labelSelfTestFlashIntegrity.Text = resultText;
            // The label turns red for every outcome except code 0, including -1 and unknown codes.
            if (result)
            {
                labelSelfTestFlashIntegrity.ForeColor = SystemColors.WindowText;
            }
            else
            {
                labelSelfTestFlashIntegrity.ForeColor = Color.Red;
            }
            Cursor.Current = Cursors.Default;
        }

        private void zedGraphControl1_Load_1(object sender, EventArgs e)
        {
        }

        private void modZedGraph1_Load(object sender, EventArgs e)
        {
        }

        private void zedGraphControl1_Load_2(object sender, EventArgs e)
        {
        }

        private void buttonPerformSelfTest1_Click(object sender, EventArgs e)
        {
            // Inform use of disconnection
            if (MessageBox.Show("Please ensure that the wireline is disconnected before running a self test. Continue?", "Self test", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // Runs the inner self-test command with its write command as the type. Any
                    // exception, including one from a null modem, is caught here and leaves the
                    // screen in whatever state the test reached.
                    PerformAndReportSelfTest(modem.SelfTestCmdInner.WriteCommand, modem.SelfTestCmdInner.Direction);
                }
                catch { }
            }
        }

        private void buttonPerformSelfTest2_Click(object sender, EventArgs e)
        {
            // Inform use of disconnection
            if (MessageBox.Show("Please ensure that the wireline is disconnected before running a self test. Continue?", "Self test", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // Same flow as the inner test, but using the outer self-test command's write
                    // command and direction.
                    PerformAndReportSelfTest(modem.SelfTestCmdOuter.WriteCommand, modem.SelfTestCmdOuter.Direction);
                }
                catch { }
            }
        }

        private void labelSelfTestFlashIntegrity_Click(object sender, EventArgs e)
        {
        }

        private void iPhone1_Load(object sender, EventArgs e)
        {
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tabPageExpert_Click(object sender, EventArgs e)
        {
        }

        private void listBoxShowTraffic_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonClearTrafficList_Click(object sender, EventArgs e)
        {
            // Only the on-screen traffic list is emptied; nothing is sent to the modem.
            listBoxShowTraffic.Items.Clear();
        }

        private void listPanelSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        private void labelSelfTestPerformedOnStartup_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Performs the user interaction (gui) and functionallity related to getting a local file containing tcd information
        /// </summary>
        private void LocalGetDefinitionFiles()
        {
            // Counts only files that were actually copied, so declined duplicates and failed
            // copies are not included in the final total.
            int filesImported = 0;
            // Multi-select is enabled. A null result is treated as a cancel, and then nothing is
            // imported and no summary is shown.
            string[] paths = ShowSelectExistingFilesDialog(Settings.Default.ImportFolder, "Select TCD files to import", true);
            if (paths != null)
            {
                // The folder of the first chosen file is saved as the next import folder; all
                // files come from one dialog, so they share that folder.
                Settings.Default.ImportFolder = Path.GetDirectoryName(paths[0]);
                foreach (string path in paths)
                {
                    // Copy file to folder
                    try
                    {
                        string filename = Path.GetFileName(path);
                        // The target keeps the source file name inside TcdHolderFolder, so two
                        // imports of the same name collide and lead to the duplicate prompt.
                        string specifiedFile = TCD_File_Provider.TcdHolderFolder + Path.DirectorySeparatorChar + filename;
                        // Each duplicate is asked about separately. Answering No skips that file
                        // without counting it, and Yes overwrites it.
                        if (File.Exists(specifiedFile))
                        {
                            if (MessageBox.Show("Duplicate file found. Should it be replaced?", "Importing TCD files", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                File.Copy(path, specifiedFile, true);
                                filesImported++;
                            }
                        }
                        else
                        {
                            // Overwrite is false here because the existence check above has
                            // already ruled out a clash.
                            File.Copy(path, specifiedFile, false);
                            filesImported++;
                        }
                    }
                    catch
                    {
                        // A failure affects only the current file: the message names it, and the
                        // loop goes on with the rest.
                        MessageBox.Show("Failed to import: " + path, "Importing TCD files");
                    }
                }
                // Refres lists of files
                PopulateUnitList();
                // The unit list has just been refreshed, even when nothing was imported. For
                // example, three selected files with one declined duplicate give "Imported 2
                // file(s)".
                MessageBox.Show("Imported " + filesImported.ToString() + " file(s)", "Importing TCD files");
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {

        }

        private void numericUpDown1_ValueChanged_1(object sender, EventArgs e)
        {

        }


        private void contextMenuStripGetDefinition_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Any mouse button opens the button's context menu at the pointer position, relative to
        /// the button. This relies on a ContextMenuStrip being assigned to the button.
        /// </summary>
        private void buttonImport_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).ContextMenuStrip.Show((Control)sender, e.Location);
        }

        private void contextMenuStripGetDefinition_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItemLocalFile_Click(object sender, EventArgs e)
        {
            // The local-file menu entry leads to the dialog-driven copy into the TCD folder.
            this.LocalGetDefinitionFiles();
        }

        private void toolStripMenuItemFTPFile_Click(object sender, EventArgs e)
        {
            // The dialog is given compatibleFWGeneratorVersions and shown modally. It is disposed
            // once it closes, and the unit list is then refreshed, whatever the dialog's result
            // was.
            var frm = new FTPinterfaceForm(this.compatibleFWGeneratorVersions);
            frm.ShowDialog();
            frm.Dispose();
            PopulateUnitList();
        }

        private void toolStripStatusLabelStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This button is not in use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUploadReport_Click(object sender, EventArgs e)
        {
            //Unused
        }

        /// <summary>
        /// Creates and dispose of a the debugging report as a zipfile that will be either uploaded
        /// to an ftp server or stored as a local file.
        /// </summary>
        /// <param name="upload">True to store report with ftp, false to store locally</param>
        /// <returns>True if all worked as user or code expected</returns>
        private bool CreateAndDisposeOfReport(bool upload)
        {
            // Stays true only if the chosen route, upload or local save, succeeds and the
            // temporary zip is then deleted without error.
            bool uploaded = false;
            Cursor.Current = Cursors.WaitCursor;

            // An empty path comes back on failure. File.Exists is false for it, so the method
            // returns false without trying to upload, save or delete.
            string zipFilePath = CreateZipFileReportAndReturnPath();

            // Both routes share the cleanup below, so the temporary zip is deleted whether or not
            // the hand-off succeeded.
            if (File.Exists(zipFilePath))
            {
                if (upload)
                {
                    // Upload it to the ftp server
                    if (UploadZipFileToFTP(zipFilePath))
                    {
                        MessageBox.Show("Report uploaded: " + Path.GetFileName(zipFilePath));
                        uploaded = true;
                    }
                }
                else
                {
                    //Let user store the file to the hard drive
                    if (StoreZipFileViaDialog(zipFilePath))
                    {
                        MessageBox.Show("Report saved: " + zipFilePath);
                        uploaded = true;
                    }
                }

                // Dispose of the temporary zipfile
                try
                {
                    // A failed delete turns the result into false even after a successful upload
                    // or save, because the method reports the whole sequence.
                    File.Delete(zipFilePath);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Could not delete temporary file: " + Path.GetDirectoryName(zipFilePath) +
                        Environment.NewLine + Environment.NewLine + "Failed with error: " + Environment.NewLine + e.Message);
                    uploaded = false;
                }
            }

            Cursor.Current = Cursors.Default;
            return uploaded;
        }
        /// <summary>
        /// This routine will upload a zipfile containing the report to a predefined ftp server and folder.
        /// The settings this routine uses can be viewed and changed in FtpConfig.cs
        /// </summary>
        /// <param name="filePath">Path including filename to file that should be uploaded</param>
        /// <returns>false if it fails</returns>
        private bool UploadZipFileToFTP(string filePath)
        {
            try
            {
                // Make an ftp object and pass in the ftp credentials
                NORVEVO.IxvaNex.FTP.Ftp NSEftp = new NORVEVO.IxvaNex.FTP.Ftp(FtpConfig.host, FtpConfig.user, FtpConfig.pass);

                // Upload file in folder
                NSEftp.upload(FtpConfig.dirUpload + "/" + System.IO.Path.GetFileName(filePath), filePath);

                // Reaching this line means upload returned without throwing; any exception is
                // turned into a message and a false result below.
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show("Could not upload report. Failed with error:" + Environment.NewLine + err.Message);
                return false;
            }
        }
        /// <summary>
        /// Presents and routs results from a save file dialogue
        /// </summary>
        /// <param name="filePath">zipfile that should be stored</param>
        /// <returns>False if something goes wrong.</returns>
        private bool StoreZipFileViaDialog(string filePath)
        {
            try
            {
                // The dialog opens in the remembered report folder, with the temporary zip's name
                // suggested and the filter limited to .zip files.
                string savePath = ShowSelectNewSaveFileDialog(Settings.Default.ReportFolder, Path.GetFileName(filePath), "Select location to save", "Report zip file (*.zip)|*.zip");
                if (savePath != null)
                {
                    // The chosen folder is remembered before copying, so it is updated even if the
                    // user then declines an overwrite or the copy fails.
                    Settings.Default.ReportFolder = Path.GetDirectoryName(savePath);

                    // Copy file to chosen location
                    if (File.Exists(savePath))
                    {
                        // Both copy branches pass overwrite as true; this prompt is what gives the
                        // user a chance to keep an existing file, and No aborts with a false
                        // result.
                        if (MessageBox.Show("Duplicate file found. Should it be replaced?", "Storing report file", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            File.Copy(filePath, savePath, true);
                        }
                        else
                        {
                            MessageBox.Show("Save report to local drive canceled by user. No files saved.");
                            return false;
                        }
                    }
                    else
                    {
                        File.Copy(filePath, savePath, true);
                    }
                }
                else
                {
                    // A null path from the dialog is treated as a user cancel and reported as a
                    // failure to the caller.
                    MessageBox.Show("Save report to local drive canceled by user. No files saved.");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception from the dialog, the settings or the copy ends up here and yields
                // false, so CreateAndDisposeOfReport shows no "Report saved" message.
                MessageBox.Show("Could not save report to local drive. Failed with error:" + Environment.NewLine + e.Message);
                return false;

            }
        }

        /// <summary>
        /// Creates a zipfile that contains the data files loaded into the logbuffer. Files are selected by adding to the hodler <see cref="loggingFilesUsedDuringConnection"/>
        /// when attaching to the modem.
        /// <para>
        /// Returns the TEMPORARY path name for further processing by the caller.
        /// </para>
        /// </summary>
        /// <returns>empty string if failed</returns>
        private string CreateZipFileReportAndReturnPath()
        {
            try
            {
                // create a folder path that contains a reference to the connected modem's serial number
                var folderRoot = "NORVEVO telemetry " + (modem?.ModemSerialNumber ?? "?") + " report " + DateTime.Now.ToString("yyyyMMdd HHmmss");

                // The staging folder and the zip share one base name in the temp directory, for
                // example "NORVEVO telemetry A12 report " followed by the timestamp, or "?" in
                // place of the serial when no modem is connected.
                string folderPath = Path.Combine(Path.GetTempPath(), folderRoot);

                // Add a timestamp to the zip file name
                string zippedFileLocation = Path.Combine(Path.GetTempPath(), folderRoot + ".zip");

                // Create a folder and add files to an archive at given location
                Directory.CreateDirectory(folderPath);

                // Each collected file is copied flat into the staging folder. Two source files
                // with the same name make File.Copy throw, and the whole report then fails with
                // the message below.
                foreach (var fileToCollect in loggingFilesUsedDuringConnection)
                {
                    //Adds the selected files for archiving
                    File.Copy(fileToCollect, Path.Combine(folderPath + "/", Path.GetFileName(fileToCollect)));
                }
                // Compress to a single file and cleanup
                System.IO.Compression.ZipFile.CreateFromDirectory(folderPath, zippedFileLocation);

                // Once the zip has been written, only the zip remains in the temp folder, for the
                // caller to hand on and then delete.
                Directory.Delete(folderPath, true);//<-- The 2nd argument makes it recursive so that it will delete a directory even if it contains files or other folders inside it.

                // return zip file path
                return zippedFileLocation;
            }
            catch (Exception e)
            {
                // Returning an empty string signals failure to CreateAndDisposeOfReport, which
                // checks it with File.Exists.
                MessageBox.Show("Could not create report. Failed with error:" + Environment.NewLine + e.Message);
                return "";
            }
        }

        private void ToolStripMenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a process with a folder path opens that folder in the shell's file
                // browser.
                System.Diagnostics.Process.Start(TCD_File_Provider.TcdHolderFolder);
            }
            catch
            {
                MessageBox.Show("Could not open explorer window");
            }
        }


        private void comboBoxSelectUnit_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt each time it drops down, so files imported or downloaded since
            // the last look are included.
            PopulateUnitList();
        }
        /// <summary>
        /// This button is not in use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStoreReport_Click(object sender, EventArgs e)
        {
            //Unused
        }


        /// <summary>
        /// Same context-menu behaviour as the import button: any mouse button opens the menu at the
        /// pointer position.
        /// </summary>
        private void buttonReport_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).ContextMenuStrip.Show((Control)sender, e.Location);
        }

        private void toolStripMenuItemReportUpload_Click(object sender, EventArgs e)
        {
            // Report menu entry that uploads the report to the FTP server; the result is not used.
            CreateAndDisposeOfReport(true);
        }

        private void toolStripMenuItemReportLocal_Click(object sender, EventArgs e)
        {
            // Report menu entry that saves the report locally; the result is not used.
            CreateAndDisposeOfReport(false);
        }

        private void labelHomeTopsideHeader_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void iPhoneWithLimitsDQ_Load(object sender, EventArgs e)
        {
        }

        private void labelDHS_Click(object sender, EventArgs e)
        {
        }

        private void label7_Click_1(object sender, EventArgs e)
        {
        }

        private void labelHomeLinkStatus_Click(object sender, EventArgs e)
        {
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void labelTopsidemodemConnected_Click(object sender, EventArgs e)
        {
        }

        private void pictureBoxLogo1_Click(object sender, EventArgs e)
        {
        }
        private void buttonCompanyLogo_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the address to the shell, which opens it in the default browser; any
                // failure is reported with a message.
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
                MessageBox.Show("Could not open web page.");
            }
        }

        private void tabPageMain_Click(object sender, EventArgs e)
        {
        }

        private void tabPageSelftest_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click_1(object sender, EventArgs e)
        {
        }

        private void label1_Click_3(object sender, EventArgs e)
        {
        }

        private void iPhoneWithLimits1_Load(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanelHomeDownhole_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Main control of the simulated mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSimulatedValues_CheckedChanged(object sender, EventArgs e)
        {
            // When ControlSimulatedValues is called from code with a new value, setting Checked
            // raises this event again and calls it a second time with the same value. That inner
            // assignment changes nothing, so the recursion stops after one level.
            ControlSimulatedValues(((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Perform the visible and functional changes when the simulated operation mode is entered or leaved
        /// </summary>
        /// <param name="simulate"></param>
        private void ControlSimulatedValues(bool simulate)
        {
            // Main control is the checkbox UI element
            checkBoxSimulatedValues.Checked = simulate;

            // Always visible label that indicates simulated results data
            labelUsingSimulatedData.Visible = checkBoxSimulatedValues.Checked;

            try
            {   // Dispatch control to connector/modem
                // With a null modem the assignment throws and is caught, so the checkbox and the
                // simulated-data label still change without a modem attached.
                modem.SimulatedDataMode = simulate;
            }
            catch { }
        }

        private void connectionGraphicsTS_Load(object sender, EventArgs e)
        {
        }

        private void iPhoneWithLimitsTSQuality_Load(object sender, EventArgs e)
        {
        }

        private void connectionGraphicsDH_Load(object sender, EventArgs e)
        {
        }

        private void tabPageDownhole_Click(object sender, EventArgs e)
        {
        }

        private void panelHomeDHTS_Paint(object sender, PaintEventArgs e)
        {
        }

        private void labelSelftestInfo_Click(object sender, EventArgs e)
        {
        }

        private void labelExtraConnectionStatus_Click(object sender, EventArgs e)
        {
        }

        private void labelTopsideQualityHeader_Click(object sender, EventArgs e)
        {
        }

        private void panelExpertDebug_Paint(object sender, PaintEventArgs e)
        {
        }

        private void textBoxCustromRegisterValue_TextChanged(object sender, EventArgs e)
        {
            // The write button is enabled only while the text gives a value through
            // EBSUtil.UInt32FromHexOrDec, so a click normally has a value to parse.
            if (EBSUtil.UInt32FromHexOrDec(((TextBox)sender).Text) == null)
            {
                buttonWriteCustomValue.Enabled = false;
            }
            else
            {
                buttonWriteCustomValue.Enabled = true;
            }
        }

        private void buttonWriteCustomValue_Click(object sender, EventArgs e)
        {
            // The text is parsed again at click time rather than reusing the result from the
            // TextChanged check.
            var val = EBSUtil.UInt32FromHexOrDec(textBoxCustromRegisterValue.Text);
            // Takes the first read-write register whose Name equals the combo box text. Find
            // returns null when there is no match, and casting null gives null, which the check
            // below catches.
            var reg = (NORVEVO.telemetryStatus.I.reg.RegisterRW)modem.AllRegister.Find(p => p is NORVEVO.telemetryStatus.I.reg.RegisterRW && p.Name == comboBoxCustomRegisterToChange.Text);

            if (val == null || reg == null)
            {
                MessageBox.Show(resStrings.errorCouldNotSendCustomRegisterValue);
                return;
            } else
            {
                // Only this one register is committed: its target value is set and then sent
                // alone, without touching other staged settings.
                reg.TargetValue = (uint)val;
                modem.CommitSingleRegisterToModem(reg);
            }

            // Both the static-info and settings panels are refreshed, since the written register
            // may appear in either.
            EBSUtil.SInvoke(listPanelStaticInfo, () =>
            {
                listPanelStaticInfo.UpdateContent();
            });

            EBSUtil.SInvoke(listPanelSettings, () =>
            {
                listPanelSettings.UpdateContent();
            });
        }

        private void listPanelDynamicDataWithZero_Paint(object sender, PaintEventArgs e)
        {
        }

        private void labelUsingSimulatedData_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxAdvancedInterface_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Click is used instead of CheckedChanged because WinForms toggles Checked before raising
        /// Click, so the new state is read here. Setting Checked from code does not raise Click, so
        /// it never calls updUserAccess.
        /// </summary>
        private void checkBoxAdvancedInterface_Click(object sender, EventArgs e)
        {
            NORVEVO.telemetryStatus.I.data.AccessLevel requestedLevel;
            if (((CheckBox)sender).Checked)
            {
                requestedLevel = NORVEVO.telemetryStatus.I.data.AccessLevel.Advanced;
            }
            else
            {
                requestedLevel = NORVEVO.telemetryStatus.I.data.AccessLevel.Basic;
            }
            // The access level follows the box: Advanced when checked, Basic when cleared.
            updUserAccess(requestedLevel);
        }

        private void buttonForceRefresh_Click(object sender, EventArgs e)
        {
            // Asks the modem to reread its registers; the panels are not refreshed here.
            modem.ForceRegisterRefresh();
        }

        private void buttonUndoConfig_Click(object sender, EventArgs e)
        {
            // Every read-write register drops its staged target value. The settings panel is then
            // rebuilt from GetSettingDataObjects for the current brukerLevel, so the undone values
            // show.
            foreach (var reg in modem.AllRegister.FindAll(z => z is NORVEVO.telemetryStatus.I.reg.RegisterRW))
            {
                ((NORVEVO.telemetryStatus.I.reg.RegisterRW)reg).UndoTargetSet();
            }
            EBSUtil.SInvoke(listPanelSettings, () =>
            {
                listPanelSettings.SetContent(modem.GetSettingDataObjects(brukerLevel, false).ToArray(), modem.CatagoriesOfData);
            });
        }

        private void buttonLoadPresets_Click(object sender, EventArgs e)
        {
            // The preset dialog is built on the current modem. Nothing changes unless it returns
            // OK with a non-null SelectedPreset.
            ConfigPresetForm frm = new ConfigPresetForm(modem);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Modem.registerPreset p = frm.SelectedPreset;


                if (p != null)
                {
                    // Each pair sets its register's TargetValue only. The values stay staged in
                    // the settings panel and are not committed to the modem here.
                    foreach (var regVal in p.registerValuePares)
                    {
                        regVal.register.TargetValue = regVal.value;
                    }
                    EBSUtil.SInvoke(listPanelSettings, () =>
                    {
                        listPanelSettings.UpdateContent();
                    });
                    //Force refresh
                    EBSUtil.SInvoke(listPanelSettings, () =>
                    {
                        // Marks the settings panel as needing an update after the staged preset
                        // values have been applied.
                        listPanelSettings.ForceUpdateNeeded();
                    });
                }
            }
        }

        private void label2_Click_2(object sender, EventArgs e)
        {
        }

        private void labelRemote_Click(object sender, EventArgs e)
        {
        }

        private void textBoxRemoteAddress_TextChanged(object sender, EventArgs e)
        {
            // Only addresses from 0 to 127 enable the remote buttons; a value of 128, or text that
            // does not parse, disables both read and write.
            var address = EBSUtil.UInt32FromHexOrDec(((TextBox)sender).Text);
            if (address == null)
            {
                buttonRemoteWrite.Enabled = false;
                buttonRemoteRead.Enabled = false;
                return;
            }
            else if (address < 0 || address > 127)
            {
                buttonRemoteWrite.Enabled = false;
                buttonRemoteRead.Enabled = false;
                return;
            }
            buttonRemoteWrite.Enabled = true;
            buttonRemoteRead.Enabled = true;
        }

        private void buttonRemoteWrite_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The write value is parsed at click time; only the address box controls whether the
            // button is enabled.
            var writeReg = EBSUtil.UInt32FromHexOrDec(textBoxRemoteWriteValue.Text);
            var addressReg = EBSUtil.UInt32FromHexOrDec(textBoxRemoteAddress.Text);

            // addressReg.Value throws when the address box does not parse; the buttons are
            // disabled in that case. The cast to byte is lossless for 0..127. A write value that
            // does not parse is not sent, as a null one would ask for a read, and shows "?".
            var retVal = writeReg == null ? null : modem.remoteRegisterAccess((byte)addressReg.Value, writeReg);
            // A null result, from a value that did not parse or from the modem call, is shown as
            // "?".
            if (retVal == null)
            {
                textBoxRemoteReadValue.Text = "?";
            }
            else
            {
                textBoxRemoteReadValue.Text = retVal.ToString();
            }

            Cursor.Current = Cursors.Default;
        }

        private void textBoxRemoteReadValue_TextChanged(object sender, EventArgs e)
        {
        }

        private void buttonRemoteRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var addressReg = EBSUtil.UInt32FromHexOrDec(textBoxRemoteAddress.Text);

            // Passing null as the value selects a read of the given address; the byte cast is
            // lossless because the address box only enables this button for 0 to 127.
            var retVal = modem.remoteRegisterAccess((byte)addressReg.Value, null);
            if (retVal == null)
            {
                textBoxRemoteReadValue.Text = "?";
            }
            else
            {
                textBoxRemoteReadValue.Text = retVal.ToString();
            }
            Cursor.Current = Cursors.Default;
        }

        private void labelRemoteLinkStatus_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxTraficEnabled_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click_4(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same preset staging as the Load Presets button, but commitSettingsToModem then sends the
        /// staged values to the modem at once.
        /// </summary>
        private void toolStripMenuItemLoadDirect_Click(object sender, EventArgs e)
        {
            ConfigPresetForm frm = new ConfigPresetForm(modem);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Modem.registerPreset p = frm.SelectedPreset;


                if (p != null)
                {
                    foreach (var regVal in p.registerValuePares)
                    {
                        regVal.register.TargetValue = regVal.value;
                    }
                    EBSUtil.SInvoke(listPanelSettings, () =>
                    {
                        listPanelSettings.UpdateContent();
                    });
                    //Force refresh
                    EBSUtil.SInvoke(listPanelSettings, () =>
                    {
                        listPanelSettings.ForceUpdateNeeded();
                    });
                    commitSettingsToModem();
                }
            }
        }

        private void contextMenuStripPreset_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// The first menu item is shown only when modem.SpecBackupEnabled is true, and this is
        /// checked again on every press before the menu opens.
        /// </summary>
        private void buttonPreset_MouseDown(object sender, MouseEventArgs e)
        {
            // Only display preset storing if user has rights in the modem to do so.
            if (modem.SpecBackupEnabled)
            {
                ((Button)sender).ContextMenuStrip.Items[0].Visible = true;
            }
            else
            {
                ((Button)sender).ContextMenuStrip.Items[0].Visible = false;
            }

            ((Button)sender).ContextMenuStrip.Show((Control)sender, e.Location);
        }

        private void toolStripMenuItemCreatePresetCurrent_Click(object sender, EventArgs e)
        {
            // Writes a register backup file from the modem's current registers to disk.
            CreateRegisterBackupfileAndStoreToDisk();
        }
    }
}
