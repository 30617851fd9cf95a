/*
 * A Windows Forms window with an 827 by 543 client area and one 100 by 20 text box. The
 * constructor builds it through InitializeComponent, and leaving the box calls textBox1_Leave,
 * which does nothing.
 */
using System;
using System.Windows.Forms;

namespace Modem_Register_test
{
    public class BareTilTest : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox1;

        public BareTilTest()
        {
            InitializeComponent();
        }

        private void modemTableIndicator1_Load(object sender, EventArgs e)
        {
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(175, 212);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // BareTilTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 543);
            this.Controls.Add(this.textBox1);
            this.Name = "BareTilTest";
            this.Text = "BareTilTest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
