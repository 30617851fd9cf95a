/*
 * Fills a list with the modem's preset names at construction, then on Load, double-click or Enter
 * resolves the selected name back to a preset through the same modem and closes with OK. Cancel or
 * Escape closes with Cancel.
 */
using NORVEVO.telemetryStatus.I;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Modem_Register_test
{
	/// <summary>
	/// Lists the presets of the connected modem's definition. OK returns the chosen one in
	/// SelectedPreset; nothing chosen leaves it null.
	/// </summary>
	public class ConfigPresetForm : Form
	{
		private Modem modem;
		private IContainer components;
		private Label label1;
		private ListBox listBoxPresets;
		private Panel panel1;
		private Button buttonCancel;
		private Button buttonLoad;

		public Modem.registerPreset SelectedPreset { get; private set; }

		public ConfigPresetForm(Modem modem)
		{
			this.modem = modem;
			this.InitializeComponent();
			// The names are read once here, so later changes to the modem's presets are not shown
			// while the dialog is open.
			foreach (string name in modem.GetPresetNames())
			{
				this.listBoxPresets.Items.Add(name);
			}
		}

		private void buttonLoad_Click(object sender, EventArgs e)
		{
			// A double-click on empty list space also arrives here, so OK can come back with no
			// preset.
			this.SelectedPreset = this.listBoxPresets.SelectedItem == null ? null : this.modem.GetPreset(this.listBoxPresets.SelectedItem.ToString());
			// Setting DialogResult is what closes the dialog when it is shown with ShowDialog.
			base.DialogResult = DialogResult.OK;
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
			this.label1 = new Label();
			this.listBoxPresets = new ListBox();
			this.panel1 = new Panel();
			this.buttonCancel = new Button();
			this.buttonLoad = new Button();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Top;
			this.label1.Name = "label1";
			this.label1.Padding = new Padding(3);
			this.label1.Text = "Select a preset. Its values are loaded as settings.";
			this.listBoxPresets.Dock = DockStyle.Fill;
			this.listBoxPresets.FormattingEnabled = true;
			this.listBoxPresets.Name = "listBoxPresets";
			this.listBoxPresets.TabIndex = 0;
			this.listBoxPresets.DoubleClick += new EventHandler(this.buttonLoad_Click);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonLoad);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(271, 34);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Dock = DockStyle.Left;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(82, 34);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonLoad.Dock = DockStyle.Right;
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new Size(82, 34);
			this.buttonLoad.TabIndex = 1;
			this.buttonLoad.Text = "Load";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new EventHandler(this.buttonLoad_Click);
			base.AcceptButton = this.buttonLoad;
			base.CancelButton = this.buttonCancel;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(271, 311);
			base.Controls.Add(this.listBoxPresets);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "ConfigPresetForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Presets";
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
