/*
 * Checks what MainForm shows right after NewForm opens it with no unit attached: which controls
 * start enabled, the settings tabs, the sizes of both data lists, a channel name that carries over
 * to the next form, the version dialog and the fold toggle of the settings area. Any dialog a
 * handler opens is closed by TestHelper's timer, and its text lands in Dialogs, which NewForm
 * clears first.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Keikoku_Kitutuki_App.Tests.TestHelper;

namespace Keikoku_Kitutuki_App.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsFieldsAndButtonsOff()
        {
            using (MainForm form = NewForm())
            {
                Assert.True(Get<ComboBox>(form, "cb_Comport").Enabled);
                // Only the port box is usable before a port is chosen, and every button listed
                // here must start off; the button name is passed as the failure message.
                foreach (string bt in new[] { "bt_connect", "bt_receive", "bt_send", "bt_disconnect", "bt_initializedata", "bt_savefile", "bt_openfile" })
                {
                    Assert.False(Get<Button>(form, bt).Enabled, bt);
                }
                TabControl tabs = Get<TabControl>(form, "tc_Setting");
                Assert.Equal(new[] { "親機", "子機", "共通" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text });
                // Both lists are filled when the form is built, before any unit is read, with 58
                // and 73 entries.
                Assert.Equal(58, Get<System.Collections.Generic.List<object>>(form, "o_datalist").Count);
                Assert.Equal(73, Get<System.Collections.Generic.List<object>>(form, "k_datalist").Count);
                Assert.StartsWith("CH1：", Get<LinkLabel>(form, "lb_InputConnectName").Text);
            }
        }
    
        [Fact]
        public void RenamedChannelIsShownAgainAtTheNextStart()
        {
            using (MainForm form = NewForm())
            {
                // The handler gets null event args, so this works only while it does not read
                // them.
                Call(form, "lb_InputConnectName_LinkClicked", form, null);
                NameChangeForm namechg = Get<NameChangeForm>(form, "namechgform");
                Get<TextBox>(namechg, "tb_Name").Text = "Pump";
                Click(namechg, "bt_SaveName_Click");
                Assert.Equal("CH1：Pump", Get<LinkLabel>(form, "lb_InputConnectName").Text);
                form.Close();
            }
            using (MainForm form = NewForm())
            {
                Assert.Equal("CH1：Pump", Get<LinkLabel>(form, "lb_InputConnectName").Text);
                Assert.Equal("CH1：予備", Get<LinkLabel>(form, "lb_OutputConnectName").Text);
                // Puts the label back to the text the untouched output channel shows, so what the
                // form keeps at Close matches the start the first test checks.
                Get<LinkLabel>(form, "lb_InputConnectName").Text = "CH1：予備";
                form.Close();
            }
        }

        [Fact]
        public void VersionDialogShowsTheProgramsVersion()
        {
            using (MainForm form = NewForm())
            {
                Click(form, "VersionToolStripMenuItem_Click");
                // The message box is modal, so the timer answers it during Click, and its text is
                // already in Dialogs when Click returns.
                Assert.Contains(Dialogs, d => d.Contains("Version 1.0.0.0"));
            }
        }

        [Fact]
        public void SettingsAreaFoldsAndOpens()
        {
            using (MainForm form = NewForm())
            {
                Click(form, "Item_ToolStripMenuItem_Click");
                // The first call folds the form to 800x190, and the second returns it to its
                // 800x800 start.
                Assert.Equal(new Size(800, 190), form.Size);
                Click(form, "Item_ToolStripMenuItem_Click");
                Assert.Equal(new Size(800, 800), form.Size);
            }
        }
    }
}
