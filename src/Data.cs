/*
 * Turns the device's "key=value" text lines into per-key values for the screen and turns the
 * screen's values back into lines. SetRecvDataToList gathers lines, DataJudg reads the first value
 * as the unit mode, and RecvDataExtract aligns the lines with a key table (o_def_str when the mode
 * is 0, k_def_str otherwise), filling optlist and valuelist with display values. DataComparison
 * compares controls with valuelist and emits changed lines with scaling undone, and GetStringData
 * dumps every control. DataExclusion needs optlist from the last RecvDataExtract, and the two
 * check methods share chk_str across paired calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    class Data
    {
        /// <summary>
        /// Rebuilt by each RecvDataExtract call with one entry per table key, in table order. Each
        /// entry is the key followed by its raw received value, or the bare key when no line
        /// matched.
        /// </summary>
        private List<string> optlist = new List<string>();
        /// <summary>
        /// Table order is the contract. An entry's position is its index in optlist and valuelist,
        /// and DataComparison pairs entry k with control k-2. Every entry ends in '=', and
        /// debug_print= is the last entry.
        /// </summary>
        public  string[] o_def_str = {
                                      "unit_mode=",                 //0　1:親機
                                      "fw_version=",                //1
                                      "my_id=",                     //2
                                      "buzer_enable=",              //3
                                      "target_use[1]=",             //4
                                      "target_id[1]=",              //5
                                      "target_use[2]=",             //6
                                      "target_id[2]=",              //7
                                      "target_use[3]=",             //8
                                      "target_id[3]=",              //9
                                      "target_use[4]=",             //10
                                      "target_id[4]=",              //11
                                      "target_use[5]=",             //12
                                      "target_id[5]=",              //13
                                      "send_delay_time=",           //14　0.0ms
                                      "retry_count=",               //15
                                      "wait_reply_time=",           //16
                                      "retry_auto_count=",          //17
                                      "wait_reply_auto_time=",      //18
                                      "di_func_type[0]=",           //19
                                      "di_type[0]=",                //20
                                      "di_func_type[1]=",           //21
                                      "di_type[1]=",                //22
                                      "do_func_type[0]=",           //23
                                      "do_type[0]=",                //24
                                      "do_func_type[1]=",           //25
                                      "do_type[1]=",                //26
                                      "common_flame_cut_gps=",       //27
                                      "sos_prop_frame_gyro_cut=",   //28
                                      "connect_check_cycle=",       //29
                                      "discon_alert_LED_buzzer=",   //30
                                      "discon_alert_int_time=",     //31
                                      "low_battery_threshold=",     //32
                                      "low_battery_check_cycle=",   //33
                                      "log_print=",                 //34
                                      "group_id=",                  //35

                                      "freq_ch=",                   //36　0：120KHz、1：250KHz、2：500KHz
                                      "total_time_control=",        //37　通信制限可能時間管理
                                      "tx_power=",                  //38　通信出力　0 :低出力3dbm,1 :中出力5dbm,2:高出力10dbm
                                      "band_width=",                //39　0～3
                                      "factor=",                    //40　0～2 SF 6,7,8 
                                      "error_coding=",              //41　0～3
                                      "optimize=",                  //42　0～3
                                      
                                      "ack_mode=",                  //43　0 オフ　1 オン
                                      "ack_timeout=",               //44　1回目以降の返信待機時間　ACKモードとしての動作　返信待機時間
                                      "ack_retry_count=",           //45　再送回数設定 0-3

                                      "carrier_sense=",             //46　0：キャリアセンス無効、1：キャリアセンス有効
                                      "cs_retry_count=",            //47　0：無制限　1～3
                                      "cs_timeout=",                //48　

                                      "encription=",                //49　0:暗号無効、1：暗号化有効
                                      "ae_key=",                    //50　暗号化キー
                                      
                                      
                                      "max_send_size=",             //51　送信データ数 (byte) 64バイトまで

                                      "routing=",                   //52　0：固定中継、1：自動中継
                                      "relay_node_addr1=",          //53　
                                      "relay_node_addr2=",          //54　
                                      "relay_node_addr3=",          //55　

                                      "rssi_threthold=",            //56　RSSI閾値
                                      "bc_hopping=",                //57　0:不使用、1：使用
                                      "rssi_out=",                  //58　RSSI情報出力 0:オフ、1：オン

                                      "debug_print="                //59
                                     };
        /// <summary>
        /// This table is used for every unit mode other than 0. It follows the same rules as
        /// o_def_str, including the index-2 entry my_id= that RecvDataExtract returns.
        /// </summary>
        public  string[] k_def_str = {
                                      "unit_mode=",                 //0　0:子機
                                      "fw_version=",                //1
                                      "my_id=",                     //2
                                      "child_no=",                  //3
                                      "buzer_enable=",              //4
                                      "target_use[1]=",             //5
                                      "target_id[1]=",              //6
                                      "sos_call_no_type=",          //7
                                      "send_delay_time=",           //8　0.0ms
                                      "retry_count=",               //9
                                      "wait_reply_time=",           //10
                                      "sos_cancel_time=",           //11
                                      "retry_sos_count=",           //12
                                      "retry_auto_count=",          //13
                                      "wait_reply_auto_time=",      //14
                                      "bc_rsp_delay_time=",         //15
                                      "accel_alert_condition=",     //16
                                      "accel_threshold[X]=",        //17
                                      "accel_threshold[Y]=",        //18
                                      "accel_threshold[Z]=",        //19
                                      "accel_offset[X]=",           //20
                                      "accel_offset[Y]=",           //21
                                      "accel_offset[Z]=",           //22
                                      "gyro_alert_condition=",      //23
                                      "gyro_threshold[X]=",          //24
                                      "gyro_threshold[Y]=",          //25
                                      "gyro_threshold[Z]=",          //26
                                      "gyro_offset[X]=",           //27
                                      "gyro_offset[Y]=",           //28
                                      "gyro_offset[Z]=",           //29
                                      "accel_composition_threshold=", //30
                                      "angle_time=",                //31
                                      "angle_threshold=",           //32
                                      "fall_time=",                 //33
                                      "fall_accel_threshold=",      //34
                                      "fall_end_time=",             //35
                                      "fall_end_accel_threshold=",  //36
                                      "slip_time=",                 //37
                                      "slip_accel_threshold=",      //38
                                      "slip_end_time=",             //39
                                      "slip_end_accel_threshold=",  //40
                                      "moveless_time=",             //41
                                      "moveless_accel_threshold=",  //42

                                      "connect_check_valid(child triger)=",　//43
                                      "common_flame_cut_gps=",          //44
                                      "connect_check_cycle=",       //45
                                      "connect_check_wait_cycle=",  //46
                                      "low_battery_threshold=",     //47
                                      "low_battery_check_cycle=",   //48
                                      "log_print=",                 //49
                                      "group_id=",                  //50

                                      "freq_ch=",                   //51　0：120KHz、1：250KHz、2：500KHz
                                      "total_time_control=",        //52　通信制限可能時間管理
                                      "tx_power=",                  //53　通信出力　0 :低出力3dbm,1 :中出力5dbm,2:高出力10dbm
                                      "band_width=",                //54　0～3
                                      "factor=",                    //55　0～2 SF 6,7,8 
                                      "error_coding=",                //56　0～3
                                      "optimize=",                  //57　0～3
                                      
                                      "ack_mode=",                  //58　0 オフ　1 オン
                                      "ack_timeout=",               //59　1回目以降の返信待機時間　ACKモードとしての動作　返信待機時間
                                      "ack_retry_count=",           //60　再送回数設定 0-3

                                      "carrier_sense=",             //61　0：キャリアセンス無効、1：キャリアセンス有効
                                      "cs_retry_count=",            //62　0：無制限　1～3
                                      "cs_timeout=",                //63　

                                      "encription=",                //64　0:暗号無効、1：暗号化有効
                                      "ae_key=",                    //65　暗号化キー
                                      
                                      
                                      "max_send_size=",             //66　送信データ数 (byte) 64バイトまで

                                      "routing=",                   //67　0：固定中継、1：自動中継
                                      "relay_node_addr1=",          //68　
                                      "relay_node_addr2=",          //69　
                                      "relay_node_addr3=",          //70　

                                      "rssi_threthold=",            //71　RSSI閾値
                                      "bc_hopping=",                //72　0:不使用、1：使用
                                      "rssi_out=",                  //73　RSSI情報出力 0:オフ、1：オン

                                      "debug_print="                //74

                                        };
        /// <summary>
        /// Keys whose received values are tenths: RecvDataExtract inserts one decimal place and
        /// DataComparison multiplies by 10. DataComparison names these entries by index, so its
        /// checks must change with the array.
        /// </summary>
        string[] dot_str = { "send_delay_time=", "low_battery_threshold=" };
        /// <summary>
        /// Tenths keys that are treated like dot_str: one decimal place on receipt and a factor of
        /// 10 on the way back.
        /// </summary>
        string[] sen_dot01_str = { "fall_end_time=", "slip_end_time=", "angle_time=" };
        /// <summary>
        /// Hundredths keys: on receipt, "5" shows as "0.05" and "125" as "1.25", and DataComparison
        /// multiplies by 100.
        /// </summary>
        string[] sen_dot02_str = { "fall_accel_threshold=", "fall_end_accel_threshold=", "slip_accel_threshold=", "slip_end_accel_threshold=", "moveless_accel_threshold=" };
        
        // 受信したデータをリストに蓄積
        public void SetRecvDataToList(string[] recvbuf, List<string> recvlist)
        {
            // Skips element 0 and the last two elements and appends without clearing recvlist. For
            // example, 6 elements add indexes 1 to 3, and fewer than 4 add nothing.
            for (short i = 1; i < recvbuf.Length - 2; i++)
            {
                recvlist.Add(recvbuf[i]);
            }
        }
        // 対象のデータかを判定する。
        public int DataJudg(List<string> recvlist)
        {
            int unitmode = -1;
            // The last two entries are never examined. With fewer than three entries nothing is
            // scanned and -1 comes back.
            for (short i = 0; i < recvlist.Count - 2; i++)
            {
                string str = recvlist[i].Replace("\r", "");
                if (!str.Equals(""))
                {
                    // Text after the first '=' is parsed, or the whole line when there is no '='.
                    // An empty or non-numeric value throws FormatException. For example,
                    // "unit_mode=1\r" yields 1.
                    int wk = str.IndexOf("=");
                    wk++;
                    unitmode = Convert.ToInt32(str.Substring(wk));
                    // The first value that is zero or more ends the scan. A negative value keeps
                    // the scan going, and the last one parsed is returned if none qualifies.
                    if (unitmode >= 0)
                    {
                        break;
                    }
                }
            }
            return unitmode;
        }
        // 受信データを抜出
        public string RecvDataExtract(int umode, List<string> recvlist, List<string> valuelist)
        {
            int i, j;
            int len;
            int inx;
            string wstr = null;
            string str = null;
            string str1 = null;
            string[] def_str;

            List < int > removelist = new List<int>();

            if (umode == 0)
            {
                def_str = o_def_str;
            }
            else
            {
                def_str = k_def_str;
            }

            // Clearing first means DataExclusion sees only this call's keys. The optlist[i]
            // lookups below rely on exactly one Add per table index.
            optlist.Clear();

            // Carriage returns are stripped and blank lines recorded, but only for entries before
            // the last two. Those two are neither cleaned here nor removed.
            for (inx = 0; inx < recvlist.Count - 2; inx++)
            {
                str = recvlist[inx].Replace("\r", "");
                if (str.Equals(""))
                {
                    removelist.Add(inx);
                }
                else
                {
                    recvlist[inx] = str;
                }
            }

            removelist.Reverse();
            for (inx = 0; inx < removelist.Count; inx++)
            {
                i = removelist[inx];
                recvlist.RemoveAt(i);
            }

            // For each table key in order, this searches the whole remaining list, now including
            // the last two entries, for a line whose text up to and including the first '=' equals
            // the key.
            for (i = 0; i < def_str.Length; i++)
            {
                for (j = 0; j < recvlist.Count; j++)
                {
                    // The \r is stripped again here because the last two lines were skipped by the
                    // earlier pass.
                    str = recvlist[j].Replace("\r", "");
                    recvlist[j] = str;

                    // A line without '=' gives len 0, an empty key part and the whole line as
                    // value, so it never matches a key.
                    len = recvlist[j].IndexOf("=");
                    len++;
                    wstr = str.Substring(len);
                    str = str.Substring(0, len);

                    if (def_str[i].CompareTo(str) == 0)
                    {
                        break;
                    }
                    else
                    {
                        // Clearing on every miss leaves an unmatched key with an empty value once
                        // the search ends.
                        wstr = "";
                    }
                    // The search for a key stops at the line whose key equals
                    // Define.OPTION_DEBUGPRINT, so lines placed after it are never matched. The
                    // check comes after the match test, so that key itself can still be found.
                    if (str.Equals(Define.OPTION_DEBUGPRINT))
                    {
                        break;
                    }
                }
                // The raw value is stored before any decimal formatting. DataExclusion treats an
                // entry equal to the bare key as "no value".
                optlist.Add(def_str[i] + wstr);

                // A key is matched when its text appears in the optlist entry. Values that already
                // contain '.' are left alone. One digit becomes "0.5" from "5", two digits become
                // "2.5" from "25", three digits become "12.5" from "125", and other lengths pass
                // through unchanged.
                for (int k = 0; k < dot_str.Count(); k++)
                {
                    if (optlist[i].IndexOf(dot_str[k]) >= 0)
                    {
                        // An empty value has length 0, matches none of the cases and stays empty.
                        len = wstr.Length;
                        if (wstr.IndexOf('.') == -1)
                        {
                            if (len == 1)
                            {
                                wstr = wstr.Insert(0, "0.");
                                break;
                            }
                            else if (len == 2)
                            {
                                //　小数点を挿入する
                                wstr = wstr.Insert(1, ".");
                                break;
                            }
                            else if (len == 3)
                            {
                                //　小数点を挿入する
                                wstr = wstr.Insert(2, ".");
                                break;
                            }
                        }
                    }
                }
                // Tenths: "5" becomes "0.5" and "15" becomes "1.5".
                for (int l = 0; l < sen_dot01_str.Count(); l++)
                {
                    if (optlist[i].IndexOf(sen_dot01_str[l]) >= 0)
                    {
                        len = wstr.Length;
                        if (wstr.IndexOf('.') == -1)
                        {
                            if (len == 1)
                            {
                                wstr = wstr.Insert(0, "0.");
                                //　小数点以下保持
                            }
                            else if (len == 2)
                            {
                                //　小数点を挿入する
                                wstr = wstr.Insert(1, ".");
                            }
                        }
                    }
                }
                // Hundredths: "5" becomes "0.05", "25" becomes "0.25" and "125" becomes "1.25".
                // Values of four or more digits, or ones already holding '.', pass unchanged.
                for (int m = 0; m < sen_dot02_str.Count(); m++)
                {
                    if (optlist[i].IndexOf(sen_dot02_str[m]) >= 0)
                    {
                        len = wstr.Length;
                        if (wstr.IndexOf('.') == -1)
                        {
                            if (len == 1)
                            {
                                wstr = wstr.Insert(0, "0.0");
                                //　小数点以下保持
                            }
                            else if (len == 2)
                            {
                                //　小数点を挿入する
                                wstr = wstr.Insert(0, "0.");
                            }
                            else if (len == 3)
                            {
                                //　小数点を挿入する
                                wstr = wstr.Insert(1, ".");
                            }
                        }
                    }
                }

                // Index 2 is my_id= in both tables. Its formatted value, empty when absent, is the
                // return value.
                if (i == 2)
                {
                    str1 = wstr;
                }
                // valuelist is appended, not cleared, so it must be empty on entry for
                // valuelist[k] to match table entry k, as DataComparison assumes.
                valuelist.Add(wstr);
            }
            return str1;
        }
        /// <summary>
        /// ターゲット接続状態を返す。
        /// </summary>
        /// <param name="recvlist"></param>
        /// <param name="koki_O_use"></param>
        public void GetTargetStatus(List<string> recvlist, byte[] koki_O_use)
        {
            string str;

            int no = 0;
            int wk;

            // Values are taken in list order, so the first target_use line fills koki_O_use[0],
            // the next fills [1], and so on.
            for (short i = 0; i < recvlist.Count; i++)
            {
                // Any line containing the text counts. More matches than the array holds throws
                // IndexOutOfRangeException.
                if (recvlist[i].Contains("target_use"))
                {
                    str = recvlist[i];
                    wk = str.IndexOf("=");
                    wk++;
                    // byte.Parse throws FormatException on an empty or non-numeric value and
                    // OverflowException above 255.
                    koki_O_use[no] = byte.Parse(str.Substring(wk));
                    no++;
                }
            }
        }

        /// <summary>
        /// データの差分を求め、差分をリスト化する。
        /// </summary>
        /// <param name="umode"></param>
        /// <param name="uplist"></param>
        public void DataComparison(int umode, List<string> valuelist, List<object> uplist, List<string> stocklist)
        {

            int inx;
            int cbsel = -1;
            int txsel = 0;
            string comp_value = null;
            
            string[] def_str;

            if (umode == 0)
            {
                def_str = o_def_str;
            }
            else
            {
                def_str = k_def_str;
            }

            // Indexes 0 and 1 (unit_mode, fw_version) are skipped. Control uplist[k] pairs with
            // table entry k+2, so uplist must follow table order from my_id and hold at least
            // valuelist.Count-2 items.
            for (inx = 2; inx < valuelist.Count; inx++)
            {
                // GetType() matches only the exact type. A subclass of TextBox, or any other
                // object that is not a string, falls through to the string cast and throws
                // InvalidCastException.
                if (uplist[inx - 2].GetType() == typeof(TextBox))
                {
                    comp_value = ((TextBox)uplist[inx - 2]).Text;
                    if (def_str[inx] == Define.OPTION_NODE1 || def_str[inx] == Define.OPTION_NODE2 || def_str[inx] == Define.OPTION_NODE3)
                    {
                        // Relay node addresses are typed in hex and compared and sent in decimal.
                        // For example, "1A" becomes 26 and then "26". Text that is not hex throws.
                        txsel = System.Convert.ToInt32(comp_value, 16);
                        comp_value = txsel.ToString();
                    }
                }
                else if (uplist[inx - 2].GetType() == typeof(ComboBox))
                {
                    comp_value = ((ComboBox)uplist[inx - 2]).Text;
                    // Display text is mapped to its code. Text with no mapping (-1) is compared as
                    // typed. A code in tenths is compared in the one-decimal form that valuelist
                    // holds for the dot_str and sen_dot01_str keys, so it is scaled only once below.
                    cbsel = ChangeStringToValue(comp_value);
                    if (cbsel >= 0)
                    {
                        comp_value = System.Convert.ToString(cbsel);
                        if (dot_str.Contains(def_str[inx]) || sen_dot01_str.Contains(def_str[inx]))
                        {
                            // For example, "0.5秒" maps to 5 and then "0.5", which equals the "0.5"
                            // RecvDataExtract made from a received "5".
                            comp_value = (cbsel / 10.0).ToString("0.0");
                        }
                    }
                }
                else if (uplist[inx - 2].GetType() == typeof(NumericUpDown))
                {
                    // A decimal keeps its scale, so a Value of 1.50 gives "1.50", which differs as
                    // text from "1.5".
                    comp_value = System.Convert.ToString(((NumericUpDown)uplist[inx - 2]).Value);
                }
                else
                {
                    comp_value = (string)uplist[inx - 2];
                }

                // Only a textual difference produces a line. Equal texts add nothing to stocklist.
                if (string.Compare(valuelist[inx], comp_value) != 0)
                {
                    // Tenths keys are sent back as integers: "2.5" becomes 25 and then
                    // "send_delay_time=25". Convert.ToInt32 rounds the product to the nearest
                    // integer, and text that is not a number throws FormatException.
                    if ((def_str[inx] == dot_str[0]) ||
                        (def_str[inx] == dot_str[1]) ||
                        (def_str[inx] == sen_dot01_str[0]) ||
                        (def_str[inx] == sen_dot01_str[1]) ||
                        (def_str[inx] == sen_dot01_str[2]) )
                    {
                        txsel = System.Convert.ToInt32(System.Convert.ToDouble(comp_value) * 10);
                        stocklist.Add(def_str[inx] + txsel.ToString());
                    }
                    else if ((def_str[inx] == sen_dot02_str[0]) ||
                        (def_str[inx] == sen_dot02_str[1]) ||
                        (def_str[inx] == sen_dot02_str[2]) ||
                        (def_str[inx] == sen_dot02_str[3]) ||
                        (def_str[inx] == sen_dot02_str[4]))
                    {
                        // Hundredths keys are scaled by 100. For example, "0.25" becomes 25 and
                        // "1.25" becomes 125.
                        txsel = System.Convert.ToInt32(System.Convert.ToDouble(comp_value) * 100);
                        stocklist.Add(def_str[inx] + txsel.ToString());
                    }
                    else if  (def_str[inx] == Define.OPTION_ENCRIPTIONKEY)
                    {
                        // The key text is padded on the right with '0' to 32 characters, so "ABC"
                        // gains 29 zeros. Text of 32 characters or more is sent unchanged.
                        string az = comp_value.PadRight(32, '0');
                        //　暗号化キー未入力時の処理
                        stocklist.Add(def_str[inx] + az);
                    }
                    else
                    {
                        // Every other key is sent in its compared form, such as a mapped combo
                        // code like "1", or decimal for the relay addresses.
                        stocklist.Add(def_str[inx] + comp_value);
                    }
                }
            }
        }
        /// <summary>
        /// 文字列に対応した数値を返す。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int ChangeStringToValue(string str)
        { 
            int val;

            // This is an exact, case-sensitive match on fixed display texts. Unrelated texts share
            // codes: "使用しない", "120KHz" and "SF6" all map to 0. Second values are in tenths, so
            // "0.5秒" maps to 5, while "1.0" and "10" both map to 10.
            switch (str)
            {
                case ("使用しない"):
                case ("120KHz"):
                case ("固定中継"):
                case ("無条件ホップ"):
                case ("判断しない"):
                case ("SF6"):
                case ("AND"):
                case ("b接点（N.C.）"):
                case ("子機番号分コール"):
                    val = 0;
                    break;

                case ("使用する"):
                case ("250KHz"):
                case ("自動中継"):
                case ("条件付きホップ"):
                case ("4/5"):
                case ("SF7"):
                case ("OR"):
                case ("a接点（N.O.）"):
                case ("モールス方式"):
                case ("0.1"):
                case ("0.1秒"):
                case ("LED+ブザー有効"):
                case ("子機一斉呼出"):
                case ("SOS受信警告"):
                    val = 1;
                    break;

                case ("500KHz"):
                case ("中継なし"):
                case ("ホップなし"):
                case ("4/6"):
                case ("2G"):
                case ("SF8"):
                case ("0.2"):
                case ("0.2秒"):
                case ("接続断続時間オーバー警告"):
                    val = 2;
                    break;

                case ("4/7"):
                case ("SF9"):
                case ("0.3"):
                case ("0.3秒"):
                    val = 3;
                    break;

                case ("4/8"):
                case ("4G"):
                case ("SF10"):
                case ("0.4"):
                case ("0.4秒"):
                    val = 4;
                    break;

                case ("SF11"):                
                case ("0.5"):
                case ("0.5秒"):
                case ("5°"):
                    val = 5;
                    break;

                case ("6G"):
                case ("SF12"):
                case ("0.6"):
                case ("0.6秒"):
                    val = 6;
                    break;

                case ("0.7"):
                case ("0.7秒"):
                    val = 7;
                    break;

                case ("8G"):  
                case ("0.8"):
                case ("0.8秒"):
                    val = 8;
                    break;

                case ("0.9"):
                case ("0.9秒"):
                    val = 9;
                    break;

                case ("1.0"):
                case ("1.0秒"):
                case ("10G"):   
                case ("10"):
                case ("10°"):
                    val = 10;
                    break;

                case ("1.1"):
                case ("1.1秒"):
                    val = 11;
                    break;
                
                case ("12G"):   
                case ("1.2"):
                case ("1.2秒"):
                    val = 12;
                    break;

                case ("1.3"):
                case ("1.3秒"):
                    val = 13;
                    break;

                case ("14G"):
                case ("1.4"):
                case ("1.4秒"):
                    val = 14;
                    break;

                case ("1.5"):
                case ("1.5秒"):
                case ("15"):
                case ("15°"):
                    val = 15;
                    break;

                case ("16G"):
                case ("1.6"):
                case ("1.6秒"):
                    val = 16;
                    break;

                case ("1.7"):
                case ("1.7秒"):
                    val = 17;
                    break;

                case ("18G"):                    
                case ("1.8"):
                case ("1.8秒"):
                    val = 18;
                    break;

                case ("1.9"):
                case ("1.9秒"):
                    val = 19;
                    break;

                case ("2.0"):
                case ("2.0秒"):
                case ("20G"):
                case ("20"):
                case ("20°"):
                    val = 20;
                    break;

                case ("22G"):
                    val = 22;
                    break;

                case ("24G"):
                    val = 24;
                    break;

                case ("2.5"):
                case ("2.5秒"):
                case ("25"):
                case ("25°"):
                    val = 25;
                    break;

                case ("3.0"):
                case ("3.0秒"):
                case ("30"):
                case ("30°"):
                    val = 30;
                    break;

                case ("3.5"):
                case ("3.5秒"):
                case ("35"):
                case ("35°"):
                    val = 35;
                    break;

                case ("4.0"):
                case ("4.0秒"):
                case ("40"):
                case ("40°"):
                    val = 40;
                    break;

                case ("4.5"):
                case ("4.5秒"):
                case ("45"):
                case ("45°"):
                    val = 45;
                    break;

                case ("5.0"):
                case ("5.0秒"):
                case ("50"):
                case ("50°"):
                    val = 50;
                    break;

                case ("55°"):
                    val = 55;
                    break;

                case ("60"):
                case ("60°"):
                    val = 60;
                    break;

                case ("65°"):
                    val = 65;
                    break;

                case ("70°"):
                    val = 70;
                    break;

                case ("75°"):
                    val = 75;
                    break;

                case ("80°"):
                    val = 80;
                    break;

                case ("85°"):
                    val = 85;
                    break;

                case ("90°"):
                    val = 90;
                    break;

                case ("95°"):
                    val = 95;
                    break;

                case ("100°"):
                    val = 100;
                    break;

                case ("105°"):
                    val = 105;
                    break;

                case ("110°"):
                    val = 110;
                    break;

                case ("115°"):
                    val = 115;
                    break;

                case ("120"):
                case ("120秒"):
                case ("120°"):
                    val = 120;
                    break;

                case ("180"):
                case ("180秒"):
                    val = 180;
                    break;

                case ("240"):
                case ("240秒"):
                    val = 240;
                    break;

                case ("300"):
                case ("300秒"):
                    val = 300;
                    break;

                case ("360"):
                case ("360秒"):
                    val = 360;
                    break;

                case ("420"):
                case ("420秒"):
                    val = 420;
                    break;

                case ("480"):
                case ("480秒"):
                    val = 480;
                    break;

                case ("540"):
                case ("540秒"):
                    val = 540;
                    break;

                case ("600"):
                case ("600秒"):
                    val = 600;
                    break;

                case ("制限無し"):
                    // "制限無し" is the only text mapped to 255.
                    val = 255;
                    break;

                default:
                    // -1 means no mapping, and DataComparison then compares the typed text itself.
                    val = -1;
                    break;

            }

            return val;
        }
        public void GetStringData(int umode, string ver, string serialno, List<object> tblist, List<string> txt_w_list)
        {
            int inx, dataidx;
            string[] def_str;

            if (umode == 0)
            {
                def_str = o_def_str;
            }
            else
            {
                def_str = k_def_str;
            }
            dataidx = 0;

            // The output always starts with the serial-number line, followed by unit_mode carrying
            // umode and fw_version carrying ver.
            txt_w_list.Add("S/N=" + serialno);
            txt_w_list.Add(def_str[dataidx++] + Convert.ToString(umode));
            txt_w_list.Add(def_str[dataidx++] + ver);

            // tblist[k] is written under table entry k+2, so more than the table length minus two
            // items throws IndexOutOfRangeException. Unlike DataComparison, control text goes out
            // raw, with no code mapping, scaling or hex conversion.
            for (inx = 0; inx < tblist.Count; inx++)
            {
                if (tblist[inx].GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)tblist[inx];
                    txt_w_list.Add(def_str[dataidx] + tb.Text);
                }
                else if (tblist[inx].GetType() == typeof(ComboBox))
                {
                    ComboBox cb = (ComboBox)tblist[inx];
                    txt_w_list.Add(def_str[dataidx] + cb.Text);
                }
                else
                {
                    // Any item that is not an exact TextBox or ComboBox must be a string. A
                    // NumericUpDown here throws InvalidCastException.
                    txt_w_list.Add(def_str[dataidx] + (string)tblist[inx]);
                }
                dataidx++;
            }
        }
        //　渡された文字列が数値であるか、文字列であるかをチェックする。
        //　与えられた文字列を比較し、同一だったら０、異なったら１をリターンする。
        string chk_str = null;
        /// <summary>
        /// Uses a two-call protocol over the shared chk_str, which EncryptionkeyData also writes.
        /// Mode 0 stores str and returns 0. Mode 1 compares str with the stored text, returns 1
        /// when they differ and 0 when they match, then clears chk_str. Any other mode returns 0
        /// and changes nothing.
        /// </summary>
        public byte CheckTextData(byte mode, string str)
        {
            byte ret;
            int val1;
            int val2;
            int val3;
            int val4;
            int val5;
            int val6;
            int val7;
            int val8;
            int iTemp = 0;
            ret = 0;
            val1 = -1;
            val2 = -1;
            val3 = 0;
            val4 = -1;
            val5 = -1;
            val7 = -1;
            val8 = -1;
            double valu;
            string str1 = null;
            string str2 = null;
            // An empty str returns 0 in either mode without touching chk_str, so a stored value
            // stays pending.
            if (str == "")
            {
                return 0;
            }
            // Mode 1 with nothing stored reports "same".
            if (str != "" && chk_str == null && mode == 1)
            {
                return 0;
            }
            switch (mode)
            {
                case 0:
                    chk_str = str;
                    break;
                case 1:
                    if (chk_str == str)
                    {
                        ret = 0;
                    }
                    else
                    {
                        // val3 and val6 are sums of the positions of the full-width brackets, -2
                        // when neither is present. For example, "b接点（N.C.）" gives 3 + 8 = 11, as
                        // "a接点（N.O.）" does.
                        val3 = chk_str.IndexOf('（');
                        val3 = val3 + chk_str.IndexOf('）');
                        val6 = str.IndexOf('）');
                        val6 = val6 + str.IndexOf('（');

                        if (chk_str != null)
                        {
                            val1 = chk_str.IndexOf('.');
                            val2 = chk_str.IndexOf('-');
                        }

                        if (str != null)
                        {
                            val4 = str.IndexOf('.');
                            val5 = str.IndexOf('-');
                        }

                        // When both sides contain '.' and either side lacks the full-width
                        // brackets, they are compared as numbers, so "1.50" equals "1.5";
                        // texts that are not numbers, such as "0.5秒", differ as text.
                        if (val1 >= 0 && val4 >= 0)
                        {                        
                            if (val3 < 0 || val6 < 0)
                            { 
                                double d1;
                                // The single & runs both TryParse calls, so valu is always set
                                // from str.
                                bool numbers = double.TryParse(chk_str, out d1) & double.TryParse(str, out valu);
                                // These two diagnostic lines print val7 and val8, which stay at
                                // -1.
                                Console.WriteLine("Line:" + val7);
                                Console.WriteLine("Line:" + val8);
                                if (!numbers || d1 != valu)
                                {
                                    ret = 1;
                                }
                                else
                                {
                                    ret = 0;
                                }
                            }
                            else
                            {                                    
                                // Both texts carry brackets. Equal position sums compare as text,
                                // so the two contact labels above give 1. When the sums differ,
                                // ret stays 0.
                                if (val3 == val6)
                                {
                                    if (chk_str != str)
                                    {
                                        ret = 1;
                                    }
                                    else
                                    {
                                        ret = 0;
                                    }
                                }
                            }
                        }
                        else if (val2 >= 0 || val5 >= 0)
                        {
                            val1 = Convert.ToInt32(chk_str);
                            val2 = Convert.ToInt32(str);

                            if (val1 != val2)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = 0;
                            }

                        }
                        else
                        {

                            // Each side is read as follows. All digits are read as decimal. Other
                            // text that int.TryParse accepts, such as "+5", is read again as hex.
                            // Anything else is kept as text.
                            if (IsDecString(chk_str))
                            {
                                val1 = Convert.ToInt32(chk_str);
                            }
                            else if (int.TryParse(chk_str, out iTemp))
                            {
                                if (chk_str != null)
                                {
                                    val1 = Convert.ToInt32(chk_str, 16);
                                }
                                else
                                {
                                    val1 = 0;
                                }
                            }
                            else
                            {
                                str1 = chk_str;
                            }

                            if (IsDecString(str))
                            {
                                val2 = Convert.ToInt32(str);
                            }
                            else if (int.TryParse(str, out iTemp))
                            {
                                if (str != null)
                                {
                                    val2 = Convert.ToInt32(str, 16);
                                }
                                else
                                {
                                    val2 = 0;
                                }
                            }
                            else
                            {
                                str2 = str;
                            }

                            // If either side stayed text, the texts are compared. For example,
                            // "0.5" against "5" gives 1, because only one side is text. Otherwise
                            // the numbers are compared, so "007" against "7" gives 0.
                            if (str1 != null || str2 != null)
                            {
                                if (str1 != str2)
                                {
                                    ret = 1;
                                }
                                else
                                {
                                    ret = 0;
                                }
                            }
                            else if (val1 != val2)
                            {
                                ret = 1;
                            }
                            else
                            {
                                ret = 0;
                            }
                        }
                    }
                    // Every completed mode-1 call clears the stored text, so each pair starts
                    // fresh.
                    chk_str = null;
                    break;
            }

            return ret;
        }
        //　対象外のデータを挿入する
        public void DataExclusion(int umode, List<string> recvlist)
        {
            // Walks the table up to "debug_print=". A key counts as present when its optlist entry
            // (key plus raw value) carries a value. Every key that came back without one is
            // inserted into recvlist as bare text at its table index.
            int tgt_Exist;
            int i, j;
            List<int> tgt_list = new List<int>();
            bool target_Exist = false;
            string[] def_str;

            if (umode == 0)
            {
                def_str = o_def_str;
            }
            else
            {
                def_str = k_def_str;
            }

            for (i = 0; i < def_str.Length; i++)
            {
                target_Exist = false;
                for (tgt_Exist = 0; tgt_Exist < optlist.Count; tgt_Exist++)
                {
                    // A value counts only when the entry is longer than the key. No key in either
                    // table is a prefix of another key, so StartsWith cannot match the wrong key.
                    if (optlist[tgt_Exist].StartsWith(def_str[i]) && optlist[tgt_Exist] != def_str[i])
                    {
                        target_Exist = true;
                    }
                }
                if (target_Exist == false)
                {
                    tgt_list.Add(i);
                }
                // debug_print= is the final entry in both tables, so this break is reached only on
                // the last key.
                if (def_str[i].Contains(Define.OPTION_DEBUGPRINT))
                {
                    break;
                }
            }
            
            // Insertion runs in ascending index order, so each missing key shifts the later lines
            // down before the next one lands. For example, missing keys 3 and 5 end up at 3 and 5.
            // An index beyond the list's length throws ArgumentOutOfRangeException.
            for (j = 0; j < tgt_list.Count; j++)
            {
                recvlist.Insert(tgt_list[j], def_str[tgt_list[j]]);
            }
        }
        //　暗号化キーデータチェック処理
        public byte EncryptionkeyData(byte mode, string str)
        {
            // Uses the same two-call protocol and shared chk_str as CheckTextData, but with plain
            // text equality. Unlike CheckTextData, mode 1 with nothing stored returns 1, because
            // null never equals a non-empty str.
            byte ret;
            ret = 0;

            // An empty str returns 0 and leaves any stored text pending.
            if (str == "")
            {
                return 0;
            }

            switch (mode)
            {
                case 0:
                    chk_str = str;
                    break;
                case 1:
                    if (chk_str == str)
                    {
                        ret = 0;
                    }
                    else
                    {
                        ret = 1;
                    }
                    chk_str = null;
                    break;
            }

            return ret;
        }

        //数値以外もしくは空文字列ならfalseを返す
        public bool IsDecString(string s)
        {
            //空文字列はfalseを返す
            if (String.IsNullOrEmpty(s))
            {
                return false;
            }
            else
            {
                //数値のみかどうか調べる
                // Char.IsDigit also accepts other Unicode decimal digits, such as full-width ones,
                // which Convert.ToInt32 rejects, so true does not promise a parse. Signs, spaces
                // and '.' give false.
                for (int i = 0; i < s.Length; i++)
                {
                    if (!Char.IsDigit(s[i]))
                        //一文字でも数字でなければfalse
                        return false;
                }
                //全部数値ならtrue
                return true;
            }
        }

    }
}
