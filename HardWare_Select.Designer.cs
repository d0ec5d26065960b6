namespace ElteMex
{
    partial class HardWare_Select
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
            this.VersionAnalog_comboBox = new System.Windows.Forms.ComboBox();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Analog part version:";
            // 
            // VersionAnalog_comboBox
            // 
            this.VersionAnalog_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VersionAnalog_comboBox.Items.AddRange(new object[] {
            "V1(OLD)",
            "V2.2(LTC1380)"});
            this.VersionAnalog_comboBox.Location = new System.Drawing.Point(130, 12);
            this.VersionAnalog_comboBox.Name = "VersionAnalog_comboBox";
            this.VersionAnalog_comboBox.Size = new System.Drawing.Size(130, 21);
            this.VersionAnalog_comboBox.TabIndex = 0;
            // 
            // OK_button
            // 
            this.OK_button.Location = new System.Drawing.Point(104, 50);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(75, 23);
            this.OK_button.TabIndex = 1;
            this.OK_button.Text = "OK";
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // Cancel_button
            // 
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(185, 50);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_button.TabIndex = 2;
            this.Cancel_button.Text = "Cancel";
            // 
            // HardWare_Select
            // 
            this.AcceptButton = this.OK_button;
            this.CancelButton = this.Cancel_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.VersionAnalog_comboBox);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardWare_Select";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hardware version";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox VersionAnalog_comboBox;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button Cancel_button;
    }
}
