/*
 * Runs MainForm against a Unit process that offers a serial port and prints a line for each
 * command and setting it receives. Each test connects through the port box and calls the form's
 * private handlers by reflection. It then waits with Pump for the form's asynchronous answers and
 * checks both the form's fields and unit.Log. The nested using blocks dispose the form before the
 * unit, so the form finishes closing while the unit still listens.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Keikoku_Kitutuki_App.Tests.TestHelper;

namespace Keikoku_Kitutuki_App.Tests
{
    /// <summary>Connecting to the stand-in unit and working it, through MainForm's own handlers.</summary>
    public class UnitTests
    {
        [Fact]
        public void ConnectSendsMAndShowsConnected()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                // Connecting sends command m, and the test takes bt_receive turning on as the sign
                // that the connect has finished.
                Connect(form, unit.Port);
                Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
                Assert.Contains("command m", unit.Log);
                // While connected, the antenna timer runs, the receive-flag timer stays off and
                // the port box is locked.
                Assert.True(Get<Timer>(form, "tm_antenna").Enabled);
                Assert.False(Get<Timer>(form, "tm_recvflg").Enabled);
                Assert.False(Get<ComboBox>(form, "cb_Comport").Enabled);
            }
        }

        [Fact]
        public void SilentPortGivesTheComErrorAndResets()
        {
            // A pseudo-terminal that prints its device name and then never answers, so the form's
            // connect gets no reply.
            Process silent = Process.Start(new ProcessStartInfo("python3",
                "-c \"import os,pty,time; m,s=pty.openpty(); print(os.ttyname(s), flush=True); time.sleep(30)\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                using (MainForm form = NewForm())
                {
                    Connect(form, silent.StandardOutput.ReadLine());
                    // The wait is 6000 ms rather than the default 5000, so the form's own reply
                    // timeout must end within it. After that, the port is closed and the form is
                    // back in its unconnected state.
                    Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("COM接続エラー")), 6000));
                    Assert.False(Get<System.IO.Ports.SerialPort>(form, "serialPort").IsOpen);
                    Assert.True(Get<ComboBox>(form, "cb_Comport").Enabled);
                    Assert.False(Get<Button>(form, "bt_receive").Enabled);
                }
            }
            finally
            {
                // Killing it in finally stops the 30 second sleep from outliving a failed
                // assertion.
                silent.Kill();
            }
        }

        [Fact]
        public void ReadShowsAParentUnitsSettings()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                // These are the settings the unit script reports for its parent kind, and error is
                // expected to stay 0 after a clean read.
                Assert.Equal("1", Get<TextBox>(form, "tb_O_OyakiID").Text);
                Assert.Equal("2.5", Get<TextBox>(form, "tb_O_SendDelayTime").Text);
                Assert.Equal("a接点（N.O.）", Get<ComboBox>(form, "cb_O_di_type_ch1").Text);
                Assert.Equal("SOS受信警告", Get<ComboBox>(form, "cb_O_do_func_ch1").Text);
                Assert.Equal("250KHz", Get<ComboBox>(form, "cb_BandWidth").Text);
                Assert.Equal("1A", Get<TextBox>(form, "tb_NodeAdd01").Text);
                Assert.Equal(new byte[] { 1, 0, 0, 0, 0 }, Get<byte[]>(form, "koki_O_use"));
                Assert.Equal(0, Get<int>(form, "error"));
                Assert.True(Get<ComboBox>(form, "cb_O_di_type_ch1").Enabled);
                // cb_K_Fall_Time stays disabled after reading a parent and is enabled after
                // reading a child, as the next test checks.
                Assert.False(Get<ComboBox>(form, "cb_K_Fall_Time").Enabled);
            }
        }

        [Fact]
        public void ReadShowsAChildUnitsSettings()
        {
            using (Unit unit = new Unit("child"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                Assert.Equal(1, Get<int>(form, "umode"));
                Assert.Equal("11", Get<TextBox>(form, "tb_K_KokiID").Text);
                Assert.Equal("1", Get<ComboBox>(form, "cb_K_KokiNo").Text);
                // Times and angles come back as text choices with their units, not as bare
                // numbers.
                Assert.Equal("0.5秒", Get<ComboBox>(form, "nud_K_Angle_Time").Text);
                Assert.Equal("45°", Get<ComboBox>(form, "nud_K_Angle_Threshold").Text);
                Assert.Equal("3.5秒", Get<ComboBox>(form, "cb_K_Slip_Time").Text);
                Assert.Equal("1.25", Get<TextBox>(form, "tb_K_Fall_Accel_Threshold").Text);
                Assert.Equal("16G", Get<ComboBox>(form, "cb_K_Accel_Composition_Threshold").Text);
                Assert.True(Get<ComboBox>(form, "cb_K_Fall_Time").Enabled);
            }
        }

        [Fact]
        public void WriteSendsOnlyTheChangesAndTheUnitKeepsThem()
        {
            using (Unit unit = new Unit("child"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                Get<TextBox>(form, "tb_FreqCH").Text = "33";
                Get<ComboBox>(form, "nud_K_Angle_Time").Text = "0.7秒";
                Click(form, "bt_send_Click");
                Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("書込完了"))));
                // Only the two changed fields are sent, in the form's own order rather than the
                // order they were edited; 0.7秒 goes out as angle_time=7.
                Assert.Equal(new[] { "set angle_time=7", "set freq_ch=33" }, unit.Log.Where(l => l.StartsWith("set")));

                // Clearing the box first means the 33 seen after the next read can only have come
                // back from the unit.
                Get<TextBox>(form, "tb_FreqCH").Text = "";
                Click(form, "bt_receive_Click");
                Assert.True(Pump(() => Get<TextBox>(form, "tb_FreqCH").Text == "33"));
                Assert.Equal("0.7秒", Get<ComboBox>(form, "nud_K_Angle_Time").Text);
            }
        }

        [Fact]
        public void UnknownKeyIsToldApartAsDataChangeError()
        {
            using (Unit unit = new Unit("child"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                // A write is framed: s opens it, the key=value lines follow and the period ends
                // it. An unknown key must make the form show the dialog whose title starts with
                // 書込エラー.
                Call(form, "send_bytedata", (byte)'s');
                Call(form, "send_data", new List<string> { "no_such_key=1" });
                Call(form, "send_bytedata", (byte)'.');
                Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("書込エラー"))));
            }
        }

        [Fact]
        public void DefaultsShowInitFormUntilTheUnitAnswers()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                Get<TextBox>(form, "tb_FreqCH").Text = "33";
                Click(form, "bt_send_Click");
                Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("書込完了"))));

                // After writing 33, initializing must bring freq_ch back to the unit's default,
                // which the re-read shows as 24.
                Click(form, "bt_initializedata_Click");
                InitForm init = Get<InitForm>(form, "initform");
                // This is checked right after Click, so InitForm is shown without blocking. It
                // stays up until the completion dialog and is disposed after it.
                Assert.True(init.Visible);
                Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("初期化完了"))));
                Assert.True(init.IsDisposed);
                Click(form, "bt_receive_Click");
                Assert.True(Pump(() => Get<TextBox>(form, "tb_FreqCH").Text == "24"));
            }
        }

        [Fact]
        public void DisconnectAndClosingWhileConnectedSendE()
        {
            using (Unit unit = new Unit("parent"))
            {
                using (MainForm form = NewForm())
                {
                    Connect(form, unit.Port);
                    Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
                    Click(form, "bt_disconnect_Click");
                    Assert.True(Pump(() => Get<Button>(form, "bt_connect").Enabled));
                    Assert.False(Get<System.IO.Ports.SerialPort>(form, "serialPort").IsOpen);
                    Assert.False(Get<Button>(form, "bt_receive").Enabled);

                    // The port box still holds the port, so the connect handler can be called
                    // directly to connect again.
                    Click(form, "bt_connect_Click");
                    Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
                    form.Close();
                }
                // This is pumped after the form is disposed: it expects one e from the disconnect
                // button and one from closing while connected.
                Assert.True(Pump(() => unit.Log.Count(l => l == "command e") == 2));
            }
        }

        [Fact]
        public void TargetButtonTogglesItsUseFlagWhichTheWriteSends()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                PictureBox power = Get<PictureBox>(form, "pb_Pw2");
                int top = power.Top;
                // MouseDown lowers the picture by 2 pixels, and the click raises it back while
                // toggling its use flag.
                Call(form, "pb_Power_MouseDown", power, null);
                Assert.Equal(top + 2, power.Top);
                Click(power, form, "pb_Power_Click");
                Assert.Equal(top, power.Top);
                Assert.Equal("1", Get<List<object>>(form, "o_datalist")[4]);
                Assert.Equal(1, Get<byte[]>(form, "koki_O_use")[1]);

                Click(form, "bt_send_Click");
                Assert.True(Pump(() => Dialogs.Any(d => d.StartsWith("書込完了"))));
                // koki_O_use[1] goes out as target_use[2], so the key counts from 1, like the Pw2
                // name, and only this one change is sent.
                Assert.Equal(new[] { "set target_use[2]=1" }, unit.Log.Where(l => l.StartsWith("set")));

                Click(power, form, "pb_Power_Click");
                Assert.Equal("0", Get<List<object>>(form, "o_datalist")[4]);
            }
        }

        [Fact]
        public void LogOnAndOffAreFramedWrites()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                Connect(form, unit.Port);
                Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
                // No read is needed first. Each of the two log writes is framed with its own s, so
                // command s shows up twice.
                Click(form, "bt_logon_Click");
                Assert.True(Pump(() => unit.Log.Contains("set log_print=1")));
                Click(form, "bt_logoff_Click");
                Assert.True(Pump(() => unit.Log.Contains("set log_print=0")));
                Assert.Equal(2, unit.Log.Count(l => l == "command s"));
            }
        }

        [Fact]
        public void FirmwareUpdatesReopenThePortAndReconnect()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                Connect(form, unit.Port);
                Assert.True(Pump(() => Get<Button>(form, "bt_receive").Enabled));
                // The firmware-update handler sends u and then reconnects, which sends m a second
                // time. The second command logged must be u, and the port ends open with ccform
                // disposed.
                Click(form, "Run_RenesasFlashProgrammer_StripMenuItem_Click");
                Assert.True(Pump(() => unit.Log.Count(l => l == "command m") == 2));
                Assert.Equal("command u", unit.Log.Where(l => l.StartsWith("command")).ElementAt(1));
                Assert.True(Get<System.IO.Ports.SerialPort>(form, "serialPort").IsOpen);
                Assert.True(Pump(() => Get<ConnectComplateFrom>(form, "ccform").IsDisposed));

                // The LTE update handler is expected to send command l while connected.
                Click(form, "bt_LTE_FarmUpdate_Click");
                Assert.True(Pump(() => unit.Log.Contains("command l")));
            }
        }
    }
}
