namespace ElteMex
{
    partial class Input_Correction_Zero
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Input_Correction_Zero));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.CH_A_Z_label = new System.Windows.Forms.Label();
            this.Auto_button = new System.Windows.Forms.Button();
            this.CH_B_Z_label = new System.Windows.Forms.Label();
            this.Manual_groupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Approximately_B_trackBar = new System.Windows.Forms.TrackBar();
            this.Approximately_A_trackBar = new System.Windows.Forms.TrackBar();
            this.Save_button = new System.Windows.Forms.Button();
            this.Exit_button = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Read_timer = new System.Windows.Forms.Timer(this.components);
            this.Auto_Correction_timer = new System.Windows.Forms.Timer(this.components);
            this.Pause_Timer = new System.Windows.Forms.Timer(this.components);
            this.Manual_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Approximately_B_trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Approximately_A_trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(12, 159);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 22);
            this.progressBar1.TabIndex = 0;
            // 
            // CH_A_Z_label
            // 
            this.CH_A_Z_label.AutoSize = true;
            this.CH_A_Z_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CH_A_Z_label.ForeColor = System.Drawing.Color.DarkRed;
            this.CH_A_Z_label.Location = new System.Drawing.Point(12, 141);
            this.CH_A_Z_label.Name = "CH_A_Z_label";
            this.CH_A_Z_label.Size = new System.Drawing.Size(14, 15);
            this.CH_A_Z_label.TabIndex = 1;
            this.CH_A_Z_label.Text = "0";
            // 
            // Auto_button
            // 
            this.Auto_button.Enabled = false;
            this.Auto_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Auto_button.Location = new System.Drawing.Point(12, 187);
            this.Auto_button.Name = "Auto_button";
            this.Auto_button.Size = new System.Drawing.Size(138, 23);
            this.Auto_button.TabIndex = 2;
            this.Auto_button.Text = "Start Auto Correction";
            this.Auto_button.UseVisualStyleBackColor = true;
            this.Auto_button.Click += new System.EventHandler(this.Auto_button_Click);
            // 
            // CH_B_Z_label
            // 
            this.CH_B_Z_label.AutoSize = true;
            this.CH_B_Z_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CH_B_Z_label.ForeColor = System.Drawing.Color.Teal;
            this.CH_B_Z_label.Location = new System.Drawing.Point(65, 141);
            this.CH_B_Z_label.Name = "CH_B_Z_label";
            this.CH_B_Z_label.Size = new System.Drawing.Size(14, 15);
            this.CH_B_Z_label.TabIndex = 3;
            this.CH_B_Z_label.Text = "0";
            // 
            // Manual_groupBox
            // 
            this.Manual_groupBox.Controls.Add(this.label4);
            this.Manual_groupBox.Controls.Add(this.label3);
            this.Manual_groupBox.Controls.Add(this.Approximately_B_trackBar);
            this.Manual_groupBox.Controls.Add(this.Approximately_A_trackBar);
            this.Manual_groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Manual_groupBox.ForeColor = System.Drawing.Color.DimGray;
            this.Manual_groupBox.Location = new System.Drawing.Point(15, 12);
            this.Manual_groupBox.Name = "Manual_groupBox";
            this.Manual_groupBox.Size = new System.Drawing.Size(557, 126);
            this.Manual_groupBox.TabIndex = 4;
            this.Manual_groupBox.TabStop = false;
            this.Manual_groupBox.Text = "Manual adjustment";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Teal;
            this.label4.Location = new System.Drawing.Point(8, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "CH_B";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(8, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "CH_A";
            // 
            // Approximately_B_trackBar
            // 
            this.Approximately_B_trackBar.AutoSize = false;
            this.Approximately_B_trackBar.Location = new System.Drawing.Point(11, 91);
            this.Approximately_B_trackBar.Maximum = 255;
            this.Approximately_B_trackBar.Name = "Approximately_B_trackBar";
            this.Approximately_B_trackBar.Size = new System.Drawing.Size(540, 21);
            this.Approximately_B_trackBar.TabIndex = 1;
            this.Approximately_B_trackBar.Value = 128;
            this.Approximately_B_trackBar.Scroll += new System.EventHandler(this.Approximately_B_trackBar_Scroll);
            this.Approximately_B_trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Approximately_B_trackBar_MouseUp);
            // 
            // Approximately_A_trackBar
            // 
            this.Approximately_A_trackBar.AutoSize = false;
            this.Approximately_A_trackBar.Location = new System.Drawing.Point(11, 40);
            this.Approximately_A_trackBar.Maximum = 255;
            this.Approximately_A_trackBar.Name = "Approximately_A_trackBar";
            this.Approximately_A_trackBar.Size = new System.Drawing.Size(540, 21);
            this.Approximately_A_trackBar.TabIndex = 0;
            this.Approximately_A_trackBar.Value = 128;
            this.Approximately_A_trackBar.Scroll += new System.EventHandler(this.Approximately_A_trackBar_Scroll);
            this.Approximately_A_trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Approximately_A_trackBar_MouseUp);
            // 
            // Save_button
            // 
            this.Save_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Save_button.Location = new System.Drawing.Point(368, 187);
            this.Save_button.Name = "Save_button";
            this.Save_button.Size = new System.Drawing.Size(99, 23);
            this.Save_button.TabIndex = 5;
            this.Save_button.Text = "Save";
            this.Save_button.UseVisualStyleBackColor = true;
            this.Save_button.Click += new System.EventHandler(this.Save_button_Click);
            // 
            // Exit_button
            // 
            this.Exit_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Exit_button.Location = new System.Drawing.Point(473, 187);
            this.Exit_button.Name = "Exit_button";
            this.Exit_button.Size = new System.Drawing.Size(99, 23);
            this.Exit_button.TabIndex = 6;
            this.Exit_button.Text = "Exit";
            this.Exit_button.UseVisualStyleBackColor = true;
            this.Exit_button.Click += new System.EventHandler(this.Exit_button_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Read_timer
            // 
            this.Read_timer.Interval = 10;
            this.Read_timer.Tick += new System.EventHandler(this.Read_timer_Tick);
            // 
            // Auto_Correction_timer
            // 
            this.Auto_Correction_timer.Interval = 50;
            this.Auto_Correction_timer.Tick += new System.EventHandler(this.Auto_Correction_timer_Tick);
            // 
            // Pause_Timer
            // 
            this.Pause_Timer.Interval = 1000;
            this.Pause_Timer.Tick += new System.EventHandler(this.Pause_Timer_Tick);
            // 
            // Input_Correction_Zero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 218);
            this.Controls.Add(this.Exit_button);
            this.Controls.Add(this.Save_button);
            this.Controls.Add(this.Manual_groupBox);
            this.Controls.Add(this.CH_B_Z_label);
            this.Controls.Add(this.Auto_button);
            this.Controls.Add(this.CH_A_Z_label);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Input_Correction_Zero";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Input Correction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Input_Correction_Zero_FormClosing);
            this.Load += new System.EventHandler(this.Input_Correction_Zero_Load);
            this.Manual_groupBox.ResumeLayout(false);
            this.Manual_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Approximately_B_trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Approximately_A_trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label CH_A_Z_label;
        private System.Windows.Forms.Button Auto_button;
        private System.Windows.Forms.Label CH_B_Z_label;
        private System.Windows.Forms.GroupBox Manual_groupBox;
        private System.Windows.Forms.Button Save_button;
        private System.Windows.Forms.Button Exit_button;
        private System.Windows.Forms.TrackBar Approximately_A_trackBar;
        private System.Windows.Forms.TrackBar Approximately_B_trackBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer Read_timer;
        private System.Windows.Forms.Timer Auto_Correction_timer;
        private System.Windows.Forms.Timer Pause_Timer;
    }
}
