/*
 * TableLayoutPanel base that lists items one per row, each with a right-aligned header label in
 * column 0 carrying the item's Description as a tool tip. Subclasses add controls to each row
 * through PlaceAdditionalControlsInRow. SetContent stores the items and an optional category set,
 * then rebuilds the whole panel on the UI thread. An optional row of column headers takes row 0
 * and moves everything else down one row. When categories apply, items appear under bold category
 * rows in the set's iteration order, and all refresh helpers marshal each control through
 * EBSUtil.SInvoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using NORVEVO.IxvaNex.Utility;
using System.Drawing;

namespace Modem_Register_test
    {
    public class ListPanelHeaders:TableLayoutPanel
        {
        /// <summary>
        /// Indexed by row slot, which excludes the column-header row but counts category heading
        /// rows.
        /// </summary>
        System.Windows.Forms.Label [] headers;
        protected const int indent = 3;
        protected bool showColumnHeaders=false;
        protected string[] columnHeaderText=null;
        List<System.Windows.Forms.Label> columnHeaderLables;

        /// <summary>
        /// Cleared during the rebuild when the first item is not an IHasCatagory.
        /// </summary>
        HashSet<string> catagoryList = null;
        protected IStringDisplayAble[] objektene=null;
        protected System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Sizes headers for every item plus every category, for example 5 items and 2 categories
        /// give 7 slots. A category with no items leaves its slot unused at the end.
        /// </summary>
        public virtual void SetContent(IStringDisplayAble[] objektene,HashSet<string> incCatagoryList=null)
            {
            this.catagoryList = incCatagoryList;
            this.objektene = objektene;
            headers = new Label[objektene.Length+(incCatagoryList!=null?incCatagoryList.Count():0)];
            PrepareAndPopulatePanel();
            }
        public string [] ColumnHeaderText
            {
            get { return columnHeaderText; }
            // Setting the texts also turns the header row on; it takes effect at the next
            // SetContent, and only the first ColumnCount texts are placed.
            set { columnHeaderText = value;showColumnHeaders = true;}
            }

        public bool ShowColumnHeaders
            {
            get { return showColumnHeaders; }
            set { showColumnHeaders = value; }
            }
        /// <summary>
        /// Subclasses call this first and then refresh their own control arrays.
        /// </summary>
        public virtual void UpdateContent()
            {
            this.SetControlArrayEnable(headers);
            }
        /// <summary>
        /// Rebuilds the whole panel on the UI thread. Calling it again disposes all earlier
        /// controls and the tool tip, and discards the row styles.
        /// </summary>
        void PrepareAndPopulatePanel()
            {
            EBSUtil.SInvoke(this,()=>
            {
            toolTip?.Dispose();
            toolTip = new System.Windows.Forms.ToolTip();
            // A snapshot is taken because Controls.Clear removes controls without disposing them.
            Control[] oldControls = Controls.Cast<Control>().ToArray();
            Controls.Clear();
            foreach (Control oldControl in oldControls) oldControl.Dispose();
            RowCount = 0;
            RowStyles.Clear();
            this.SuspendLayout();
            AutoScroll = true;
            // Right padding the width of a vertical scroll bar keeps the scroll bar from covering
            // the last column.
            this.Padding = new System.Windows.Forms.Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);         
            if (showColumnHeaders)
                {
                columnHeaderLables = new List<Label>();
                for (int i = 0; i < columnHeaderText.Count(); i++)
                    {
                    // Only the first column's header is right-aligned, matching the item headers
                    // below it.
                    columnHeaderLables.Add(CreateAColumnHeader(columnHeaderText[i],i==0));
                    }
                RowCount++;
                this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                for (int i=0;i<Math.Min(columnHeaderText.Count(),this.ColumnCount);i++)
                    {
                    this.Controls.Add(columnHeaderLables[i], i, 0);
                    }
                }

            try
                {
                // Probes only the first item: a failed cast (null) or an empty array throws, and
                // the panel falls back to the flat layout.
                _ = (objektene[0] as IHasCatagory).CatagoryMajor;
                }
            catch
                {
                catagoryList = null;
                }


            // Flat layout: item i goes to slot i.
            if ((catagoryList?.Count() ?? 0) == 0)
                {
                for (int i = 0; i < objektene.Length; i++)
                    {
                    RowCount++;
                    this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 1F));
                    headers[i] = CreateAHeader(objektene[i]);
                    this.Controls.Add(headers[i], 0, showColumnHeaders ? i + 1 : i);
                    toolTip.SetToolTip(headers[i], objektene[i].Description);
                    PlaceAdditionalControlsInRow(i, objektene[i], 1);
                    }
                }
            else
                {
                // ii counts heading rows and item rows together. With categories A holding two
                // items and B holding one, the slots are A heading 0, items 1 and 2, B heading 3,
                // item 4.
                int ii = 0;
                foreach (string catagory in catagoryList)
                    {
                    try
                        {
                        // Items whose category is not in the set are never shown; an exception
                        // while handling a category ends that category's rows.
                        var itemsInCatagory = objektene.AsQueryable().Where(objek => (objek as IHasCatagory).CatagoryMajor == catagory);
                        if (itemsInCatagory.Count() != 0)
                            {
                           RowCount++;
                           this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 2F));
                           // An empty category name is shown as "MISC".
                           headers[ii] = CreateAColumnHeader(catagory!=""?catagory:"MISC", true);
                           this.Controls.Add(headers[ii], 0, showColumnHeaders ? ii + 1 : ii);
                           ii++;
                                foreach (var v in itemsInCatagory)
                                    {
                                    RowCount++;
                                    this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 0F));
                                    headers[ii] = CreateAHeader(v);
                                    this.Controls.Add(headers[ii], 0, showColumnHeaders ? ii + 1 : ii);
                                    toolTip.SetToolTip(headers[ii], v.Description);
                                    PlaceAdditionalControlsInRow(ii, v, 1);
                                    ii++;
                                    }
                                }
                           }
                    catch
                           {
                    }
                }
            }
                    RowCount++;
                    // A final one-pixel absolute row serves as the bottom border.
                    this.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F)); //panel border
                    this.ResumeLayout();
                });
             }

        /// <summary>
        /// Hook run once per item row, with the slot index and target column; the default adds
        /// nothing.
        /// </summary>
        protected virtual void PlaceAdditionalControlsInRow(int rowIndex,IStringDisplayAble objekt,int column=1)
            {
            return;
            }

        /// <summary>
        /// No Tag is set, so the Tag-based enable and text helpers leave these labels as they are.
        /// </summary>
        Label CreateAHeader(IStringable objektet)
            {
            return new Label
                {
                Text = objektet.Header,
                Anchor = AnchorStyles.Right,
                AutoSize = true,
                Padding = new System.Windows.Forms.Padding(3, 5, 00, 5),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight
                };
            }
        Label CreateAColumnHeader(string text,bool allignRight=false)
            {
            Label returnValue= new Label
                {
                Text = text,
                AutoSize = true,
                Padding = new System.Windows.Forms.Padding(00, 5, 00, 5),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight                
                };
            if (allignRight) { returnValue.Anchor = AnchorStyles.Right; } else { returnValue.Anchor = AnchorStyles.Left; }
            returnValue.Font = new Font(returnValue.Font, FontStyle.Bold);
            return returnValue;
            }
        /// <summary>
        /// Enables each tagged control from its item's IsValid and leaves untagged slots unchanged.
        /// The lock is shared with the zero-button enabling in the subclass.
        /// </summary>
        protected virtual void SetControlArrayEnable(Control[] kontrollene)
            {
            lock (this)
                {
                if (objektene == null |kontrollene==null) { return; }
            for (int i = 0; i < kontrollene.Count(); i++)
                {
                try
                    {
                    int index = i;
                    EBSUtil.SInvoke(kontrollene[index], () =>
                    {
                        if (kontrollene[index].Tag != null)
                        {
                            kontrollene[index].Enabled = (kontrollene[index].Tag as IsValidCheck).IsValid();
                        }
                    });
                }
                    catch
                    {
                    }
                }
                }
            }
        /// <summary>
        /// Pairs control i with item i by position, so the texts line up with the items only when
        /// the slots hold no category rows.
        /// </summary>
        protected void SetControlArrayHeader(Control[] kontrollene)
            {
            if (objektene == null ) { return; }
            for (int i = 0; i < objektene.Count(); i++)
                {
                try
                    {
                    int index = i;
                    EBSUtil.SInvoke(kontrollene[index], () => { kontrollene[index].Text = objektene[index].Header; });
                    }
                catch
                    {
                    }
                }
            }
        /// <summary>
        /// Default text is the Tag's ToString; ListPanelHeaderAndSetting replaces this with the
        /// item's set-point text.
        /// </summary>
        protected virtual void SetControlArrayTextValue(Control[] kontrollene)
            {
            if (objektene == null) { return; }
            for (int i = 0; i < kontrollene.Count(); i++)
                {
                try
                    {
                    int index = i;
                    EBSUtil.SInvoke(kontrollene[index], () =>
                    {
                        if (kontrollene[index].Tag!=null)
                            {
                            kontrollene[index].Text = kontrollene[index].Tag.ToString();
                            }
                        });
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
