/*
 * Edits a text of up to ten step rows in a grid with one mode box and three value boxes per row.
 * ShowBox loads the text with SetSteps, shows the dialog, and on OK returns the text rebuilt by
 * GetSteps, otherwise the text passed in. A mode box's index is the mode code plus one, index 0
 * being a blank row, and ModeChanged enables only the value boxes that mode uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SharpExModule;

namespace VelbeVex {
	/// <summary>
	/// 循环测试步骤设置, 每行: ID;模式名;模式码;设1;设2;终止;
	/// 模式码 0恒流放 1恒压充 2恒压放 3暂停(终止=分钟) 4循环(终止=次数)
	/// </summary>
	public class SetForm : Form {

		private const int Rows = 10;

		private readonly ComboBox[] _Modes=new ComboBox[Rows];
		/// <summary>
		/// Indexed [row, column]: column 0 is set 1, column 1 is set 2 and column 2 is the end
		/// value.
		/// </summary>
		private readonly TextBox[,] _Values=new TextBox[Rows,3];
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// 编辑步骤, 取消时返回原文本
		/// </summary>
		public static string ShowBox(string steps) {
			var box=new SetForm();
			box.SetSteps(steps);
			var ret=box.ShowDialog()==DialogResult.OK?box.GetSteps():steps;
			box.Dispose();
			return ret;
		}

		public SetForm() {
			InitializeComponent();
			Text=Utility.RLang(201,Text);
			label1.Text=Utility.RLang(204,label1.Text);
			btnOk.Text=Utility.RLang(1003,btnOk.Text);
			btnCancel.Text=Utility.RLang(1004,btnCancel.Text);
			string[] heads={Utility.RLang(185,"ID"),Utility.RLang(186,"模式"),Utility.RLang(189,"设1"),Utility.RLang(190,"设2"),Utility.RLang(191,"终止")};
			int[] lefts={12,44,136,202,268};
			for (int c=0;c<heads.Length;c++) {
				Controls.Add(new Label{Text=heads[c],Location=new Point(lefts[c],10),AutoSize=true});
			}
			string[] modes={"",Utility.RLang(102,"恒流放"),Utility.RLang(103,"恒压充"),Utility.RLang(122,"恒压放"),Utility.RLang(202,"暂停"),Utility.RLang(203,"循环")};
			for (int r=0;r<Rows;r++) {
				int top=30+r*26;
				Controls.Add(new Label{Text=(r+1).ToString(),Location=new Point(12,top+4),AutoSize=true});
				_Modes[r]=new ComboBox{DropDownStyle=ComboBoxStyle.DropDownList,Location=new Point(44,top),Size=new Size(86,20)};
				_Modes[r].Items.AddRange(modes);
				_Modes[r].SelectedIndexChanged+=ModeChanged;
				Controls.Add(_Modes[r]);
				for (int c=0;c<3;c++) {
					_Values[r,c]=new TextBox{Location=new Point(lefts[c+2],top),Size=new Size(60,21)};
					_Values[r,c].KeyPress+=Ex_Form.TextBox_KeyPress_UDouble;
					Controls.Add(_Values[r,c]);
				}
				// Set only after the row's text boxes exist, because it raises ModeChanged, which
				// reads them and disables all three for a blank row.
				_Modes[r].SelectedIndex=0;
			}
		}

		/// <summary>
		/// 暂停和循环只用终止一项
		/// </summary>
		private void ModeChanged(object sender, EventArgs e) {
			int r=Array.IndexOf(_Modes,sender);
			int mode=_Modes[r].SelectedIndex-1;
			// Blank (-1) disables all three; modes 0 to 2 enable all; pause (3) and loop (4) keep
			// only the end box.
			_Values[r,0].Enabled=_Values[r,1].Enabled=mode>=0&&mode<=2;
			_Values[r,2].Enabled=mode>=0;
		}

		private void SetSteps(string steps) {
			string[] lines=(steps??"").Split('\n');
			for (int r=0;r<Rows&&r<lines.Length;r++) {
				string[] row=lines[r].Split(';');
				// Lines with fewer than six fields leave their row blank, and lines past the tenth
				// are ignored.
				if (row.Length<6) continue;
				int mode=Ex_String.IsNullOrEmpty(row[2])?-1:row[2].ToInt32();
				// A missing or out-of-range mode code gives a blank row.
				_Modes[r].SelectedIndex=mode>=0&&mode<=4?mode+1:0;
				for (int c=0;c<3;c++) _Values[r,c].Text=row[c+3];
			}
		}

		private string GetSteps() {
			string res="";
			for (int r=0;r<Rows;r++) {
				int mode=_Modes[r].SelectedIndex-1;
				res+=(r+1)+";";
				// Ten lines are always written: a blank third row is "3;;;;;;", and a 10-minute
				// pause in row 2 is "2;", then the mode box text, then ";3;;;10;", with both set
				// values emptied for pause and loop.
				if (mode<0) res+=";;;;;";
				else res+=_Modes[r].Text+";"+mode+";"+(mode<=2?_Values[r,0].Text:"")+";"+(mode<=2?_Values[r,1].Text:"")+";"+_Values[r,2].Text+";";
				res+="\n";
			}
			return res;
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
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Gray;
			this.label1.Location = new System.Drawing.Point(12, 292);
			this.label1.Name = "label1";
			this.label1.Text = "暂停的终止为分钟, 循环的终止为次数";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(172, 314);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 50;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 314);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 51;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SetForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 349);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "步骤设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
