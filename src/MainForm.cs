/*
 * Hosts one DevBox per tab page, sends menu and toolbar commands to the DevBox on the selected
 * tab, and passes USB arrival and removal notices to every DevBox. The list _DevBox and
 * tabDev.TabPages are kept in step, so index i in one matches index i in the other, and the
 * handlers rely on this when they index by SelectedIndex. The language choice is stored in
 * Utility._Config and applied in the constructor. Changing it at run time saves the choice and
 * ends the process. Settings dialogs that report a change push new configuration to every box
 * through UpdateCfg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeVex
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm:Form
	{
		#region variable

		/// <summary>
		/// Windows sends WM_DEVICECHANGE when devices change, and the WParam says what kind of
		/// change it was; the two DBT values are the standard arrival and removal-complete codes.
		/// </summary>
		private const int WM_DEVICECHANGE=0x0219;
		private const int DBT_DEVICEARRIVAL=0x8000;
		private const int DBT_DEVICEREMOVECOMPLETE=0x8004;

		/// <summary>
		/// Starts empty, and MainFormLoad adds the first box; box i must always be the control on
		/// tab page i.
		/// </summary>
		private List<DevBox> _DevBox=new List<DevBox>();

		#endregion variable

		#region constructor

		/// <summary>
		/// 构造函数
		/// </summary>
		public MainForm()
		{
			Utility._MainForm=this;
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			notifyIcon1.Icon=this.Icon;    //图标
			notifyIcon1.Visible=true;
			// Defaults are Chinese on and English off. If both stored flags are true, both
			// handlers run and Chinese wins because its handler runs last. If both are false,
			// neither handler runs.
			menLangEn.Checked=Utility._Config.ReadBool("lang.en",false);
			menLangCn.Checked=Utility._Config.ReadBool("lang.cn",true);
			// Passing a null EventArgs makes the handler skip its confirmation prompt and its
			// process exit, so it only applies the language and saves the flags again.
			if(menLangEn.Checked)
				MenLangEnClick(menLangEn,null);
			if(menLangCn.Checked)
				MenLangCnClick(menLangCn,null);
			// Translated after the language is set so that RLang looks up the chosen language; the
			// tray tooltip copies the final title.
			this.Text=Utility.RLang(2,this.Text);
			notifyIcon1.Text=this.Text;
		}

		protected override void WndProc(ref Message m)
		{
			// Base processing runs first. Only arrival and removal-complete reach the boxes, as
			// RefreshUSB(true) or RefreshUSB(false); other device-change codes are ignored.
			base.WndProc(ref m);
			if(m.Msg==WM_DEVICECHANGE)
			{
				if((int)m.WParam==DBT_DEVICEARRIVAL)
				{
					for(int i=0;i<_DevBox.Count;i++)
					{
						_DevBox[i].RefreshUSB(true);
					}
				}
				else if((int)m.WParam==DBT_DEVICEREMOVECOMPLETE)
				{
					for(int i=0;i<_DevBox.Count;i++)
					{
						_DevBox[i].RefreshUSB(false);
					}
				}
			}
		}
		#endregion constructor

		#region 主窗体
		/// <summary>
		/// 窗体加载函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainFormLoad(object sender,EventArgs e)
		{
			// Relabels the menus before the first tab exists; device numbering is 1-based, so the
			// first tab reads "设备 1" in its translated form.
			LangUpdate();			
			_DevBox.Add(new DevBox(1));
			tabDev.TabPages.Add(new TabPage());
			tabDev.TabPages[0].Controls.Add(_DevBox[0]);
			tabDev.TabPages[0].BackColor=this.BackColor;
			tabDev.TabPages[0].Controls[0].Location=new Point(6,6);
			tabDev.TabPages[0].Text=string.Format(Utility.RLang(104,"设备 {0}"),(_DevBox.Count));
			_DevBox[0].Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			// Each box's chart is cleared and then given the current configuration.
			for(int i=0;i<_DevBox.Count;i++)
				_DevBox[i].ClearChart();
			UpdateCfg();
		}

		/// <summary>
		/// Each RLang call takes a text id and the current text as its fallback. A chained
		/// assignment gives a toolbar button the same string as the menu item it mirrors.
		/// </summary>
		private void LangUpdate()
		{
			mensFile.Text=Utility.RLang(124,mensFile.Text);
			mensOs.Text=Utility.RLang(125,mensOs.Text);
			mensTools.Text=Utility.RLang(126,mensTools.Text);
			mensSet.Text=Utility.RLang(127,mensSet.Text);
			mensHelp.Text=Utility.RLang(128,mensHelp.Text);
			menOpencfg.Text=Utility.RLang(129,menOpencfg.Text);
			menSavecfg.Text=Utility.RLang(130,menSavecfg.Text);
			tsbtnOpendt.Text=menOpendt.Text=Utility.RLang(131,menOpendt.Text);
			tsbtnSavedt.Text=menSavedt.Text=Utility.RLang(132,menSavedt.Text);
			menSaveline.Text=Utility.RLang(133,menSaveline.Text);
			tsbtnSaveimg.Text=menSaveimg.Text=Utility.RLang(134,menSaveimg.Text);
			menExit.Text=Utility.RLang(135,menExit.Text);
			menAdd.Text=Utility.RLang(136,menAdd.Text);
			menUpfw.Text=Utility.RLang(137,menUpfw.Text);
			menClearline.Text=Utility.RLang(138,menClearline.Text);
			menCharttitle.Text=Utility.RLang(139,menCharttitle.Text);
			menCoord.Text=Utility.RLang(140,menCoord.Text);
			tsbtnDisplay.Text=menDisplay.Text=Utility.RLang(141,menDisplay.Text);
			menSoft.Text=Utility.RLang(142,menSoft.Text);
			menHelp.Text=Utility.RLang(143,menHelp.Text);
			tsbtnAbout.Text=menAbout.Text=Utility.RLang(123,menAbout.Text);
		}

		/// <summary>
		/// 手动保存曲线图
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenSavelineClick(object sender,EventArgs e)
		{
			// SaveLine(true, null) saves the curve, and MenSaveimgClick calls the same method with
			// false to save the image.
			_DevBox[tabDev.SelectedIndex].SaveLine(true,null);
		}

		/// <summary>
		/// 保存图像
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenSaveimgClick(object sender,EventArgs e)
		{
			_DevBox[tabDev.SelectedIndex].SaveLine(false,null);
		}

		private void TsbtnSaveimgClick(object sender,EventArgs e)
		{
			MenSaveimgClick(menSaveimg,null);
		}

		private void MenExitClick(object sender,EventArgs e)
		{
			Close();
		}

		private void MainFormFormClosing(object sender,FormClosingEventArgs e)
		{
			// Declining the prompt sets Cancel, which keeps the form open.
			e.Cancel=!SharpExModule.Ex_Form.MsgOkCancel(Utility.RLang(1001,"确定要退出软件吗?"),"提示");
			for(int i=0;i<_DevBox.Count;i++)
				_DevBox[i].Close();
			// The tray icon is hidden only when closing goes ahead, so a cancelled exit keeps it.
			notifyIcon1.Visible=!e.Cancel;
		}

		/// <summary>
		/// 增加设备
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenAddClick(object sender,EventArgs e)
		{
			// The tab is added before the box so that, after both adds, tab index Count-1 is the
			// new box's index. With two boxes, the new box gets id 3 and the label "设备 3".
			tabDev.TabPages.Add(new TabPage());
			_DevBox.Add(new DevBox(_DevBox.Count+1));
			tabDev.TabPages[_DevBox.Count-1].BackColor=this.BackColor;
			tabDev.TabPages[_DevBox.Count-1].Controls.Add(_DevBox[_DevBox.Count-1]);
			tabDev.TabPages[_DevBox.Count-1].Controls[0].Location=new Point(6,6);
			tabDev.TabPages[_DevBox.Count-1].Text=string.Format(Utility.RLang(104,"设备 {0}"),(_DevBox.Count));
			tabDev.TabPages[_DevBox.Count-1].Controls[0].Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			// Copies the size of the box on the selected tab so the new box matches the current
			// layout.
			_DevBox[_DevBox.Count-1].Size=new Size(_DevBox[tabDev.SelectedIndex].Width,_DevBox[tabDev.SelectedIndex].Height);
			// Disables adding once there are 10 tabs.
			menAdd.Enabled=tabDev.TabPages.Count<10;
			UpdateCfg();
		}

		private void MenCharttitleClick(object sender,EventArgs e)
		{
			DevBox box=_DevBox[tabDev.SelectedIndex];
			string title=Utility.RLang(1002,"请输入新的标题");
			string ok=Utility.RLang(1003,"确定");
			string cancel=Utility.RLang(1004,"取消");
			// The dialog starts with the current title filled in, and its return value becomes the
			// new title.
			box.ChartTitle=SharpExModule.InputDialog.ShowInputDialog(default(SharpExModule.InputDialog.InputTypes),title,box.ChartTitle,"",ok,cancel);
		}

		/// <summary>
		/// 清除曲线
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenClearlineClick(object sender,EventArgs e)
		{
			if(SharpExModule.Ex_Form.MsgOkCancel(Utility.RLang(1007,"确定要清除当前曲线吗?"),"提示"))
				_DevBox[tabDev.SelectedIndex].ClearChart();
		}

		/// <summary>
		/// 打开测量参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenOpencfgClick(object sender,EventArgs e)
		{
			_DevBox[tabDev.SelectedIndex].LoadParam();
		}

		/// <summary>
		/// 保存测量参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenSavecfgClick(object sender,EventArgs e)
		{
			_DevBox[tabDev.SelectedIndex].SaveParam();
		}

		/// <summary>
		/// 保存数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenSavedtClick(object sender,EventArgs e)
		{
			_DevBox[tabDev.SelectedIndex].SaveData(null);
		}

		private void MenCoordClick(object sender,EventArgs e)
		{
			// Configuration is pushed to the boxes only when the dialog returns true.
			if(CorrdForm.ShowBox(false))
				UpdateCfg();
		}
		#endregion

		#region 数据窗体
		/// <summary>
		/// 打开数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenOpendtClick(object sender,EventArgs e)
		{
			OpenForm.ShowBox(this);
		}
		#endregion

		#region 显示框体
		/// <summary>
		/// 显示设置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenDisplayClick(object sender,EventArgs e)
		{
			if(DisplayForm.ShowBox())
				UpdateCfg();
		}
		#endregion

		#region 关于帮助
		/// <summary>
		/// 关于软件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenAboutClick(object sender,EventArgs e)
		{
			AboutForm.ShowBox();
		}

		private void TsbtnOpendtClick(object sender,EventArgs e)
		{
			MenOpendtClick(menOpendt,null);
		}

		private void TsbtnSavedtClick(object sender,EventArgs e)
		{
			MenSavedtClick(menSavedt,null);
		}

		private void TsbtnDisplayClick(object sender,EventArgs e)
		{
			MenDisplayClick(menDisplay,null);
		}

		private void TsbtnAboutClick(object sender,EventArgs e)
		{
			MenAboutClick(menAbout,null);
		}
		#endregion

		#region 软件设置
		/// <summary>
		/// 软件设置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenSoftClick(object sender,EventArgs e)
		{
			SoftForm.ShowBox();
		}

		private void UpdateCfg()
		{
			for(int i=0;i<_DevBox.Count;i++)
				_DevBox[i].UpdateCfg();
		}

		private void MainFormResize(object sender,EventArgs e)
		{
			// When "sf.min" is on (the default), minimizing hides the window and leaves only the
			// tray icon.
			if(this.WindowState==FormWindowState.Minimized&&Utility._Config.ReadBool("sf.min",true))
				this.Visible=false;
		}

		private void NotifyIcon1DoubleClick(object sender,EventArgs e)
		{
			// Toggles visibility; a window that comes back while minimized is also restored to
			// Normal.
			this.Visible=!this.Visible;
			if(this.Visible&&WindowState==FormWindowState.Minimized)
				WindowState=FormWindowState.Normal;
		}

		#endregion

		/// <summary>
		/// 切换语言为英文
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenLangEnClick(object sender,EventArgs e)
		{
			// When e is null (the constructor call), there is no prompt. On a real click,
			// cancelling the prompt leaves everything unchanged.
			if(e!=null&&!SharpExModule.Ex_Form.MsgOkCancel(Utility.RLang(1005,"切换显示语言需要重启软件,确定要继续切换吗?"),"提示"))
				return;
			// The message is read before SetLang, so it is shown in the language in use before the
			// switch.
			string msg=Utility.RLang(1006,"显示语言已切换成功,请重启打开软件!");
			Utility.SetLang(true);
			menLangCn.Checked=false;
			menLangEn.Checked=true;
			Utility._Config.WriteBool("lang.en",menLangEn.Checked);
			Utility._Config.WriteBool("lang.cn",menLangCn.Checked);
			// When called from the constructor, this returns here. On a click, the process exits
			// with code 0 after the message, and the new language takes effect at the next start.
			if(e==null)
				return;
			SharpExModule.Ex_Form.MsgWarn(msg,"提示");
			System.Environment.Exit(0);
		}

		/// <summary>
		/// 切换语言为中文
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenLangCnClick(object sender,EventArgs e)
		{
			if(e!=null&&!SharpExModule.Ex_Form.MsgOkCancel(Utility.RLang(1005,"切换显示语言需要重启软件,确定要继续切换吗?"),"提示"))
				return;
			string msg=Utility.RLang(1006,"显示语言已切换成功,请重启打开软件!");
			// Mirrors MenLangEnClick with false for SetLang and the check states reversed.
			Utility.SetLang(false);
			menLangCn.Checked=true;
			menLangEn.Checked=false;
			Utility._Config.WriteBool("lang.en",menLangEn.Checked);
			Utility._Config.WriteBool("lang.cn",menLangCn.Checked);
			if(e==null)
				return;			
			SharpExModule.Ex_Form.MsgWarn(msg,"提示");
			System.Environment.Exit(0);
		}

		/// <summary>
		/// 固件升级
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenUpfwClick(object sender,EventArgs e)
		{
			// Upgrades firmware only on the device of the selected tab.
			_DevBox[tabDev.SelectedIndex].UpdateFw();
		}
	}
}
