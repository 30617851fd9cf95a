/*
 * Extends the indicator list with a small "z" button in column 2 on rows flagged in hasSetting.
 * Clicking it zeroes that item's setting against the stored modem and then raises
 * zeroButtonClicked. The buttons are built before base.SetContent, and the placement override
 * finds each row's button by comparing its Tag with the row's item. UpdateContent enables each
 * button from its item's IsValid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORVEVO.IxvaNex.Utility;
using NORVEVO.telemetryStatus.I;
using System.Drawing;

namespace Modem_Register_test
    {
    public class ListPanelHeaderAndStringIndicatorWithZero : ListPanelHeaderAndStringIndicator
        {
        /// <summary>
        /// One button per true entry of hasSetting, in item order; settingIndexes holds the
        /// matching item index for each button.
        /// </summary>
        Button[] buttonObjects;
        bool[] hasSetting;
        List<int> settingIndexes;
        Modem runningModem = null;

        public event ListPanelZeroButtonClickedHandler zeroButtonClicked;

        /// <summary>
        /// hasSetting runs parallel to objektene. For example, {true, false, true} gives two
        /// buttons tagged with items 0 and 2, and settingIndexes {0, 2}. runningModem may stay null
        /// and is passed as is to ZeroSetting.
        /// </summary>
        public void SetContent(IStringAndSettingAble [] objektene, bool [] hasSetting,Modem runningModem=null, HashSet<string> incCatagoryList=null)
            {
            this.runningModem = runningModem;
            this.hasSetting = hasSetting;
            buttonObjects = new Button[hasSetting.Count(p=>p)];
            int x = 0;

            settingIndexes = new List<int>();
            for (int i=0;i<hasSetting.Count();i++)
                {
                if (hasSetting[i])


                    {
                    buttonObjects[x] = new Button();
                    buttonObjects[x].Tag = objektene[i];
                    buttonObjects[x].Text = "z";
                    buttonObjects[x].Font = new Font(buttonObjects[x].Font.FontFamily, 5);
                    buttonObjects[x].Height =12;
                    buttonObjects[x].Click += new EventHandler(zeroButton_Click);
                    settingIndexes.Add(i);
                    x++;
                    }
                }
             
                base.SetContent(objektene,incCatagoryList);
            }

        /// <summary>
        /// Indexing the filtered array throws when no button carries this item; the catch leaves
        /// hitObject null, so that row gets no button. Category heading rows never reach this
        /// method.
        /// </summary>
        protected override void PlaceAdditionalControlsInRow(int rowIndex, IStringDisplayAble objekt,int column=1)
            {
            base.PlaceAdditionalControlsInRow(rowIndex, objekt,1);
            Button hitObject = null;
            try
            {
             hitObject = buttonObjects.Where(p=>p.Tag==objekt).ToArray()[0];
             }
            catch { }

            
            if (hitObject!=null)
                {
                this.Controls.Add(hitObject,2, this.showColumnHeaders ? rowIndex + 1 : rowIndex);
                toolTip.SetToolTip(hitObject, "Click to zero");
                hitObject.Dock = DockStyle.Fill;
                }
            }

        void zeroButton_Click(object sender, EventArgs e)
            {
            (((Control)sender).Tag as IStringAndSettingAble).ZeroSetting(runningModem);
            SendZeroButtonClicked();
            }

        protected void SendZeroButtonClicked()
            {
            if (zeroButtonClicked != null) { zeroButtonClicked(); }
            }

        public override void UpdateContent()
            {
            base.UpdateContent();
            SetButtonArrayEnable();
            }
        protected virtual void SetButtonArrayEnable()
            {
            // Shares the lock used by the base SetControlArrayEnable. Before SetContent objektene
            // is null, so the method returns before reading hasSetting.
            lock (this)
                {
                    if (objektene == null) { return; }
                    if (hasSetting.Count()==0) { return; }
                    int ii = 0;

                    // ii advances only on flagged rows, so it stays aligned with buttonObjects
                    // while i walks the items.
                    for (int i = 0; i < hasSetting.Count(); i++)
                    {


                        if (hasSetting[i])
                        {
                            buttonObjects[ii].Enabled = objektene[ i].IsValid();
                            ii++;
                        }
                    }
                 }
             }

        }
    }
