namespace ElteMex
{
    partial class Interlive_ON_warning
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
            this.Warning_label = new System.Windows.Forms.Label();
            this.Dont_show_checkBox = new System.Windows.Forms.CheckBox();
            this.OK_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Warning_label
            // 
            this.Warning_label.Location = new System.Drawing.Point(12, 12);
            this.Warning_label.Name = "Warning_label";
            this.Warning_label.Size = new System.Drawing.Size(300, 45);
            this.Warning_label.Text = "Interleave mode is on: channels A and B sample one signal at twice the rate. Invert, MATH and the channel B scaling are locked until it is off.";
            // 
            // Dont_show_checkBox
            // 
            this.Dont_show_checkBox.AutoSize = true;
            this.Dont_show_checkBox.Location = new System.Drawing.Point(15, 65);
            this.Dont_show_checkBox.Name = "Dont_show_checkBox";
            this.Dont_show_checkBox.TabIndex = 1;
            this.Dont_show_checkBox.Text = "Do not show again";
            // 
            // OK_button
            // 
            this.OK_button.Location = new System.Drawing.Point(237, 62);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(75, 23);
            this.OK_button.TabIndex = 0;
            this.OK_button.Text = "OK";
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // Interlive_ON_warning
            // 
            this.AcceptButton = this.OK_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 97);
            this.Controls.Add(this.Warning_label);
            this.Controls.Add(this.Dont_show_checkBox);
            this.Controls.Add(this.OK_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Interlive_ON_warning";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interleave";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Warning_label;
        private System.Windows.Forms.CheckBox Dont_show_checkBox;
        private System.Windows.Forms.Button OK_button;
    }
}
