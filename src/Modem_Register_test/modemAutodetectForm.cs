/*
 * Detection starts from the Shown event and runs on the UI thread. It opens the port at the
 * Topside baud rate first, then at the Downhole rate, and asks an ExplorerModem whether a modem
 * answers. It stops at the first end that answers and records that end in the reported info. The
 * definitions are then matched on that end, the variant and the firmware numbers. The caller reads
 * ContactModem and ModemDescriptionToUse once the dialog returns.
 */
using NORVEVO.IxvaNex.IO;
using NORVEVO.telemetryStatus.I;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Modem_Register_test
{
	/// <summary>
	/// Probes the port at the baud rate of each wireline end, and picks the newest definition that
	/// fits what the modem tells about itself. Closes by itself when one fits; otherwise it says why
	/// and ContactModem stays false.
	/// </summary>
	public class modemAutodetectForm : Form
	{
		private string comPort;
		private int[] compatibleFWGeneratorVersions;
		private IContainer components;
		private Label labelStatus;
		private PictureBox pictureBox1;
		private Button buttonClose;

		public bool ContactModem { get; private set; }

		public ModemDescriptionInfo ModemDescriptionToUse { get; private set; }

		public modemAutodetectForm(string comPort, int[] compatibleFWGeneratorVersions)
		{
			this.comPort = comPort;
			this.compatibleFWGeneratorVersions = compatibleFWGeneratorVersions;
			this.InitializeComponent();
		}

		/// <summary>
		/// Refresh paints the status text and picture before the blocking search starts; without it
		/// the form would stay blank until detection ends.
		/// </summary>
		private void modemAutodetectForm_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Refresh();
			this.DetectModem();
			Cursor.Current = Cursors.Default;
			if (this.ContactModem)
			{
				// Setting DialogResult ends a modal ShowDialog. On failure the form stays open so
				// the status can be read, and only the Close button ends it.
				base.DialogResult = DialogResult.OK;
			}
		}

		private void DetectModem()
		{
			ModemInfo found = null;
			// Topside is tried first, so if both ends could answer, the break below makes Topside
			// win.
			foreach (Modem.WirelineEnd end in new[] { Modem.WirelineEnd.Topside, Modem.WirelineEnd.Downhole })
			{
				SerialIO port = new SerialIO();
				port.setSerialSettings(end == Modem.WirelineEnd.Downhole ? Modem.WirelineEndBaud.Downhole : Modem.WirelineEndBaud.Topside, 8, StopBits.One, Parity.None, Handshake.None);
				port.Name = this.comPort;
				// A failed open ends the whole search at once, without trying the other end.
				if (!port.Open())
				{
					this.labelStatus.Text = "Could not open " + this.comPort + ".";
					return;
				}
				ExplorerModem explorer = new ExplorerModem(port);
				bool answered = explorer.CheckForConnectedModem();
				// The explorer is closed after each attempt, whether or not a modem answered,
				// before the next end builds a new SerialIO on the same port name.
				explorer.Close();
				if (answered)
				{
					found = explorer.modemInfo;
					// The end is taken from the baud rate that got an answer, because the match
					// below compares it with each definition's end.
					found.WireLineEnd = end;
					break;
				}
			}
			if (found == null)
			{
				this.labelStatus.Text = "No modem answered on " + this.comPort + ".";
				return;
			}
			// -1 in a definition accepts any revision.
			this.ModemDescriptionToUse = TCD_File_Provider.GetAllInterfaces(this.compatibleFWGeneratorVersions)
				.Where(p => p.ModemInfo.WireLineEnd == found.WireLineEnd && p.ModemInfo.Variant == found.Variant
					&& (p.ModemInfo.FWverMajor == -1 || p.ModemInfo.FWverMajor == found.FWverMajor)
					&& (p.ModemInfo.FWverMinor == -1 || p.ModemInfo.FWverMinor == found.FWverMinor))
				.OrderByDescending(p => p.DescriptionVersion)
				.FirstOrDefault();
			// For example, firmware 2.7 fits a definition with major 2 and minor -1, but not one
			// with major 3; if nothing fits, ContactModem is false and the status names the modem
			// instead.
			this.ContactModem = this.ModemDescriptionToUse != null;
			this.labelStatus.Text = this.ContactModem ? "Found modem " + found.SerialNumber + ", using " + this.ModemDescriptionToUse.DescriptionName + "."
				: string.Format("Found a {0} {1} modem with firmware {2}.{3}, but no imported definition fits it.", found.WireLineEnd, found.Variant, found.FWverMajor, found.FWverMinor);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelStatus = new Label();
			this.pictureBox1 = new PictureBox();
			this.buttonClose = new Button();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.labelStatus.Dock = DockStyle.Top;
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Padding = new Padding(6);
			this.labelStatus.Size = new Size(271, 80);
			this.labelStatus.Text = "Searching for a modem on " + this.comPort + ".";
			this.pictureBox1.Dock = DockStyle.Fill;
			this.pictureBox1.Image = Properties.Resources.Connecting1;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabStop = false;
			this.buttonClose.Dock = DockStyle.Bottom;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(271, 37);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(271, 211);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.labelStatus);
			base.Controls.Add(this.buttonClose);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "modemAutodetectForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Auto detect";
			base.Shown += new EventHandler(this.modemAutodetectForm_Shown);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
