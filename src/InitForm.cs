/*
 * Shows an "initializing" notice. Load inverts ControlBox, which the designer leaves at its
 * default of true, so the close box is hidden. FormClose closes the form.
 */
using System;
using System.Windows.Forms;
namespace Keikoku_Kitutuki_App
{
    public partial class InitForm : Form
    {
        public InitForm()
        {
            InitializeComponent();
        }
        MainForm mainform = new MainForm();
        /// <summary>
        /// 　閉じるボタンの表示を切り替える
        /// </summary>
        private void InitForm_Load(object sender, EventArgs e)
        {
            ControlBox = !ControlBox;
        }

        public void FormClose()
        {
            this.Close();
        }
    }
}
