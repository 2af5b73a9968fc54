/*
 * Runs the settings tool's side of a serial link to a unit: it picks and opens a COM port, sends
 * one-byte commands and CRLF-terminated setting lines, and polls the port on a timer, acting on
 * whichever reply marker arrives. Settings read from the unit or from a Shift_JIS ".settings" file
 * go through the same `data` parsing calls and into ShowSettings. ShowSettings fills the fields of
 * o_datalist or k_datalist, chosen by umode, and recomputes `error`, which must be zero before
 * bt_send_Click will write. bt_connect_Click clears recv_flg and arms tm_recvflg;
 * tm_serialrecv_Tick sets recv_flg on any incoming bytes, so the watchdog only tears the link down
 * when the unit stays silent. The remaining handlers filter keystrokes for the numeric, hex and
 * text fields and switch views and dialogs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace Keikoku_Kitutuki_App
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Watchdog armed by bt_connect_Click. If tm_serialrecv_Tick has seen no bytes by the first
        /// tick, the link is torn down and an error is shown. When recv_flg is already true this
        /// tick does nothing, and the timer keeps running until the RESP_MAINTENANCE branch
        /// disables it.
        /// </summary>
        private void tm_recvflg_Tick(object sender, EventArgs e)
        {
            if (recv_flg == false)
            {
                /* データの転送 */
                bt_send.Enabled = false;

                /* タイマーの設定 */
                tm_recvflg.Enabled = false;

                /* 通信切断 */
                serialPort.Close();
                /* アンテナのアイコン取得 */
                tm_antenna.Enabled = false;

                /* 画面操作実行 */
                bt_disconnect.Enabled = false;
                bt_receive.Enabled = true;

                /* 画面表示更新 */
                pb_connctstate.Image = Properties.Resources.connect_off;
                pb_M_antenna.Image = Keikoku_Kitutuki_App.Properties.Resources.LTE_antenna_00;
                tm_anime_flg = 0;

                /* Comポートと接続ボタンの起動設定 */
                cb_Comport.Enabled = true;
                // The later assignments decide the final state: Connect, Receive, Send and
                // Disconnect all end up disabled. Connect comes back only after the user chooses a
                // port again in cb_Comport_SelectedIndexChanged.
                bt_connect.Enabled = false;

                /* 画面操作更新 */
                bt_disconnect.Enabled = false;
                bt_receive.Enabled = false;
                bt_send.Enabled = false;

                /* メッセージを表示 */
                MessageBox.Show("データが受信出来ません。\n接続先のCOMポートを見直してください。", "COM接続エラー");
            }
        }

        /// <summary>
        /// Does nothing until start_flg is true. Choosing a port closes any open port and enables
        /// Connect. The chosen name is applied to serialPort only in bt_connect_Click.
        /// </summary>
        private void cb_Comport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (start_flg == true)
            {
                try
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                    bt_connect.Enabled = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("選択したCOMポートが見つかりませんでした。", "COM選択エラー");
                }
            }
        }

        private void cb_Comport_DropDown(object sender, EventArgs e)
        {
            // Rebuilt each time the list opens, so ports attached after startup appear. The sort
            // compares strings, not numbers, so "COM10" is listed before "COM2".
            List<string> ComPorts = new List<string>(SerialPort.GetPortNames());

            /* 整列する */
            ComPorts.Sort();

            /* COMの選択肢項目を更新のために削除 */
            this.cb_Comport.Items.Clear();

            /* 一時的にCOMをリストに格納 */
            foreach (string com in ComPorts)
            {
                this.cb_Comport.Items.Add(com);
            }
        }

        /* 半角英数記号フォーカスあり*/
        private void StringData_Enter(object sender, EventArgs e)
        {
            // The type tests use exact GetType() equality, so a subclass of these controls falls
            // into the last branch. That branch expects the sender to be a string itself and
            // throws InvalidCastException otherwise.
            if (sender.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
                // Entry calls CheckTextData in mode 0 and ignores its result. Only the Leave and
                // Change handlers use the mode 1 result to recolour the control.
                data.CheckTextData(0, tb.Text);
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                ComboBox cb = (ComboBox)sender;
                data.CheckTextData(0, cb.Text);
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.NumericUpDown))
            {
                System.Windows.Forms.NumericUpDown nud = (System.Windows.Forms.NumericUpDown)sender;
                data.CheckTextData(0, nud.Value.ToString());
            }
            else
            {
                string sd_data = (string)sender;
                data.CheckTextData(0, sd_data);
            }
        }

        /* 半角英数記号フォーカス無し */
        private void StringData_Leave(object sender, EventArgs e)
        {
            // Same dispatch as StringData_Enter, but in mode 1. A result of 1 turns the text
            // green; any other result leaves the current colour as it is, because nothing here
            // sets it back.
            if (sender.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
                if (data.CheckTextData(1, tb.Text) == 1)
                {
                    tb.ForeColor = System.Drawing.Color.Green;
                }
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                ComboBox cb = (ComboBox)sender;

                if (data.CheckTextData(1, cb.Text) == 1)
                {
                    cb.ForeColor = System.Drawing.Color.Green;
                }
            }
            else if (sender.GetType() == typeof(NumericUpDown))
            {
                System.Windows.Forms.NumericUpDown nud = (System.Windows.Forms.NumericUpDown)sender;

                if (data.CheckTextData(1, nud.Value.ToString()) == 1)
                {
                    nud.ForeColor = System.Drawing.Color.Green;
                }
            }
            else
            {
                string sd_data = (string)sender;
                data.CheckTextData(1, sd_data);
            }

            // After any field loses focus, the thresholds are checked again for the whole form.
            // The first received line picks the list: a "0" anywhere in it selects the
            // notification list, otherwise a "1" selects the monitoring list. Because "0" is
            // tested first, a line containing both goes to notification. If nothing has been read
            // from the unit, recvlist is empty and `error` keeps its previous value.
            if (recvlist.Count > 0) 
            {
                if (recvlist[0].Contains("0"))
                {
                    /* 通知 */
                    error = threshcheck.ThresholdData(0, o_datalist, recvlist);
                }
                else if (recvlist[0].Contains("1"))
                {
                    /* 監視 */
                    error = threshcheck.ThresholdData(1, k_datalist, recvlist);
                }
            }
        }

        private void StringData_Change(object sender, EventArgs e)
        {
            // Casts without checking, so this handler must only receive ComboBox senders.
            System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)sender;

            if (data.CheckTextData(1, cb.Text) == 1)
            {
                cb.ForeColor = System.Drawing.Color.Green;
            }
        }

        private void ValueData_Change(object sender, EventArgs e)
        {
            // Casts without checking to NumericUpDown, and passes the decimal Value as text in
            // mode 1.
            System.Windows.Forms.NumericUpDown numeric = (System.Windows.Forms.NumericUpDown)sender;

            if (data.CheckTextData(1, Convert.ToString(numeric.Value)) == 1)
            {
                numeric.ForeColor = System.Drawing.Color.Green;
            }
        }

        /* 暗号化キーロード・セーブ フォーカスあり*/
        private void Encryptionkey_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;

            // Key fields use EncryptionkeyData instead of CheckTextData. Entry (mode 0) and leave
            // (mode 1) both turn the text green when the result is 1.
            if (data.EncryptionkeyData(0, tb.Text) == 1)
            {
                tb.ForeColor = System.Drawing.Color.Green;
            }
        }

        /* 暗号化キーロード・セーブ フォーカス無し*/
        private void Encryptionkey_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;

            if (data.EncryptionkeyData(1, tb.Text) == 1)
            {
                tb.ForeColor = System.Drawing.Color.Green;
            }
        }

        /* TextBoxへキー入力された時に、数値以外に'.'が入力できないようにする */
        private void tb_Digit04_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            /* 入力文字数を可変ベースに変更 */
            int textInput = tb.Text.Length;
            // MaxLength is worked out from the text before this key is added. "12." has length 3
            // with the dot at index 2, so the limit becomes 4 and "12.5" can be typed. Any other
            // text gets 3, so "123" cannot grow and "1.2" stops at three characters.
            int tb_GetCode = tb.Text.IndexOf('.');

            if (textInput == 3 && tb_GetCode == 2)
            {
                tb.MaxLength = 4;
            }
            else
            {
                tb.MaxLength = 3;
            }

            //文字を入力した時、'.'であるかの判定
            if (e.KeyChar == '.' && tb.Text.IndexOf('.') < 0)
            {
                e.Handled = false;
                return;
            }

            // 0x08 is Backspace, which is always allowed. Other control characters are below '0'
            // in value, so the range test rejects them.
            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }

            // Digits are not matched explicitly; they pass because Handled stays false by default.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                e.Handled = true;
            }
        }

        private void tb_Digit02_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Allows at most two digits. Char.IsControl lets Backspace and Ctrl shortcuts through.
            // Char.IsDigit also accepts non-ASCII decimal digits such as full-width '１'.
            tb.MaxLength = 2;

            if (Char.IsControl(e.KeyChar))
            {

                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit05_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            // A leading '-' gets one extra character, so "-12345" fits within 6 while unsigned
            // input stops at 5 digits.
            if (tb.Text.IndexOf('-') >= 0)
            {
                tb.MaxLength = 6;
            }
            else
            {
                tb.MaxLength = 5;
            }

            // '-' is accepted only while the box is empty, whatever the caret position; typed into
            // any non-empty text it falls through and is rejected. The inner IndexOf test is
            // always true at length 0.
            if (e.KeyChar == '-' && tb.Text.Length == 0)
            {
                e.Handled = false;
                if (tb.Text.IndexOf('-') < 0)
                {
                    e.Handled = false;
                    return;
                }
            }

            // Unlike the Digit02/06/07 filters, Backspace is the only control character let
            // through here.
            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit06_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Up to five digits, plus any control character.
            tb.MaxLength = 5;
            if (Char.IsControl(e.KeyChar))
            {

                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit07_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Up to four digits, plus any control character.
            tb.MaxLength = 4;
            if (Char.IsControl(e.KeyChar))
            {

                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit08_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.MaxLength = 4;

            // Four hexadecimal digits. 0x61–0x66 are 'a'–'f' and 0x41–0x46 are 'A'–'F' in ASCII,
            // so for example "1aF0" is accepted.
            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }
            else if ((e.KeyChar == 0x61) || (e.KeyChar == 0x62) || (e.KeyChar == 0x63) || (e.KeyChar == 0x64) || (e.KeyChar == 0x65) || (e.KeyChar == 0x66) ||
                (e.KeyChar == 0x41) || (e.KeyChar == 0x42) || (e.KeyChar == 0x43) || (e.KeyChar == 0x44) || (e.KeyChar == 0x45) || (e.KeyChar == 0x46))
            {
                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit09_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.MaxLength = 4;

            // '-' is allowed only as the first character, and digits only once the text is
            // non-empty, so input must start with '-'. With MaxLength 4, "-123" can be typed,
            // while a '1' into an empty box is rejected.
            if (e.KeyChar == '-' && tb.Text.Length == 0)
            {
                e.Handled = false;
                if (tb.Text.IndexOf('-') < 0)
                {
                    e.Handled = false;
                    return;
                }
            }

            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }
            if (Char.IsDigit(e.KeyChar) && tb.Text.Length != 0)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void tb_Digit10_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Up to 32 hexadecimal characters in either case, using the same rules as
            // tb_Digit08_KeyPress.
            tb.MaxLength = 32;

            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }
            else if ((e.KeyChar == 0x61) || (e.KeyChar == 0x62) || (e.KeyChar == 0x63) || (e.KeyChar == 0x64) || (e.KeyChar == 0x65) || (e.KeyChar == 0x66) ||
                (e.KeyChar == 0x41) || (e.KeyChar == 0x42) || (e.KeyChar == 0x43) || (e.KeyChar == 0x44) || (e.KeyChar == 0x45) || (e.KeyChar == 0x46))
            {
                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only NullReferenceException is caught; it is written to the console and closing
            // continues, since e.Cancel is never set. Other exception types are not caught here.
            try
            {
                /* 切り離し */
                if (bt_connect.Enabled != true)
                {
                    // A disabled Connect button is taken to mean a link is up, so the unit is told
                    // to exit first. send_bytedata silently skips the write if the port is already
                    // closed.
                    send_bytedata(Convert.ToByte(Define.CMD_EXIT));
                }

                /* 通信先の名称を保存 */
                Properties.Settings.Default.dich01_name = lb_InputConnectName.Text;
                Properties.Settings.Default.doch01_name = lb_OutputConnectName.Text;

                /* iniファイルの書き込み */
                inifile.IniFileWrite(false);
            }
            catch (NullReferenceException)
            {
                Console.WriteLine("オブジェクトが存在しません。");
            }
        }

        private void bt_logon_Click(object sender, EventArgs e)
        {
            // Uses the same frame as bt_send_Click: a CMD_WRITE byte, the setting lines each ended
            // with CRLF, then a CMD_END byte. Here the only line is "log_print=1".
            List<string> sendlist = new List<string>();
            sendlist.Add("log_print=1");
            send_bytedata(Convert.ToByte(Define.CMD_WRITE));
            send_data(sendlist);
            send_bytedata(Convert.ToByte(Define.CMD_END));
        }

        private void bt_logoff_Click(object sender, EventArgs e)
        {
            // Same frame, with the line "log_print=0".
            List<string> sendlist = new List<string>();
            sendlist.Add("log_print=0");
            send_bytedata(Convert.ToByte(Define.CMD_WRITE));
            send_data(sendlist);
            send_bytedata(Convert.ToByte(Define.CMD_END));
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, using the single verform instance kept by the form.
            verform.ShowDialog();
        }

        private void tb_Digit11_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            tb.MaxLength = 20;

            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }

            if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z'))
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == '-')
            {
                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void bt_M_OpenSendForm_Click(object sender, EventArgs e)
        {
            // A new SendMessageForm is made on each open and given both buttons. Switching their
            // Enabled flags here keeps only one open from this form, and the Close handler acts on
            // the latest instance.
            sndmsgform = new SendMessageForm(bt_M_OpenSendForm, bt_M_CloseSendForm);
            sndmsgform.Show();
            bt_M_OpenSendForm.Enabled = false;
            bt_M_CloseSendForm.Enabled = true;
        }

        private void bt_M_CloseSendForm_Click(object sender, EventArgs e)
        {
            // Closes whichever SendMessageForm the last open created.
            sndmsgform.Close();
            bt_M_OpenSendForm.Enabled = true;
            bt_M_CloseSendForm.Enabled = false;
        }

        private void Standard_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu only checks the radio button, so ShowMode runs through
            // rb_Standard_CheckedChanged just as it does for a direct click.
            rb_Standard.Checked = true;
        }

        private void Mail_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rb_MailBox.Checked = true;
        }

        private void rb_Standard_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the radio being checked and the one being unchecked.
            // The Checked test makes ShowMode run once per switch.
            if (rb_Standard.Checked)
            {
                ShowMode(Define.STANDARD_MODE);
            }
        }

        private void rb_MailBox_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_MailBox.Checked)
            {
                ShowMode(Define.MAILBOX_MODE);
            }
        }

        /* 標準（親機・子機・共通）とメールボックスの設定タブを切り替える */
        void ShowMode(int mode)
        {
            // The menu check marks follow the mode. The tab pages are taken from their fields each
            // time, so clearing and re-adding them restores the fixed order Oyaki, Koki, Common.
            // Any mode other than STANDARD_MODE shows only the mailbox page.
            Standard_ToolStripMenuItem.Checked = (mode == Define.STANDARD_MODE);
            Mail_ToolStripMenuItem.Checked = (mode == Define.MAILBOX_MODE);
            tc_Setting.TabPages.Clear();
            if (mode == Define.STANDARD_MODE)
            {
                tc_Setting.TabPages.AddRange(new TabPage[] { tp_Oyaki, tp_Koki, tp_Common });
            }
            else
            {
                tc_Setting.TabPages.Add(tp_MailBox);
            }
        }

        private void lb_InputConnectName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog receives the link label itself. MainForm_FormClosing later saves the
            // label's Text into the application settings.
            namechgform = new NameChangeForm(this.lb_InputConnectName);
            namechgform.Show();
        }

        private void lb_InputConnectName_TextChanged(object sender, EventArgs e)
        {
        }

        private void lb_OutputConnectName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same as the input name, for the output link label.
            namechgform = new NameChangeForm(this.lb_OutputConnectName);
            namechgform.Show();
        }

        private void lb_OutputConnectName_TextChanged(object sender, EventArgs e)
        {
        }

        private void bt_LTE_FarmUpdate_Click(object sender, EventArgs e)
        {
            // Sends only the one-byte LTE update command.
            send_bytedata(Convert.ToByte(Define.CMD_LTEUPDATE));
        }

        private void bt_readfile_Click(object sender, EventArgs e)
        {
            int cnt = 0;

            openFileDialog.Filter = "設定ファイル(.settings)|*.settings";//入力ファイルのフィルタ
            openFileDialog.Title = "ファイルを開く";//ダイアログの表示
            // The file is read only if it has the .settings extension and its first line starts
            // with "S/N=" (see CheckTxtFile). All lines are read as Shift_JIS, the same encoding
            // bt_savefile_Click writes.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string line;
                string fileName = openFileDialog.FileName;
                if (CheckTxtFile(fileName) == true)
                {
                    StreamReader sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding("shift_jis"));
                    m_getfilelist.Clear();
                    m_filevaluelist.Clear();
                    
                    //csvファイルをファイルの終わりまで読み込む
                    while (true)
                    {
                        //csvファイルの読み込んだ一行を格納する変数
                        line = sr.ReadLine();

                        //もしcsvファイルの中身がヌルだったらループから脱出
                        if (line == null)
                        {
                            break;
                        }

                        m_getfilelist.Add(line);
                        Console.WriteLine(line);

                        if (line.IndexOf("pop") >= 0 && cnt == 0)
                        {
                            cnt = 1;
                        }

                        if (line.IndexOf("smtp") >= 0 && cnt == 1)
                        {
                            cnt = 2;
                        }
                    }
                    sr.Close();

                    /* ファイルの設定値をフォームに表示する（1行目はS/N） */
                    serial_no = m_getfilelist[0].Substring(4);
                    m_getfilelist.RemoveAt(0);
                    // umode must be decided before RecvDataExtract and ShowSettings, because both
                    // use it to choose the notification or monitoring tables. ShowSettings is
                    // called with recv false, so values are shown as stored, with no hex
                    // conversion or SetCheckText.
                    umode = data.DataJudg(m_getfilelist);
                    data.RecvDataExtract(umode, m_getfilelist, m_filevaluelist);
                    // Index 1 of the extracted values is the firmware version. ShowSettings starts
                    // placing values into fields at index 2.
                    fw_version = m_filevaluelist[1];
                    data.GetTargetStatus(m_getfilelist, koki_O_use);
                    ShowSettings(m_filevaluelist, m_getfilelist, false);
                }
            }
        }

        /* SW1,SW2,SW3の有効時間(2～120分まで)） */
        private void tb_Digit12_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            // When the text is exactly "0", MaxLength drops to 1, so no digit can follow a leading
            // zero ("05" cannot be typed). Otherwise up to 4 characters are allowed.
            if (tb.Text == "0")
            {
                tb.MaxLength = 1;
            }
            else
            {
                tb.MaxLength = 4;
            }

            if (Char.IsControl(e.KeyChar))
            {

                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /* SW1,SW2,SW3の有効時間（秒）で制御に使う */
        private void tb_Digit13_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /* ハートビート送信間隔 */
        private void tb_Digit14_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            int textInput = tb.Text.Length;
            int tb_GetCode = tb.Text.IndexOf('.');

            // MaxLength is 4 in either branch, so "12.5" fits but "123.4" does not.
            if (textInput == 3 && tb_GetCode == 2)
            {
                tb.MaxLength = 4;
            }
            else
            {
                tb.MaxLength = 4;
            }

            /* 何も入力されてない場合 */
            if (e.KeyChar == '.' && textInput == 0)
            {
                // A dot cannot be the first character; "1." is accepted, ".5" is not. After the
                // first dot, another is rejected by the range test.
                e.Handled = true;
                return;
            }

            //文字を入力した時、'.'であるかの判定
            if (e.KeyChar == '.' && tb.Text.IndexOf('.') < 0)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar == 0x08)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Serial errors are not acted on; failures show up as a missing reply instead.
        /// </summary>
        private void serialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        private void Run_RenesasFlashProgrammer_StripMenuItem_Click(object sender, EventArgs e)
        {
            /* マイコンのソフト更新時の処理 */
            send_bytedata(Convert.ToByte(Define.CMD_FARMUPDATE));

            //シリアルポートクローズ
            serial_close();

            //プログラムライター起動
            Process ps = new Process();
            // The path is relative to the process's current working directory, not to the
            // executable's folder.
            ps.StartInfo.FileName = Directory.GetCurrentDirectory() + "\\update\\UsbfUpdater.exe";

            try
            {
                ps.Start();
                // WaitForExit blocks the UI thread, so no timers tick and no serial data is polled
                // until the updater exits.
                ps.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("プログラムライターを起動できませんでした。\n" + ex.Message, "更新エラー");
            }
            finally
            {
                try
                {
                    // Reopens serialPort with the port name set at the last connect.
                    serial_open();
                }
                catch
                {
                    MessageBox.Show("機器の初期起動中になります。\nCOMポートが表示されるまで少々お待ちください。", "初期起動中...", MessageBoxButtons.OK);
                }
                //ステータス要求コマンド送信
                send_bytedata(Convert.ToByte(Define.CMD_MAINTENANCE));

                /* 再起動後の接続待ち（MaintenanceModeの受信で閉じる） */
                ccform = new ConnectComplateFrom();
                // The wait form and tm_connectcmp are stopped by the RESP_MAINTENANCE branch of
                // tm_serialrecv_Tick.
                ccform.Show();
                cc_tick_cnt = 0;
                tm_connectcmp.Enabled = true;
            }
        }

        private void Item_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles between a compact 800×190 window and the full 800×800 view. Setting minimum
            // and maximum to the same size stops the user resizing; Checked true means the full
            // view.
            if (Item_ToolStripMenuItem.Checked)
            {
                MaximumSize = new System.Drawing.Size(800, 190);
                MinimumSize = new System.Drawing.Size(800, 190);
                this.Size = new System.Drawing.Size(800, 190);
                Item_ToolStripMenuItem.Checked = false;
            }
            else if (!Item_ToolStripMenuItem.Checked)
            {
                MaximumSize = new System.Drawing.Size(800, 800);
                MinimumSize = new System.Drawing.Size(800, 800);
                this.Size = new System.Drawing.Size(800, 800);
                Item_ToolStripMenuItem.Checked = true;
            }
        }

        /* 接続確認用の関数です。 */
        private void tm_connectcmp_Tick(object sender, EventArgs e)
        {
            // Counts 0 up to 41 and then wraps: at 40 the test passes and the count becomes 41,
            // and on the next tick 41 fails the test and the count resets to 0.
            if (cc_tick_cnt <= 40)
            {
                cc_tick_cnt++;
            }
            else
            {
                cc_tick_cnt = 0;
            }
        }

        private void tb_Digit15_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            // Same leading-zero rule as tb_Digit12_KeyPress, with up to 5 characters otherwise.
            if (tb.Text == "0")
            {
                tb.MaxLength = 1;
            }
            else
            {
                tb.MaxLength = 5;
            }

            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /* 1バイトのコマンドを送信する */
        void send_bytedata(byte cmd)
        {
            // A write on a closed port is skipped without error, so callers need not check the
            // connection state first.
            if (serialPort.IsOpen)
            {
                serialPort.Write(new byte[] { cmd }, 0, 1);
            }
        }

        /* 設定値を1行ずつ送信する */
        void send_data(List<string> sendlist)
        {
            foreach (string str in sendlist)
            {
                // The open check is repeated for each line. Every line is terminated with CRLF.
                if (serialPort.IsOpen)
                {
                    serialPort.Write(str + "\r\n");
                }
            }
        }

        void serial_open()
        {
            // PortName must already be set (bt_connect_Click does this). Open throws when the port
            // is missing or busy, and every caller here wraps the call in a try block.
            serialPort.BaudRate = Define.SERIAL_BAUDRATE;
            serialPort.DataBits = Define.SERIAL_DATABITS;
            serialPort.StopBits = Define.SERIAL_STOPBITS;
            serialPort.Parity = Define.SERIAL_PARITY;
            serialPort.Open();
        }

        void serial_close()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        /* 設定ファイル（.settings、1行目がS/N）かどうか */
        bool CheckTxtFile(string fileName)
        {
            // The extension comparison is case-sensitive, so ".SETTINGS" is rejected. Only the
            // first line is read; an empty file yields null and returns false.
            if (Path.GetExtension(fileName) != ".settings")
            {
                return false;
            }
            string line = File.ReadLines(fileName, Encoding.GetEncoding("shift_jis")).FirstOrDefault();
            return line != null && line.StartsWith("S/N=");
        }

        private void bt_connect_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure, nothing below runs, so the UI stays unchanged and the port can be
                // chosen again.
                serialPort.PortName = cb_Comport.Text;
                serial_open();
            }
            catch (Exception)
            {
                MessageBox.Show("選択したCOMポートが見つかりませんでした。", "COM選択エラー");
                return;
            }
            // Clearing recvbuf drops any partial reply left from an earlier link. Clearing
            // recv_flg arms the silence check done by tm_recvflg_Tick.
            recvbuf = "";
            recv_flg = false;
            tm_recvflg.Enabled = true;
            cb_Comport.Enabled = false;
            bt_connect.Enabled = false;
            // The unit's RESP_MAINTENANCE reply completes the connect in tm_serialrecv_Tick.
            send_bytedata(Convert.ToByte(Define.CMD_MAINTENANCE));
        }

        private void bt_receive_Click(object sender, EventArgs e)
        {
            // The reply is parsed in the RESP_SUCCESS branch of tm_serialrecv_Tick.
            send_bytedata(Convert.ToByte(Define.CMD_READ));
        }

        private void bt_send_Click(object sender, EventArgs e)
        {
            /* 設定範囲外の項目があるときは送信しない */
            if (error != 0)
            {
                MessageBox.Show("設定範囲外の項目があります。\n赤色の項目を見直してください。", "書込エラー");
                return;
            }
            List<string> sendlist = new List<string>();
            // valuelist holds the values last read from the unit. The field list is picked by
            // umode the same way ShowSettings picks it. DataComparison fills sendlist with the
            // lines to write, which are framed by CMD_WRITE and CMD_END.
            data.DataComparison(umode, valuelist, (umode == 0) ? o_datalist : k_datalist, sendlist);
            send_bytedata(Convert.ToByte(Define.CMD_WRITE));
            send_data(sendlist);
            send_bytedata(Convert.ToByte(Define.CMD_END));
        }

        private void bt_initializedata_Click(object sender, EventArgs e)
        {
            send_bytedata(Convert.ToByte(Define.CMD_DEFAULT));
            // The form is closed by the RESP_DEFAULT or RESP_DEFAULT_ERROR branch of
            // tm_serialrecv_Tick.
            initform = new InitForm();
            initform.Show();
        }

        private void bt_disconnect_Click(object sender, EventArgs e)
        {
            // Only the request is sent here; the port is closed and the UI reset when RESP_EXIT
            // arrives.
            send_bytedata(Convert.ToByte(Define.CMD_EXIT));
        }

        private void bt_savefile_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "設定ファイル(.settings)|*.settings";
            saveFileDialog.Title = "ファイルを保存";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<string> txt_w_list = new List<string>();
                // The output lines are built from umode, fw_version, serial_no and the current
                // field list. They are written in Shift_JIS so bt_readfile_Click can read them
                // back.
                data.GetStringData(umode, fw_version, serial_no, (umode == 0) ? o_datalist : k_datalist, txt_w_list);
                File.WriteAllLines(saveFileDialog.FileName, txt_w_list, Encoding.GetEncoding("shift_jis"));
            }
        }

        private void pb_Power_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown passes 0 and Click passes 1 to the same helper, so one press raises both
            // calls in that order.
            checktoolitem.PB_CheckMouseEvent(sender, pb_nolist, 0, chgflg, koki_O_use, o_datalist);
        }

        private void pb_Power_Click(object sender, EventArgs e)
        {
            checktoolitem.PB_CheckMouseEvent(sender, pb_nolist, 1, chgflg, koki_O_use, o_datalist);
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived, so what has arrived is read on this timer,
        /// which also keeps the work on the UI thread. Text is kept until a whole reply is in.
        /// </summary>
        private void tm_serialrecv_Tick(object sender, EventArgs e)
        {
            // With nothing waiting, recvbuf is left as it is, so a partial reply keeps waiting for
            // more bytes.
            if (!serialPort.IsOpen || serialPort.BytesToRead == 0)
            {
                return;
            }
            recv_flg = true;
            // Text kept from the previous tick is placed in front of the new text. A reply split
            // across two ticks is joined and matched on the second; if no marker is found, buf is
            // stored back into recvbuf by the final else. Only the first marker found in the order
            // below is acted on, and the whole buffer is then dropped, including any text after
            // it.
            string buf = recvbuf + serialPort.ReadExisting();
            recvbuf = "";

            if (buf.Contains(Define.RESP_MAINTENANCE))
            {
                /* 接続完了 */
                tm_recvflg.Enabled = false;
                tm_connectcmp.Enabled = false;
                if (ccform != null)
                {
                    ccform.FormClose();
                }
                pb_connctstate.Image = Properties.Resources.connect_on;
                tm_antenna.Enabled = true;
                All_ButtonOn();
            }
            else if (buf.Contains(Define.RESP_SUCCESS))
            {
                /* 設定値の読込 */
                recvlist.Clear();
                valuelist.Clear();
                // Lines are split on '\n'. umode must be set by DataJudg before RecvDataExtract,
                // which fills valuelist and returns the serial number. DataExclusion runs on
                // recvlist only after the values are taken, and before GetTargetStatus and
                // ShowSettings use it.
                data.SetRecvDataToList(buf.Split('\n'), recvlist);
                umode = data.DataJudg(recvlist);
                serial_no = data.RecvDataExtract(umode, recvlist, valuelist);
                fw_version = valuelist[1];
                data.DataExclusion(umode, recvlist);
                data.GetTargetStatus(recvlist, koki_O_use);
                ShowSettings(valuelist, recvlist, true);
            }
            else if (buf.Contains(Define.RESP_SENDDATA_OK))
            {
                MessageBox.Show("設定を書き込みました。", "書込完了");
            }
            else if (buf.Contains(Define.RESP_SENDDATA_NG))
            {
                MessageBox.Show("設定を書き込めませんでした。", "書込エラー");
            }
            else if (buf.Contains(Define.RESP_DEFAULT_ERROR))
            {
                // initform is the one created by bt_initializedata_Click.
                initform.FormClose();
                MessageBox.Show("初期値に戻せませんでした。", "初期化エラー");
            }
            else if (buf.Contains(Define.RESP_DEFAULT))
            {
                initform.FormClose();
                MessageBox.Show("初期値に戻しました。", "初期化完了");
            }
            else if (buf.Contains(Define.RESP_EXIT))
            {
                /* 切断 */
                serial_close();
                // Mirrors the teardown in tm_recvflg_Tick, except that Connect stays enabled, so
                // the same port can be reconnected without choosing it again.
                tm_antenna.Enabled = false;
                pb_connctstate.Image = Properties.Resources.connect_off;
                pb_M_antenna.Image = Properties.Resources.LTE_antenna_00;
                tm_anime_flg = 0;
                All_ButtonOff();
                bt_send.Enabled = false;
                cb_Comport.Enabled = true;
                bt_connect.Enabled = true;
            }
            else
            {
                /* 応答の途中 */
                recvbuf = buf;
            }
        }

        /// <summary>
        /// Shows values (in table order, unit_mode first) in the fields of the unit's list. From
        /// the unit (recv) combo boxes get their label through SetCheckText and relay node
        /// addresses are shown in hexadecimal; a file already holds the text as shown.
        /// </summary>
        void ShowSettings(List<string> values, List<string> lines, bool recv)
        {
            // values and def_str are both offset by 2 from the field list: field i takes values[i
            // + 2], so values must hold at least list.Count + 2 entries.
            List<object> list = (umode == 0) ? o_datalist : k_datalist;
            string[] def_str = (umode == 0) ? data.o_def_str : data.k_def_str;

            for (int i = 0; i < list.Count; i++)
            {
                string val = values[i + 2];
                if (list[i].GetType() == typeof(TextBox))
                {
                    if (recv && val != "" && (def_str[i + 2] == Define.OPTION_NODE1 || def_str[i + 2] == Define.OPTION_NODE2 || def_str[i + 2] == Define.OPTION_NODE3))
                    {
                        // Relay node addresses come from the unit as decimal and are shown in hex,
                        // so "255" becomes "FF". An empty value is left as it is.
                        val = Convert.ToInt32(val).ToString("X");
                    }
                    ((TextBox)list[i]).Text = val;
                }
                else if (list[i].GetType() == typeof(ComboBox))
                {
                    ComboBox cb = (ComboBox)list[i];
                    cb.Text = val;
                    if (recv && val != "")
                    {
                        // Dots are removed before matching, so "1.5" is passed as "15", together
                        // with the combo box's item count.
                        SetCheckText(cb.Items.Count, val.Replace(".", ""), cb);
                    }
                }
                else
                {
                    // An entry that is neither a TextBox nor a ComboBox is replaced in the list by
                    // the value string itself. On later calls it takes this branch again.
                    list[i] = val;
                }
            }
            checktoolitem.PB_Koki_ConnectStatus(pb_nolist, koki_O_use, chgflg, o_datalist);
            SelectOption();
            FontCheck();
            All_ButtonOn();
            bt_send.Enabled = true;
            // `error` is recomputed over the fields just filled, using the given source lines
            // (m_getfilelist for a file, recvlist for the unit). bt_send_Click checks it before
            // writing.
            error = threshcheck.ThresholdData(umode, list, lines);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. They are disposed only on an
            // explicit Dispose, not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
