/*
 * Shows one borderless, topmost tip at a time near the owner's lower-right corner, without taking
 * focus. The static _Box holds the current tip; ShowBox closes it before showing a new one, and a
 * click on the text or, when enabled, the timer's tick closes the tip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeVex {
	/// <summary>
	/// 右下角提示, 同时只显示一个
	/// </summary>
	public class TipsForm : Form {

		private static TipsForm _Box = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// 显示提示, close 为 true 时 seconds 秒后自动关闭, 否则点击关闭; tips 为 null 时关闭当前提示
		/// </summary>
		public static void ShowBox(string tips, int seconds, bool close, Form owner) {
			if (_Box!=null&&!_Box.IsDisposed) _Box.Close();
			_Box=null;
			if (tips==null) return;

			_Box=new TipsForm();
			_Box.label1.Text=tips;
			// Seconds below 1 count as 1, e.g. 0 gives 1000 ms.
			_Box.timer1.Interval=Math.Max(1,seconds)*1000;
			_Box.timer1.Enabled=close;
			if (owner!=null) {
				Rectangle r=owner.Bounds;
				// This puts the tip 8 px in from the owner's bottom-right corner, and
				// StartPosition is Manual so this Location holds.
				_Box.Location=new Point(r.Right-_Box.Width-8,r.Bottom-_Box.Height-8);
			}
			_Box.Show(owner);
		}

		public TipsForm() {
			InitializeComponent();
		}

		protected override bool ShowWithoutActivation {
			get { return true; }
		}

		private void TipsClick(object sender, EventArgs e) {
			Close();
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.TipsClick);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.TipsClick);
			// 
			// TipsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.ClientSize = new System.Drawing.Size(240, 60);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TipsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
