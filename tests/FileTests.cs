/*
 * Saves a unit's settings through the form, changes fields, opens the file again and checks that
 * the saved values return. The file is read back as Shift_JIS text. A child file is also opened
 * and written to check that only the value edited afterwards is sent. A refused file, or no file
 * name at all, must leave the form alone.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Keikoku_Kitutuki_App.Tests.TestHelper;

namespace Keikoku_Kitutuki_App.Tests
{
    /// <summary>Saving a unit's settings to a .settings file and opening it again.</summary>
    public class FileTests
    {
        static string Saved(MainForm form, string name)
        {
            FileName = Path.Combine(Path.GetTempPath(), name);
            // The file is deleted first, so the File.Exists check can only be met by this save.
            File.Delete(FileName);
            Click(form, "bt_savefile_Click");
            Assert.True(Pump(() => File.Exists(FileName)));
            return FileName;
        }

        static void Open(MainForm form, string path)
        {
            FileName = path;
            Click(form, "bt_readfile_Click");
        }

        [Fact]
        public void ParentSettingsSavedAndOpenedAgain()
        {
            using (Unit unit = new Unit("parent"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                string path = Saved(form, "parent.settings");
                // The file is read as Shift_JIS, and the Japanese text in lines such as di_type[0]
                // must match in that encoding.
                string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));
                Assert.Equal("S/N=1", lines[0]);
                Assert.Contains("di_type[0]=a接点（N.O.）", lines);
                // The node address is saved as the field shows it, 1A, and the whole file has 61
                // lines beginning with S/N=1.
                Assert.Contains("relay_node_addr1=1A", lines);
                Assert.Equal(61, lines.Length);

                Get<TextBox>(form, "tb_O_OyakiID").Text = "7";
                Get<ComboBox>(form, "cb_BandWidth").Text = "500KHz";
                Get<TextBox>(form, "tb_NodeAdd01").Text = "2B";
                // Opening the file brings back the saved values of the three edited fields.
                Open(form, path);
                Assert.Equal("1", Get<TextBox>(form, "tb_O_OyakiID").Text);
                Assert.Equal("250KHz", Get<ComboBox>(form, "cb_BandWidth").Text);
                Assert.Equal("1A", Get<TextBox>(form, "tb_NodeAdd01").Text);
                // Saving again must give the same lines, so a save followed by an open loses
                // nothing.
                Assert.Equal(lines, File.ReadAllLines(Saved(form, "again.settings"), Encoding.GetEncoding("shift_jis")));
            }
        }

        [Fact]
        public void ChildSettingsSavedAndOpenedAgain()
        {
            using (Unit unit = new Unit("child"))
            using (MainForm form = NewForm())
            {
                ConnectAndRead(form, unit);
                string path = Saved(form, "child.settings");
                Assert.Contains("angle_time=0.5秒", File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")));

                Get<ComboBox>(form, "nud_K_Angle_Time").Text = "0.9秒";
                Get<TextBox>(form, "tb_K_Fall_End_Time").Text = "2.0";
                Open(form, path);
                // The opened file switches the form to child mode, umode 1, and the angle combo
                // and fall end time return to 0.5秒 and 1.5.
                Assert.Equal(1, Get<int>(form, "umode"));
                Assert.Equal("0.5秒", Get<ComboBox>(form, "nud_K_Angle_Time").Text);
                Assert.Equal("1.5", Get<TextBox>(form, "tb_K_Fall_End_Time").Text);

                // opened values that differ from the unit's are what the write sends
                Get<TextBox>(form, "tb_K_Fall_End_Time").Text = "2.0";
                Click(form, "bt_send_Click");
                Assert.True(Pump(() => unit.Log.Any(l => l.StartsWith("set"))));
                // 2.0 goes out in tenths as 20 and is the only set command, so opened values that
                // equal the unit's are not sent.
                Assert.Equal(new[] { "set fall_end_time=20" }, unit.Log.Where(l => l.StartsWith("set")));
            }
        }

        [Fact]
        public void RefusedFileOrCancelledDialogLeavesTheForm()
        {
            using (MainForm form = NewForm())
            {
                string path = Path.Combine(Path.GetTempPath(), "notsettings.settings");
                // A file holding only unit_mode and my_id is expected to be refused, which leaves
                // tb_O_OyakiID at 3.
                File.WriteAllLines(path, new[] { "unit_mode=0", "my_id=5" });
                Get<TextBox>(form, "tb_O_OyakiID").Text = "3";
                Open(form, path);
                Assert.Equal("3", Get<TextBox>(form, "tb_O_OyakiID").Text);
                // With no file name, the form also stays as it was.
                Open(form, null);
                Assert.Equal("3", Get<TextBox>(form, "tb_O_OyakiID").Text);
            }
        }
    }
}
