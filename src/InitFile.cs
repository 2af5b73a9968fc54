/*
 * Reads and writes one INI file through the Win32 profile functions, with the path fixed at
 * construction. A two-key indexer reads a value, empty when missing, and writes one. IniFileWrite
 * and IniFileRead copy seven name entries under the section "section" between that file and the
 * application settings. IniFileWrite(true) writes blanks for five names and a fixed label for the
 * two channel names, and IniFileWrite(false) writes the current settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Keikoku_Kitutuki_App
{
    class InitFile
    {
        /// <summary>
        /// Passed unchanged to every profile call, and set only by the constructor.
        /// </summary>
        private string filePath;

        /// <summary>
        /// 指定したセクションと キー に対応する文字列を INI ファイルから取得する。
        /// </summary>
        /// <param name="lpApplicationName">セクション</param>
        /// <param name="lpKeyName">キー</param>
        /// <param name="lpDefault">キーが存在しない場合にリターンする文字列</param>
        /// <param name="lpReturnedstring">取得した文字列が格納されるバッファ</param>
        /// <param name="nSize">取得した文字列バッファのサイズ</param>
        /// <param name="lpFileName">INI ファイルのフルパス</param>
        /// <returns>lpReturnedstring バッファにコピーされた文字列の長さ</returns>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnedstring,
            int nSize,
            string lpFileName);

        /// <summary>
        /// INI ファイルにキーが存在しない場合にINI ファイルにキーを作成する。
        /// </summary>
        /// <param name="lpApplicationName">セクション</param>
        /// <param name="lpKeyName">キー</param>
        /// <param name="lpstring">キーを作成する文字列</param>
        /// <param name="lpFileName">キーを書き込む INI ファイルのフルパス</param>
        /// <returns>0以外：成功、0：失敗</returns>
        [DllImport("kernel32.dll")]
        private static extern Int32 WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName);

        public InitFile(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// INIファイルにキーが存在しない場合にINIファイルにキーを作成、または既存のキーの値に上書きする。
        /// </summary>
        public string this[string section, string key]
        {
            set
            {
                // value is declared string, so this test only guards against null. On null,
                // GetType throws NullReferenceException before anything is written. The API's
                // return value is ignored, so a failed write goes unreported.
                if (value.GetType() == typeof(string))
                {
                    WritePrivateProfileString(section, key, value, this.filePath);
                }
            }
            get
            {
                // The buffer holds 255 characters, and the API truncates longer values.
                // string.Empty is the default, so a missing key, section or file reads as empty.
                // The returned length is ignored.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(255);
                GetPrivateProfileString(section, key, string.Empty, sb, sb.Capacity, this.filePath);
                return sb.ToString();
            }
        }
        /// <summary>
        /// 　名前情報をiniファイルに書き込む
        /// </summary>
        /// <param name="initflg"></param>
        public void IniFileWrite(bool initflg)
        {
            // true resets the file to blank names and the fixed channel label. false persists
            // whatever the settings currently hold.
            if (initflg == true)
            {
                this["section", "NANE01"] = ""; 
                this["section", "NANE02"] = ""; 
                this["section", "NANE03"] = ""; 
                this["section", "NANE04"] = ""; 
                this["section", "NANE05"] = ""; 
                this["section", "DICH01_NAME"] = "CH1：予備";
                this["section", "DOCH01_NAME"] = "CH1：予備";
            }
            else
            {
                this["section", "NANE01"] = Properties.Settings.Default.name01;
                this["section", "NANE02"] = Properties.Settings.Default.name02;
                this["section", "NANE03"] = Properties.Settings.Default.name03;
                this["section", "NANE04"] = Properties.Settings.Default.name04;
                this["section", "NANE05"] = Properties.Settings.Default.name05;
                this["section", "DICH01_NAME"] = Properties.Settings.Default.dich01_name;
                this["section", "DOCH01_NAME"] = Properties.Settings.Default.doch01_name;
            }
        }

        /// <summary>
        /// 　名前情報をiniファイルから変数に読み込む
        /// </summary>
        public bool IniFileRead()
        {
            bool initflg = false;
            // All seven reads must finish for true to come back. Only ArgumentOutOfRangeException
            // is caught, and any other exception propagates. The settings are assigned but not
            // saved here.
            try
            {
                Properties.Settings.Default.name01 = this["section", "NANE01"];
                Properties.Settings.Default.name02 = this["section", "NANE02"];
                Properties.Settings.Default.name03 = this["section", "NANE03"];
                Properties.Settings.Default.name04 = this["section", "NANE04"];
                Properties.Settings.Default.name05 = this["section", "NANE05"];
                Properties.Settings.Default.dich01_name = this["section", "DICH01_NAME"];
                Properties.Settings.Default.doch01_name = this["section", "DOCH01_NAME"];
                initflg = true;
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            return initflg;
        }
    }
}
