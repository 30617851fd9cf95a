/*
 * Builds one row of a TableLayoutPanel for each ModemDataCore: a name label in column 0, a
 * read-only indicator in column 1 and, if settingsColumn is true, an editable control in column 2.
 * The constructor suspends layout, clears and configures the panel, adds the rows, fills them from
 * the data and then resumes layout. UpdateListValues refreshes the displayed values from the data.
 * When an edited control loses focus, SettingControlValue_Change compares its text with the
 * indicator in the same row, bolds the rows that differ and raises
 * SettingRequireUpdateStateChange_Handler when the "any row differs" state flips.
 */
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I.data;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Modem_Register_test
{
	class controlTableHandler
	{
		#region Vars
		TableLayoutPanel panel;
		Label[] tableLables;
		Control[] tableIndicatorControls;
		/// <summary>
		/// Stays null when settingsColumn is false, so any code that uses it must run only when a
		/// settings column exists.
		/// </summary>
		Control[] tableSettingControls;
		ModemDataCore[] datas;
		bool settingsColumn;
		/// <summary>
		/// True while at least one setting control's text differs from its indicator.
		/// UpdateSettingControlValuesFromDatas resets it to false without raising the event.
		/// </summary>
		bool settingValuesChanged = false;

		public bool SettingsRequireUpdate => settingValuesChanged;
		#endregion

		#region delegate
		public delegate void SettingRequireUpdateStateChange(object sender, EventArgs e);
		#endregion

		#region Events
		public event SettingRequireUpdateStateChange SettingRequireUpdateStateChange_Handler;
		#endregion

		#region Constructors
		public controlTableHandler(TableLayoutPanel panel, ModemDataCore[] datas, bool settingsColumn = false)
		{
			this.settingsColumn = settingsColumn;
			this.panel = panel;
			this.datas = datas;
			this.tableLables = new Label[datas.Length];
			this.tableIndicatorControls = new Control[datas.Length];
			if (settingsColumn)
			{
				this.tableSettingControls = new Control[datas.Length];
			}

			EBSUtil.SInvoke(panel, () => panel.SuspendLayout());
			// The false arguments skip the nested Suspend/ResumeLayout, because the constructor
			// already holds layout suspended around the whole build.
			ClearTable(false);
			ConfigureTable(false);
			AddLablesAndControlsToTable(this.settingsColumn);
			// Setting controls are refreshed only when they exist, because tableSettingControls is
			// null otherwise.
			UpdateListValues(this.settingsColumn);
			// Adds one row after the data rows, so with 3 entries in datas RowCount ends at 4.
			EBSUtil.SInvoke(panel, () => panel.RowCount++);
			EBSUtil.SInvoke(panel, () => panel.ResumeLayout());
		}

		/// <summary>
		/// The finalizer runs on the finalizer thread, so the panel calls inside ClearTable go
		/// through SInvoke. It clears only a live panel that still shows this handler's rows, not
		/// a newer table built on the same panel.
		/// </summary>
		~controlTableHandler()
		{
			if (!panel.IsDisposed && tableLables.Length > 0 && tableLables[0]?.Parent == panel)
				ClearTable();
		}
		#endregion

		#region Updates
		public void UpdateListValues(bool updateSettingsControlDisplayValues = false)
		{
			UpdateLableColumnStatus();
			UpdateStatusColumnValues();
			if (updateSettingsControlDisplayValues)
				UpdateSettingControlValuesFromDatas();
		}

		private void UpdateSettingControlValuesFromDatas()
		{
			for (int i = 0; i < datas.Count(); i++)
			{
				// Text is set before the checkbox state, and changing the state of a BOOL row can
				// then overwrite it through CheckBoxChecked_Change. Invalid data shows as
				// Indeterminate.
				tableSettingControls[i].Enabled = datas[i].IsValid();
				tableSettingControls[i].Text = datas[i].ToString();
				switch (datas[i].Type)
				{
					case TypeID.ENUM:
						break;
					case TypeID.BOOL:
						if (datas[i].IsValid())
							if (((ModemDataBool)datas[i]).GetValue(false).Value)
								((CheckBox)tableSettingControls[i]).CheckState = CheckState.Checked;
							else
								((CheckBox)tableSettingControls[i]).CheckState = CheckState.Unchecked;
						else
							((CheckBox)tableSettingControls[i]).CheckState = CheckState.Indeterminate;
						break;
					case TypeID.NUMB:
						break;
					default:
						break;
				}
			}
			settingValuesChanged = false;

		}

		private void UpdateLableColumnStatus()
		{
			for (int i = 0; i < datas.Count(); i++)
				EBSUtil.SInvoke(tableLables[i], () => tableLables[i].Enabled = datas[i].IsValid());
		}
		#endregion

		#region Handlers
		/// <summary>
		/// Rows are matched only by Text. For example, indicator "5" and setting "7" bolds both the
		/// setting and its label, while "5" and "5" returns them to regular. A new Font is created
		/// for every row on each call.
		/// </summary>
		public void SettingControlValue_Change(object sender, EventArgs e)
		{
			bool needUpdate = false;
			for (int i = 0; i < tableSettingControls.Count(); i++)
			{
				if (tableSettingControls[i].Text == tableIndicatorControls[i].Text)
				{
					tableSettingControls[i].Font = new Font(tableSettingControls[i].Font, FontStyle.Regular);
					tableLables[i].Font = new Font(tableLables[i].Font, FontStyle.Regular);
				}
				else
				{
					needUpdate = true;
					tableSettingControls[i].Font = new Font(tableSettingControls[i].Font, FontStyle.Bold);
					tableLables[i].Font = new Font(tableLables[i].Font, FontStyle.Bold);
				}
			}

			// The flag means "at least one row differs"; it is compared once all rows are
			// counted, and subscribers hear of each change.
			if (settingValuesChanged != needUpdate)
			{
				settingValuesChanged = needUpdate;
				SettingsChangedStateUpdated();
			}
		}

		private void SettingsChangedStateUpdated()
			=> SettingRequireUpdateStateChange_Handler?.Invoke(this, null);

		public void CheckBoxChecked_Change(object sender, EventArgs e)
		{
			for (int i = 0; i < tableSettingControls.Count(); i++)
			{
				// The row is found by reference equality with sender, and its text is set to the
				// bool's string for that state, so the later text comparison sees the checkbox
				// choice.
				if (tableSettingControls[i] == sender)
				{
					if ((sender as CheckBox).CheckState == CheckState.Checked)
						tableSettingControls[i].Text = ((ModemDataBool)datas[i]).TrueString;
					else if ((sender as CheckBox).CheckState == CheckState.Unchecked)
						tableSettingControls[i].Text = ((ModemDataBool)datas[i]).FalseString;
					else
						tableSettingControls[i].Text = ((ModemDataBool)datas[i]).UnknownString;
				}
			}
		}
		#endregion

		#region Tables

		private void UpdateStatusColumnValues()
		{
			for (int a = 0; a < datas.Count(); a++)
			{
				EBSUtil.SInvoke(tableIndicatorControls[a], () => tableIndicatorControls[a].Enabled = datas[a].IsValid());
				EBSUtil.SInvoke(tableIndicatorControls[a], () => tableIndicatorControls[a].Text = datas[a].ToString());
				switch (datas[a].Type)
				{
					case TypeID.ENUM:
						break;
					case TypeID.BOOL:
						break;
					case TypeID.NUMB:
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Indicators of known types are always Labels. Inputs are a ComboBox filled with the enum
		/// texts for ENUM, a three-state CheckBox for BOOL (so invalid data can show as
		/// Indeterminate) and a TextBox for NUMB, GENE and CODE. An unknown type gets a plain
		/// Control in both columns.
		/// </summary>
		private Control CreateAControl(ModemDataCore data, bool IsInput)
		{
			Control returnControl;

			switch (data.Type)
			{
				case TypeID.ENUM:
					if (IsInput)
					{
						returnControl = new ComboBox();
						foreach (var item in ((ModemDataEnum)data).GetEnumTextValues())
							((ComboBox)returnControl).Items.Add(item);
					}
					else
						returnControl = new Label();
					break;
				case TypeID.BOOL:
					if (IsInput)
					{
						returnControl = new CheckBox();
						((CheckBox)returnControl).ThreeState = true;
						if (IsInput)
							((CheckBox)returnControl).CheckedChanged += CheckBoxChecked_Change;
					}
					else
						returnControl = new Label();
					break;
				case TypeID.NUMB:
					if (IsInput)
						returnControl = new TextBox();
					else
						returnControl = new Label();
					break;
				case TypeID.GENE:
					if (IsInput)
						returnControl = new TextBox();
					else
						returnControl = new Label();
					break;
				case TypeID.CODE:
					if (IsInput)
						returnControl = new TextBox();
					else
						returnControl = new Label();
					break;
				default:
					returnControl = new Control();
					break;
			}

			// Every input raises SettingControlValue_Change when it loses focus after validation,
			// which recomputes the changed state for all rows.
			if (IsInput)
				returnControl.Validated += SettingControlValue_Change;

			return returnControl;
		}

		private void AddLablesAndControlsToTable(bool settingsColumn)
		{
			// This array has the same length as datas, so row i shows datas[i].
			for (int i = 0; i < tableIndicatorControls.Length; i++)
			{
				tableLables[i] = new Label();
				tableLables[i].Text = datas[i].Name;
				tableLables[i].Anchor = AnchorStyles.Left;
				tableLables[i].AutoSize = true;
				tableLables[i].TextAlign = ContentAlignment.MiddleRight;
				tableIndicatorControls[i] = CreateAControl(datas[i], false);
				if (settingsColumn)
					tableSettingControls[i] = CreateAControl(datas[i], true);

				// Each row gets its own AutoSize style before its controls are placed at row i, so
				// the row height fits the tallest control.
				EBSUtil.SInvoke(panel, () => panel.RowCount++);
				EBSUtil.SInvoke(panel, () => panel.RowStyles.Add(new RowStyle(SizeType.AutoSize)));
				EBSUtil.SInvoke(panel, () => panel.Controls.Add(tableIndicatorControls[i], 1, i));
				if (settingsColumn)
					EBSUtil.SInvoke(panel, () => panel.Controls.Add(tableSettingControls[i], 2, i));
				EBSUtil.SInvoke(panel, () => panel.Controls.Add(tableLables[i], 0, i));
			}
		}

		/// <summary>
		/// Removes the controls, row count and row styles, so the next build starts again at row 0.
		/// </summary>
		private void ClearTable(bool suspendLayout = true)
		{
			if (suspendLayout)
				EBSUtil.SInvoke(panel, () => panel.SuspendLayout());
			EBSUtil.SInvoke(panel, () => panel.Controls.Clear());
			EBSUtil.SInvoke(panel, () => panel.RowCount = 0);
			EBSUtil.SInvoke(panel, () => panel.RowStyles.Clear());
			if (suspendLayout)
				EBSUtil.SInvoke(panel, () => panel.ResumeLayout());
		}

		private void ConfigureTable(bool suspendLayout = true)
		{
			if (suspendLayout)
				EBSUtil.SInvoke(panel, () => panel.SuspendLayout());
			EBSUtil.SInvoke(panel, () => panel.AutoScroll = true);
			// Reserves space on the right equal to the system vertical scrollbar width.
			EBSUtil.SInvoke(panel, () => panel.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0));

			if (suspendLayout)
				EBSUtil.SInvoke(panel, () => panel.ResumeLayout());
		}
		#endregion

		#region API
		public void ApplySettingChanges()
		{
		}
		#endregion
	}
}
