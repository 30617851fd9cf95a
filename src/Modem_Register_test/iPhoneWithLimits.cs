/*
 * A bar display driven by a numeric Value and a list of thresholds, with one bar per threshold and
 * a name label above or below the bars. Setting Limits resizes the bar count, rebuilds the bars
 * and label through SetupControl, then reapplies Value. Setting Value runs UpdateGraphics, which
 * counts how many thresholds the value has passed. It then sets NumberSelectedBars and rewrites
 * the label text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Modem_Register_test
{
    public class iPhoneWithLimits : iPhone
    {
        private double ctrlValue;
        private String dispName;
        /// <summary>
        /// Thresholds may run ascending or descending; the first two decide which. The three
        /// defaults do not match the base default of five bars until Limits is assigned.
        /// </summary>
        private List<double> limits = new List<double>{25, 50, 75};
        /// <summary>
        /// Read only when the label is created, so it must be set before SetupControl or Limits.
        /// </summary>
        private bool lableBelow;
        private Label nameLable;
        private bool showHeader;
        public iPhoneWithLimits()
            :base()
        {}
        /// <summary>
        /// The base call empties Controls, so the label is added afterwards to survive the rebuild.
        /// </summary>
        protected override void ClearAndCreateBars()
        {
            base.ClearAndCreateBars();
            CreateExtraControls();
        }
        /// <summary>
        /// nameLable exists only after this runs, so Value must not be set before SetupControl or
        /// Limits.
        /// </summary>
        private void CreateExtraControls()
        {
            nameLable = new Label();
            nameLable.AutoEllipsis = true;
            this.Controls.Add(nameLable);
            if (lableBelow)
            {
                nameLable.Location = new Point(0, this.Height - nameLable.Height + 8);
                nameLable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                // Reserves the label height minus 4 px, so PlaceAndSizeBar keeps the bars above
                // the label.
                bottomExtraSpace = nameLable.Height - 4;
            }
            else
            {
                nameLable.Location = new Point(2, 2);
                nameLable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
                bottomExtraSpace = 0;
            }

            nameLable.Text = "Test";
            nameLable.Visible = true;
        }
        public double Value
        {
            get { return ctrlValue; }
            set { 
                ctrlValue = value;
                UpdateGraphics();
            }
        }
        public List<double> Limits
        {
            get { return limits; }
            // Keeps the caller's list object. Later edits to that list are not shown until Limits
            // or Value is set again.
            set { 
                limits = value;
                this.NumbBars = limits.Count;
                SetupControl();
                UpdateGraphics();
            }
        }
        public string DispName
        {
            get { return dispName; }
            set { dispName = value; }
        }
        public bool ShowHeader
        {
            get { return showHeader; }
            set { showHeader = value; }
        }
        public bool LableBelow
        {
            get { return lableBelow; }
            set { lableBelow = value; }
        }
        /// <summary>
        /// Example, ascending {25, 50, 75}: a value of 60 first falls below 75 at index 2, so 2
        /// bars light; 80 finds nothing (-1), so all 3 light; 10 gives 0.
        /// </summary>
        private void UpdateGraphics()
        {
            if (limits.Count >= 2)
            {
                int barsToSelect;

                if (limits[0] < limits[1])
                {
                    barsToSelect = limits.FindIndex(p => p > ctrlValue);
                }
                else
                {
                    // Descending limits light more bars for lower values. For {75, 50, 25}, 60
                    // first exceeds 50 at index 1, so 1 bar lights, and 20 lights all 3.
                    barsToSelect = limits.FindIndex(p => p < ctrlValue);
                }
                // Comparisons with NaN are false, so FindIndex returned -1. This branch ignores
                // that result and lights no bars.
                if (Double.IsNaN(ctrlValue) == false)
                {
                    barsToSelect = barsToSelect != -1 ? barsToSelect : NumbBars;
                    NumberSelectedBars = barsToSelect;
                    // ShowHeader and DispName are applied only here, not when they are set.
                    if (this.showHeader)
                        if (this.Enabled)
                            nameLable.Text = dispName + " " + ctrlValue.ToString();
                        else
                            nameLable.Text = dispName;
                    else
                        nameLable.Text = "";
                }
                else
                {
                    NumberSelectedBars = 0;
                    if (this.showHeader)
                        nameLable.Text = dispName;
                    else
                        nameLable.Text = "";
                }
            }
            else
            {
                // With fewer than two limits no direction can be found, so no bar lights and the
                // label is blank.
                NumberSelectedBars = 0;
                nameLable.Text = "";
            }
        }
    }
}
