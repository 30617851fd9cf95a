namespace Modem_Register_test {
    partial class modemDataAndColorSelector {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.comboBoxModemData = new System.Windows.Forms.ComboBox();
            this.buttonColor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // comboBoxModemData
            //
            this.comboBoxModemData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxModemData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModemData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxModemData.FormattingEnabled = true;
            this.comboBoxModemData.Location = new System.Drawing.Point(0, 0);
            this.comboBoxModemData.Name = "comboBoxModemData";
            this.comboBoxModemData.Size = new System.Drawing.Size(171, 21);
            this.comboBoxModemData.TabIndex = 11;
            this.comboBoxModemData.SelectedIndexChanged += new System.EventHandler(this.comboBoxModemData_SelectedIndexChanged);
            //
            // buttonColor
            //
            this.buttonColor.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColor.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonColor.Image = global::Modem_Register_test.Properties.Resources.ColorDialog;
            this.buttonColor.Location = new System.Drawing.Point(171, 0);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(18, 21);
            this.buttonColor.TabIndex = 10;
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            //
            // modemDataAndColorSelector
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.comboBoxModemData);
            this.Controls.Add(this.buttonColor);
            this.Name = "modemDataAndColorSelector";
            this.Size = new System.Drawing.Size(189, 21);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.ComboBox comboBoxModemData;
    }
}
