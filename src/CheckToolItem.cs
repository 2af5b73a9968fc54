/*
 * Loads six pairs of on/off power-button images and uses them to show and switch each target
 * between use and unuse. A click on a power button flips that button's entry in the caller's
 * chgflg and koki_O_use arrays, swaps the matching picture in pb_nolist, and writes the use/unuse
 * constant into the caller's o_datalist through PB_ChangeConnectStatus. PB_Koki_ConnectStatus
 * applies a whole status array the same way. CheckToolItem_init must run before either method,
 * because both index the image lists by button number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    class CheckToolItem
    {
        /// <summary>
        /// Index n holds the "on" picture for button n+1: positions 0 to 4 are No1 to No5 and
        /// position 5 is Mail. It must stay aligned index for index with pb_off_powlist.
        /// </summary>
        List<Bitmap> pb_on_powlist = new List<Bitmap>();
        List<Bitmap> pb_off_powlist = new List<Bitmap>();

        /// <summary>
        /// 　パワーボタン画像リスト作成
        /// </summary>
        public void CheckToolItem_init()
        {
            // Add only appends, so a second call adds six more images while leaving indexes 0 to 5
            // as they were.
            pb_on_powlist.Add(Properties.Resources.No1_on_01);
            pb_on_powlist.Add(Properties.Resources.No2_on_01);
            pb_on_powlist.Add(Properties.Resources.No3_on_01);
            pb_on_powlist.Add(Properties.Resources.No4_on_01);
            pb_on_powlist.Add(Properties.Resources.No5_on_01);
            pb_on_powlist.Add(Properties.Resources.Mail_on_01);

            pb_off_powlist.Add(Properties.Resources.No1_off_01);
            pb_off_powlist.Add(Properties.Resources.No2_off_01);
            pb_off_powlist.Add(Properties.Resources.No3_off_01);
            pb_off_powlist.Add(Properties.Resources.No4_off_01);
            pb_off_powlist.Add(Properties.Resources.No5_off_01);
            pb_off_powlist.Add(Properties.Resources.Mail_off_01);
        }

        /// <summary>
        /// 　パワーボタンのイベント処理
        /// </summary>
        public void PB_CheckMouseEvent(Object sender, List<PictureBox> pb_nolist, byte eventid, byte[] chgflg, byte[] koki_O_use, List<object> o_datalist)
        {
            PictureBox picture = (PictureBox)sender;
            // The button number is the single digit at index 5 of the control's name. For example,
            // a sixth character of '3' gives no = 2 after the decrement. A name shorter than six
            // characters throws ArgumentOutOfRangeException and a non-digit throws
            // FormatException; a digit '0' wraps the byte to 255.
            byte no = byte.Parse(picture.Name.Substring(5, 1));
            no--;

            switch (eventid)
            {
                case 0: // MouseDownイベント
                    // Pressed look: the image changes and the control drops 2 pixels. The Click
                    // case lifts it by the same 2, so the two events must pair up to keep the
                    // button in place.
                    picture.Image = Properties.Resources.denngenn_on_01;
                    picture.Top += 2;
                    break;

                case 1: // Clickイベント
                    picture.Image = Properties.Resources.denngenn_01;
                    picture.Top -= 2;
                    // This toggles the state. Flag 0 becomes 1 and shows the "on" picture; any
                    // other value becomes 0 and shows "off". The picture changed is pb_nolist[no],
                    // not the clicked sender, and both flag arrays and o_datalist receive the same
                    // state.
                    if (chgflg[no] == 0)
                    {
                        pb_nolist[no].Image = pb_on_powlist[no];
                        chgflg[no] = 1;
                        koki_O_use[no] = 1;
                        PB_ChangeConnectStatus(no, chgflg[no], o_datalist);
                    }
                    else
                    {
                        pb_nolist[no].Image = pb_off_powlist[no];
                        chgflg[no] = 0;
                        koki_O_use[no] = 0;
                        PB_ChangeConnectStatus(no, chgflg[no], o_datalist);
                    }
                    break;
            }
        }

        /// <summary>
        /// 　パワーボタンの状態によるターゲット接続状態下記対応表
        /// </summary>
        public void PB_ChangeConnectStatus(byte no, byte chgflg, List<object> o_datalist)
        {
            // Button indexes 0 to 4 map to their OYAKI_KOKI0n_POS slots. Index 5 (Mail) and any
            // other value reach default and leave o_datalist unchanged. Any nonzero chgflg counts
            // as use.
            switch (no)
            {
                case 0:
                    if (chgflg == 0) { o_datalist[Define.OYAKI_KOKI01_POS] = Define.OYAKI_KOKI_UNUSE; }
                    else { o_datalist[Define.OYAKI_KOKI01_POS] = Define.OYAKI_KOKI_USE; }
                    break;
                case 1:
                    if (chgflg == 0) { o_datalist[Define.OYAKI_KOKI02_POS] = Define.OYAKI_KOKI_UNUSE; }
                    else { o_datalist[Define.OYAKI_KOKI02_POS] = Define.OYAKI_KOKI_USE; }
                    break;
                case 2:
                    if (chgflg == 0) { o_datalist[Define.OYAKI_KOKI03_POS] = Define.OYAKI_KOKI_UNUSE; }
                    else { o_datalist[Define.OYAKI_KOKI03_POS] = Define.OYAKI_KOKI_USE; }
                    break;
                case 3:
                    if (chgflg == 0) { o_datalist[Define.OYAKI_KOKI04_POS] = Define.OYAKI_KOKI_UNUSE; }
                    else { o_datalist[Define.OYAKI_KOKI04_POS] = Define.OYAKI_KOKI_USE; }
                    break;
                case 4:
                    if (chgflg == 0) { o_datalist[Define.OYAKI_KOKI05_POS] = Define.OYAKI_KOKI_UNUSE; }
                    else { o_datalist[Define.OYAKI_KOKI05_POS] = Define.OYAKI_KOKI_USE; }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 　ターゲットからのターゲット接続状態に応じてパワーボタンの画像を変える。
        /// </summary>
        ///  <param name="pb_nolist"></param>
        ///  <param name="koki_O_us"></param>
        ///  <param name="chgflg"></param>
        public void PB_Koki_ConnectStatus(List<PictureBox> pb_nolist, byte[] koki_O_us, byte[] chgflg, List<object> o_datalist)
        {
            byte no = 0;

            // The loop runs pb_nolist.Count times, so koki_O_us, chgflg and both image lists need
            // at least that many entries. A status of 0 means off, any other value means on, and
            // every slot of o_datalist is refreshed afterwards.
            for (no = 0; no < pb_nolist.Count; no++)
            {
                if (koki_O_us[no] == 0)
                {
                    pb_nolist[no].Image = pb_off_powlist[no];
                    chgflg[no] = 0;
                }
                else
                {
                    pb_nolist[no].Image = pb_on_powlist[no];
                    chgflg[no] = 1;
                }
                PB_ChangeConnectStatus(no, chgflg[no], o_datalist);
            }
        }
    }
}
