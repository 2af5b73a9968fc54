/*
 * Checks Data's conversions between key=value lines and displayed values, its change checks and
 * ThresholdCheck, without a form or unit. Values and fields are looked up by their key's index in
 * k_def_str or o_def_str. Field lists begin at the table's third key, so a field's index is its
 * key's index minus two.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Keikoku_Kitutuki_App.Tests
{
    /// <summary>The rules that reading, writing and editing rest on: Data's conversions and checks, ThresholdCheck.</summary>
    public class DataTests
    {
        // key=value lines of the child table, with some values given
        static List<string> ChildLines(Dictionary<string, string> values)
        {
            // Each child key gets its given value or "1", in the table's order.
            return new Data().k_def_str.Select(k => k + (values.ContainsKey(k) ? values[k] : "1")).ToList();
        }

        [Fact]
        public void RecvDataExtract_ShowsTenthsAndHundredthsWithTheirPoint()
        {
            Data data = new Data();
            List<string> lines = ChildLines(new Dictionary<string, string> {
                { "my_id=", "42" }, { "send_delay_time=", "125" }, { "low_battery_threshold=", "22" },
                { "fall_end_time=", "5" }, { "slip_end_time=", "15" }, { "fall_accel_threshold=", "5" },
                { "slip_accel_threshold=", "25" }, { "moveless_accel_threshold=", "125" }, { "angle_time=", "0.5" } });
            // A removed key and a blank line at index 3 must not shift the other values, and the
            // removed key comes back empty.
            lines.RemoveAt(lines.FindIndex(l => l.StartsWith("retry_sos_count=")));
            lines.Insert(3, "");
            List<string> values = new List<string>();

            Assert.Equal("42", data.RecvDataExtract(1, lines, values));
            string[] keys = data.k_def_str;
            System.Func<string, string> v = k => values[System.Array.IndexOf(keys, k)];
            // Tenths keys show one decimal place and hundredths keys show two: 125 gives 12.5, and
            // 5 on fall_accel_threshold gives 0.05.
            Assert.Equal("12.5", v("send_delay_time="));
            Assert.Equal("2.2", v("low_battery_threshold="));
            Assert.Equal("0.5", v("fall_end_time="));
            Assert.Equal("1.5", v("slip_end_time="));
            Assert.Equal("0.05", v("fall_accel_threshold="));
            Assert.Equal("0.25", v("slip_accel_threshold="));
            Assert.Equal("1.25", v("moveless_accel_threshold="));
            Assert.Equal("0.5", v("angle_time="));
            Assert.Equal("", v("retry_sos_count="));

            // A tenths value below 10 keeps its leading zero: 5 gives 0.5.
            lines[lines.FindIndex(l => l.StartsWith("send_delay_time="))] = "send_delay_time=5";
            values.Clear();
            data.RecvDataExtract(1, lines, values);
            Assert.Equal("0.5", v("send_delay_time="));
        }

        [Fact]
        public void DataExclusion_InsertsOnlyTheKeysThatCameBackEmpty()
        {
            Data data = new Data();
            List<string> lines = ChildLines(new Dictionary<string, string>());
            data.RecvDataExtract(1, lines, new List<string>());
            List<string> full = lines.ToList();
            data.DataExclusion(1, lines);
            Assert.Equal(full, lines);

            // Index 12 holds retry_sos_count. After RecvDataExtract notes the gap, DataExclusion
            // is expected to put back only that key, empty, which restores 75 lines.
            lines.RemoveAt(12);
            data.RecvDataExtract(1, lines, new List<string>());
            data.DataExclusion(1, lines);
            Assert.Equal(75, lines.Count);
            Assert.Equal("retry_sos_count=", lines[12]);
            Assert.Equal("retry_auto_count=1", lines[13]);
        }

        [Fact]
        public void DataComparison_SendsChangedValuesInTheUnitsForm()
        {
            Data data = new Data();
            string[] keys = data.o_def_str;
            List<string> values = keys.Select(k => "0").ToList();
            System.Action<string, string> set = (k, val) => values[System.Array.IndexOf(keys, k)] = val;
            set("relay_node_addr1=", "26"); set("send_delay_time=", "2.5"); set("ae_key=", "");
            set("factor=", "1"); set("low_battery_threshold=", "2.2");
            List<object> fields = keys.Skip(2).Select(k => (object)"0").ToList();
            System.Action<string, object> field = (k, c) => fields[System.Array.IndexOf(keys, k) - 2] = c;
            // 26 and 1A are the same number in decimal and hexadecimal, and relay_node_addr1 is
            // not in the expected list.
            field("relay_node_addr1=", new TextBox { Text = "1A" });
            field("send_delay_time=", new TextBox { Text = "3.0" });
            field("ae_key=", new TextBox { Text = "ABC" });
            field("factor=", new ComboBox { Text = "SF8" });
            field("low_battery_threshold=", new ComboBox { Text = "2.2" });
            field("optimize=", new ComboBox { Text = "使用しない" });
            // A field that is a plain string is still compared: log_print's "1" against the stored
            // "0" is sent.
            field("log_print=", "1");

            List<string> sent = new List<string>();
            data.DataComparison(0, values, fields, sent);
            // 3.0 against a stored 2.5 goes out in tenths as 30, SF8 goes out as 2, and ABC is
            // padded with 29 zeros to 32 characters.
            Assert.Equal(new[] { "send_delay_time=30", "log_print=1", "factor=2", "ae_key=ABC" + new string('0', 29) }, sent);

            // a combo box of tenths on a dotted key is scaled once; hundredths round to the nearest
            Data child = new Data();
            List<string> cvalues = child.k_def_str.Select(k => "0").ToList();
            int angle = System.Array.IndexOf(child.k_def_str, "angle_time=");
            int accel = System.Array.IndexOf(child.k_def_str, "fall_accel_threshold=");
            cvalues[angle] = "0.5";
            List<object> cfields = child.k_def_str.Skip(2).Select(k => (object)"0").ToList();
            // 0.5秒 matches the stored 0.5 despite its suffix, so angle_time is not sent.
            cfields[angle - 2] = new ComboBox { Text = "0.5秒" };
            cfields[accel - 2] = new TextBox { Text = "1.15" };
            sent.Clear();
            child.DataComparison(1, cvalues, cfields, sent);
            // 1.15 times 100 is slightly under 115 in double arithmetic, so only rounding gives
            // 115.
            Assert.Equal(new[] { "fall_accel_threshold=115" }, sent);
            ((ComboBox)cfields[angle - 2]).Text = "0.7秒";
            sent.Clear();
            child.DataComparison(1, cvalues, cfields, sent);
            // 0.7秒 gives 7: the suffix is dropped and the value is scaled by ten once, not to 70.
            Assert.Equal("angle_time=7", sent[0]);
        }

        [Fact]
        public void CheckTextData_ComparesTheTextBeforeAndAfterAnEdit()
        {
            Data data = new Data();
            System.Func<string, string, byte> changed = (before, after) =>
            {
                // Mode 0 stores the text before the edit. Mode 1 compares the text after it and
                // returns 1 only for a change.
                data.CheckTextData(0, before);
                return data.CheckTextData(1, after);
            };
            // Numbers compare by value, so 1.50 and 1.5 are equal, as are 007 and 7; other text
            // compares as text.
            Assert.Equal(0, changed("1.50", "1.5"));
            Assert.Equal(1, changed("1.5", "1.6"));
            Assert.Equal(1, changed("0.5秒", "0.7秒"));
            Assert.Equal(0, changed("007", "7"));
            Assert.Equal(1, changed("-5", "-6"));
            Assert.Equal(1, changed("使用する", "使用しない"));
            Assert.Equal(1, changed("5", "abc"));
            Assert.Equal(0, changed("a接点（N.O.）", "a接点（N.O.）"));
            Assert.Equal(0, changed("x", ""));
            Assert.Equal(0, new Data().CheckTextData(1, "5"));   // nothing stored: no compare

            data.EncryptionkeyData(0, "abc");
            Assert.Equal(1, data.EncryptionkeyData(1, "ABC"));
            // Case counts for the key. A second mode-1 call still returns 1, so mode 1 leaves the
            // stored abc in place.
            Assert.Equal(1, data.EncryptionkeyData(1, "ABC"));
        }

        [Fact]
        public void ThresholdData_MarksValuesTheirFieldsDoNotAllow()
        {
            ThresholdCheck check = new ThresholdCheck();
            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "0", "1" });
            combo.Text = "1";
            TextBox id = new TextBox { Text = "1000" };
            TextBox rssi = new TextBox { Text = "-80" };
            TextBox free = new TextBox { Text = "anything" };
            // Field i pairs with line i+2: id with my_id, combo with buzer_enable, rssi with
            // rssi_threthold, "1" with log_print, which is skipped, and free with ae_key, which
            // has no range.
            List<object> fields = new List<object> { id, combo, rssi, "1", free };
            List<string> lines = new List<string> { "unit_mode=0", "fw_version=1", "my_id=1000", "buzer_enable=1", "rssi_threthold=-80", "log_print=1", "ae_key=x" };

            // my_id allows 0 to 999, so 1000 turns red and the result is 1; -80 lies within
            // rssi_threthold's range of -999 to 0.
            Assert.Equal(1, check.ThresholdData(0, fields, lines));
            Assert.Equal(Color.Red, id.ForeColor);
            // Fields in range keep their default colour, because ThresholdData only resets a red
            // field to black.
            Assert.NotEqual(Color.Red, rssi.ForeColor);
            Assert.NotEqual(Color.Red, free.ForeColor);

            id.Text = "999";
            combo.Text = "2";
            Assert.Equal(1, check.ThresholdData(0, fields, lines));
            // 999 is back in range and the field was red, so it turns black; 2 is not one of the
            // combo's items.
            Assert.Equal(Color.Black, id.ForeColor);
            Assert.Equal(Color.Red, combo.ForeColor);
            combo.Text = "0";
            rssi.Text = "5";
            // 5 is above the maximum of 0, and text that will not parse is also out of range.
            Assert.Equal(1, check.ThresholdData(0, fields, lines));
            rssi.Text = "abc";
            Assert.Equal(1, check.ThresholdData(0, fields, lines));
            rssi.Text = "-999";
            // The limits are inclusive, so -999 passes and the result is 0.
            Assert.Equal(0, check.ThresholdData(0, fields, lines));
        }
    }
}
