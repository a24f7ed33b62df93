namespace VelbeVex
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabDev = new System.Windows.Forms.TabControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mensFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menOpencfg = new System.Windows.Forms.ToolStripMenuItem();
            this.menSavecfg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menOpendt = new System.Windows.Forms.ToolStripMenuItem();
            this.menSavedt = new System.Windows.Forms.ToolStripMenuItem();
            this.menSaveline = new System.Windows.Forms.ToolStripMenuItem();
            this.menSaveimg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mensOs = new System.Windows.Forms.ToolStripMenuItem();
            this.menAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menUpfw = new System.Windows.Forms.ToolStripMenuItem();
            this.mensTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menClearline = new System.Windows.Forms.ToolStripMenuItem();
            this.mensSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menCharttitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menCoord = new System.Windows.Forms.ToolStripMenuItem();
            this.menDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.menSoft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menLangEn = new System.Windows.Forms.ToolStripMenuItem();
            this.menLangCn = new System.Windows.Forms.ToolStripMenuItem();
            this.mensHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnOpendt = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSavedt = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveimg = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDisplay = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAbout = new System.Windows.Forms.ToolStripButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDev
            // 
            this.tabDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDev.Location = new System.Drawing.Point(3, 53);
            this.tabDev.Name = "tabDev";
            this.tabDev.SelectedIndex = 0;
            this.tabDev.Size = new System.Drawing.Size(847, 538);
            this.tabDev.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mensFile,
            this.mensOs,
            this.mensTools,
            this.mensSet,
            this.mensHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(853, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mensFile
            // 
            this.mensFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menOpencfg,
            this.menSavecfg,
            this.toolStripMenuItem1,
            this.menOpendt,
            this.menSavedt,
            this.menSaveline,
            this.menSaveimg,
            this.toolStripMenuItem2,
            this.menExit});
            this.mensFile.Name = "mensFile";
            this.mensFile.Size = new System.Drawing.Size(58, 21);
            this.mensFile.Text = "文件(&F)";
            // 
            // menOpencfg
            // 
            this.menOpencfg.Name = "menOpencfg";
            this.menOpencfg.Size = new System.Drawing.Size(124, 22);
            this.menOpencfg.Text = "打开参数";
            this.menOpencfg.Click += new System.EventHandler(this.MenOpencfgClick);
            // 
            // menSavecfg
            // 
            this.menSavecfg.Name = "menSavecfg";
            this.menSavecfg.Size = new System.Drawing.Size(124, 22);
            this.menSavecfg.Text = "保存参数";
            this.menSavecfg.Click += new System.EventHandler(this.MenSavecfgClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // menOpendt
            // 
            this.menOpendt.Name = "menOpendt";
            this.menOpendt.Size = new System.Drawing.Size(124, 22);
            this.menOpendt.Text = "打开数据";
            this.menOpendt.Click += new System.EventHandler(this.MenOpendtClick);
            // 
            // menSavedt
            // 
            this.menSavedt.Name = "menSavedt";
            this.menSavedt.Size = new System.Drawing.Size(124, 22);
            this.menSavedt.Text = "保存数据";
            this.menSavedt.Click += new System.EventHandler(this.MenSavedtClick);
            // 
            // menSaveline
            // 
            this.menSaveline.Name = "menSaveline";
            this.menSaveline.Size = new System.Drawing.Size(124, 22);
            this.menSaveline.Text = "保存曲线";
            this.menSaveline.Click += new System.EventHandler(this.MenSavelineClick);
            // 
            // menSaveimg
            // 
            this.menSaveimg.Name = "menSaveimg";
            this.menSaveimg.Size = new System.Drawing.Size(124, 22);
            this.menSaveimg.Text = "保存图像";
            this.menSaveimg.Click += new System.EventHandler(this.MenSaveimgClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // menExit
            // 
            this.menExit.Name = "menExit";
            this.menExit.Size = new System.Drawing.Size(124, 22);
            this.menExit.Text = "退出软件";
            this.menExit.Click += new System.EventHandler(this.MenExitClick);
            // 
            // mensOs
            // 
            this.mensOs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menAdd,
            this.menUpfw});
            this.mensOs.Name = "mensOs";
            this.mensOs.Size = new System.Drawing.Size(59, 21);
            this.mensOs.Text = "系统(&S)";
            // 
            // menAdd
            // 
            this.menAdd.Name = "menAdd";
            this.menAdd.Size = new System.Drawing.Size(124, 22);
            this.menAdd.Text = "增加设备";
            this.menAdd.Click += new System.EventHandler(this.MenAddClick);
            // 
            // menUpfw
            // 
            this.menUpfw.Name = "menUpfw";
            this.menUpfw.Size = new System.Drawing.Size(124, 22);
            this.menUpfw.Text = "固件升级";
            this.menUpfw.Click += new System.EventHandler(this.MenUpfwClick);
            // 
            // mensTools
            // 
            this.mensTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menClearline});
            this.mensTools.Name = "mensTools";
            this.mensTools.Size = new System.Drawing.Size(59, 21);
            this.mensTools.Text = "工具(&T)";
            // 
            // menClearline
            // 
            this.menClearline.Name = "menClearline";
            this.menClearline.Size = new System.Drawing.Size(124, 22);
            this.menClearline.Text = "清除曲线";
            this.menClearline.Click += new System.EventHandler(this.MenClearlineClick);
            // 
            // mensSet
            // 
            this.mensSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menCharttitle,
            this.menCoord,
            this.menDisplay,
            this.menSoft,
            this.toolStripMenuItem3,
            this.menLangEn,
            this.menLangCn});
            this.mensSet.Name = "mensSet";
            this.mensSet.Size = new System.Drawing.Size(61, 21);
            this.mensSet.Text = "设置(&G)";
            // 
            // menCharttitle
            // 
            this.menCharttitle.Name = "menCharttitle";
            this.menCharttitle.Size = new System.Drawing.Size(124, 22);
            this.menCharttitle.Text = "曲线标题";
            this.menCharttitle.Click += new System.EventHandler(this.MenCharttitleClick);
            // 
            // menCoord
            // 
            this.menCoord.Name = "menCoord";
            this.menCoord.Size = new System.Drawing.Size(124, 22);
            this.menCoord.Text = "坐标设置";
            this.menCoord.Click += new System.EventHandler(this.MenCoordClick);
            // 
            // menDisplay
            // 
            this.menDisplay.Name = "menDisplay";
            this.menDisplay.Size = new System.Drawing.Size(124, 22);
            this.menDisplay.Text = "显示设置";
            this.menDisplay.Click += new System.EventHandler(this.MenDisplayClick);
            // 
            // menSoft
            // 
            this.menSoft.Name = "menSoft";
            this.menSoft.Size = new System.Drawing.Size(124, 22);
            this.menSoft.Text = "软件设置";
            this.menSoft.Click += new System.EventHandler(this.MenSoftClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(121, 6);
            // 
            // menLangEn
            // 
            this.menLangEn.Name = "menLangEn";
            this.menLangEn.Size = new System.Drawing.Size(124, 22);
            this.menLangEn.Text = "English";
            this.menLangEn.Click += new System.EventHandler(this.MenLangEnClick);
            // 
            // menLangCn
            // 
            this.menLangCn.Checked = true;
            this.menLangCn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menLangCn.Name = "menLangCn";
            this.menLangCn.Size = new System.Drawing.Size(124, 22);
            this.menLangCn.Text = "简体中文";
            this.menLangCn.Click += new System.EventHandler(this.MenLangCnClick);
            // 
            // mensHelp
            // 
            this.mensHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menHelp,
            this.menAbout});
            this.mensHelp.Name = "mensHelp";
            this.mensHelp.Size = new System.Drawing.Size(61, 21);
            this.mensHelp.Text = "帮助(&H)";
            // 
            // menHelp
            // 
            this.menHelp.Name = "menHelp";
            this.menHelp.Size = new System.Drawing.Size(100, 22);
            this.menHelp.Text = "帮助";
            this.menHelp.Visible = false;
            // 
            // menAbout
            // 
            this.menAbout.Name = "menAbout";
            this.menAbout.Size = new System.Drawing.Size(100, 22);
            this.menAbout.Text = "关于";
            this.menAbout.Click += new System.EventHandler(this.MenAboutClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOpendt,
            this.tsbtnSavedt,
            this.tsbtnSaveimg,
            this.tsbtnDisplay,
            this.tsbtnAbout});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(853, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnOpendt
            // 
            this.tsbtnOpendt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnOpendt.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOpendt.Image")));
            this.tsbtnOpendt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOpendt.Name = "tsbtnOpendt";
            this.tsbtnOpendt.Size = new System.Drawing.Size(23, 22);
            this.tsbtnOpendt.Text = "打开数据";
            this.tsbtnOpendt.Click += new System.EventHandler(this.TsbtnOpendtClick);
            // 
            // tsbtnSavedt
            // 
            this.tsbtnSavedt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSavedt.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSavedt.Image")));
            this.tsbtnSavedt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSavedt.Name = "tsbtnSavedt";
            this.tsbtnSavedt.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSavedt.Text = "保存数据";
            this.tsbtnSavedt.Click += new System.EventHandler(this.TsbtnSavedtClick);
            // 
            // tsbtnSaveimg
            // 
            this.tsbtnSaveimg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSaveimg.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSaveimg.Image")));
            this.tsbtnSaveimg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSaveimg.Name = "tsbtnSaveimg";
            this.tsbtnSaveimg.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSaveimg.Text = "保存图像";
            this.tsbtnSaveimg.Click += new System.EventHandler(this.TsbtnSaveimgClick);
            // 
            // tsbtnDisplay
            // 
            this.tsbtnDisplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDisplay.Image")));
            this.tsbtnDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDisplay.Name = "tsbtnDisplay";
            this.tsbtnDisplay.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDisplay.Text = "显示设置";
            this.tsbtnDisplay.Click += new System.EventHandler(this.TsbtnDisplayClick);
            // 
            // tsbtnAbout
            // 
            this.tsbtnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAbout.Image")));
            this.tsbtnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAbout.Name = "tsbtnAbout";
            this.tsbtnAbout.Size = new System.Drawing.Size(23, 22);
            this.tsbtnAbout.Text = "关于软件";
            this.tsbtnAbout.Click += new System.EventHandler(this.TsbtnAboutClick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.NotifyIcon1DoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(853, 603);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabDev);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测试系统软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Resize += new System.EventHandler(this.MainFormResize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TabControl tabDev;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mensFile;
        private System.Windows.Forms.ToolStripMenuItem mensOs;
        private System.Windows.Forms.ToolStripMenuItem mensTools;
        private System.Windows.Forms.ToolStripMenuItem menOpencfg;
        private System.Windows.Forms.ToolStripMenuItem menSavecfg;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menOpendt;
        private System.Windows.Forms.ToolStripMenuItem menSavedt;
        private System.Windows.Forms.ToolStripMenuItem menSaveline;
        private System.Windows.Forms.ToolStripMenuItem menSaveimg;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menExit;
        private System.Windows.Forms.ToolStripMenuItem menAdd;
        private System.Windows.Forms.ToolStripMenuItem menUpfw;
        private System.Windows.Forms.ToolStripMenuItem menClearline;
        private System.Windows.Forms.ToolStripMenuItem mensSet;
        private System.Windows.Forms.ToolStripMenuItem menCharttitle;
        private System.Windows.Forms.ToolStripMenuItem menCoord;
        private System.Windows.Forms.ToolStripMenuItem menDisplay;
        private System.Windows.Forms.ToolStripMenuItem menSoft;
        private System.Windows.Forms.ToolStripMenuItem mensHelp;
        private System.Windows.Forms.ToolStripMenuItem menHelp;
        private System.Windows.Forms.ToolStripMenuItem menAbout;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnOpendt;
        private System.Windows.Forms.ToolStripButton tsbtnSavedt;
        private System.Windows.Forms.ToolStripButton tsbtnSaveimg;
        private System.Windows.Forms.ToolStripButton tsbtnDisplay;
        private System.Windows.Forms.ToolStripButton tsbtnAbout;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menLangEn;
        private System.Windows.Forms.ToolStripMenuItem menLangCn;
    }
}
