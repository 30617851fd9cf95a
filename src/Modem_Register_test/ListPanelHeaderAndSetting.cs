/*
 * Adds an editable setting control in column 1 of every item row of the header list, using the
 * item's own setting control when it is writable and an empty label when it is not. SetContent
 * sizes the settings array before the base class rebuilds the panel, because the base fills that
 * array row by row through PlaceAdditionalControlsInRow. Leaving a control, changing a combo box
 * selection or releasing a navigation key writes the control's value into its item. The panel then
 * refreshes all texts and marks differing writable values bold. needsUpdate records whether any
 * such row exists, and UpdateNeeded reports it when it flips, is forced or is reset; every control
 * access is marshalled per control through EBSUtil.SInvoke.
 */
using System.Windows.Forms;
using NORVEVO.IxvaNex.Utility;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Drawing;

namespace Modem_Register_test
    {
    public class ListPanelHeaderAndSetting : ListPanelHeaders
        {
        /// <summary>
        /// Indexed by row slot like the base headers array, so category heading slots and any
        /// unused tail slots stay null.
        /// </summary>
        Control[] settings;
        /// <summary>
        /// True while at least one writable control shows a value that its item reports as changed;
        /// SetChangedValueIndication recomputes it and ForceUpdateNeeded sets it.
        /// </summary>
        bool needsUpdate = false;
        public event ListPanelSettingUpdateNeedChangedHandler UpdateNeeded;

        /// <summary>
        /// Raises UpdateNeeded with true even when the flag was already set.
        /// </summary>
        public void ForceUpdateNeeded()
            {
            needsUpdate = true;
            SendUpdeateNeededEvent();
            }

        /// <summary>
        /// The array must exist before base.SetContent runs, since the base calls
        /// PlaceAdditionalControlsInRow to fill it; for example 10 items and 3 categories give 13
        /// slots. The flag is then cleared and reported as false.
        /// </summary>
        public void SetContent(IStringAndSettingAble[] objektene, HashSet<string> incCatagoryList = null)
            {
            settings = new Control[objektene.Length + (incCatagoryList != null ? incCatagoryList.Count() : 0)];
            base.SetContent(objektene, incCatagoryList);
            this.SetControlArrayTextValue(settings);
            this.SetControlArrayConditionalWritability(settings);
            needsUpdate = false;
            SendUpdeateNeededEvent();
            }

        /// <summary>
        /// Shows each item's setPointToString rather than the base's Tag.ToString; any exception
        /// that reaches the loop is swallowed, so the remaining rows are still processed.
        /// </summary>
        protected override void SetControlArrayTextValue(Control[] kontrollene)
            {
            if (objektene == null) { return; }
            for (int i = 0; i < kontrollene.Count(); i++)
                {
                try
                    {
                    // Copied so each lambda keeps its own index, since a for loop shares one
                    // variable across iterations.
                    int index = i;
                    EBSUtil.SInvoke(kontrollene[index], () =>
                    {
                        kontrollene[index].Text = (kontrollene[index].Tag as IStringAndSettingAble).setPointToString();
                    });
                    }
                catch
                    {
                    }
                }
            }

        public Boolean SettingsChanged
            {
            get { return needsUpdate; }
            }

        /// <summary>
        /// Writes back only the controls whose text differs from the item's ToString after trimming
        /// and lower-casing, so " On " against "on" counts as unchanged and is not written.
        /// </summary>
        public virtual void CommitChangedSettingsToUnit()
            {
            for (int i = 0; i < settings.Count(); i++)
                {
                if (settings[i] != null)
                    {
                    int ii = i;
                    EBSUtil.SInvoke(settings[ii], () =>
                   {
                       if (settings[ii].Text.Trim().ToLower() !=((settings[ii].Tag as IStringAndSettingAble)as IHasToString).ToString().Trim().ToLower())
                           {
                           (settings[ii].Tag as IStringAndSettingAble).SetSettingValue(settings[ii]);
                           }
                   });
                    }
                }
            }

        /// <summary>
        /// Order matters: enabling and text refresh come first so the writability pass can
        /// overwrite the text and disable rows that are not writable now, and the bold marking sees
        /// the final texts.
        /// </summary>
        public override void UpdateContent()
            {
            base.UpdateContent();
            this.SetControlArrayEnable(this.settings);
            this.SetControlArrayTextValue(this.settings);
            this.SetControlArrayConditionalWritability(settings);
            this.SetChangedValueIndication();
            }
        /// <summary>
        /// Re-checks writability alone, leaving set-point texts and bold marks as they are unless a
        /// value is found unchanged.
        /// </summary>
        public void UpdateValueOfTemporarilyNonWritableConf()
            {
            this.SetControlArrayConditionalWritability(settings);
            }
        /// <summary>
        /// Acts only on items whose IsConditionalyVisible is true. A row that is not writable now
        /// shows the item's current value and is disabled. A writable row gets placeholder text
        /// replaced and its bold mark dropped once the value is unchanged. The inner block reads
        /// settings rather than kontrollene, so it relies on callers passing settings, as all calls
        /// here do.
        /// </summary>
        protected void SetControlArrayConditionalWritability(Control[] kontrollene)
            {
            if (objektene == null | kontrollene == null) { return; }
            for (int i = 0; i < kontrollene.Count(); i++)
                {
                try
                    {
                    int index = i;
                    EBSUtil.SInvoke(kontrollene[index], () =>
                    {
                        if ((kontrollene[index].Tag as IHasConditionalWritability).IsConditionalyVisible)
                            {
                            if (!(kontrollene[index].Tag as IHasConditionalWritability).IsCurrentlyWritable())
                                {
                                kontrollene[index].Text = ((kontrollene[index].Tag as IStringAndSettingAble) as IHasToString).ToString();
                                kontrollene[index].Enabled = false;
                                }
                            else
                                {
                                // These texts stand for "no value", so the control is filled with
                                // the item's current value instead.
                                if ((kontrollene[index].Text == "?") ||
                                    (kontrollene[index].Text == "") ||
                                    (kontrollene[index].Text == "UNKNOWN") ||
                                    (kontrollene[index].Text == "NaN")
                                    )
                                    {
                                    kontrollene[index].Text = ((kontrollene[index].Tag as IStringAndSettingAble) as IHasToString).ToString();                
                                    }                               
                                try
                                    {
                                    if ((settings[index].Tag as IStringAndSettingAble).CheckIfSettingValueUnChanged(settings[index]))
                                        {
                                        if (settings[index].Font.Bold)
                                            {
                                            settings[index].Font = new Font(settings[index].Font, FontStyle.Regular);
                                            // Recomputes the overall flag, which may raise
                                            // UpdateNeeded with false.
                                            SetChangedValueIndication();
                                            }
                                        }
                                    }
                                catch
                                    {
                                    }
                                }
                            }

                    });
                    }
                catch
                    {
                    }
                }
            }
        /// <summary>
        /// A row is bold only when its item says the value changed and the item is writable now.
        /// Any other row is regular. Rows whose combo box is dropped down are skipped, so an open
        /// list is not restyled mid-choice. Example: with one changed writable row the local flag
        /// ends true; if needsUpdate was false, it becomes true and UpdateNeeded fires once.
        /// </summary>
        protected void SetChangedValueIndication()
            {
            bool localNeedsUpdate = false;
            for (int i = 0; i < settings.Count(); i++)
                {
                if (settings[i] != null)
                    {
                    int ii = i;
                    EBSUtil.SInvoke(settings[ii], () =>
                    {

                        bool acceptable = true;
                        try
                            {
                            // For a control that is not a ComboBox the cast gives null and the
                            // property read throws; the catch leaves acceptable true.
                            if ((settings[ii] as ComboBox).DroppedDown) { acceptable = false; } else { acceptable = true; }
                            }
                        catch { }

                        if (acceptable)
                            {
                            try
                                {

                                if ((settings[ii].Tag as IStringAndSettingAble).CheckIfSettingValueUnChanged(settings[ii])) { settings[ii].Font = new Font(settings[ii].Font, FontStyle.Regular); }
                                else if ((settings[ii].Tag as IHasConditionalWritability).IsCurrentlyWritable()) { settings[ii].Font = new Font(settings[ii].Font, FontStyle.Bold); localNeedsUpdate = true; }
                                   else { settings[ii].Font = new Font(settings[ii].Font, FontStyle.Regular); }
                                }
                            catch { }

                            }
                    });
                    }
                }
            // Checked once every row is counted, so the event fires only on a real change.
            if (needsUpdate != localNeedsUpdate) { needsUpdate = localNeedsUpdate; SendUpdeateNeededEvent(); }
            }
        /// <summary>
        /// Passes the current needsUpdate; nothing happens when no handler is attached.
        /// </summary>
        protected void SendUpdeateNeededEvent()
            {
            if (UpdateNeeded != null)
                {
                UpdateNeeded(this, new ListPanelSettingUpdeateNeededArgs(needsUpdate));
                }
            }
        /// <summary>
        /// Tags the control with its item so every later pass can reach it. Row 0 holds the column
        /// headers when they are shown, so the grid row is then one below the slot index.
        /// </summary>
        protected override void PlaceAdditionalControlsInRow(int rowIndex, IStringDisplayAble objekt, int column = 1)
            {
            settings[rowIndex] = CreateASettingControl(objekt as IStringAndSettingAble);
            settings[rowIndex].Tag = objekt as IStringAndSettingAble;
            // Leave and KeyUp both commit through SettingItemUpdated; combo boxes also commit on
            // selection change.
            settings[rowIndex].Leave += new System.EventHandler(SettingTextChanged);
            settings[rowIndex].KeyUp += new System.Windows.Forms.KeyEventHandler(SettingTextKeyUp);
            if (settings[rowIndex] is ComboBox)
                {
                (settings[rowIndex] as ComboBox).SelectedValueChanged += new System.EventHandler(SettingTextChanged);
                (settings[rowIndex] as ComboBox).MouseWheel += new MouseEventHandler(comboBoxMousewheelMoved);
                }
            this.Controls.Add(settings[rowIndex], column, this.showColumnHeaders ? 1 + rowIndex : rowIndex);
            toolTip.SetToolTip(settings[rowIndex], (objekt as IStringAndSettingAble).GetSettingControlTooltip());    
            }

        void comboBoxMousewheelMoved(object sender, MouseEventArgs e)
            {
            ((HandledMouseEventArgs)e).Handled = true; // Mark the wheel event as handled so the combo box value does not change while scrolling
            }
        /// <summary>
        /// Return, Space, Tab, Page Down (Next), Page Up (Prior), Up and Down commit at once; other
        /// keys wait for the control to lose focus.
        /// </summary>
        void SettingTextKeyUp(object sender, KeyEventArgs e)
            {
            if (e.KeyCode == Keys.Return|
                e.KeyCode==Keys.Space| 
                e.KeyCode == Keys.Tab|
                e.KeyCode == Keys.Next|
                e.KeyCode == Keys.Prior |
                e.KeyCode == Keys.Up |
                e.KeyCode == Keys.Down
                )
                {
                this.SettingItemUpdated(sender);
                }
            }
        protected void SettingTextChanged(object sender, EventArgs e)
            {
            SettingItemUpdated(sender);
            }

        /// <summary>
        /// Writes the control into its item, then refreshes every row's text and the bold marks,
        /// since one setting may change how others read.
        /// </summary>
        void SettingItemUpdated(object sender)
            {
            (((Control)sender).Tag as IStringAndSettingAble).SetSettingValue(sender as Control);
            SetControlArrayTextValue(settings);
            SetChangedValueIndication();

            }
        /// <summary>
        /// A writable item supplies its own control, reset to regular font with 3 pixels of left
        /// padding. A ComboBox is forced to DropDownList so only listed values can be chosen; for
        /// other controls the cast is null and the throw is caught. A non-writable item gets an
        /// empty Label that SetControlArrayTextValue fills later.
        /// </summary>
        Control CreateASettingControl(IStringAndSettingAble objektet)
            {
            System.Windows.Forms.Control returValue;
            if (objektet.IsWriteable())
                {
                returValue = objektet.GetSettingControl();
                returValue.Font = new Font(returValue.Font, FontStyle.Regular);
                returValue.Padding = new Padding(3, 0, 0, 0);
                returValue.Tag = objektet;
                try { (returValue as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList; (returValue as ComboBox).SelectionLength = 0; }
                catch { }
                }
            else
                {
                returValue = new Label() { Text = "" };
                }
            return returValue;
            }
        }
    }
