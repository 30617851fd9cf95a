/*
 * Saves the modem's register backup as a .tbf file at a location the user picks, and shows or
 * hides the link-tuning and data-rate display controls according to what the connected modem
 * reports it supports. For the backup, the modem builds the backup text, and the preset name
 * inside it becomes the suggested file name. The user then picks a path and confirms any
 * overwrite, the folder is stored in settings, and the text is written. The remaining handlers
 * respond to the averaging checkbox and release designer components on dispose.
 */
using NORVEVO;
using NORVEVO.IxvaNex.File;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using Settings = NORVEVO.telemetryStatus.Properties.Settings;
using Timer = System.Windows.Forms.Timer;

namespace Modem_Register_test
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns true only after the backup text has been written. Cancelling the dialog,
        /// declining the overwrite, or any exception shows a message box and returns false.
        /// </summary>
        private bool CreateRegisterBackupfileAndStoreToDisk()
        {
            try
            {


                StringBuilder strBldrTPFFile = modem.CreateBackupFile();

                // The text after "_PRESET_NAME:" in the backup is offered as the default file
                // name, and the dialog starts in the last folder used. A null result means the
                // dialog was cancelled.
                string SaveToPath = ShowSelectNewSaveFileDialog(Settings.Default.ImportFolderTPF, FileUtil.GetCsvValueAfterLeader(strBldrTPFFile.ToString(), "_PRESET_NAME:"), "Select location to save backup", "Backup file (*.tbf)|*.tbf");
                if (SaveToPath == null)
                {
                    MessageBox.Show("Save backup to local drive canceled by user. No files saved.");
                    return false;
                }
                if (File.Exists(SaveToPath) == true)
                {
                    // Any answer other than Yes leaves the existing file untouched.
                    if (MessageBox.Show("Duplicate file found. Should it be replaced?", "Storing backup file", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        MessageBox.Show("Save backup to local drive canceled by user. No files saved.");
                        return false;
                    }
                }
                // The folder is remembered for the next backup once the user has settled on it.
                Settings.Default.ImportFolderTPF = Path.GetDirectoryName(SaveToPath);
                // The false argument makes the writer replace the existing file's content rather
                // than append to it.
                using (StreamWriter streamWriter = new StreamWriter(SaveToPath, false))
                {
                    streamWriter.Write(strBldrTPFFile.ToString());
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not save backup to local drive. Failed with error:" + Environment.NewLine + ex.Message);
                return false;
            }
            return true;
        }

        private void iPhoneUprate_Load(object sender, EventArgs e)
        {
        }

        private void iPhoneWithLimitsAndBarColor1_Load(object sender, EventArgs e)
        {
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void setVisibiltyDataTrafficAndLinkTuning()
        {
            // With no modem both groups are hidden, because the null-conditional falls back to
            // false.
            bool showLinkTuning = modem?.LinkTuningPossible ?? false;
            labelLinkTuningHeader.BInvoke(new Action(() => labelLinkTuningHeader.Visible = showLinkTuning));
            labelLinkTuningSeeking.BInvoke(new Action(() => labelLinkTuningSeeking.Visible = showLinkTuning));
            labelLinkTuningTuning.BInvoke(new Action(() => labelLinkTuningTuning.Visible = showLinkTuning));
            labelLinkTuningFinished.BInvoke(new Action(() => labelLinkTuningFinished.Visible = showLinkTuning));
            labelLinkTuningDisabled.BInvoke(new Action(() => labelLinkTuningDisabled.Visible = showLinkTuning));

            // The data-rate header, names, gauges and values follow DataRatesAvaialble in the same
            // way.
            bool showDataTraffic = modem?.DataRatesAvaialble ?? false;
            labelDatareateHeader.BInvoke(new Action(() => labelDatareateHeader.Visible = showDataTraffic));
            labelUpstreamtrafficName.BInvoke(new Action(() => labelUpstreamtrafficName.Visible = showDataTraffic));
            iPhoneUpstreamRate.BInvoke(new Action(() => iPhoneUpstreamRate.Visible = showDataTraffic));
            DatarateUpstream.BInvoke(new Action(() => DatarateUpstream.Visible = showDataTraffic));
            labelDownstreamName.BInvoke(new Action(() => labelDownstreamName.Visible = showDataTraffic));
            iPhoneDownstreamRate.BInvoke(new Action(() => iPhoneDownstreamRate.Visible = showDataTraffic));
            DatarateDownstream.BInvoke(new Action(() => DatarateDownstream.Visible = showDataTraffic));
        }




        private void label5_Click_1(object sender, EventArgs e)
        {
        }

        private void labelLinkTuningDisabled_Click(object sender, EventArgs e)
        {
        }

        private void labelLinkTuningFinished_Click(object sender, EventArgs e)
        {
        }

        private void tabPageConfig_Click(object sender, EventArgs e)
        {
        }

        private void panelConfiguration_Paint(object sender, PaintEventArgs e)
        {
        }

        private void checkBoxAverage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // If the sender is not a CheckBox, the resulting NullReferenceException is
                // swallowed by the empty catch and the setting is left unchanged.
                NORVEVO.telemetryStatus.I.GlobalVariables.PlottUseAverage = (sender as CheckBox).CheckState == CheckState.Checked;
                // Assigning the property to itself runs the PlotTimeSpan setter again, so the plot
                // panel reacts to the changed averaging flag.
                plotPanel.PlotTimeSpan = plotPanel.PlotTimeSpan;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. During finalization
            // only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
