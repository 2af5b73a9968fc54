/*
 * Collects the fixed values a serial-port settings tool works with: the port parameters (38400
 * baud, 8 data bits, one stop bit, no parity, using the System.IO.Ports enums), a run of index
 * numbers for check-data items, the single-character commands sent to the device, the key names
 * and whole response lines expected back, option prefixes ending in '=', control name strings, and
 * a few position and mode numbers. Every member is a public const on a static class, so there is
 * no state, no instance and no required call order; other code only reads the names. Because C#
 * copies a const value into each place that uses it when that code is compiled, editing a value
 * here reaches only code rebuilt against it.
 */
using System.IO.Ports;

namespace Keikoku_Kitutuki_App
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited. Most response constants end in
    /// a carriage return, so a received line compared against them must keep its '\r' rather than
    /// be trimmed. RESP_MAINTENANCE and the reply key strings carry none, and every string
    /// comparison against them is exact, including letter case.
    /// </summary>
    public static class Define
    {
        //---------------------------------------
        //シリアル通信
        //---------------------------------------
        //通信速度
        public const int SERIAL_BAUDRATE = 38400;
        //データビット長
        public const int SERIAL_DATABITS = 8;
        //ストップビット長
        public const StopBits SERIAL_STOPBITS = StopBits.One;
        //パリティ
        public const Parity SERIAL_PARITY = Parity.None;

        //設定値のデータまでのヘッダ部分のバイト数
        //                           CMD SP DATA
        public const int CHECK_DATA_O_ID = 0;             //1 1 XX : 親機定義のID
        /// <summary>
        /// The check-data indices climb by exactly one from CHECK_DATA_O_ID at 0, so each item has
        /// its own number. Inserting a new item in the middle means shifting every later value by
        /// hand, and that changes which item each later number names.
        /// </summary>
        public const int CHECK_DATA_USE = 1;              //1 1 X  : 1: 使用 0: 未使用
        public const int CHECK_DATA_SDLY = 2;             //1 1 XX : 送信ディレイ
        public const int CHECK_DATA_TIMEOUT = 3;          //1 1 XX     : 子機定義のタイムアウト時間
        /// <summary>
        /// L_RANGE and L_THOLD sit next to each other at 4 and 5; they are separate slots, so one
        /// value does not cover both.
        /// </summary>
        public const int CHECK_DATA_L_RANGE = 4;          //1 1 XX : この範囲内なら送信
        public const int CHECK_DATA_L_THOLD = 5;          //1 1 XX : この値以上なら送信
        /// <summary>
        /// K_ID at 6 and O_ID at 0 are separate indices even though both refer to an ID, so code
        /// using one cannot stand in for the other.
        /// </summary>
        public const int CHECK_DATA_K_ID = 6;             //1 1 XX 子機定義のID
        public const int CHECK_DATA_SENSOR_OFF = 7;       //1 1 X  : 0:標準対応 1:SENSORデータ付加なし 2:SENSOR OFFLINEの介助データを後で送信
        /// <summary>
        /// PANID holds 8, between SENSOR_OFF at 7 and FREQ_CH at 9. Removing this line would leave
        /// 8 unused rather than renumber the rest, because each value is written out by hand and
        /// not counted automatically.
        /// </summary>
        public const int CHECK_DATA_PANID = 8;            //1 1 XX 内側定義の無くていいかも
        public const int CHECK_DATA_FREQ_CH = 9;          //1 1 XX 送受信チャンネルの変更
        public const int CHECK_DATA_CS_TIMEOUT = 10;      //1 1 XX 
        /// <summary>
        /// KEY at 11 and RN_ADDR at 12 are plain ordinals like their neighbours; the numbers say
        /// nothing about the size of the data they stand for.
        /// </summary>
        public const int CHECK_DATA_KEY = 11;             //1 1 X  
        public const int CHECK_DATA_RN_ADDR = 12;         //1 1 X  
        public const int CHECK_DATA_A_RSSI = 13;          //1 1 XX 
        /// <summary>
        /// SOS_CAN_TIME and A_TIMEOUT have no note beside them but still take the next two numbers,
        /// 14 and 15, so the run stays unbroken.
        /// </summary>
        public const int CHECK_DATA_SOS_CAN_TIME = 14;
        public const int CHECK_DATA_A_TIMEOUT = 15;
        /// <summary>
        /// Values 16 to 22 keep the same step of one, continuing straight on from A_TIMEOUT at 15.
        /// </summary>
        public const int CHECK_DATA_TIME_END = 16;        //子機のTIME END
        public const int CHECK_DATA_FEA_TRESHOLD = 17;    //転倒終了加速度閾値
        /// <summary>
        /// The threshold indices follow declaration order, not any grouping by meaning: FEA is 17,
        /// SA 18, GYRO 19, STOP 20, and FA comes last at 21, even though it pairs with FEA.
        /// </summary>
        public const int CHECK_DATA_SA_TRESHOLD = 18;      //すべり落ち開始加速度閾値
        public const int CHECK_DATA_GYRO_TRESHOLD = 19;    //ジャイロ閾値
        public const int CHECK_DATA_STOP_TRESHOLD = 20;    //静止判定
        public const int CHECK_DATA_FA_TRESHOLD = 21;    //転倒開始加速度閾値
        /// <summary>
        /// BC_RES_DELAY_TM at 22 is the last index that carries the CHECK_DATA prefix.
        /// </summary>
        public const int CHECK_DATA_BC_RES_DELAY_TM = 22;//遅延応答時間
        /// <summary>
        /// The run ends at 23 even though this name leaves out DATA. A table sized to hold the
        /// whole run therefore needs 24 entries, 0 through 23.
        /// </summary>
        public const int CHECK_DIS_ART_INI_TM = 23;      //子機の切断チェックサイクル
        /// <summary>
        /// Set at 100, well past the highest check-data index of 23, so a test for this value can
        /// never be mistaken for a real item index. No value between 24 and 99 is defined.
        /// </summary>
        public const int CHECK_DATA_COMBO = 100;         //コンボボックスインデックス判断用

        //---------------------------------------
        //シリアル送信
        //---------------------------------------
        //コマンド メンテナンスモード  
        public const char CMD_MAINTENANCE = 'm';
        //コマンド リード
        public const char CMD_READ = 'r';
        //コマンド ライト
        public const char CMD_WRITE = 's';
        //コマンド  ライト終了
        public const char CMD_END = '.';
        //コマンド デフォルト値に設定
        public const char CMD_DEFAULT = 'd';
        //コマンド 終了
        public const char CMD_EXIT = 'e';
        //コマンド ファーム更新
        public const char CMD_FARMUPDATE = 'u';
        //コマンド LTEモジュールファーム更新
        public const char CMD_LTEUPDATE = 'l';
        //---------------------------------------
        //シリアル受信
        //---------------------------------------
        //返事の文字列 ID
        public const string REVSTR_ID = "my_id";
        //返事の文字列 ブザー
        public const string REVSTR_BUZER = "buzer_enable";
        //返事の文字列 送信先使用
        public const string REVSTR_TUSE_01 = "target_use[1]";
        //返事の文字列 送信先アドレス
        public const string REVSTR_TID_01 = "target_id[1]";
        //返事の文字列 送信ディレイ時間
        public const string REVSTR_SDT = "send_delay_time";
        //返事の文字列 リトライ回数
        public const string REVSTR_RCNT = "retry_count";
        //返事の文字列 返事のウェイト時
        public const string REVSTR_WRTIME = "wait_reply_time";
        //返事の文字列 オート起動時のリトライ時
        public const string REVSTR_RACNT = "retry_auto_count";
        //返事の文字列 オート起動時の返事のウェイト
        public const string REVSTR_WRATIME = "wait_reply_auto_time";
        //返事の文字列 DI機能
        public const string REVSTR_DI_00 = "di_type[0]";
        //返事の文字列 DI機能
        public const string REVSTR_DI_01 = "di_type[1]";
        //返事の文字列 DO機能
        public const string REVSTR_DO_00 = "do_type[0]";
        //返事の文字列 DO機能
        public const string REVSTR_DO_01 = "do_type[1]";
        //返事の文字列 CHECK生存確認間隔
        public const string REVSTR_C_CHK_CYCLE = "connect_check_cycle";
        //返事の文字列 バッテリー低下アンテナ切り替え閾値
        public const string REVSTR_LB_THOLD = "low_battery_threshold";
        //返事の文字列 バッテリー確認間隔
        public const string REVSTR_LB_CHK_CYCLE = "low_battery_check_cycle";
        //返事の文字列 ログ出力
        public const string REVSTR_LOG_P = "log_print";
        //返事の文字列 送信先使用
        public const string REVSTR_TUSE_02 = "target_use[2]";
        //返事の文字列 送信先アドレス
        public const string REVSTR_TID_02 = "target_id[2]";
        //返事の文字列 送信先使用
        public const string REVSTR_TUSE_03 = "target_use[3]";
        //返事の文字列 送信先アドレス
        public const string REVSTR_TID_03 = "target_id[3]";
        //返事の文字列 送信先使用
        public const string REVSTR_TUSE_04 = "target_use[4]";
        //返事の文字列 送信先アドレス
        public const string REVSTR_TID_04 = "target_id[4]";
        //返事の文字列 送信先使用
        public const string REVSTR_TUSE_05 = "target_use[5]";
        //返事の文字列 送信先アドレス
        public const string REVSTR_TID_05 = "target_id[5]";
        //返事の文字列 転送先機能
        public const string REVSTR_MBK = "mailbox_kind";
        //返事の文字列 転送先ID
        public const string REVSTR_MBID = "mailbox_id";     
        //返事の文字列 子機番号
        public const string REVSTR_CHILDNO = "child_no";
        //返事の文字列 送信間隔
        public const string REVSTR_SC_TM = "sos_cancel_time";
        //返事の文字列 再送信回数
        public const string REVSTR_RTY_SCNT = "retry_sos_count";
        //返事の文字列　加速度検知条件
        public const string REVSTR_ACL_ART_CON = "accel_alert_condition";
        //返事の文字列　加速度閾値X
        public const string REVSTR_ACL_THOLD_X = "accel_threshold[X]";
        //返事の文字列　加速度閾値Y
        public const string REVSTR_ACL_THOLD_Y = "accel_threshold[Y]";
        //返事の文字列　加速度閾値Z
        public const string REVSTR_ACL_THOLD_Z = "accel_threshold[Z]";
        //返事の文字列　加速度オフセットX
        public const string REVSTR_ACL_OFFSET_X = "accel_offset[X]";
        //返事の文字列　加速度オフセットY
        public const string REVSTR_ACL_OFFSET_Y = "accel_offset[Y]";
        //返事の文字列　加速度オフセットZ
        public const string REVSTR_ACL_OFFSET_Z = "accel_offset[Z]";
        //返事の文字列　ジャイロ検知条件
        public const string REVSTR_G_ART_CON = "gyro_alert_condition";
        //返事の文字列　ジャイロ閾値X
        public const string REVSTR_G_THOLD_X = "gyro_threshold[X]";
        //返事の文字列　ジャイロ閾値Y
        public const string REVSTR_G_THOLD_Y = "gyro_threshold[Y]";
        //返事の文字列　ジャイロ閾値Z
        public const string REVSTR_G_THOLD_Z = "gyro_threshold[Z]";
        //返事の文字列　ジャイロオフセットX
        public const string REVSTR_G_OFF_X = "gyro_offset[X]";
        //返事の文字列　ジャイロオフセットY
        public const string REVSTR_G_OFF_Y = "gyro_offset[Y]";
        //返事の文字列　ジャイロオフセットZ
        public const string REVSTR_G_OFF_Z = "gyro_offset[Z]";
        //返事の文字列　加速度合成閾値
        public const string REVSTR_ACL_COMP_THOLD = "accel_composition_threshold";
        //返事の文字列　角度検知開始時間
        public const string REVSTR_ANG_TM = "angle_time";
        //返事の文字列　角度検知閾値
        public const string REVSTR_ANG_THOLD = "angle_threshold";
        //返事の文字列　転倒検知開始時間
        public const string REVSTR_F_TM = "fall_time";
        //返事の文字列　転倒開始加速度閾値
        public const string REVSTR_F_ACL_THOLD = "fall_accel_threshold";
        //返事の文字列　転倒終了閾値時間
        public const string REVSTR_F_E_TM = "fall_end_time";
        //返事の文字列　転倒終了加速度閾値
        public const string REVSTR_F_E_ACL_THOLD = "fall_end_accel_threshold";
        //返事の文字列　すべり落ち開始時間
        public const string REVSTR_S_TM = "slip_time";
        //返事の文字列　すべり落ち開始加速度閾値
        public const string REVSTR_S_ACL_THOLD = "slip_accel_threshold";
        //返事の文字列　すべり落ち終了閾値時間
        public const string REVSTR_S_E_TM = "slip_end_time";
        //返事の文字列　すべり落ち終了加速度閾値
        public const string REVSTR_S_E_ACL_THOLD = "slip_end_accel_threshold";
        //返事の文字列　静止検知開始時間
        public const string REVSTR_ML_TM = "moveless_time";
        //返事の文字列　静止検知閾値
        public const string REVSTR_MLACL_THOLD = "moveless_accel_threshold";
        //返事の文字列　切断チェックのサイクル
        public const string REVSTR_C_CHK_W_CYC = "connect_check_wait_cycle";

        //送信ラベル用　転倒開始加速度閾値
        public const string REVSER_FA_THREASHOLD = "fall_accel_threshold";
        //送信ラベル用　転倒終了閾値時間 
        public const string REVSER_FE_TIME = "fall_end_time";
        //送信ラベル用　転倒終了加速度閾値
        public const string REVSER_FEA_THREASHOLD = "fall_end_accel_threshold";
        //送信ラベル用　すべり落ち開始加速度閾値
        public const string REVSER_SA_THREASHOLD = "slip_accel_threshold";
        //送信ラベル用　すべり落ち終了閾値時
        public const string REVSER_SE_TIME = "slip_end_time";
        //送信ラベル用　すべり落ち終了加速度閾値
        public const string REVSER_SEA_THREASHOLD = "slip_end_accel_threshold";
        //送信ラベル用　ジャイロ検知閾値X
        public const string REVSER_G_THREASHOLD_X = "gyro_threshold[X]";
        //送信ラベル用　ジャイロ検知閾値Y
        public const string REVSER_G_THREASHOLD_Y = "gyro_threshold[Y]";
        //送信ラベル用　ジャイロ検知閾値Z
        public const string REVSER_G_THREASHOLD_Z = "gyro_threshold[Z]";
        //送信ラベル用　静止検知閾値
        public const string REVSER_S_TRESASHOLD = "moveless_accel_threshold";
        //送信ラベル用　遅延応答時間
        public const string REVSER_BC_RES_DELAY_TM = "bc_rsp_delay_time";
        //送信ラベル用　切断チェックサイクル
        public const string REVSER_DIS_ART_INI_TM = "discon_alert_int_time";
        //返事の文字列　ネットワークID
        public const string REVSTR_GID = "group_id";
        //返事の文字列　帯域番号
        public const string REVSTR_FCH = "freq_ch";
        //返事の文字列 送信トータル時間制御
        public const string REVSTR_T_TM_CTRL = "total_time_control";
        //返事の文字列 送信出力
        public const string REVSTR_TPOW = "tx_power";
        //返事の文字列 BW設定
        public const string REVSTR_BW = "band_width";
        //返事の文字列 SF設定
        public const string REVSTR_FAC = "factor";
        //返事の文字列 FEC設定
        public const string REVSTR_ERR = "error_coding";
        //返事の文字列 最適化対象設定
        public const string REVSTR_OPZ = "optimize";
        //返事の文字列 ACKモード
        public const string REVSTR_AMODE = "ack_mode";
        //返事の文字列 ACKタイムアウト設定
        public const string REVSTR_ATM = "ack_timeout";
        //返事の文字列 ACKリトライ回数 
        public const string REVSTR_ARDY_CNT = "ack_retry_count";
        //返事の文字列 キャリアセンス設定
        public const string REVSTR_CRIR_SEN = "carrier_sense";
        //返事の文字列 CSリトライ回数
        public const string REVSTR_CS_RDY_CNT = "cs_retry_count";
        //返事の文字列 キャリアセンスタイムアウト時間
        public const string REVSTR_CS_TMOUT = "cs_timeout";
        //返事の文字列 暗号化
        public const string REVSTR_ENC = "encription";
        //返事の文字列　暗号化キー
        public const string REVSTR_AE_KEY = "ae_key";
        //返事の文字列 送信最大サイズ
        public const string REVSTR_MSEND_SZ = "max_send_size";
        //返事の文字列 ルーティング設定
        public const string REVSTR_ROU = "routing";
        //返事の文字列 送信先ノードアドレス1
        public const string REVSTR_RNODE_ADDR_01 = "relay_node_addr1";
        //返事の文字列 送信先ノードアドレス2
        public const string REVSTR_RNODE_ADDR_02 = "relay_node_addr2";
        //返事の文字列 送信先ノードアドレス3
        public const string REVSTR_RNODE_ADDR_03 = "relay_node_addr3";
        //返事の文字列  rssi閾値
        public const string REVSTR_RTHOLD = "rssi_threthold";
        //返事の文字列   BCホッピング
        public const string REVSTR_BC_HPING = "bc_hopping";
        //返事の文字列 RSSI出力
        public const string REVSTR_ROUT = "rssi_out";
        //返事の文字列 デバッグ出力
        public const string REVSTR_DEBPRI = "debug_print";

        //メンテナンスモード開始文字列
        public const string RESP_MAINTENANCE = "MaintenanceMode";
        //ライト、リード成功
        public const string RESP_SUCCESS = "FDL success.\r";
        //ライトデータが変わっている
        public const string RESP_SENDDATA_OK = "DataChanged\r";
        //ライトデータが変わってない
        public const string RESP_SENDDATA_NG = "DataChangeError\r";
        //デフォルト値に戻った
        public const string RESP_DEFAULT = "Defaulting\r";
        //デフォルト値に戻るのがエラー
        public const string RESP_DEFAULT_ERROR = "Defaulting error\r";
        //終了
        public const string RESP_EXIT = "Exit\r";
        //シリアルが開いたときに出る文字列
        public const string RESP_SERIAL_OPEN = "if press 'm' key, goto Maintenance mode\r";

        //ノードアドレス1
        public const string OPTION_NODE1 = "relay_node_addr1=";
        //ノードアドレス2
        public const string OPTION_NODE2 = "relay_node_addr2=";
        //ノードアドレス3
        public const string OPTION_NODE3 = "relay_node_addr3=";
        //送信ディレイ時間
        public const string OPTION_SENDDELAYTIME = "send_delay_time=";
        //バッテリー間隔
        public const string OPTION_LOWBATTERY_THRESHOLD = "low_battery_threshold=";
        //SOS解除送信間隔
        public const string OPTION_SOSCANSELTIME = "sos_cancel_time=";
        //暗号化キー
        public const string OPTION_ENCRIPTIONKEY = "ae_key=";
        //デバッグ出力
        public const string OPTION_DEBUGPRINT = "debug_print=";

        ///加速度溝ガ検知ON OFF
        public const string TOOL_ACCEL = "cb_K_Accel";
        //ノードアドレス1
        public const string TOOL_NODE1 = "tb_NodeAdd01";
        //ノードアドレス2
        public const string TOOL_NODE2 = "tb_NodeAdd02";
        //ノードアドレス3
        public const string TOOL_NODE3 = "tb_NodeAdd03";
        //暗号化キー
        public const string TOOL_ENCRIPTIONKEY= "tb_EncriptionKey";
        //band width
        public const string TOOL_BABD = "cb_BandWidth";
        //ルーティング
        public const string TOOL_ROUTING = "cb_RoutingMode";
        //ブロードキャスト
        public const string TOOL_BROUD = "cb_BroudCast";
        //加速度合成閾値
        public const string TOOL_ACCEL_COMP_THRESHOLD = "cb_K_Accel_Composition_Threshold";
        //加速度検知閾値X
        public const string TOOL_ACCEL_X = "cb_K_AccelThresX";
        //加速度検知閾値Y
        public const string TOOL_ACCEL_Y = "cb_K_AccelThresY";
        //加速度検知閾値Z
        public const string TOOL_ACCEL_Z = "cb_K_AccelThresZ";
        //転倒開始時間
        public const string TOOL_FALL_TIME = "cb_K_Fall_Time";
        //すべり落ち開始時間
        public const string TOOL_SLIP_TINE = "cb_K_Slip_Time";
        //静止検知検知時間
        public const string TOOL_MOVELESS_TIME = "cb_K_Moveless_Time";
        //角度検知開始時間
        public const string TOOL_ANGLE_TIME = "nud_K_Angle_Time";
        //角度検知閾値
        public const string TOOL_ANGLE_THRESHOLD = "nud_K_Angle_Threshold";
        //ACKタイムアウト時間
        public const string  TOOL_ACKTIMEOUT= "cb_ACKTimeOut";
        //キャリアセンスリトライ時間
        public const string TOOL_CAR_SNS_RETRY = "cb_CarrierSenseRetry";
        //転倒開始閾値時間
        public const string TOOL_FALL_ACCEL_THRESHOLD = "tb_K_Fall_Accel_Threshold";
        //転倒終時間
        public const string TOOL_FALLEND = "tb_K_Fall_End_Time";
        //すべり終時間
        public const string TOOL_SLIPEND = "tb_K_Slip_End_Time";
        //転倒終閾値時間
        public const string TOOL_FALLEND_ACCELTRESHOLD = "tb_K_Fall_End_Accel_Threshold";
        //すべり落ち開始閾値
        public const string TOOL_SLIPACCEL_TRESHOLD = "tb_K_Slip_Accel_Threshold";
        //すべり落ち終了閾値
        public const string TOOL_SLIPEND_ACCELTRESHOLD = "tb_K_Slip_End_Accel_Threshold";
        //ジャイロ検知閾値X
        public const string TOOL_GYRO_TRESHOLD_X = "tb_K_gyro_threshold_X";
        //ジャイロ検知閾値Y
        public const string TOOL_GYRO_TRESHOLD_Y = "tb_K_gyro_threshold_Y";
        //ジャイロ検知閾値Z
        public const string TOOL_GYRO_TRESHOLD_Z = "tb_K_gyro_threshold_Z";
        //ジャイロ検知ON OFF
        public const string TOOL_GYRO_ALERT = "cb_K_gyro_alert_condition";
        //SOS着信
        public const string TOOL_SOS_RECEIVECALL = "cb_K_SosReceiveCall";
        //接続要求
        public const string TOOL_CONNECT_REQUEST = "cb_K_ConnectRequest";
        //gps 機能
        public const string TOOL_GPSINFO_REDUCTION = "cb_K_GpsInfoReduction";
        //連続接続警告
        public const string TOOL_CONNECT_OVER_ALERTKINDS = "cb_O_ConConnectOverAlertKinds";
        //DI機能ch1
        public const string TOOL_DI_FUNC_CH1 = "cb_O_di_func_ch1";
        //DI機能ch2
        public const string TOOL_DI_FUNC_CH2 = "cb_O_di_func_ch2";
        //DO機能ch1
        public const string TOOL_DO_FUNC_CH1 = "cb_O_do_func_ch1";
        //DO機能ch2
        public const string TOOL_DO_FUNC_CH2 = "cb_O_do_func_ch2";
        //DI種別ch1
        public const string TOOL_DI_TYPE_CH1 = "cb_O_di_type_ch1";
        //DI種別ch2
        public const string TOOL_DI_TYPE_CH2 = "cb_O_di_type_ch2";
        //DO種別ch1
        public const string TOOL_DO_TYPE_CH1 = "cb_O_do_type_ch1";
        //DO種別ch2
        public const string TOOL_DO_TYPE_CH2 = "cb_O_do_type_ch2";
        //加速度閾値次へ送る
        public const string TOOL_MB_ACCEL = "cb_M_Accel";
        //ノードアドレス1次へ送る
        public const string TOOL_MB_NODE1 = "tb_M_NodeAdd01";
        //ノードアドレス2送る
        public const string TOOL_MB_NODE2 = "tb_M_NodeAdd02";
        //ノードアドレス3送る
        public const string TOOL_MB_NODE3 = "tb_M_NodeAdd03";
        //暗号化キー送る
        public const string TOOL_MB_ENCRIPTIONKEY = "tb_M_EncriptionKey";
        //band width次へ送る
        public const string TOOL_MB_BABD = "cb_M_BandWidth";
        //ルーティング次へ送る
        public const string TOOL_MB_ROUTING = "cb_M_RoutingMode";
        //ブロードキャスト次へ送る
        public const string TOOL_MB_BROUD = "cb_M_BroudCast";
        //加速度検知閾値X送る
        public const string TOOL_MB_ACCEL_X = "cb_M_AccelThresX";
        //加速度検知閾値Y送る
        public const string TOOL_MB_ACCEL_Y = "cb_M_AccelThresY";
        //加速度検知閾値Z送る
        public const string TOOL_MB_ACCEL_Z = "cb_M_AccelThresZ";
        //署名
        public const string TOOL_MB_SIGNATURE = "cb_M_Smtp_Signature";

        //親機項目タブの子機番号項目の位置
        public const int OYAKI_KOKI01_POS = 2;
        /// <summary>
        /// Child slot positions rise in steps of two from OYAKI_KOKI01_POS at 2, so slot n sits at
        /// 2 × n. For the third child that is 2 × 3 = 6, which matches OYAKI_KOKI03_POS. No odd
        /// position is named here.
        /// </summary>
        public const int OYAKI_KOKI02_POS = 4;
        /// <summary>
        /// Keeping the step at two means a slot's number can be recovered by halving its position,
        /// for example 6 / 2 = 3.
        /// </summary>
        public const int OYAKI_KOKI03_POS = 6;
        public const int OYAKI_KOKI04_POS = 8;
        /// <summary>
        /// The fifth and last position is 10; a sixth slot following the same rule would take 12.
        /// </summary>
        public const int OYAKI_KOKI05_POS = 10;

        //どちらもデフォルトの文字「1」
        public const string OYAKI_KOKI_USE = "1";
        //空白だとここ
        public const string OYAKI_KOKI_UNUSE = "0";
        /// <summary>
        /// The two mode values are 0 and 1 and differ from each other, so a mode held as an int can
        /// be tested against either name. OYAKI_KOKI_USE and OYAKI_KOKI_UNUSE above are the strings
        /// "1" and "0", not these ints, so they match only text, never a mode number.
        /// </summary>
        public const int STANDARD_MODE = 0;
        /// <summary>
        /// Any int other than 0 or 1 matches neither mode name, so a check against just these two
        /// leaves other values unhandled.
        /// </summary>
        public const int MAILBOX_MODE = 1;
        /// <summary>
        /// These int constants, 47 and 54, are unrelated in value, and nothing in this class ties
        /// them to the check-data indices or to each other.
        /// </summary>
        public const int OPTION_OYAKI_NUM = 47;
        /// <summary>
        /// As a const, this value cannot change while the program runs; a different figure needs an
        /// edit here and a rebuild of the code that reads it.
        /// </summary>
        public const int OPTION_KOKI_NUM = 54;
        /// <summary>
        /// Kept as a plain int like the values above it. It is fixed at build time just as the
        /// other constants are, and nothing in this class checks it against any other value.
        /// </summary>
        public const int SIGNATURE_LINE = 32;
    }
}
