/*
 * Builds the main settings form for the parent unit, child unit and mailbox. The constructor
 * creates the designer controls and registers them in three positional lists. It then loads the
 * two connection names from an ini file next to the executable. SetCheckText turns a stored
 * numeric string into the display text of a combo box, chosen by a category number and the
 * control's name. SetDataList fixes the order of every setting in o_datalist, k_datalist and
 * mb_datalist, and the parent and child lists share one set of communication controls. Smaller
 * helpers reset font colours, toggle the five main buttons, enable parent-only or child-only
 * controls by umode, filter key presses and animate the antenna image on a timer.
 */
namespace Keikoku_Kitutuki_App {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 警告きつつき設定PCアプリのメインフォーム
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// Holds control references plus string copies of koki_O_use at zero-based indices 2, 4, 6,
        /// 8 and 10, log_print at 32 and debug_print at 57. An entry's index is set only by the
        /// order of Add calls in SetDataList, so any code that reads it by position depends on that
        /// order.
        /// </summary>
        List<object> o_datalist = new List<object>();       //親機データ
        /// <summary>
        /// Has the same shape as o_datalist: 48 child-specific entries followed by the same 25
        /// shared communication entries, 73 in all. Index 3 is a string copy of koki_K_use and
        /// index 47 is a copy of log_print.
        /// </summary>
        List<object> k_datalist = new List<object>();       //子機データ
        /// <summary>
        /// Mailbox entries use their own cb_M_ and tb_M_ controls rather than the shared ones.
        /// Anything sndmsgform.InitItemList appends lands between tb_M_SmtpFromAddr and
        /// tb_M_RecvMailCycle.
        /// </summary>
        List<object> mb_datalist = new List<object>();      //メールボックスデータ
        List<string> recvlist = new List<string>();         //受信データ
        List<string> valuelist = new List<string>();        //最後に読み込んだ設定値
        List<string> m_getfilelist = new List<string>();    //設定ファイルの行
        List<string> m_filevaluelist = new List<string>();  //設定ファイルの設定値
        /// <summary>
        /// Filled in the constructor with pb_No1 to pb_No5 in that order, so index 0 is pb_No1. Its
        /// length of 5 matches koki_O_use and chgflg.
        /// </summary>
        List<PictureBox> pb_nolist = new List<PictureBox>();//ターゲットの画像
        /// <summary>
        /// Every element starts at 0. SetDataList stores these values in o_datalist as text, so
        /// later writes to this array are not visible through that list.
        /// </summary>
        byte[] koki_O_use = new byte[5];                    //ターゲット使用設定
        byte[] chgflg = new byte[5];                        //パワーボタンの状態
        byte koki_K_use = 0;
        byte log_print = 0;
        byte debug_print = 0;
        /// <summary>
        /// SelectOption uses parent-mode settings when this is 0 and child-mode settings for every
        /// other value, not just 1.
        /// </summary>
        int umode = 0;                                      //0:親機 1:子機
        bool start_flg = false;
        bool recv_flg = false;
        /// <summary>
        /// Animation step read and advanced by tm_antenna_Tick. It runs 0, 1, 2, 3 and then back to
        /// 0.
        /// </summary>
        int tm_anime_flg = 0;
        int cc_tick_cnt = 0;
        int error = 0;                                      //設定範囲外の項目あり
        string recvbuf = "";                                //受信途中の文字列
        string fw_version = "";
        string serial_no = "";
        Data data = new Data();
        ThresholdCheck threshcheck = new ThresholdCheck();
        CheckToolItem checktoolitem = new CheckToolItem();
        InitFile inifile;
        VersionForm verform = new VersionForm();
        SendMessageForm sndmsgform;
        /// <summary>
        /// Of the form fields, verform is created with the form and sndmsgform in the constructor.
        /// namechgform, initform and ccform are given no value by the code here, so they stay null
        /// until assigned.
        /// </summary>
        NameChangeForm namechgform;
        InitForm initform;
        ConnectComplateFrom ccform;

        public MainForm()
        {
            // Must run first, because control fields used below, such as bt_M_OpenSendForm and
            // pb_No1, are null until it has created them.
            InitializeComponent();
            // Has to come before SetDataList, which passes mb_datalist to sndmsgform.InitItemList.
            // Swapping the two lines would call that method through a null reference.
            sndmsgform = new SendMessageForm(bt_M_OpenSendForm, bt_M_CloseSendForm);
            pb_nolist.AddRange(new PictureBox[] { pb_No1, pb_No2, pb_No3, pb_No4, pb_No5 });
            // Registers the controls in the three lists. koki_O_use, koki_K_use, log_print and
            // debug_print are all still 0 at this point, so each of their entries is the string
            // "0".
            SetDataList();
            checktoolitem.CheckToolItem_init();

            /* 通信先の名称をiniファイルから読み込む（無ければ初期値で作る） */
            string inipath = Path.Combine(Application.StartupPath, "Keikoku_Kitutuki_App.ini");
            inifile = new InitFile(inipath);
            // When the ini file is missing it is first written with the argument true, so the read
            // that follows has a file to load.
            if (!File.Exists(inipath))
            {
                inifile.IniFileWrite(true);
            }
            inifile.IniFileRead();
            // Both labels take their text from the dich01_name and doch01_name application
            // settings, read after the ini file step above.
            lb_InputConnectName.Text = Properties.Settings.Default.dich01_name;
            lb_OutputConnectName.Text = Properties.Settings.Default.doch01_name;
            // Set last, once the lists, ini file and labels are all in place.
            start_flg = true;
        }

        /// <summary>
        /// コントロールにデータを表示する。
        /// </summary>
        /// <param name="icnt">コントロールの種類を区別する番号</param>
        /// <param name="val">コントロールに表示するデータ</param>
        /// <param name="cb">設定対象のコントロール</param>
        /// <returns>0:正常 -1:対象外</returns>
        int SetCheckText(int icnt, string val, System.Windows.Forms.ComboBox cb)
        {
            // Stays -1 when val contains a decimal point. For example, "1.5" skips the conversion,
            // and -1 matches no case label below. In category 2, though, -1 still counts as
            // nonzero.
            int nvalue = -1;
            // Only an unknown category, an unlisted control name in category 3 or 5, or a category
            // 12 value other than 255 give -1. A known control with an unlisted value, such as
            // cb_SF with 9, still returns 0 and leaves the text as it was.
            int strErrFlg = 0;
            // Convert.ToInt32 throws FormatException for non-numeric text such as "abc" and
            // OverflowException beyond the int range. A null val throws at IndexOf before reaching
            // this point.
            if (val.IndexOf('.') < 0){
                nvalue = Convert.ToInt32(val);
            }
            switch (icnt)
            {

                ////ON OFFタイプ
                case 2:
                    // These are two-way labels: 0 selects the first text, and any other value,
                    // such as 1, 2 or -1, selects the second. Because the final else catches every
                    // remaining name, category 2 never returns -1.
                    if (cb.Name == "cb_K_Accel" || cb.Name == "cb_K_gyro_alert_condition")
                    {
                        ////AND OR
                        if (nvalue == 0){ cb.Text = "AND"; } else { cb.Text = "OR"; }
                    }

                    else if (cb.Name == "cb_O_di_type_ch1" || cb.Name == "cb_O_di_type_ch2" || cb.Name == "cb_O_do_type_ch1" || cb.Name == "cb_O_do_type_ch2")
                    {
                        if (nvalue == 0){ cb.Text = "b接点（N.C.）"; } else { cb.Text = "a接点（N.O.）"; }
                    }
                    else if (cb.Name == "cb_K_SosReceiveCall")
                    {
                        if (nvalue == 0){ cb.Text = "子機番号分コール"; } else { cb.Text = "モールス方式"; }
                    }
                    else if (cb.Name == "cb_O_di_func_ch1" || cb.Name == "cb_O_di_func_ch2")
                    {
                        if (nvalue == 0){ cb.Text = "使用しない"; } else { cb.Text = "子機一斉呼出"; }
                    }
                    else if (cb.Name == "cb_O_ConConnectOverAlertKinds")
                    {
                        if (nvalue == 0){ cb.Text = "使用しない"; } else { cb.Text = "LED+ブザー有効"; }
                    }
                    else
                    {
                        ////有無
                        if (nvalue == 0){ cb.Text = "使用しない"; } else { cb.Text = "使用する"; }
                    }
                    break;
                ////帯域
                case 3:
                    // The three-way lists are indexed 0 to 2. A value such as 3 matches nothing
                    // and keeps the current text, while a control name not listed here falls to
                    // the final else and returns -1.
                    if (cb.Name == "cb_BandWidth")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "120KHz"; break;
                            case 1: cb.Text = "250KHz"; break;
                            case 2: cb.Text = "500KHz"; break;
                        }
                    }
                    else if(cb.Name == "cb_RoutingMode")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "固定中継"; break;
                            case 1: cb.Text = "自動中継"; break;
                            case 2: cb.Text = "中継なし"; break;
                        }
                    }
                    else if (cb.Name == "cb_BroudCast")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "無条件ホップ"; break;
                            case 1: cb.Text = "条件付きホップ"; break;
                            case 2: cb.Text = "ホップなし"; break;
                        }
                    }
                    else if (cb.Name == "cb_O_do_func_ch1" || cb.Name == "cb_O_do_func_ch2")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "使用しない"; break;
                            case 1: cb.Text = "SOS受信警告"; break;
                            case 2: cb.Text = "接続断続時間オーバー警告"; break;
                        }
                    }
                    else{ strErrFlg = -1; }
                    break;
                ////符号化
                case 4:
                    // There is no name check here, so any control passed with category 4 gets
                    // coding-rate text: 1 gives "4/5" and 4 gives "4/8". A value of 0 or 5 leaves
                    // the text unchanged and still returns 0.
                    switch (nvalue)
                    {
                        case 1: cb.Text = "4/5"; break;
                        case 2: cb.Text = "4/6"; break;
                        case 3: cb.Text = "4/7"; break;
                        case 4: cb.Text = "4/8"; break;
                    }
                    break;
                ////加速度
                case 5:
                    // Only the three axis threshold boxes are accepted. Values step by 2, so 3 or
                    // 10 match nothing and keep the current text.
                    if (cb.Name == "cb_K_AccelThresX" || cb.Name == "cb_K_AccelThresY" || cb.Name == "cb_K_AccelThresZ")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;
                            case 2: cb.Text = "2G"; break;
                            case 4: cb.Text = "4G"; break;
                            case 6: cb.Text = "6G"; break;
                            case 8: cb.Text = "8G"; break;
                        }
                    }
                    else { strErrFlg = -1; }
                    break;
                ////SF
                case 7:
                    // The label is the stored value plus 6, so 0 shows "SF6" and 4 shows "SF10".
                    // Like category 4, this case ignores the control name.
                    switch (nvalue)
                    {
                        case 0: cb.Text = "SF6"; break;
                        case 1: cb.Text = "SF7"; break;
                        case 2: cb.Text = "SF8"; break;
                        case 3: cb.Text = "SF9"; break;
                        case 4: cb.Text = "SF10"; break;
                        case 5: cb.Text = "SF11"; break;
                        case 6: cb.Text = "SF12"; break;
                    }
                    break;
                case 10:
                    // cb_K_Slip_Time is stored in tenths of a second. For example, 15 is 1.5秒 and
                    // 50 is 5.0秒.
                    if (cb.Name == "cb_K_Slip_Time")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;     
                            case 10: cb.Text = "1.0秒"; break;     
                            case 15: cb.Text = "1.5秒"; break;
                            case 20: cb.Text = "2.0秒"; break;
                            case 25: cb.Text = "2.5秒"; break;
                            case 30: cb.Text = "3.0秒"; break;
                            case 35: cb.Text = "3.5秒"; break;
                            case 40: cb.Text = "4.0秒"; break;
                            case 45: cb.Text = "4.5秒"; break;
                            case 50: cb.Text = "5.0秒"; break;
                        }
                    }
                    else if (cb.Name == "cb_ACKTimeOut")
                    {
                        // The ACK timeout accepts 0 to 9 and shows the number itself. The
                        // carrier-sense retry list below runs from 1 to 10, so 0 there leaves the
                        // text unchanged.
                        switch (nvalue)
                        {
                            case 0: cb.Text = "0"; break;
                            case 1: cb.Text = "1"; break;
                            case 2: cb.Text = "2"; break;
                            case 3: cb.Text = "3"; break;
                            case 4: cb.Text = "4"; break;
                            case 5: cb.Text = "5"; break;
                            case 6: cb.Text = "6"; break;
                            case 7: cb.Text = "7"; break;
                            case 8: cb.Text = "8"; break;
                            case 9: cb.Text = "9"; break;
                        }
                    }
                    else if (cb.Name == "cb_CarrierSenseRetry")
                    {
                        switch (nvalue)
                        {
                            case 1: cb.Text = "1"; break;
                            case 2: cb.Text = "2"; break;
                            case 3: cb.Text = "3"; break;
                            case 4: cb.Text = "4"; break;
                            case 5: cb.Text = "5"; break;
                            case 6: cb.Text = "6"; break;
                            case 7: cb.Text = "7"; break;
                            case 8: cb.Text = "8"; break;
                            case 9: cb.Text = "9"; break;
                            case 10: cb.Text = "10"; break;
                        }
                    }
                    // Unlike categories 3 and 5, a control name that matches nothing in this
                    // category simply reaches the break and returns 0. The same holds for
                    // categories 11, 13, 16, 21 and 25.
                    break;

                ////傾斜
                case 11:
                    // Matched by its nud_ name, yet it arrives here as a ComboBox. Values are
                    // tenths of a second, so 3 is 0.3秒.
                    if (cb.Name == "nud_K_Angle_Time")
                    {
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;     
                            case 1: cb.Text = "0.1秒"; break;     
                            case 2: cb.Text = "0.2秒"; break;
                            case 3: cb.Text = "0.3秒"; break; 
                            case 4: cb.Text = "0.4秒"; break; 
                            case 5: cb.Text = "0.5秒"; break; 
                            case 6: cb.Text = "0.6秒"; break; 
                            case 7: cb.Text = "0.7秒"; break;
                            case 8: cb.Text = "0.8秒"; break;
                            case 9: cb.Text = "0.9秒"; break;
                            case 10: cb.Text = "1.0秒"; break;
                        }
                    }
                    break;
                ////送信遅延制限時間
                case 12:
                    // Only 255 is shown, as the no-limit text. Any other number returns -1 and
                    // leaves the text as it was, whatever the control name.
                    if (nvalue == 255)
                    {
                        cb.Text = "制限無し";
                    }
                    else{strErrFlg = -1;}
                    break;
                ////運動加速度閾値
                case 13:
                    if (cb.Name == "cb_K_Accel_Composition_Threshold")
                    {
                        // The hex labels step by 2 G: 0x0A is 10 and shows "10G", and 0x18 is 24
                        // and shows "24G". An odd value such as 5, or anything above 0x18, matches
                        // nothing.
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;
                            case 0x02: cb.Text = "2G"; break;
                            case 0x04: cb.Text = "4G"; break;
                            case 0x06: cb.Text = "6G"; break;
                            case 0x08: cb.Text = "8G"; break;
                            case 0x0A: cb.Text = "10G"; break;
                            case 0x0C: cb.Text = "12G"; break;
                            case 0x0E: cb.Text = "14G"; break;
                            case 0x10: cb.Text = "16G"; break;
                            case 0x12: cb.Text = "18G"; break;
                            case 0x14: cb.Text = "20G"; break;
                            case 0x16: cb.Text = "22G"; break;
                            case 0x18: cb.Text = "24G"; break;
                        }
                    }
                    break;
                ////無動検出時間
                case 16:
                    if (cb.Name == "cb_K_Moveless_Time")
                    {
                        // Values go in 10-second steps up to 60, then 60-second steps up to 600.
                        // So 90 or 150 leave the text unchanged, while 120 shows "120秒".
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;
                            case 10: cb.Text = "10秒"; break;
                            case 20: cb.Text = "20秒"; break;
                            case 30: cb.Text = "30秒"; break;
                            case 40: cb.Text = "40秒"; break;
                            case 50: cb.Text = "50秒"; break;
                            case 60: cb.Text = "60秒"; break;
                            case 120: cb.Text = "120秒"; break;
                            case 180: cb.Text = "180秒"; break;
                            case 240: cb.Text = "240秒"; break;
                            case 300: cb.Text = "300秒"; break;
                            case 360: cb.Text = "360秒"; break;
                            case 420: cb.Text = "420秒"; break;
                            case 480: cb.Text = "480秒"; break;
                            case 540: cb.Text = "540秒"; break;
                            case 600: cb.Text = "600秒"; break;
                        }
                    }
                    break;
                ////転倒検出時間
                case 21:
                    if (cb.Name == "cb_K_Fall_Time")
                    {
                        // Stored in tenths of a second from 0 to 20, so 12 shows "1.2秒" and 20
                        // shows "2.0秒". Any value of 21 or more matches nothing.
                        switch (nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;     
                            case 1: cb.Text = "0.1秒"; break;
                            case 2: cb.Text = "0.2秒"; break;
                            case 3: cb.Text = "0.3秒"; break;
                            case 4: cb.Text = "0.4秒"; break;
                            case 5: cb.Text = "0.5秒"; break;
                            case 6: cb.Text = "0.6秒"; break;
                            case 7: cb.Text = "0.7秒"; break;
                            case 8: cb.Text = "0.8秒"; break;
                            case 9: cb.Text = "0.9秒"; break;
                            case 10: cb.Text = "1.0秒"; break;
                            case 11: cb.Text = "1.1秒"; break;
                            case 12: cb.Text = "1.2秒"; break;
                            case 13: cb.Text = "1.3秒"; break;
                            case 14: cb.Text = "1.4秒"; break;
                            case 15: cb.Text = "1.5秒"; break;
                            case 16: cb.Text = "1.6秒"; break;
                            case 17: cb.Text = "1.7秒"; break;
                            case 18: cb.Text = "1.8秒"; break;
                            case 19: cb.Text = "1.9秒"; break;
                            case 20: cb.Text = "2.0秒"; break;
                        }
                    }
                    break;                    
                
                case 25 :
                    // As in category 11, the control is matched by an nud_ name while arriving as
                    // a ComboBox. Angles step by 5 degrees up to 120, so 7 or 125 keep the current
                    // text.
                    if (cb.Name == "nud_K_Angle_Threshold")
                    { 
                        switch(nvalue)
                        {
                            case 0: cb.Text = "判断しない"; break;
                            case 5: cb.Text = "5°"; break;
                            case 10: cb.Text = "10°"; break;
                            case 15: cb.Text = "15°"; break;
                            case 20: cb.Text = "20°"; break;
                            case 25: cb.Text = "25°"; break;
                            case 30: cb.Text = "30°"; break;
                            case 35: cb.Text = "35°"; break;
                            case 40: cb.Text = "40°"; break;
                            case 45: cb.Text = "45°"; break;
                            case 50: cb.Text = "50°"; break;
                            case 55: cb.Text = "55°"; break;
                            case 60: cb.Text = "60°"; break;
                            case 65: cb.Text = "65°"; break;
                            case 70: cb.Text = "70°"; break;
                            case 75: cb.Text = "75°"; break;
                            case 80: cb.Text = "80°"; break;
                            case 85: cb.Text = "85°"; break;
                            case 90: cb.Text = "90°"; break;
                            case 95: cb.Text = "95°"; break;
                            case 100: cb.Text = "100°"; break;
                            case 105: cb.Text = "105°"; break;
                            case 110: cb.Text = "110°"; break;
                            case 115: cb.Text = "115°"; break;
                            case 120: cb.Text = "120°"; break;
                        }
                    }
                    break;
                default:
                    // Any category number not listed above, such as 1, 6 or 14, lands here and
                    // returns -1 without touching the control.
                    strErrFlg = -1;
                    break;
            }
            return strErrFlg;
        }

        /// <summary>
        /// このフォームに配置されているコントロール名をListに格納する
        /// </summary>
        void SetDataList()
        {

            //*********************************************オーかるちゃん***************************************************

            ////親機ID
            o_datalist.Add(tb_O_OyakiID);

            ////ブザー
            o_datalist.Add(cb_O_Buzzer);

            ////子機使用設定(5件)
            o_datalist.Add(koki_O_use[0].ToString()); o_datalist.Add(tb_O_KokiID_01);
            // Each target adds a pair: a string copy of its koki_O_use flag, then its ID box. The
            // five pairs fill zero-based indices 2 to 11, so tb_O_SendDelayTime follows at index
            // 12.
            o_datalist.Add(koki_O_use[1].ToString()); o_datalist.Add(tb_O_KokiID_02);
            o_datalist.Add(koki_O_use[2].ToString()); o_datalist.Add(tb_O_KokiID_03);
            o_datalist.Add(koki_O_use[3].ToString()); o_datalist.Add(tb_O_KokiID_04);
            o_datalist.Add(koki_O_use[4].ToString()); o_datalist.Add(tb_O_KokiID_05);

            ////子機送信遅延時間
            o_datalist.Add(tb_O_SendDelayTime);

            ////再送回数
            o_datalist.Add(cb_O_SendRetry);

            ////応答待ち時間(タイムアウト)
            o_datalist.Add(tb_O_WaitResTimeOut);

            ////再送自動回数
            o_datalist.Add(cb_O_RetryAutoCount);

            ////応答待ち受け時間
            o_datalist.Add(tb_O_WaitReplyAutoTime);
            
            ////DI機能ch1
            o_datalist.Add(cb_O_di_func_ch1);

            ////DI種別ch1
            o_datalist.Add(cb_O_di_type_ch1);

            ////DI機能ch2
            o_datalist.Add(cb_O_di_func_ch2);

            ////DI種別ch2
            o_datalist.Add(cb_O_di_type_ch2);

            ////DO機能ch1
            o_datalist.Add(cb_O_do_func_ch1);

            ////DO種別ch1
            o_datalist.Add(cb_O_do_type_ch1);
            
            ////DO機能ch2
            o_datalist.Add(cb_O_do_func_ch2);

            ////DO種別ch2
            o_datalist.Add(cb_O_do_type_ch2);

            ////GPS情報送信可否
            o_datalist.Add(cb_O_GPSInfoOnOff);

            ////SOS時ジャイロ情報送信可否
            o_datalist.Add(cb_O_SOSPropGyroInfoOnOff);

            ////接続確認周期
            o_datalist.Add(tb_O_ConnectPeriod);

            ////親機の接続確認判断の警告種別
            o_datalist.Add(cb_O_ConConnectOverAlertKinds);        

            ////親機の接続確認判断の時間
            o_datalist.Add(tb_O_ConConnectOverTime);

            ////低電圧状態検出
            o_datalist.Add(cb_O_LowBattery);

            ////低電圧チェック周期
            o_datalist.Add(tb_O_LowBatteryCheckCycle);

            ////ログ出力
            o_datalist.Add(log_print.ToString());


            ////*********************************************共通項目***************************************************
            ////PAN ID
            o_datalist.Add(tb_PANID);

            ////周波数CH
            o_datalist.Add(tb_FreqCH);

            ////送信フレーム計算値
            o_datalist.Add(cb_SumTime);

            ////送信電力
            o_datalist.Add(cb_SendRF);
            
            ////帯域
            o_datalist.Add(cb_BandWidth);

            ////SF
            o_datalist.Add(cb_SF);

            ////CR
            o_datalist.Add(cb_CondingRate);

            ////LowDataRateOptimize
            o_datalist.Add(cb_CondingOptimize);

            ////ACK送出指示
            o_datalist.Add(cb_ACKMode);

            ////ACK応答タイムアウト
            o_datalist.Add(cb_ACKTimeOut);

            ////ACK再送リトライ回数
            o_datalist.Add(cb_ACKRetryCount);

            ////キャリアセンス有無
            o_datalist.Add(cb_CarrierSense);

            ////キャリアセンスリトライ回数
            o_datalist.Add(cb_CarrierSenseRetry);

            ////キャリアセンスタイムアウト
            o_datalist.Add(cb_CarrierSenseTimeOut);

            ////暗号化有無
            o_datalist.Add(cb_Encription);

            ////暗号化キー
            o_datalist.Add(tb_EncriptionKey);

            ////最大送信ペイロード
            o_datalist.Add(cb_MaxSendPayload);

            ////中継動作
            o_datalist.Add(cb_RoutingMode);

            ////固定中継時の経由ノード
            o_datalist.Add(tb_NodeAdd01);
            // The relay node boxes and the other controls in this common block are the same
            // objects that k_datalist holds, so a value set through one list is seen through the
            // other. In o_datalist the three node boxes sit at indices 51 to 53.
            o_datalist.Add(tb_NodeAdd02);
            o_datalist.Add(tb_NodeAdd03);

            ////自動中継確立時の転送RSSI閾値
            o_datalist.Add(tb_AutoRSSI);

            ////ブロードキャストホップ設定
            o_datalist.Add(cb_BroudCast);

            ////受信RSSI出力
            o_datalist.Add(cb_OutputRSSI);

            ////走行制御ログ出力
            o_datalist.Add(debug_print.ToString());


            //*********************************************子機***************************************************

            ////子機ID
            k_datalist.Add(tb_K_KokiID);

            ////子機番号
            k_datalist.Add(cb_K_KokiNo);

            ////子機ブザー
            k_datalist.Add(cb_K_Buzzer);

            ////子機使用設定
            k_datalist.Add(koki_K_use.ToString());

            ////親機ID
            k_datalist.Add(tb_K_OyakiID);

            ////SOS受信時呼出し設定
            k_datalist.Add(cb_K_SosReceiveCall);

            ////子機送信遅延時間
            k_datalist.Add(tb_K_SendDelayTime);

            ////再送回数
            k_datalist.Add(cb_K_SendRetry);

            ////応答待ち時間(タイムアウト)
            k_datalist.Add(tb_K_WaitResTimeOut);

            ////SOSランプ停止判定時間
            k_datalist.Add(tb_K_SOSCansclTime);

            ////SOS送信回数
            k_datalist.Add(tb_K_SOSRetryCount);

            ////再送自動回数
            k_datalist.Add(cb_K_RetryAutoCount);

            ////応答待ち受け時間
            k_datalist.Add(tb_K_WaitReplyAutoTime);

            ////送出タイミング
            k_datalist.Add(tb_K_BroadCastTiming);

            ////加速度検出
            k_datalist.Add(cb_K_Accel);

            ////X軸加速度閾値
            k_datalist.Add(cb_K_AccelThresX);

            ////Y軸加速度閾値
            k_datalist.Add(cb_K_AccelThresY);

            ////Z軸加速度閾値
            k_datalist.Add(cb_K_AccelThresZ);

            ////補正値X軸
            k_datalist.Add(tb_K_AccelCorrectionX);

            ////補正値Y軸
            k_datalist.Add(tb_K_AccelCorrectionY);

            ////補正値Z軸
            k_datalist.Add(tb_K_AccelCorrectionZ);
            
            ////ジャイロセンサー警告条件
            k_datalist.Add( cb_K_gyro_alert_condition );
            
            ////ジャイロセンサー警告閾値(X,Y,Z)
            k_datalist.Add( tb_K_gyro_threshold_X );
            // The gyro threshold and offset boxes follow in X, Y, Z order, at zero-based indices
            // 22 to 24 and 25 to 27 of k_datalist.
            k_datalist.Add( tb_K_gyro_threshold_Y );
            k_datalist.Add( tb_K_gyro_threshold_Z );
			
			////ジャイロセンサー補正値(X,Y,Z)
			k_datalist.Add( tb_K_gyro_offset_X );
			k_datalist.Add( tb_K_gyro_offset_Y );
			k_datalist.Add( tb_K_gyro_offset_Z );

            ////強加速度閾値（３方向圧縮、ＸＹＺ）
            k_datalist.Add(cb_K_Accel_Composition_Threshold);

            ////静止状態判定時間（傾斜）
            k_datalist.Add(nud_K_Angle_Time);

            ////傾斜角度（傾斜）
            k_datalist.Add(nud_K_Angle_Threshold);

            ////転倒検出時間（転倒）
            k_datalist.Add(cb_K_Fall_Time);

            ////加速度閾値（転倒）
            k_datalist.Add(tb_K_Fall_Accel_Threshold);

            ////静止状態判定時間（転倒）
            k_datalist.Add(tb_K_Fall_End_Time);
            
            ////静止状態加速度閾値（転倒）
            k_datalist.Add(tb_K_Fall_End_Accel_Threshold);

            ////転落検出時間（転落）
            k_datalist.Add(cb_K_Slip_Time);

            ////加速度閾値（転落）
            k_datalist.Add(tb_K_Slip_Accel_Threshold);

            ////静止状態判定時間（転落）
            k_datalist.Add(tb_K_Slip_End_Time);
            
            ////静止状態加速度閾値
            k_datalist.Add(tb_K_Slip_End_Accel_Threshold);

            ////静止検出時間
            k_datalist.Add(cb_K_Moveless_Time);

            ////静置加速度閾値
            k_datalist.Add(tb_K_Moveless_Accel_Threshold);
            
            ////接続要求送信可否
            k_datalist.Add(cb_K_ConnectRequest);
            
            ////小型機接続要求GPS絞込
            k_datalist.Add(cb_K_GpsInfoReduction);

            ////接続要求送信周期
            k_datalist.Add(tb_K_ConnectPeriod);

            ////接続確認応答最大待ち時間
            k_datalist.Add(tb_K_ConnectWaitTimeout);

            ////低電圧状態検出
            k_datalist.Add(cb_K_LowBattery);

            ////低電圧チェック周期
            k_datalist.Add(tb_K_LowBatteryCheckCycle);

            ////ログ出力
            k_datalist.Add(log_print.ToString());



            //*********************************************共通項目***************************************************
            ////PAN ID
            k_datalist.Add(tb_PANID);

            ////周波数CH
            k_datalist.Add(tb_FreqCH);

            ////送信フレーム計算値
            k_datalist.Add(cb_SumTime);

            ////送信電力
            k_datalist.Add(cb_SendRF);

            ////帯域
            k_datalist.Add(cb_BandWidth);
            
            ////SF
            k_datalist.Add(cb_SF);

            ////CR
            k_datalist.Add(cb_CondingRate);

            ////LowDataRateOptimize
            k_datalist.Add(cb_CondingOptimize);

            ////ACK送出指示
            k_datalist.Add(cb_ACKMode);

            ////ACK応答タイムアウト
            k_datalist.Add(cb_ACKTimeOut);

            ////ACK再送リトライ回数
            k_datalist.Add(cb_ACKRetryCount);

            ////キャリアセンス有無
            k_datalist.Add(cb_CarrierSense);

            ////キャリアセンスリトライ回数
            k_datalist.Add(cb_CarrierSenseRetry);

            ////キャリアセンスタイムアウト
            k_datalist.Add(cb_CarrierSenseTimeOut);

            ////暗号化有無
            k_datalist.Add(cb_Encription);

            ////暗号化キー
            k_datalist.Add(tb_EncriptionKey);

            ////最大送信ペイロード
            k_datalist.Add(cb_MaxSendPayload);

            ////中継動作
            k_datalist.Add(cb_RoutingMode);

            ////固定中継時の経由ノード
            k_datalist.Add(tb_NodeAdd01);
            // The common block in k_datalist starts at index 48, 15 later than its start at 33 in
            // o_datalist, so the same control has a different index in each list. Here the node
            // boxes are at 66 to 68.
            k_datalist.Add(tb_NodeAdd02);
            k_datalist.Add(tb_NodeAdd03);

            ////自動中継確立時の転送RSSI閾値
            k_datalist.Add(tb_AutoRSSI);

            ////ブロードキャストホップ設定
            k_datalist.Add(cb_BroudCast);

            ////受信RSSI出力
            k_datalist.Add(cb_OutputRSSI);

            ////走行制御ログ出力
            k_datalist.Add(debug_print.ToString());

            //*********************************************沼知きゃん***************************************************
            mb_datalist.Add(tb_M_MailBoxID);            //メルボックスID
            // Unlike the other two lists, every Add call in this method puts a control into
            // mb_datalist, not a string copy.
            mb_datalist.Add(cb_M_BuzzerEnable);         //ブザー音有効設定
            mb_datalist.Add(cb_M_PowerSaveLevel);       //パワーセーブレベル
            mb_datalist.Add(tb_M_NtpIPAddr);            //NTP
            mb_datalist.Add(cb_M_LED_DispTime);         //LED
            mb_datalist.Add(tb_M_Target_Use);           //送信先種別
            mb_datalist.Add(tb_M_TargetId);             //接続先ID
            mb_datalist.Add(tb_M_Send_Delay_Time);      //送信遅延制限時間
            mb_datalist.Add(cb_M_Retry_Count);          //再送回数
            mb_datalist.Add(tb_M_Wait_Reply_Time);      //応答待ち時間
            mb_datalist.Add(cb_M_Retry_Auto_Count);     //送信データ割込み回数
            mb_datalist.Add(tb_M_Wait_Reply_Auto_Time); //送信データ割込み周期
            mb_datalist.Add(tb_M_Data_Send_Cycle);      //データ送信間隔
            mb_datalist.Add(tb_M_Connect_Check_Cycle);  //接続確認周期
            mb_datalist.Add(cb_M_LowBattery_Threshold); //低電圧検出閾値
            mb_datalist.Add(tb_M_Connect_Check_Wait_Cycle);  //接続確認タイムアウト時間
            mb_datalist.Add(tb_M_LowBattery_Check_Cycle);  //低電圧チェック周期
            // The mailbox has its own PAN ID, frequency and link controls, so editing the shared
            // tb_PANID or tb_FreqCH does not change these.
            mb_datalist.Add(tb_M_PANID);                    //PAN ID
            mb_datalist.Add(tb_M_FreqCH);                   //周波数CH
            mb_datalist.Add(cb_M_SumTime);                  //送信フレーム計算値
            mb_datalist.Add(cb_M_SendRF);                  //送信電力
            mb_datalist.Add(cb_M_BandWidth);                //帯域リンク
            mb_datalist.Add(cb_M_SF);                       //SF
            mb_datalist.Add(cb_M_CondingRate);              //CR
            mb_datalist.Add(cb_M_CondingOptimize);          //LowDataRateOptimize
            mb_datalist.Add(cb_M_ACKMode);                  //ACK送出指示
            mb_datalist.Add(cb_M_ACKTimeOut);               //ACK応答タイムアウト
            mb_datalist.Add(cb_M_CarrierSense);              //キャリアセンス有無
            mb_datalist.Add(cb_M_CarrierSenseRetry);        //キャリアセンスリトライ回数
            mb_datalist.Add(cb_M_CarrierSenseTimeOut);      //キャリアセンスタイムアウト
            mb_datalist.Add(cb_M_Encription);               //暗号化有無
            mb_datalist.Add(tb_M_EncriptionKey);            //暗号化キー
            mb_datalist.Add(cb_M_MaxSendPayload);           //最大送信ペイロード
            mb_datalist.Add(cb_M_LowLevelNoiseFilter);      //受信データフィルタ設定
            mb_datalist.Add(cb_M_RoutingMode);              //中継動作
            mb_datalist.Add(tb_M_NodeAdd01);                    //固定中継時の経由ノード1
            mb_datalist.Add(tb_M_NodeAdd02);                    //固定中継時の経由ノード2
            mb_datalist.Add(tb_M_NodeAdd03);                    //固定中継時の経由ノード3
            mb_datalist.Add(tb_M_AutoRSSI);                 //自動中継確立時の転送RSSI閾値
            mb_datalist.Add(cb_M_BroudCast);                //ブロードキャストホップ設定
            mb_datalist.Add(cb_M_RelayCount);               //中継回数
            mb_datalist.Add(cb_M_ParentRelaySel);           //親ノード選択
            mb_datalist.Add(cb_M_OutputRSSI);               //受信RSSI出力
            mb_datalist.Add(tb_M_Output_Rcv_Len);           //受信モジュール通信ログ：受信データ長出力
            mb_datalist.Add(tb_M_Output_Rcv_Code);          //受信モジュール通信ログ：受信データ内容出力
            mb_datalist.Add(tb_M_Debug_Print);              //沼知子機動作ログ出力
            mb_datalist.Add(tb_M_apn);                      //アクセスポイント名
            mb_datalist.Add(cb_M_lte_auth);                 //認証方式
            mb_datalist.Add(tb_M_lte_user);                     //ユーザ名
            mb_datalist.Add(tb_M_lte_pass);                     //PW
            mb_datalist.Add(tb_M_lte_ante_cycle);               //アンテナレベル通知間隔
            mb_datalist.Add(cb_M_power_save);               //省電力機能
            mb_datalist.Add(cb_M_lte_resume);               //回線復旧機能
            mb_datalist.Add(tb_M_smtp_serv_addr);               //メール送信サーバアドレス
            mb_datalist.Add(tb_M_smtp_serv_user);               //メール送信サーバユーザ
            mb_datalist.Add(tb_M_smtp_serv_pass);               //メール送信サーバパスワード
            mb_datalist.Add(tb_M_smtp_serv_port);               //メール送信サーバポート番号
            mb_datalist.Add(tb_M_pop_serv_addr);                //メール受信サーバアドレス
            mb_datalist.Add(tb_M_pop_serv_user);                //メール受信サーバユーザ
            mb_datalist.Add(tb_M_pop_serv_pass);                //メール受信サーバパスワード
            mb_datalist.Add(tb_M_pop_serv_port);                //メール受信サーバポート番号
            mb_datalist.Add(tb_M_test_serv_addr);               //動作確認サーバアドレス
            mb_datalist.Add(tb_M_test_serv_user);               //動作確認サーバユーザ
            mb_datalist.Add(tb_M_test_serv_pass);               //動作確認サーバパスワード
            mb_datalist.Add(tb_M_test_serv_port);               //動作確認サーバポート番号
            mb_datalist.Add(tb_M_SmtpFromAddr);
            //I00_定型メールの項目を追加
            sndmsgform.InitItemList(mb_datalist);
            // These three entries are added after the InitItemList call, so their indices move by
            // however many items that call appends.
            mb_datalist.Add(tb_M_RecvMailCycle);                //メール受信周期
            mb_datalist.Add(tb_M_Retry_Send_Interval);           //通信リトライ送信間隔
            mb_datalist.Add(tb_M_Retry_Send_Mail);               //メール送信リトライ回数

        }

        /// <summary>
        /// 入力エリアの文字色を黒に変更する
        /// </summary>
        /// <param name="o_list">親機各種データ格納配列</param>
        /// <param name="k_list">子機各種データ格納配列</param>
        void ChangeFontColor(List<object> o_list, List<object> k_list)
        {
            ////親機FormのデータからFontの色を変更する
            for (int i = 0; i < o_list.Count; i++)
            {
                // Compares the runtime type name exactly. The string entries copied from
                // koki_O_use, log_print and debug_print match no branch and are skipped, and a
                // class derived from TextBox or ComboBox would be skipped too.
                string ctrl_type = o_list[i].GetType().ToString();
                if (ctrl_type == typeof(TextBox).ToString())
                {
                    ((TextBox)o_list[i]).ForeColor = Color.Black;
                }
                else if (ctrl_type == typeof(ComboBox).ToString())
                {
                    ((ComboBox)o_list[i]).ForeColor = Color.Black;
                }
                else if (ctrl_type == typeof(NumericUpDown).ToString())
                {
                    ((NumericUpDown)o_list[i]).ForeColor = Color.Black;
                }
            }

            ////子機FormのデータからFontの色を変更する
            for (int i = 0; i < k_list.Count; i++)
            {
                // This loop uses the same exact-type test. The 25 shared communication controls
                // were already turned black by the first loop and are simply set to black again.
                string ctrl_type = k_list[i].GetType().ToString();
                if (ctrl_type == typeof(TextBox).ToString())
                {
                    ((TextBox)k_list[i]).ForeColor = Color.Black;
                }
                else if (ctrl_type == typeof(ComboBox).ToString())
                {
                    ((ComboBox)k_list[i]).ForeColor = Color.Black;
                }
                else if (ctrl_type == typeof(NumericUpDown).ToString())
                {
                    ((NumericUpDown)k_list[i]).ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// ボタンを有効にする
        /// </summary>
        void All_ButtonOn()
        {
            // Enables exactly the five buttons that All_ButtonOff disables, so the two methods
            // mirror each other and leave every other control as it is.
            bt_receive.Enabled = true;
            bt_disconnect.Enabled = true;
            bt_initializedata.Enabled = true;
            bt_savefile.Enabled = true;
            bt_openfile.Enabled = true;
        }

        /// <summary>
        /// ボタンを無効にする
        /// </summary>
        void All_ButtonOff()
        {
            // No previous state is saved here, so a later All_ButtonOn re-enables all five buttons
            // regardless of how each was before.
            bt_receive.Enabled = false;
            bt_disconnect.Enabled = false;
            bt_initializedata.Enabled = false;
            bt_savefile.Enabled = false;
            bt_openfile.Enabled = false;
        }

        /// <summary>
        /// 入力エリアの文字色を黒に変更する
        /// </summary>
        void FontCheck()
        {
            // Only the parent and child lists are passed, so the mailbox controls in mb_datalist
            // keep whatever colour they have.
            ChangeFontColor(o_datalist, k_datalist);
        }
        
        /// <summary>
        /// When umode is 0, this enables the parent-only DI, DO and connection-timeout controls and
        /// disables the child sensor and SOS-call controls. Any other umode does the reverse. Each
        /// named control is set in both branches, so one call after a mode change fully switches
        /// the state, and shared communication controls are not touched.
        /// </summary>
        void SelectOption()
        {
            if (umode == 0)
            {
                cb_O_di_type_ch1.Enabled = true;
                cb_O_di_type_ch2.Enabled = true;
                cb_O_do_type_ch1.Enabled = true;
                cb_O_do_type_ch2.Enabled = true;
                cb_O_di_func_ch1.Enabled = true;
                cb_O_di_func_ch2.Enabled = true;
                cb_O_do_func_ch1.Enabled = true;
                cb_O_do_func_ch2.Enabled = true;
                cb_O_ConConnectOverAlertKinds.Enabled = true;
                tb_O_ConConnectOverTime.Enabled = true;

                //強加速度閾値（３方向圧縮、ＸＹＺ）
                cb_K_Accel_Composition_Threshold.Enabled = false;

                //X,Y,Z軸加速度閾値
                cb_K_AccelThresX.Enabled = false;
                cb_K_AccelThresY.Enabled = false;
                cb_K_AccelThresZ.Enabled = false;
                
                //加速度検出
                cb_K_Accel.Enabled = false;
                
                //転倒検出時間（転倒）
                cb_K_Fall_Time.Enabled = false;

                //転落検出時間（転落）
                cb_K_Slip_Time.Enabled = false;

                //静止検出時間
                cb_K_Moveless_Time.Enabled = false;

                //静止状態判定時間（傾斜）
                nud_K_Angle_Time.Enabled = false;

                //傾斜角度（傾斜）
                nud_K_Angle_Threshold.Enabled = false;

                cb_K_SosReceiveCall.Enabled = false;

            }
            else
            {

                cb_O_di_type_ch1.Enabled = false;
                cb_O_di_type_ch2.Enabled = false;
                cb_O_do_type_ch1.Enabled = false;
                cb_O_do_type_ch2.Enabled = false;
                cb_O_di_func_ch1.Enabled = false;
                cb_O_di_func_ch2.Enabled = false;
                cb_O_do_func_ch1.Enabled = false;
                cb_O_do_func_ch2.Enabled = false;
                cb_O_ConConnectOverAlertKinds.Enabled = false;
                tb_O_ConConnectOverTime.Enabled = false;

                //強加速度閾値（３方向圧縮、ＸＹＺ）
                cb_K_Accel_Composition_Threshold.Enabled = true;

                //X,Y,Z軸加速度閾値
                cb_K_AccelThresX.Enabled = true;
                cb_K_AccelThresY.Enabled = true;
                cb_K_AccelThresZ.Enabled = true;

                //加速度検出
                cb_K_Accel.Enabled = true;

                //転倒検出時間（転倒）
                cb_K_Fall_Time.Enabled = true;

                //転落検出時間（転落）
                cb_K_Slip_Time.Enabled = true;

                //静止検出時間
                cb_K_Moveless_Time.Enabled = true;

                //静止状態判定時間（傾斜）
                nud_K_Angle_Time.Enabled = true;

                //傾斜角度（傾斜）
                nud_K_Angle_Threshold.Enabled = true;

                cb_K_SosReceiveCall.Enabled = true;
                
            }
            
            
        }

        /// <summary>
        /// 数値入力のみに制限し入力チェックを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_Digit03_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            ////IDのみ最大桁数3バイト
            ((System.Windows.Forms.TextBox)sender).MaxLength = 3;
            
            // Control characters such as Backspace are let through so editing still works.
            // MaxLength, set just above on every key press, caps the box at 3 characters from the
            // first key press onward.
            if( Char.IsControl( e.KeyChar ) )
            {
                ////BackSpaceキーは有効
                e.Handled = false;
                return;
            }
            else if( Char.IsDigit( e.KeyChar ) )
            {
                ////半角数値[0-9]のときは有効
                e.Handled = false;
                return;
            }
            ////それ以外の文字が入力された時は入力を無効にする
            e.Handled = true;
        }

        private void tb_Digit03_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// 使用不可部品（コンボボックス）を操作させない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_NOUSE_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Marks every typed character as handled, so typing text into the combo box has no
            // effect. Arrow keys and mouse selection do not raise KeyPress and are not blocked
            // here.
            e.Handled = true;
        }

        /// <summary>
        /// 基地局アンテナ更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tm_antenna_Tick( object sender, EventArgs e )
        {
            // Successive ticks show frames 01, 02, 03 and then 00 before wrapping to step 0. A
            // tm_anime_flg outside 0 to 3 matches no case, so the image would stop changing.
            switch( tm_anime_flg ) {
            case 0:
                pb_M_antenna.Image = Keikoku_Kitutuki_App.Properties.Resources.LTE_antenna_01;
                tm_anime_flg = 1;           //1に更新
                break;
            case 1:
                pb_M_antenna.Image = Keikoku_Kitutuki_App.Properties.Resources.LTE_antenna_02;
                tm_anime_flg = 2;           //2に更新
                break;
            case 2:
                pb_M_antenna.Image = Keikoku_Kitutuki_App.Properties.Resources.LTE_antenna_03;
                tm_anime_flg = 3;
                break;
            case 3:
                // Frame 00 closes the cycle, and resetting to 0 makes the next tick show frame 01
                // again.
                pb_M_antenna.Image = Keikoku_Kitutuki_App.Properties.Resources.LTE_antenna_00;
                tm_anime_flg = 0;           //0に更新
                break;
            }
        }
    }
}
