namespace Modem_Register_test {
    partial class modemDataPlot {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.checkBoxAutoscale = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxFixedTimeScale = new System.Windows.Forms.CheckBox();
            this.buttonAddCurve = new System.Windows.Forms.Button();
            this.modZedGraph1 = new Modem_Register_test.modZedGraph();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(169, 0);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(3, 370);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(163, 23);
            this.buttonRemove.TabIndex = 7;
            this.buttonRemove.Text = "Remove plot";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // checkBoxAutoscale
            // 
            this.checkBoxAutoscale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAutoscale.AutoSize = true;
            this.checkBoxAutoscale.Location = new System.Drawing.Point(3, 347);
            this.checkBoxAutoscale.Name = "checkBoxAutoscale";
            this.checkBoxAutoscale.Size = new System.Drawing.Size(83, 17);
            this.checkBoxAutoscale.TabIndex = 6;
            this.checkBoxAutoscale.Text = "Autoscale Y";
            this.checkBoxAutoscale.UseVisualStyleBackColor = true;
            this.checkBoxAutoscale.CheckedChanged += new System.EventHandler(this.checkBoxAutoscale_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(511, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(169, 396);
            this.panel1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxFixedTimeScale);
            this.panel2.Controls.Add(this.buttonAddCurve);
            this.panel2.Controls.Add(this.checkBoxAutoscale);
            this.panel2.Controls.Add(this.buttonRemove);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(169, 396);
            this.panel2.TabIndex = 8;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // checkBoxFixedTimeScale
            // 
            this.checkBoxFixedTimeScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxFixedTimeScale.AutoSize = true;
            this.checkBoxFixedTimeScale.Location = new System.Drawing.Point(3, 324);
            this.checkBoxFixedTimeScale.Name = "checkBoxFixedTimeScale";
            this.checkBoxFixedTimeScale.Size = new System.Drawing.Size(83, 17);
            this.checkBoxFixedTimeScale.TabIndex = 9;
            this.checkBoxFixedTimeScale.Text = "Autoscale X";
            this.checkBoxFixedTimeScale.UseVisualStyleBackColor = true;
            this.checkBoxFixedTimeScale.CheckedChanged += new System.EventHandler(this.checkBoxFixedTimeScale_CheckedChanged);
            // 
            // buttonAddCurve
            // 
            this.buttonAddCurve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddCurve.Location = new System.Drawing.Point(3, 3);
            this.buttonAddCurve.Name = "buttonAddCurve";
            this.buttonAddCurve.Size = new System.Drawing.Size(163, 23);
            this.buttonAddCurve.TabIndex = 8;
            this.buttonAddCurve.Text = "Add curve";
            this.buttonAddCurve.UseVisualStyleBackColor = true;
            this.buttonAddCurve.Click += new System.EventHandler(this.buttonAddCurve_Click);
            // 
            // modZedGraph1
            // 
            this.modZedGraph1.BackColor = System.Drawing.SystemColors.Control;
            this.modZedGraph1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modZedGraph1.DefaultFontSize = 12;
            this.modZedGraph1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modZedGraph1.FixedTimeAxis = true;
            this.modZedGraph1.FixedXAxisTimespan = 240;
            this.modZedGraph1.IsAntiAlias = true;
            this.modZedGraph1.IsEnableHPan = false;
            this.modZedGraph1.IsEnableHZoom = false;
            this.modZedGraph1.Location = new System.Drawing.Point(0, 0);
            this.modZedGraph1.MinimumSize = new System.Drawing.Size(100, 100);
            this.modZedGraph1.Name = "modZedGraph1";
            this.modZedGraph1.ScrollGrace = 0;
            this.modZedGraph1.ScrollMaxX = 0;
            this.modZedGraph1.ScrollMaxY = 0;
            this.modZedGraph1.ScrollMaxY2 = 0;
            this.modZedGraph1.ScrollMinX = 0;
            this.modZedGraph1.ScrollMinY = 0;
            this.modZedGraph1.ScrollMinY2 = 0;
            this.modZedGraph1.Size = new System.Drawing.Size(511, 396);
            this.modZedGraph1.TabIndex = 0;
            this.modZedGraph1.MouseEnter += new System.EventHandler(this.modZedGraph1_MouseEnter);
            // 
            // modemDataPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.modZedGraph1);
            this.Controls.Add(this.panel1);
            this.Name = "modemDataPlot";
            this.Size = new System.Drawing.Size(680, 396);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private modZedGraph modZedGraph1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.CheckBox checkBoxAutoscale;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonAddCurve;
        private System.Windows.Forms.CheckBox checkBoxFixedTimeScale;
    }
}
