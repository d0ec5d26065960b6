namespace ElteMex
{
    partial class DS1085_Frequency_correction
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.OFFSET_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Save_button = new System.Windows.Forms.Button();
            this.Exit_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.OFFSET_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "DS1085 OFFSET:";
            // 
            // OFFSET_numericUpDown
            // 
            this.OFFSET_numericUpDown.Location = new System.Drawing.Point(120, 12);
            this.OFFSET_numericUpDown.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.OFFSET_numericUpDown.Name = "OFFSET_numericUpDown";
            this.OFFSET_numericUpDown.Size = new System.Drawing.Size(60, 20);
            this.OFFSET_numericUpDown.TabIndex = 0;
            this.OFFSET_numericUpDown.ValueChanged += new System.EventHandler(this.OFFSET_numericUpDown_ValueChanged);
            // 
            // Save_button
            // 
            this.Save_button.Location = new System.Drawing.Point(24, 48);
            this.Save_button.Name = "Save_button";
            this.Save_button.Size = new System.Drawing.Size(75, 23);
            this.Save_button.TabIndex = 1;
            this.Save_button.Text = "Save";
            this.Save_button.Click += new System.EventHandler(this.Save_button_Click);
            // 
            // Exit_button
            // 
            this.Exit_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Exit_button.Location = new System.Drawing.Point(105, 48);
            this.Exit_button.Name = "Exit_button";
            this.Exit_button.Size = new System.Drawing.Size(75, 23);
            this.Exit_button.TabIndex = 2;
            this.Exit_button.Text = "Exit";
            // 
            // DS1085_Frequency_correction
            // 
            this.CancelButton = this.Exit_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OFFSET_numericUpDown);
            this.Controls.Add(this.Save_button);
            this.Controls.Add(this.Exit_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DS1085_Frequency_correction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DS1085 Frequency correction";
            ((System.ComponentModel.ISupportInitialize)(this.OFFSET_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown OFFSET_numericUpDown;
        private System.Windows.Forms.Button Save_button;
        private System.Windows.Forms.Button Exit_button;
    }
}
