/*
 * A row of Panel bars rising in height from left to right, with the first NumberSelectedBars bars
 * shown in the active colour and the rest in the inactive colour. The constructor creates no bars:
 * SetupControl builds them through ClearAndCreateBars, lays them out through PlaceAndSizeBar and
 * resets them to the inactive colour. OnResize repeats the layout. Setting NumberSelectedBars
 * recolours the bars through UpdateBarValues. The create, colour and update steps are virtual, so
 * subclasses can add controls or reserve space before the layout step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Modem_Register_test
{
    public class iPhone : UserControl
    {
        /// <summary>
        /// Pixels reserved under the bars; it is taken off the usable height and raises each bar's
        /// bottom edge. A subclass sets it before layout runs.
        /// </summary>
        protected double bottomExtraSpace;
        /// <summary>
        /// Never assigned in this code, so it is 0 in every layout calculation.
        /// </summary>
        private readonly int pixelBufferBottom;
        /// <summary>
        /// Bars with an index below this value are active. A value at or above the bar count makes
        /// every bar active, and zero or less makes none active.
        /// </summary>
        private int numberSelectedBars;
        private System.ComponentModel.IContainer components;
        protected Color activeBackColor = SystemColors.ActiveCaption;
        /// <summary>
        /// Share of each bar's horizontal slot that the bar fills. The remainder is split evenly
        /// between the left and right margins.
        /// </summary>
        private double barHorizontalFraction = 0.85;
        protected List<Panel> barPanels = new List<Panel>();
        private Color borderColor = SystemColors.ControlText;
        /// <summary>
        /// Height of the first, shortest bar as a share of the usable height. The last bar grows to
        /// the full usable height.
        /// </summary>
        private double firstBarVerticalFraction = 0.25;
        protected Color inactiveBackColor = SystemColors.ControlLightLight;
        private int pixelBufferTop = 2;
        /// <summary>
        /// Read only by ClearAndCreateBars and PlaceAndSizeBar, so a new value takes effect at the
        /// next SetupControl call.
        /// </summary>
        private int numbBars = 5;
        private Color disabledBackColor = SystemColors.ControlLightLight;
        private Color disabledBorderColor = SystemColors.ControlLightLight;
        /// <summary>
        /// Creates no bars, so the control shows nothing until SetupControl is called.
        /// </summary>
        public iPhone()
        {
            InitializeComponent();
        }
        public double FirstBarVerticalFraction
        {
            get { return firstBarVerticalFraction; }
            set { firstBarVerticalFraction = value; }
        }
        /// <summary>
        /// The colour setters only store the value. Bars show the new colour only after the next
        /// SetInitialColor or UpdateBarValues call.
        /// </summary>
        public Color ActiveBackColor
        {
            get { return activeBackColor; }
            set { activeBackColor = value; }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        public Color InactiveBackColor
        {
            get { return inactiveBackColor; }
            set { inactiveBackColor = value; }
        }
        public int NumbBars
        {
            get { return numbBars; }
            set { numbBars = value; }
        }
        /// <summary>
        /// Each set repaints immediately through the virtual UpdateBarValues.
        /// </summary>
        public int NumberSelectedBars {
            get { return numberSelectedBars; }
            set {
                numberSelectedBars = value;
                UpdateBarValues(); }
        }
        public Color DisabledBackColor
        {
            get { return disabledBackColor; }
            set { disabledBackColor = value; }
        }
        public Color DisabledBorderColor
        {
            get { return disabledBorderColor; }
            set { disabledBorderColor = value; }
        }
        /// <summary>
        /// The order matters: bars must exist before they are sized and coloured, and a subclass's
        /// ClearAndCreateBars sets bottomExtraSpace, which PlaceAndSizeBar then reads.
        /// </summary>
        public void SetupControl()
        {
            ClearAndCreateBars();
            PlaceAndSizeBar();
            SetInitialColor();

            this.ResizeRedraw = true;
        }
        /// <summary>
        /// Before SetupControl the bar list is empty, so only the size arithmetic runs and no bar
        /// moves.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            PlaceAndSizeBar();
            base.OnResize(e);
        }
        protected virtual void ClearAndCreateBars()
        {
            // Controls.Clear also removes any child controls a subclass added, so subclasses
            // recreate theirs after this call. The old bars are disposed.
            foreach (Panel bar in barPanels) bar.Dispose();
            barPanels.Clear();
            this.Controls.Clear();

            for (int i = 0; i < numbBars; i++)
            {
                barPanels.Add(new Panel());
                barPanels[i].BorderStyle = BorderStyle.None;
                this.Controls.Add(barPanels[i]);
            }
        }
        private void PlaceAndSizeBar()
        {
            // Example: Height 100, bottomExtraSpace 0, top buffer 2 gives 0.25 * 98 = 24.5.
            double firstBarHeight = firstBarVerticalFraction * (this.Height - pixelBufferBottom - pixelBufferTop - bottomExtraSpace);
            // The remaining 98 - 24.5 = 73.5 is spread over 4 steps of 18.375, so bar heights
            // truncate to 24, 42, 61, 79 and 98, and the last bar's top sits at pixelBufferTop.
            double barHeightDifference = (this.Height - bottomExtraSpace - firstBarHeight - pixelBufferTop - pixelBufferBottom) / (numbBars - 1);
            int barWidth = (int)(this.Width * barHorizontalFraction / numbBars);

            for (int i = 0; i < barPanels.Count; i++)
            {
                barPanels[i].Height = (int)(firstBarHeight + barHeightDifference * i);
                barPanels[i].Width = barWidth;
                // Width / numbBars is integer division. With Width 100 and 5 bars each slot is 20
                // px, and the bar starts 20 * 0.075 = 1.5 px in, so x truncates to 1, 21, 41 and
                // so on. y places each bar's bottom on the same baseline.
                barPanels[i].Location = new Point((int)(this.Width / numbBars * i + this.Width / numbBars * ((1 - barHorizontalFraction) / 2)), this.Height - barPanels[i].Height - pixelBufferBottom - (int)bottomExtraSpace);
            }
        }
        /// <summary>
        /// Every bar is reset to inactive whatever NumberSelectedBars holds; the count is applied
        /// again only when NumberSelectedBars is next set.
        /// </summary>
        protected virtual void SetInitialColor()
        {
            foreach (Panel p in barPanels)
            {
                p.BackColor = inactiveBackColor;
                p.BorderStyle = BorderStyle.None;
                p.ForeColor = borderColor;
            }
        }
        protected virtual void UpdateBarValues()
        {
            // Enabled is read only here, so toggling Enabled by itself leaves the colours
            // unchanged until NumberSelectedBars is set again.
            if (this.Enabled) 
            {
                for (int i = 0; i < barPanels.Count; i++)
                {
                    barPanels[i].ForeColor = this.borderColor;
                    if (i < NumberSelectedBars)
                    {
                        barPanels[i].BackColor = activeBackColor;
                    }
                    else
                    {
                        barPanels[i].BackColor = inactiveBackColor;
                    }
                    barPanels[i].Enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < barPanels.Count; i++)
                {
                    barPanels[i].ForeColor = this.disabledBorderColor;
                    barPanels[i].BackColor = disabledBackColor;
                    barPanels[i].Enabled = false;
                }
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // iPhone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "iPhone";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
