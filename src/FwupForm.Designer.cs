namespace VelbeVex
{
    partial class FwupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.btnFile = new System.Windows.Forms.Button();
            this.txbFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbar
            // 
            this.pbar.Location = new System.Drawing.Point(16, 50);
            this.pbar.Name = "pbar";
            this.pbar.Size = new System.Drawing.Size(356, 23);
            this.pbar.TabIndex = 11;
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(286, 12);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(86, 22);
            this.btnFile.TabIndex = 12;
            this.btnFile.Text = "浏览文件";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.BtnFileClick);
            // 
            // txbFile
            // 
            this.txbFile.Location = new System.Drawing.Point(75, 13);
            this.txbFile.Name = "txbFile";
            this.txbFile.ReadOnly = true;
            this.txbFile.Size = new System.Drawing.Size(205, 21);
            this.txbFile.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "选择文件";
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnStart.Enabled = true;
            this.btnStart.Location = new System.Drawing.Point(0, 91);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(393, 27);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "开始升级";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.BtnStartClick);
            // 
            // FwupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(393, 118);
            this.Controls.Add(this.pbar);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.txbFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FwupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固件升级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FwupFormFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar pbar;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.TextBox txbFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnStart;
    }
}
