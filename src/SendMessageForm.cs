/*
 * Holds the subject, multiline body and signature fields of the fixed mail in a small window. A
 * caller takes the fields into its own list through InitItemList, and closing the window in any
 * way resets the two buttons handed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    /// <summary>
    /// 定型メールの項目を表示する。MainFormの表示・閉じるボタンを受け取り、自身の閉じるボタンで
    /// 閉じたときも bt_M_CloseSendForm_Click と同じ状態に戻す。
    /// </summary>
    public class SendMessageForm : Form
    {
        private Button bt_open;
        private Button bt_close;
        private Label l_M_Smtp_Subject;
        private TextBox tb_M_Smtp_Subject;
        private Label l_M_Smtp_Text;
        private TextBox tb_M_Smtp_Text;
        private Label l_M_Smtp_Signature;
        private ComboBox cb_M_Smtp_Signature;

        public SendMessageForm(Button bt_open, Button bt_close)
        {
            InitializeComponent();
            this.bt_open = bt_open;
            this.bt_close = bt_close;
        }

        /// <summary>
        /// 　定型メールの項目をリストに追加する
        /// </summary>
        public void InitItemList(List<object> datalist)
        {
            // The three fields are appended after whatever the list already holds, in this order;
            // the mailbox test expects them right after the sender address field.
            datalist.Add(tb_M_Smtp_Subject);        //件名
            datalist.Add(tb_M_Smtp_Text);           //本文
            datalist.Add(cb_M_Smtp_Signature);      //署名
        }

        private void SendMessageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            bt_open.Enabled = true;
            bt_close.Enabled = false;
        }

        private void InitializeComponent()
        {
            l_M_Smtp_Subject = new Label();
            tb_M_Smtp_Subject = new TextBox();
            l_M_Smtp_Text = new Label();
            tb_M_Smtp_Text = new TextBox();
            l_M_Smtp_Signature = new Label();
            cb_M_Smtp_Signature = new ComboBox();
            SuspendLayout();
            // 
            // l_M_Smtp_Subject
            // 
            l_M_Smtp_Subject.AutoSize = true;
            l_M_Smtp_Subject.Location = new Point(12, 15);
            l_M_Smtp_Subject.Text = "件名";
            // 
            // tb_M_Smtp_Subject
            // 
            tb_M_Smtp_Subject.Location = new Point(80, 12);
            tb_M_Smtp_Subject.Name = "tb_M_Smtp_Subject";
            tb_M_Smtp_Subject.Size = new Size(290, 19);
            // 
            // l_M_Smtp_Text
            // 
            l_M_Smtp_Text.AutoSize = true;
            l_M_Smtp_Text.Location = new Point(12, 43);
            l_M_Smtp_Text.Text = "本文";
            // 
            // tb_M_Smtp_Text
            // 
            tb_M_Smtp_Text.Location = new Point(80, 40);
            tb_M_Smtp_Text.Multiline = true;
            tb_M_Smtp_Text.Name = "tb_M_Smtp_Text";
            tb_M_Smtp_Text.Size = new Size(290, 100);
            // 
            // l_M_Smtp_Signature
            // 
            l_M_Smtp_Signature.AutoSize = true;
            l_M_Smtp_Signature.Location = new Point(12, 153);
            l_M_Smtp_Signature.Text = "署名";
            // 
            // cb_M_Smtp_Signature
            // 
            cb_M_Smtp_Signature.Items.AddRange(new object[] { "使用しない", "使用する" });
            cb_M_Smtp_Signature.Location = new Point(80, 150);
            cb_M_Smtp_Signature.Name = "cb_M_Smtp_Signature";
            cb_M_Smtp_Signature.Size = new Size(140, 20);
            // 
            // SendMessageForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 185);
            Controls.Add(l_M_Smtp_Subject);
            Controls.Add(tb_M_Smtp_Subject);
            Controls.Add(l_M_Smtp_Text);
            Controls.Add(tb_M_Smtp_Text);
            Controls.Add(l_M_Smtp_Signature);
            Controls.Add(cb_M_Smtp_Signature);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SendMessageForm";
            Text = "定型メール";
            FormClosed += new FormClosedEventHandler(SendMessageForm_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
