/*
 * Edits chart axis settings in Utility._Config, in the default section when _Node is null or in
 * the OpenData section otherwise. The constructor adds one label and text box per key: four in
 * OpenData mode, seven otherwise, where the auto-scale check box is also shown. Load fills the
 * boxes from the config, passing _Defaults as the second argument, and OK writes them back;
 * ShowBox returns true only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SharpExModule;

namespace VelbeVex {
	/// <summary>
	/// 坐标设置: 主曲线(默认节) 或 查看数据(OpenData 节)
	/// </summary>
	public class CorrdForm : Form {

		private readonly string _Node;	//null: 主曲线的默认节
		private readonly TextBox[] _Boxes;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		//键, 文字编号, 文字, 默认值; 后三项仅用于主曲线
		private static readonly string[] _Keys={"Volh","Voll","Currh","Currl","Timeh","Y1Interval","Y2Interval"};
		private static readonly uint[] _Ids={145,146,147,148,149,150,151};
		private static readonly string[] _Texts={"电压上限","电压下限","电流上限","电流下限","时间跨度(分)","电压刻度","电流刻度"};
		private static readonly string[] _Defaults={"36","0","10","0","60","0.5","2"};

		public static bool ShowBox(bool isOpenData) {
			var box=new CorrdForm(isOpenData);
			var ret=box.ShowDialog()==DialogResult.OK;
			box.Dispose();
			return ret;
		}

		public CorrdForm(bool isOpenData) {
			_Node=isOpenData?"OpenData":null;
			InitializeComponent();
			Text=Utility.RLang(140,Text);
			checkBox1.Text=Utility.RLang(144,checkBox1.Text);
			btnOk.Text=Utility.RLang(1003,btnOk.Text);
			btnCancel.Text=Utility.RLang(1004,btnCancel.Text);
			checkBox1.Visible=!isOpenData;

			int count=isOpenData?4:_Keys.Length;
			_Boxes=new TextBox[count];
			for (int i=0;i<count;i++) {
				Controls.Add(new Label{Text=Utility.RLang(_Ids[i],_Texts[i]),Location=new Point(12,42+i*27),AutoSize=true});
				_Boxes[i]=new TextBox{Location=new Point(130,38+i*27),Size=new Size(80,21)};
				// Boxes 0 to 4 get the unsigned integer key filter and the two interval boxes the
				// unsigned decimal one.
				_Boxes[i].KeyPress+=i<5?new KeyPressEventHandler(Ex_Form.TextBox_KeyPress_UInt):Ex_Form.TextBox_KeyPress_UDouble;
				Controls.Add(_Boxes[i]);
			}
			// The buttons go one row below the last box, e.g. 42+7*27 = 231 with seven rows, and
			// the form's AutoSize then grows to fit them.
			btnOk.Top=btnCancel.Top=42+count*27;
		}

		private void CorrdFormLoad(object sender, EventArgs e) {
			checkBox1.Checked=Utility._Config.ReadBool("cs.auto",true);
			for (int i=0;i<_Boxes.Length;i++) {
				_Boxes[i].Text=Utility._Config.ReadText(_Keys[i],_Defaults[i],_Node);
			}
		}

		private void BtnOkClick(object sender, EventArgs e) {
			// The check box is saved only for the default section, where it is visible.
			if (_Node==null) Utility._Config.WriteBool("cs.auto",checkBox1.Checked);
			for (int i=0;i<_Boxes.Length;i++) {
				// An emptied box saves its default, e.g. a blank time span stores 60.
				Utility._Config.WriteText(_Keys[i],_Boxes[i].Text.Length>0?_Boxes[i].Text:_Defaults[i],_Node);
			}
			// btnOk has no DialogResult of its own, so setting it here is what closes the dialog.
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
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(12, 12);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "自动缩放";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(54, 0);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 20;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(135, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// CorrdForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CorrdForm";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 12, 12);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "坐标设置";
			this.Load += new System.EventHandler(this.CorrdFormLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
