namespace Modem_Register_test {
    partial class ModemTableIndicator {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Modem_Register_test.ModemTableIndicator));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeaderName = new System.Windows.Forms.Label();
            this.iPhoneWithLimitsQuality = new Modem_Register_test.iPhoneWithLimits();
            this.iPhoneWithLimitsSignal = new Modem_Register_test.iPhoneWithLimits();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.46236F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.53764F));
            this.tableLayoutPanel.Controls.Add(this.labelHeaderName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.iPhoneWithLimitsQuality, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.iPhoneWithLimitsSignal, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.0856F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.9144F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(243, 175);
            this.tableLayoutPanel.TabIndex = 3;
            // 
            // labelHeaderName
            // 
            this.labelHeaderName.AutoEllipsis = true;
            this.labelHeaderName.AutoSize = true;
            this.labelHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeaderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderName.Location = new System.Drawing.Point(3, 0);
            this.labelHeaderName.Name = "labelHeaderName";
            this.labelHeaderName.Size = new System.Drawing.Size(114, 13);
            this.labelHeaderName.TabIndex = 1;
            this.labelHeaderName.Text = "Downhole modem";
            // 
            // iPhoneWithLimitsQuality
            // 
            this.iPhoneWithLimitsQuality.ActiveBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.iPhoneWithLimitsQuality.BorderColor = System.Drawing.SystemColors.ControlText;
            this.tableLayoutPanel.SetColumnSpan(this.iPhoneWithLimitsQuality, 2);
            this.iPhoneWithLimitsQuality.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.iPhoneWithLimitsQuality.DisabledBorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.iPhoneWithLimitsQuality.DispName = "Quality";
            this.iPhoneWithLimitsQuality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iPhoneWithLimitsQuality.InactiveBackColor = System.Drawing.SystemColors.Control;
            this.iPhoneWithLimitsQuality.Limits = ((System.Collections.Generic.List<double>)(resources.GetObject("iPhoneWithLimitsQuality.Limits")));
            this.iPhoneWithLimitsQuality.Location = new System.Drawing.Point(3, 19);
            this.iPhoneWithLimitsQuality.Name = "iPhoneWithLimitsQuality";
            this.iPhoneWithLimitsQuality.NumbBars = 5;
            this.iPhoneWithLimitsQuality.NumberSelectedBars = 0;
            this.iPhoneWithLimitsQuality.Size = new System.Drawing.Size(237, 79);
            this.iPhoneWithLimitsQuality.TabIndex = 7;
            this.iPhoneWithLimitsQuality.Value = 0D;
            // 
            // iPhoneWithLimitsSignal
            // 
            this.iPhoneWithLimitsSignal.ActiveBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.iPhoneWithLimitsSignal.BorderColor = System.Drawing.SystemColors.ControlText;
            this.iPhoneWithLimitsSignal.DisabledBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.iPhoneWithLimitsSignal.DisabledBorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.iPhoneWithLimitsSignal.DispName = "Signal strength";
            this.iPhoneWithLimitsSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iPhoneWithLimitsSignal.InactiveBackColor = System.Drawing.SystemColors.Control;
            this.iPhoneWithLimitsSignal.Limits = ((System.Collections.Generic.List<double>)(resources.GetObject("iPhoneWithLimitsSignal.Limits")));
            this.iPhoneWithLimitsSignal.Location = new System.Drawing.Point(3, 104);
            this.iPhoneWithLimitsSignal.Name = "iPhoneWithLimitsSignal";
            this.iPhoneWithLimitsSignal.NumbBars = 5;
            this.iPhoneWithLimitsSignal.NumberSelectedBars = 0;
            this.iPhoneWithLimitsSignal.Size = new System.Drawing.Size(114, 68);
            this.iPhoneWithLimitsSignal.TabIndex = 8;
            this.iPhoneWithLimitsSignal.Value = 0D;
            // 
            // ModemTableIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ModemTableIndicator";
            this.Size = new System.Drawing.Size(243, 175);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelHeaderName;
        private iPhoneWithLimits iPhoneWithLimitsQuality;
        private iPhoneWithLimits iPhoneWithLimitsSignal;
    }
}
