/*
 * Modal settings dialog. On load it fills the controls from the shared config and the language
 * file; on closing it writes the four settings back and sets the result to OK.
 */
using System;

using System.Drawing;


using System.ComponentModel;

using System.Windows.Forms;

using SharpExModule.Types;



using SharpExModule.Debug;





namespace VelbeVex {
	public class SoftForm : Form {

		private static SoftForm _Box = null;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.CheckBox checkBox1;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox textBox1;

		private System.Windows.Forms.CheckBox checkBox2;

		private System.Windows.Forms.CheckBox checkBox3;

		private System.Windows.Forms.ComboBox comboBox1;

		/// <summary>
		/// Builds the form on first use or after disposal; it is disposed after every showing, so
		/// each later call builds a fresh one.
		/// </summary>
		public static bool ShowBox() {

			if (_Box==null) _Box=new SoftForm();

			if (_Box.IsDisposed) _Box=new SoftForm();

			var ret=_Box.ShowDialog()==DialogResult.OK;

			_Box.Dispose();

			return ret;

		}

		public SoftForm() {

			//

			// The InitializeComponent() call is required for Windows Forms designer support.

			//

			InitializeComponent();

			// Text id 142; the designer title stays when the language file lacks that id.
			Text=Utility.RLang(142,Text);

		}

		private void SoftFormLoad(object sender, EventArgs e) {

			LangUpdate();

			// Read-only display of the data folder under the application path.
			textBox1.Text=Utility._AppPath+"Data\\";

			// Missing keys default to true for the three boxes and to csv for the format.
			checkBox1.Checked=Utility._Config.ReadBool("sf.auto",true);

			checkBox2.Checked=Utility._Config.ReadBool("sf.min",true);

			checkBox3.Checked=Utility._Config.ReadBool("sf.tips",true);

			comboBox1.Text=Utility._Config.ReadText("sf.formt","csv");

		}

		private void LangUpdate() {

			// The format box items are not localized; each text falls back to its designer value
			// when its id is missing.
			checkBox1.Text=Utility.RLang(159,checkBox1.Text);

			label1.Text=Utility.RLang(160,label1.Text);

			checkBox2.Text=Utility.RLang(161,checkBox2.Text);

			checkBox3.Text=Utility.RLang(162,checkBox3.Text);

		}

		private void SoftFormFormClosing(object sender, FormClosingEventArgs e) {

			// Saves on every close, however the dialog is closed.
			Utility._Config.WriteBool("sf.auto",checkBox1.Checked);

			Utility._Config.WriteBool("sf.min",checkBox2.Checked);

			Utility._Config.WriteBool("sf.tips",checkBox3.Checked);

			Utility._Config.WriteText("sf.formt",comboBox1.Text);

			DialogResult=DialogResult.OK;

		}

		/// <summary>

		/// Disposes resources used by the form.

		/// </summary>

		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

		protected override void Dispose(bool disposing) {

			if (disposing) {

				if (components != null) {

					components.Dispose();

				}

			}

			base.Dispose(disposing);

		}

		/// <summary>

		/// This method is required for Windows Forms designer support.

		/// Do not change the method contents inside the source code editor. The Forms designer might

		/// not be able to load this method if it was changed manually.

		/// </summary>

		private void InitializeComponent() {

			this.checkBox1 = new System.Windows.Forms.CheckBox();

			this.label1 = new System.Windows.Forms.Label();

			this.textBox1 = new System.Windows.Forms.TextBox();

			this.checkBox2 = new System.Windows.Forms.CheckBox();

			this.checkBox3 = new System.Windows.Forms.CheckBox();

			this.comboBox1 = new System.Windows.Forms.ComboBox();

			this.SuspendLayout();

			// 

			// checkBox1

			// 

			this.checkBox1.AutoSize = true;

			this.checkBox1.Location = new System.Drawing.Point(12, 12);

			this.checkBox1.Name = "checkBox1";

			this.checkBox1.Size = new System.Drawing.Size(72, 16);

			this.checkBox1.TabIndex = 0;

			this.checkBox1.Text = "自动保存";

			this.checkBox1.UseVisualStyleBackColor = true;

			// 

			// label1

			// 

			this.label1.AutoSize = true;

			this.label1.Location = new System.Drawing.Point(120, 13);

			this.label1.Name = "label1";

			this.label1.Size = new System.Drawing.Size(53, 12);

			this.label1.TabIndex = 1;

			this.label1.Text = "数据格式";

			// 

			// textBox1

			// 

			this.textBox1.Location = new System.Drawing.Point(12, 36);

			this.textBox1.Name = "textBox1";

			this.textBox1.ReadOnly = true;

			this.textBox1.Size = new System.Drawing.Size(235, 21);

			this.textBox1.TabIndex = 4;

			// 

			// checkBox2

			// 

			this.checkBox2.AutoSize = true;

			this.checkBox2.Location = new System.Drawing.Point(12, 67);

			this.checkBox2.Name = "checkBox2";

			this.checkBox2.Size = new System.Drawing.Size(144, 16);

			this.checkBox2.TabIndex = 5;

			this.checkBox2.Text = "最小化时隐藏到任务栏";

			this.checkBox2.UseVisualStyleBackColor = true;

			// 

			// checkBox3

			// 

			this.checkBox3.AutoSize = true;

			this.checkBox3.Location = new System.Drawing.Point(12, 90);

			this.checkBox3.Name = "checkBox3";

			this.checkBox3.Size = new System.Drawing.Size(96, 16);

			this.checkBox3.TabIndex = 6;

			this.checkBox3.Text = "测试完成提示";

			this.checkBox3.UseVisualStyleBackColor = true;

			// 

			// comboBox1

			// 

			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			this.comboBox1.FormattingEnabled = true;

			this.comboBox1.Items.AddRange(new object[] {

			"csv",

			"dat"});

			this.comboBox1.Location = new System.Drawing.Point(179, 9);

			this.comboBox1.Name = "comboBox1";

			this.comboBox1.Size = new System.Drawing.Size(68, 20);

			this.comboBox1.TabIndex = 7;

			// 

			// SoftForm

			// 

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.BackColor = System.Drawing.Color.White;

			this.ClientSize = new System.Drawing.Size(258, 121);

			this.Controls.Add(this.comboBox1);

			this.Controls.Add(this.checkBox3);

			this.Controls.Add(this.checkBox2);

			this.Controls.Add(this.textBox1);

			this.Controls.Add(this.label1);

			this.Controls.Add(this.checkBox1);

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

			this.MaximizeBox = false;

			this.MinimizeBox = false;

			this.Name = "SoftForm";

			this.ShowIcon = false;

			this.ShowInTaskbar = false;

			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			this.Text = "软件设置";

			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SoftFormFormClosing);

			this.Load += new System.EventHandler(this.SoftFormLoad);

			this.ResumeLayout(false);

			this.PerformLayout();

		}

	}

}
