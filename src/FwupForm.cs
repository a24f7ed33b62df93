/*
 * Runs a firmware update for a Battery device from a chosen .hex file inside a modal dialog.
 * ShowBox reuses or recreates one shared form, sets the device's FwUpdate flag and reports whether
 * the dialog closed with OK. Browsing parses the file into a PackInfo. Start then sends, on the UI
 * thread, an update request, a startup, a clear, every packet in order and an end command, trying
 * each step up to four times. The first step that still fails stops the run with its message.
 */
using System;
using System.Windows.Forms;
using SharpExModule;
using SharpExModule.Types;

namespace VelbeVex
{
    public partial class FwupForm : Form
    {
        /// <summary>
        /// Null until a file is browsed; starting does nothing unless it is set and IsOk.
        /// </summary>
        private PackInfo _info;

        public Battery _Dev;
        private static FwupForm _Box;

        /// <summary>
        /// The form is disposed after every dialog, so the next call finds it disposed and builds a
        /// new one. The result is true only after a full successful run sets DialogResult to OK.
        /// </summary>
        public static bool ShowBox(Battery dev)
        {
            if (_Box == null)
                _Box = new FwupForm();
            if (_Box.IsDisposed)
                _Box = new FwupForm();
            _Box._Dev = dev;
            _Box._Dev.FwUpdate = true;
            bool ok = _Box.ShowDialog() == DialogResult.OK;
            _Box.Dispose();
            return ok;
        }

        public FwupForm()
        {
            InitializeComponent();
            // Each lookup gets a number and the designer's Chinese text as its second argument.
            this.Text = Utility.RLang(137, this.Text);
            label3.Text = Utility.RLang(210, "选择文件");
            btnFile.Text = Utility.RLang(211, "浏览文件");
            btnStart.Text = Utility.RLang(212, "开始升级");
        }

        private void BtnFileClick(object sender, EventArgs e)
        {
            txbFile.Text = FileEx.ShowSelectFileDialog(Utility.RLang(209, "HEX文件") + "(*.hex)|*.hex");
            // An empty path, as when the file dialog is cancelled, returns early and leaves _info
            // unchanged.
            if (Ex_String.IsNullOrEmpty(txbFile.Text))
                return;
            _info = new PackInfo(txbFile.Text);
            if (!_info.IsOk)
            {
                txbFile.Text = "";
                Ex_Form.MsgError(Utility.RLang(1013, "请选择正确的固件文件"), "提示");
            }
        }

        private void BtnStartClick(object sender, EventArgs e)
        {
            if (_info == null)
                return;
            if (!_info.IsOk)
                return;
            try
            {
                pbar.Value = 0;
                txbFile.Enabled = false;
                btnStart.Enabled = false;
                btnFile.Enabled = false;
                
                // One step each for startup and clear, one per packet, and one more that the end
                // fills. With 100 packets the maximum is 103: startup gives 1, clear gives 2,
                // packets reach 102, and the end sets 103.
                pbar.Maximum = _info.cmds.Count + 3;
                string err = null;
                byte[] ret = null;
                byte[] updateOk = { 0xFA, 0xAA, 0x55, 0xF0, 0x91, 0x00, 0x00, 0x00, 0x9E, 0xF8 };
                for (int attempt = 0; attempt < 4; attempt++)
                {
                    // The whole 10-byte reply must equal updateOk. Any other reply sets an error
                    // and retries, but a second byte of 0x58 stops retrying with a refusal
                    // message.
                    ret = _Dev.WriteAndRead(_info.ToUpdateReq(), 10, 2000);
                    Utility.WritePortLog(_Dev.DevId, ret, true);
                    if (Ex_Byte.ByteArrayIsEqual(ret, updateOk))
                    {
                        err = null; break;
                    }
                    else
                    {
                        err = Utility.RLang(1018, "进入升级模式失败");
                        if (ret.Length > 1 && ret[1] == 0x58)
                        {
                            err = Utility.RLang(1019, "拒绝升级");
                            break;
                        }
                    }
                }
                if (err != null)
                    throw new Exception(err);
                for (int attempt = 0; attempt < 4; attempt++)
                {
                    ret = _Dev.WriteAndRead(_info.ToStartUp(), 7, 2000);
                    Utility.WritePortLog(_Dev.DevId, ret, true);
                    // An empty reply means no response; any other wrong length counts as bad data.
                    // Either case retries, and after four failures err holds the last reason.
                    if (ret.Length != 7)
                    {
                        err = ret.Length == 0 ? Utility.RLang(1014, "设备未响应指令") : Utility.RLang(1015, "设备响应数据异常");
                        continue;
                    }
                    string csum0 = CHexadecimal.byteArrayToHex(new byte[] { ret[6] });
                    // The received checksum byte is kept as hex and zeroed in place, then compared
                    // with SumVal over the whole reply.
                    ret[6] = 0;
                    string csum1 = Utility.SumVal(ret);
                    if (csum0 != csum1)
                    {
                        err = Utility.RLang(1012, "设备返回数据,效验码错误!");
                        continue;
                    }
                    // A second byte of 0x00 is the only accepted status.
                    if (ret[1] == 0x00)
                    {
                        err = null; break;
                    }
                    err = Utility.RLang(1016, "设备返回数据,状态位异常!");
                }
                if (err != null)
                    throw new Exception(err);                
                pbar.Value = pbar.Value + 1;

                for (int attempt = 0; attempt < 4; attempt++)
                {
                    // Clearing gets a 5000 ms timeout, where the other steps use 2000 ms.
                    ret = _Dev.WriteAndRead(_info.ToClearfs(), 5, 5000);
                    Utility.WritePortLog(_Dev.DevId, ret, true);
                    if (ret.Length != 5)
                    {
                        err = ret.Length == 0 ? Utility.RLang(1014, "设备未响应指令") : Utility.RLang(1015, "设备响应数据异常");
                        continue;
                    }
                    string csum0 = CHexadecimal.byteArrayToHex(new byte[] { ret[4] });
                    ret[4] = 0;
                    string csum1 = Utility.SumVal(ret);
                    if (csum0 != csum1)
                    {
                        err = Utility.RLang(1012, "设备返回数据,效验码错误!");
                        continue;
                    }
                    if (ret[1] == 0x00)
                    {
                        err = null; break;
                    }
                    err = Utility.RLang(1016, "设备返回数据,状态位异常!");
                }
                if (err != null)
                    throw new Exception(err);
                
                pbar.Value = pbar.Value + 1;

                for (ushort packet = 0; packet < _info.cmds.Count; packet++)
                {
                    // err is reset for each packet. A packet that fails four times aborts the
                    // update, and no later packets are sent.
                    err = null;
                    for (int attempt = 0; attempt < 4; attempt++)
                    {
                        ret = _Dev.WriteAndRead(_info.cmds[packet], 5, 2000);
                        Utility.WritePortLog(_Dev.DevId, ret, true);
                        if (ret.Length != 5)
                        {
                            err = ret.Length == 0 ? Utility.RLang(1014, "设备未响应指令") : Utility.RLang(1015, "设备响应数据异常");
                            continue;
                        }
                        string csum0 = CHexadecimal.byteArrayToHex(new byte[] { ret[4] });
                        ret[4] = 0;
                        string csum1 = Utility.SumVal(ret);
                        if (csum0 != csum1)
                        {
                            err = Utility.RLang(1012, "设备返回数据,效验码错误!");
                            continue;
                        }
                        if (ret[1] != 0x00)
                        {
                            err = Utility.RLang(1016, "设备返回数据,状态位异常!");
                            continue;
                        }
                        err = null;
                        break;    
                    }
                    if (err != null)
                        throw new Exception(err);
                    // The guard keeps Value from going past Maximum.
                    if (pbar.Value < pbar.Maximum)
                        pbar.Value = pbar.Value + 1;
                }
                // The end command is sent with a length and timeout of 0, and its reply is not
                // checked.
                _Dev.WriteAndRead(_info.ToEndUp(), 0, 0);
                pbar.Value = pbar.Maximum;
                // BeginInvoke runs after this handler and its finally block return. By then the
                // controls are enabled again, so setting DialogResult closes the dialog without
                // FormClosing cancelling it.
                this.BeginInvoke(new Action(() =>
                {
                    Ex_Form.MsgInfo(Utility.RLang(1017, "升级固件完成"), "提示", false);
                    this.DialogResult = DialogResult.OK;
                }));
            }
            catch (Exception ex)
            {
                // The form stays open after a failure, so the user can pick a file and start
                // again.
                this.BeginInvoke(new Action(() => 
                {
                    Ex_Form.MsgError(ex.Message, "提示");
                }));
            }
            finally
            {
                pbar.Value = pbar.Maximum;
                txbFile.Enabled = true;
                btnStart.Enabled = true;
                btnFile.Enabled = true;
            }
        }

        private void FwupFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while the start button is disabled, and FwUpdate is cleared only
            // when the close goes ahead.
            e.Cancel = !btnStart.Enabled;
            if (!e.Cancel)
                _Dev.FwUpdate = false;
        }
    }
}
