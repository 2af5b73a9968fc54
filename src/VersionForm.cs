/*
 * Shows a dialog whose label gives the running assembly's version after a fixed title, with an OK
 * button that is also the accept button, so Enter closes it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App
{
    /// <summary>
    /// バージョン情報を表示する
    /// </summary>
    public class VersionForm : Form
    {
        private Label l_Version;
        private Button bt_OK;

        public VersionForm()
        {
            InitializeComponent();
            l_Version.Text = "警告きつつき設定  Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            l_Version = new Label();
            bt_OK = new Button();
            SuspendLayout();
            // 
            // l_Version
            // 
            l_Version.AutoSize = true;
            l_Version.Location = new Point(21, 22);
            l_Version.Name = "l_Version";
            // 
            // bt_OK
            // 
            bt_OK.Location = new Point(230, 55);
            bt_OK.Name = "bt_OK";
            bt_OK.Size = new Size(75, 23);
            bt_OK.Text = "OK";
            bt_OK.UseVisualStyleBackColor = true;
            bt_OK.Click += new EventHandler(bt_OK_Click);
            // 
            // VersionForm
            // 
            AcceptButton = bt_OK;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(320, 90);
            Controls.Add(bt_OK);
            Controls.Add(l_Version);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VersionForm";
            Text = "バージョン情報";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
