/*
 * Drives MainForm through TestHelper's calls against a Unit. It checks how an edit is marked and
 * checked, which keys each field's filter lets through, and how the mail box mode and the fixed
 * mail window change the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Keikoku_Kitutuki_App.Tests.TestHelper;

namespace Keikoku_Kitutuki_App.Tests
{
    /// <summary>Editing with checks and the mail box mode.</summary>
    public class EditTests
    {
        static void Edit(MainForm form, Control field, string text)
        {
            // Enter is raised before the text is set and Leave after it, so the form sees the text
            // both before and after the edit.
            Call(form, "StringData_Enter", field, EventArgs.Empty);
            field.Text = text;
            Call(form, "StringData_Leave", field, EventArgs.Empty);
        }

        [Fact]
        public void ChangedFieldTurnsGreenAndAnOutOfRangeValueBlocksTheWrite()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                TextBox delay = Get<TextBox>(form, "tb_O_SendDelayTime");
                // 2.50 is expected to count as no change and leave the field black, while 3.5 is a
                // change and turns it green.
                Edit(form, delay, "2.50");
                Assert.Equal(Color.Black, delay.ForeColor);
                Edit(form, delay, "3.5");
                Assert.Equal(Color.Green, delay.ForeColor);

                TextBox freq = Get<TextBox>(form, "tb_FreqCH");
                // freq_ch allows 0 to 99 in ThresholdCheck, so 150 turns red, sets the form's
                // error flag and makes the write show an error dialog.
                Edit(form, freq, "150");
                Assert.Equal(Color.Red, freq.ForeColor);
                Assert.Equal(1, Get<int>(form, "error"));
                Click(form, "bt_send_Click");
                Assert.Contains(Dialogs, d => d.StartsWith("書込エラー"));
                Edit(form, freq, "33");
                Assert.Equal(0, Get<int>(form, "error"));
                Click(form, "bt_send_Click");
                Assert.True(Pump(() => unit.Log.Contains("set freq_ch=33")));
                Assert.Equal(1, unit.Log.Count(l => l == "command s"));
            }
        }

        [Fact]
        public void KeyFiltersAreOnTheFieldsTheyFit()
        {
            using (MainForm form = NewForm())
            {
                // a key the filter refuses is marked handled
                Func<string, char, bool> refused = (field, key) =>
                {
                    TextBox tb = Get<TextBox>(form, field);
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    // OnKeyPress is called directly on the text box, so its key filter runs and a
                    // refused key comes back with Handled set.
                    Call(tb, "OnKeyPress", e);
                    return e.Handled;
                };
                Assert.False(refused("tb_O_OyakiID", '7'));
                Assert.True(refused("tb_O_OyakiID", 'a'));
                // The ID field takes digits only, and at most three of them.
                Assert.Equal(3, Get<TextBox>(form, "tb_O_OyakiID").MaxLength);
                Assert.False(refused("tb_PANID", 'F'));
                Assert.True(refused("tb_FreqCH", 'F'));
                Assert.False(refused("tb_AutoRSSI", '-'));
                Assert.False(refused("tb_O_SendDelayTime", '.'));
                // The encryption key field takes hexadecimal digits, so c passes and g does not.
                Assert.False(refused("tb_EncriptionKey", 'c'));
                Assert.True(refused("tb_EncriptionKey", 'g'));
                KeyPressEventArgs k = new KeyPressEventArgs('1');
                Call(Get<ComboBox>(form, "cb_SF"), "OnKeyPress", k);
                // cb_SF refuses even a typed digit.
                Assert.True(k.Handled);
            }
        }

        [Fact]
        public void ModeSwitchAndTheFixedMailForm()
        {
            using (MainForm form = NewForm())
            {
                TabControl tabs = Get<TabControl>(form, "tc_Setting");
                Click(form, "Mail_ToolStripMenuItem_Click");
                // The mail box mode leaves a single tab, and the radio button and both menu items
                // follow it.
                Assert.Equal(new[] { "メールボックス" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.True(Get<RadioButton>(form, "rb_MailBox").Checked);
                Assert.True(Get<ToolStripMenuItem>(form, "Mail_ToolStripMenuItem").Checked);
                Assert.False(Get<ToolStripMenuItem>(form, "Standard_ToolStripMenuItem").Checked);
                // Checking the standard radio button directly restores the three tabs and moves
                // the menu check, so radio buttons and menu stay in step.
                Get<RadioButton>(form, "rb_Standard").Checked = true;
                Assert.Equal(3, tabs.TabPages.Count);
                Assert.True(Get<ToolStripMenuItem>(form, "Standard_ToolStripMenuItem").Checked);

                Button open = Get<Button>(form, "bt_M_OpenSendForm");
                Button close = Get<Button>(form, "bt_M_CloseSendForm");
                Click(form, "bt_M_OpenSendForm_Click");
                Form mail = Get<Form>(form, "sndmsgform");
                Assert.True(mail.Visible);
                Assert.False(open.Enabled);
                Assert.True(close.Enabled);
                Click(form, "bt_M_CloseSendForm_Click");
                // The close button disposes the window and swaps the two buttons back.
                Assert.True(mail.IsDisposed);
                Assert.True(open.Enabled);
                Assert.False(close.Enabled);

                Click(form, "bt_M_OpenSendForm_Click");
                // Closing the window by its own close box goes through SendMessageForm's
                // FormClosed handler, which restores the same button states.
                Get<Form>(form, "sndmsgform").Close();   // its own close box
                Assert.True(open.Enabled);
                Assert.False(close.Enabled);

                List<object> mb = Get<List<object>>(form, "mb_datalist");
                int from = mb.IndexOf(Get<TextBox>(form, "tb_M_SmtpFromAddr"));
                // The fixed mail's three fields, in InitItemList's order, are expected between the
                // sender address field and tb_M_RecvMailCycle.
                Assert.Equal(new[] { "tb_M_Smtp_Subject", "tb_M_Smtp_Text", "cb_M_Smtp_Signature", "tb_M_RecvMailCycle" },
                    mb.Skip(from + 1).Take(4).Select(c => ((Control)c).Name));
            }
        }
    }
}
