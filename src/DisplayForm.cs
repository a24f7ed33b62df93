/*
 * Edits chart display options in Utility._Config: five colours, the line width, the main and minor
 * grid styles and the legend flag. The constructor adds a label and a clickable colour panel per
 * key and fills both grid boxes with a solid and a dashed entry. Load copies the stored values
 * into the controls, a panel click replaces its colour through Utility.SetColorBox, and OK writes
 * every value back; ShowBox returns true only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeVex {
	/// <summary>
	/// 显示设置: 颜色, 线宽, 网格样式, 图例
	/// </summary>
	public class DisplayForm : Form {

		//键, 文字编号, 文字, 默认颜色 (与 DevBox.UpdateCfg 一致)
		private static readonly string[] _Keys={"cl.back","cl.main","cl.xy","cl.time","cl.powe"};
		private static readonly uint[] _Ids={152,153,154,155,156};
		private static readonly string[] _Texts={"背景颜色","网格颜色","坐标颜色","时间颜色","容量颜色"};
		/// <summary>
		/// Passed to ReadColor as the second argument, matched to _Keys by index.
		/// </summary>
		private static readonly Color[] _Colors={Color.White,Color.FromArgb(128,128,128),Color.Black,Color.FromArgb(128,128,128),Color.FromArgb(128,128,0)};

		/// <summary>
		/// Each panel's BackColor holds the colour picked so far; nothing reaches the config before
		/// OK.
		/// </summary>
		private readonly Panel[] _Panels=new Panel[_Keys.Length];
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbxMain;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxSub;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public static bool ShowBox() {
			var box=new DisplayForm();
			var ret=box.ShowDialog()==DialogResult.OK;
			box.Dispose();
			return ret;
		}

		public DisplayForm() {
			InitializeComponent();
			Text=Utility.RLang(141,Text);
			label1.Text=Utility.RLang(157,label1.Text);
			label2.Text=Utility.RLang(158,label2.Text);
			label3.Text=Utility.RLang(168,label3.Text);
			checkBox1.Text=Utility.RLang(200,checkBox1.Text);
			btnOk.Text=Utility.RLang(1003,btnOk.Text);
			btnCancel.Text=Utility.RLang(1004,btnCancel.Text);
			// Index 0 is solid and 1 dashed, and that index is what cs.main and cs.sub store.
			foreach (ComboBox cbx in new[]{cbxMain,cbxSub}) {
				cbx.Items.Add(Utility.RLang(198,"实线"));
				cbx.Items.Add(Utility.RLang(199,"虚线"));
			}
			for (int i=0;i<_Keys.Length;i++) {
				Controls.Add(new Label{Text=Utility.RLang(_Ids[i],_Texts[i]),Location=new Point(12,15+i*27),AutoSize=true});
				_Panels[i]=new Panel{Location=new Point(110,10+i*27),Size=new Size(60,21),BorderStyle=BorderStyle.FixedSingle,Cursor=Cursors.Hand};
				_Panels[i].Click+=PanelClick;
				Controls.Add(_Panels[i]);
			}
		}

		private void DisplayFormLoad(object sender, EventArgs e) {
			for (int i=0;i<_Keys.Length;i++) {
				_Panels[i].BackColor=Utility._Config.ReadColor(_Keys[i],_Colors[i]);
			}
			// Clamped to numWidth's 1..5 because setting Value outside Minimum and Maximum throws;
			// a stored 9 shows as 5.
			numWidth.Value=Math.Max(numWidth.Minimum,Math.Min(numWidth.Maximum,Utility._Config.ReadInt("cs.width",1)));
			// Any stored value but 0 selects dashed, so a bad value cannot leave an invalid index.
			cbxMain.SelectedIndex=Utility._Config.ReadInt("cs.main",1)==0?0:1;
			cbxSub.SelectedIndex=Utility._Config.ReadInt("cs.sub",1)==0?0:1;
			checkBox1.Checked=Utility._Config.ReadBool("cs.tag",false);
		}

		private void PanelClick(object sender, EventArgs e) {
			Panel panel=(Panel)sender;
			panel.BackColor=Utility.SetColorBox(panel.BackColor);
		}

		private void BtnOkClick(object sender, EventArgs e) {
			for (int i=0;i<_Keys.Length;i++) {
				Utility._Config.WriteColor(_Keys[i],_Panels[i].BackColor);
			}
			Utility._Config.WriteInt("cs.width",(int)numWidth.Value);
			Utility._Config.WriteInt("cs.main",cbxMain.SelectedIndex);
			Utility._Config.WriteInt("cs.sub",cbxSub.SelectedIndex);
			Utility._Config.WriteBool("cs.tag",checkBox1.Checked);
			// btnOk has no DialogResult in the designer, so this line is what closes the dialog.
			DialogResult=DialogResult.OK;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.numWidth = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.cbxMain = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxSub = new System.Windows.Forms.ComboBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 150);
			this.label1.Name = "label1";
			this.label1.Text = "线宽";
			// 
			// numWidth
			// 
			this.numWidth.Location = new System.Drawing.Point(110, 145);
			this.numWidth.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.numWidth.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numWidth.Name = "numWidth";
			this.numWidth.Size = new System.Drawing.Size(60, 21);
			this.numWidth.TabIndex = 1;
			this.numWidth.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 177);
			this.label2.Name = "label2";
			this.label2.Text = "主网格";
			// 
			// cbxMain
			// 
			this.cbxMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMain.Location = new System.Drawing.Point(110, 172);
			this.cbxMain.Name = "cbxMain";
			this.cbxMain.Size = new System.Drawing.Size(80, 20);
			this.cbxMain.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 204);
			this.label3.Name = "label3";
			this.label3.Text = "次网格";
			// 
			// cbxSub
			// 
			this.cbxSub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSub.Location = new System.Drawing.Point(110, 199);
			this.cbxSub.Name = "cbxSub";
			this.cbxSub.Size = new System.Drawing.Size(80, 20);
			this.cbxSub.TabIndex = 3;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(12, 228);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "显示图例";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(34, 256);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(115, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// DisplayForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(204, 291);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbxMain);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cbxSub);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisplayForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "显示设置";
			this.Load += new System.EventHandler(this.DisplayFormLoad);
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
