/*
 * Lets the user pull telemetry definition (.tcd) files from an FTP server into the local holder
 * folder. On load, the form connects with the FtpConfig settings, merges the listings of two
 * download folders and shows either a not-found page or a multi-select list of .tcd names. Import
 * downloads each selected name, trying the first folder and then the second, checks the text with
 * TCD_File, writes the accepted files and shows a summary before closing. The tab control hides
 * its tabs, so the form moves between its pages only by setting SelectedTab in code.
 */
using Modem_Register_test.Properties;
using NORVEVO.IxvaNex.FTP;
using NORVEVO.telemetryStatus.I;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Modem_Register_test
{
	public class FTPinterfaceForm : Form
	{
		/// <summary>
		/// Created in the Load handler and reused by the Import handler for downloads, so Import
		/// relies on Load having run first.
		/// </summary>
		private Ftp ftpInterface;
		private string[] fileList;
		/// <summary>
		/// Passed unchanged to each TCD_File check when importing.
		/// </summary>
		private int[] compatibleFWGeneratorVersions;
		private IContainer components;
		private TablessControl tablessControl1;
		private TabPage tabPageConnecting;
		private TabPage tabPageNotFound;
		private TabPage tabPageFound;
		private TabPage tabPageDownloading;
		private Label label1;
		private PictureBox pictureBox1;
		private Label label2;
		private Button buttonClose;
		private ListBox listBoxFoundFiles;
		private Panel panel1;
		private Label label3;
		private Button buttonCancel;
		private Button buttonImport;
		private Label label5;
		private TabPage tabPageDone;
		private Button buttonClose2;
		private Label labelDone;
		private ProgressBar progressBarDownloading;

		public FTPinterfaceForm(int[] compatibleFWGeneratorVersions)
		{
			this.compatibleFWGeneratorVersions = compatibleFWGeneratorVersions;
			this.InitializeComponent();
		}

		private void label2_Click(object sender, EventArgs e)
		{
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FTP_get_tcd_form_Load(object sender, EventArgs e)
		{
			// The FTP calls below run synchronously on the UI thread, so the wait cursor covers
			// the time the form is busy; it is reset at the end of the handler.
			Cursor.Current = Cursors.WaitCursor;
			this.tablessControl1.SelectedTab = this.tabPageConnecting;
			this.ftpInterface = new Ftp(FtpConfig.host, FtpConfig.user, FtpConfig.pass);
			this.fileList = this.ftpInterface.GetDirectoryListing(FtpConfig.dirDownload, true);
			string[] fileList2 = this.ftpInterface.GetDirectoryListing(FtpConfig.dirDownload2x, true);
			// A folder that could not be listed adds nothing, so fileList is null only when both
			// listings failed.
			if (this.fileList == null || fileList2 == null)
			{
				this.fileList = this.fileList ?? fileList2;
			}
			else
			{
				this.fileList = this.fileList.Concat(fileList2).ToArray();
			}
			if (this.fileList == null)
			{
				this.tablessControl1.SelectedTab = this.tabPageNotFound;
			}
			else if (this.fileList.Count(p => p.EndsWith(".tcd")) == 0)
			{
				this.tablessControl1.SelectedTab = this.tabPageNotFound;
			}
			else
			{
				this.listBoxFoundFiles.Items.Clear();
				foreach (string str in this.fileList)
				{
					if (str.EndsWith(".tcd"))
					{
						this.listBoxFoundFiles.Items.Add(str);
					}
				}
				this.tablessControl1.SelectedTab = this.tabPageFound;
			}
			Cursor.Current = Cursors.Default;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonClose2_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// There is one progress step per selected file, so the bar is full when the last file
			// has been handled.
			this.progressBarDownloading.Value = 0;
			this.progressBarDownloading.Maximum = this.listBoxFoundFiles.SelectedItems.Count;
			this.tablessControl1.SelectedTab = this.tabPageDownloading;
			string fileText = "";
			// With nothing selected the form just closes, without downloading anything or showing
			// a message.
			if (this.listBoxFoundFiles.SelectedItems.Count == 0)
			{
				Cursor.Current = Cursors.Default;
				this.Close();
				return;
			}
			string problems = "";
			int savedCount = 0;
			foreach (object fileName in this.listBoxFoundFiles.SelectedItems)
			{
				// Each file is tried in the first folder. A failed download or a reply under 10
				// characters is taken as missing, and the second folder is tried next.
				fileText = this.ftpInterface.DownloadFileAsAsciiString(FtpConfig.dirDownload + "/" + fileName) ?? "";
				if (fileText.Length < 10)
				{
					fileText = this.ftpInterface.DownloadFileAsAsciiString(FtpConfig.dirDownload2x + "/" + fileName) ?? "";
				}
				if (new TCD_File(fileText, this.compatibleFWGeneratorVersions).FileLooksOk)
				{
					try
					{
						// Both paths are fully resolved so the target can be compared against the
						// holder folder; a name that resolves outside it, for example one
						// containing "..", is recorded as not saved and is not written.
						string holderFolder = Path.GetFullPath(TCD_File_Provider.TcdHolderFolder + Path.DirectorySeparatorChar.ToString());
						string targetPath = Path.GetFullPath(TCD_File_Provider.TcdHolderFolder + Path.DirectorySeparatorChar.ToString() + fileName);
						if (!targetPath.StartsWith(holderFolder, StringComparison.OrdinalIgnoreCase))
						{
							problems = problems + fileName + " could not be saved locally." + Environment.NewLine;
						}
						else
						{
							// The StreamWriter constructor replaces any existing local file of the
							// same name, as the Found page text warns.
							StreamWriter sw = new StreamWriter(targetPath);
							sw.Write(fileText);
							sw.Close();
							savedCount++;
						}
					}
					catch
					{
						// Any exception while resolving or writing the path is recorded for that
						// file, and the loop goes on with the next one.
						problems = problems + fileName + " could not be saved locally." + Environment.NewLine;
					}
				}
				else
				{
					problems = problems + "Online file" + fileName + " does not appear to be a valid tcd file." + Environment.NewLine;
				}
				this.progressBarDownloading.Value++;
			}
			// An empty error text means every selected file passed the checks and was saved, so
			// savedCount equals the selection count.
			if (problems == "")
			{
				// Example: three files selected and all saved gives "3 of 3 files downloaded OK".
				MessageBox.Show(savedCount.ToString() + " of " + this.listBoxFoundFiles.SelectedItems.Count.ToString() + " files downloaded OK", "Files downloaded OK");
			}
			else
			{
				// The failure count is the selection count minus the saved count: three selected
				// and one saved reports problems with 2 of 3.
				MessageBox.Show("There were problems with" + (this.listBoxFoundFiles.SelectedItems.Count - savedCount).ToString() + " of " +
					this.listBoxFoundFiles.SelectedItems.Count.ToString() + " files." + Environment.NewLine + problems, "Problems downloading files");
			}
			Cursor.Current = Cursors.Default;
			this.Close();
		}

		private void label5_Click(object sender, EventArgs e)
		{
		}

		private void progressBarConnecting_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the five pages and wires the events: Load runs the listing, Import runs the
		/// download, and the Close and Cancel buttons only close the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.tablessControl1 = new TablessControl();
			this.tabPageConnecting = new TabPage();
			this.pictureBox1 = new PictureBox();
			this.label1 = new Label();
			this.tabPageNotFound = new TabPage();
			this.buttonClose = new Button();
			this.label2 = new Label();
			this.tabPageFound = new TabPage();
			this.listBoxFoundFiles = new ListBox();
			this.panel1 = new Panel();
			this.buttonCancel = new Button();
			this.buttonImport = new Button();
			this.label3 = new Label();
			this.tabPageDownloading = new TabPage();
			this.progressBarDownloading = new ProgressBar();
			this.label5 = new Label();
			this.tabPageDone = new TabPage();
			this.labelDone = new Label();
			this.buttonClose2 = new Button();
			this.tablessControl1.SuspendLayout();
			this.tabPageConnecting.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.tabPageNotFound.SuspendLayout();
			this.tabPageFound.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPageDownloading.SuspendLayout();
			this.tabPageDone.SuspendLayout();
			base.SuspendLayout();
			this.tablessControl1.Controls.Add(this.tabPageConnecting);
			this.tablessControl1.Controls.Add(this.tabPageNotFound);
			this.tablessControl1.Controls.Add(this.tabPageFound);
			this.tablessControl1.Controls.Add(this.tabPageDownloading);
			this.tablessControl1.Controls.Add(this.tabPageDone);
			this.tablessControl1.Dock = DockStyle.Fill;
			this.tablessControl1.Location = new Point(0, 0);
			this.tablessControl1.Name = "tablessControl1";
			this.tablessControl1.SelectedIndex = 0;
			this.tablessControl1.ShowTabs = false;
			this.tablessControl1.Size = new Size(271, 311);
			this.tablessControl1.TabIndex = 0;
			this.tabPageConnecting.Controls.Add(this.pictureBox1);
			this.tabPageConnecting.Controls.Add(this.label1);
			this.tabPageConnecting.Location = new Point(4, 22);
			this.tabPageConnecting.Name = "tabPageConnecting";
			this.tabPageConnecting.Padding = new Padding(3);
			this.tabPageConnecting.Size = new Size(263, 285);
			this.tabPageConnecting.TabIndex = 0;
			this.tabPageConnecting.Text = "Con";
			this.tabPageConnecting.UseVisualStyleBackColor = true;
			this.pictureBox1.Anchor = AnchorStyles.None;
			this.pictureBox1.Image = Resources.Connecting1;
			this.pictureBox1.Location = new Point(82, 117);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(96, 90);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(24, 85);
			this.label1.Name = "label1";
			this.label1.Size = new Size(219, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Searching online for Telemetry definition files.";
			this.tabPageNotFound.Controls.Add(this.buttonClose);
			this.tabPageNotFound.Controls.Add(this.label2);
			this.tabPageNotFound.Location = new Point(4, 22);
			this.tabPageNotFound.Name = "tabPageNotFound";
			this.tabPageNotFound.Padding = new Padding(3);
			this.tabPageNotFound.Size = new Size(263, 285);
			this.tabPageNotFound.TabIndex = 1;
			this.tabPageNotFound.Text = "NotFound";
			this.tabPageNotFound.UseVisualStyleBackColor = true;
			this.buttonClose.Dock = DockStyle.Bottom;
			this.buttonClose.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonClose.ImageIndex = 9;
			this.buttonClose.Location = new Point(3, 245);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(257, 37);
			this.buttonClose.TabIndex = 14;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonAbort_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(24, 85);
			this.label2.Name = "label2";
			this.label2.Size = new Size(217, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Could not find telemetry definition files online.";
			this.label2.Click += new EventHandler(this.label2_Click);
			this.tabPageFound.Controls.Add(this.listBoxFoundFiles);
			this.tabPageFound.Controls.Add(this.panel1);
			this.tabPageFound.Controls.Add(this.label3);
			this.tabPageFound.Location = new Point(4, 22);
			this.tabPageFound.Name = "tabPageFound";
			this.tabPageFound.Padding = new Padding(3);
			this.tabPageFound.Size = new Size(263, 285);
			this.tabPageFound.TabIndex = 2;
			this.tabPageFound.Text = "Found";
			this.tabPageFound.UseVisualStyleBackColor = true;
			this.listBoxFoundFiles.Dock = DockStyle.Fill;
			this.listBoxFoundFiles.FormattingEnabled = true;
			this.listBoxFoundFiles.Location = new Point(3, 42);
			this.listBoxFoundFiles.Name = "listBoxFoundFiles";
			this.listBoxFoundFiles.SelectionMode = SelectionMode.MultiExtended;
			this.listBoxFoundFiles.Size = new Size(257, 206);
			this.listBoxFoundFiles.Sorted = true;
			this.listBoxFoundFiles.TabIndex = 5;
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonImport);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(3, 248);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(257, 34);
			this.panel1.TabIndex = 4;
			this.buttonCancel.Dock = DockStyle.Left;
			this.buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonCancel.ImageIndex = 9;
			this.buttonCancel.Location = new Point(0, 0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(82, 34);
			this.buttonCancel.TabIndex = 17;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.buttonImport.Dock = DockStyle.Right;
			this.buttonImport.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonImport.ImageIndex = 9;
			this.buttonImport.Location = new Point(175, 0);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new Size(82, 34);
			this.buttonImport.TabIndex = 16;
			this.buttonImport.Text = "Import";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
			this.label3.AutoSize = true;
			this.label3.Dock = DockStyle.Top;
			this.label3.Location = new Point(3, 3);
			this.label3.Name = "label3";
			this.label3.Size = new Size(258, 39);
			this.label3.TabIndex = 2;
			this.label3.Text = "Found Telemetry definition files. Select files to import. \r\nLocal files will be over written without notice.\r\n ";
			this.tabPageDownloading.Controls.Add(this.progressBarDownloading);
			this.tabPageDownloading.Controls.Add(this.label5);
			this.tabPageDownloading.Location = new Point(4, 22);
			this.tabPageDownloading.Name = "tabPageDownloading";
			this.tabPageDownloading.Padding = new Padding(3);
			this.tabPageDownloading.Size = new Size(263, 285);
			this.tabPageDownloading.TabIndex = 3;
			this.tabPageDownloading.Text = "Down";
			this.tabPageDownloading.UseVisualStyleBackColor = true;
			this.progressBarDownloading.Anchor = AnchorStyles.None;
			this.progressBarDownloading.Location = new Point(8, 122);
			this.progressBarDownloading.MarqueeAnimationSpeed = 0;
			this.progressBarDownloading.Name = "progressBarDownloading";
			this.progressBarDownloading.Size = new Size(247, 21);
			this.progressBarDownloading.Step = 1;
			this.progressBarDownloading.Style = ProgressBarStyle.Continuous;
			this.progressBarDownloading.TabIndex = 17;
			this.progressBarDownloading.Click += new EventHandler(this.progressBarConnecting_Click);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(64, 78);
			this.label5.Name = "label5";
			this.label5.Size = new Size(136, 13);
			this.label5.TabIndex = 16;
			this.label5.Text = "Downloading selected files.";
			this.label5.Click += new EventHandler(this.label5_Click);
			this.tabPageDone.Controls.Add(this.labelDone);
			this.tabPageDone.Controls.Add(this.buttonClose2);
			this.tabPageDone.Location = new Point(4, 22);
			this.tabPageDone.Name = "tabPageDone";
			this.tabPageDone.Padding = new Padding(3);
			this.tabPageDone.Size = new Size(263, 285);
			this.tabPageDone.TabIndex = 4;
			this.tabPageDone.Text = "Done";
			this.tabPageDone.UseVisualStyleBackColor = true;
			this.labelDone.AutoSize = true;
			this.labelDone.Location = new Point(62, 116);
			this.labelDone.Name = "labelDone";
			this.labelDone.Size = new Size(135, 13);
			this.labelDone.TabIndex = 17;
			this.labelDone.Text = "Telemetry files downloaded";
			this.buttonClose2.Dock = DockStyle.Bottom;
			this.buttonClose2.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonClose2.ImageIndex = 9;
			this.buttonClose2.Location = new Point(3, 245);
			this.buttonClose2.Name = "buttonClose2";
			this.buttonClose2.Size = new Size(257, 37);
			this.buttonClose2.TabIndex = 16;
			this.buttonClose2.Text = "Close";
			this.buttonClose2.UseVisualStyleBackColor = true;
			this.buttonClose2.Click += new EventHandler(this.buttonClose2_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(271, 311);
			base.Controls.Add(this.tablessControl1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "FTPinterfaceForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Online tcd files";
			base.Load += new EventHandler(this.FTP_get_tcd_form_Load);
			this.tablessControl1.ResumeLayout(false);
			this.tabPageConnecting.ResumeLayout(false);
			this.tabPageConnecting.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.tabPageNotFound.ResumeLayout(false);
			this.tabPageNotFound.PerformLayout();
			this.tabPageFound.ResumeLayout(false);
			this.tabPageFound.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tabPageDownloading.ResumeLayout(false);
			this.tabPageDownloading.PerformLayout();
			this.tabPageDone.ResumeLayout(false);
			this.tabPageDone.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
