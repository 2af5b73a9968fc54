/*
 * Shows a fixed "connecting" notice; Load inverts ControlBox, which the designer sets to false, so
 * the close box appears, and FormClose closes it.
 */
using System;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    public partial class ConnectComplateFrom : Form
    {
        public ConnectComplateFrom()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 　閉じるボタンの表示を切り替える
        /// </summary>
        private void ConnectComplateFrom_Load(object sender, EventArgs e)
        {
            ControlBox = !ControlBox;
        }

        public void FormClose()
        {
            this.Close();
        }
    }
}
