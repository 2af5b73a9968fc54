using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    /// <summary>
    /// Checks the fields of a unit's list against the values each may take. A combo box must show
    /// one of its items; a text box whose key has a range below must hold a number within it. The
    /// ranges follow the width of each field's key filter and the comments in Data. A field with
    /// no stated range is not checked.
    /// </summary>
    class ThresholdCheck
    {
        //　範囲ごとのキー（Dataのキーの表記）
        static readonly string[][] range_keys = {
            new string[] { "my_id=", "target_id[1]=", "target_id[2]=", "target_id[3]=", "target_id[4]=", "target_id[5]=" },
            new string[] { "send_delay_time=", "fall_end_time=", "slip_end_time=" },
            new string[] { "wait_reply_time=", "wait_reply_auto_time=", "sos_cancel_time=", "retry_sos_count=", "freq_ch=" },
            new string[] { "connect_check_cycle=", "connect_check_wait_cycle=", "bc_rsp_delay_time=" },
            new string[] { "discon_alert_int_time=", "low_battery_check_cycle=", "gyro_threshold[X]=", "gyro_threshold[Y]=", "gyro_threshold[Z]=" },
            new string[] { "accel_offset[X]=", "accel_offset[Y]=", "accel_offset[Z]=", "gyro_offset[X]=", "gyro_offset[Y]=", "gyro_offset[Z]=" },
            new string[] { "fall_accel_threshold=", "fall_end_accel_threshold=", "slip_accel_threshold=", "slip_end_accel_threshold=", "moveless_accel_threshold=" },
            new string[] { "rssi_threthold=" },
        };
        //　range_keysと同じ順の最小値・最大値
        static readonly double[,] range_value = {
            { 0, 999 }, { 0, 99.9 }, { 0, 99 }, { 0, 9999 }, { 0, 99999 }, { -99999, 99999 }, { 0, 9.99 }, { -999, 0 },
        };

        /// <summary>
        /// 　設定範囲外の項目を赤色にする。
        /// </summary>
        /// <param name="mode">0:親機 1:子機</param>
        /// <param name="datalist">項目のリスト（表のキー2番目から）</param>
        /// <param name="recvlist">表の順に並んだ "キー=値" の行</param>
        /// <returns>0:範囲内 1:範囲外あり</returns>
        public int ThresholdData(int mode, List<object> datalist, List<string> recvlist)
        {
            int error = 0;

            for (int i = 0; i < datalist.Count && i + 2 < recvlist.Count; i++)
            {
                Control ctrl = datalist[i] as Control;
                bool inrange = true;

                if (datalist[i].GetType() == typeof(ComboBox))
                {
                    inrange = ((ComboBox)ctrl).Items.Contains(ctrl.Text);
                }
                else if (datalist[i].GetType() == typeof(TextBox))
                {
                    string key = recvlist[i + 2].Substring(0, recvlist[i + 2].IndexOf('=') + 1);
                    for (int r = 0; r < range_keys.Length; r++)
                    {
                        if (System.Array.IndexOf(range_keys[r], key) >= 0)
                        {
                            double val;
                            inrange = double.TryParse(ctrl.Text, out val) && val >= range_value[r, 0] && val <= range_value[r, 1];
                        }
                    }
                }
                else
                {
                    continue;
                }

                if (!inrange)
                {
                    ctrl.ForeColor = Color.Red;
                    error = 1;
                }
                else if (ctrl.ForeColor == Color.Red)
                {
                    ctrl.ForeColor = Color.Black;
                }
            }
            return error;
        }
    }
}
