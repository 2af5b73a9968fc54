/*
 * Shows a caller-supplied link label's current text and, on save, rewrites that label as a fixed
 * prefix plus the text box contents; cancel closes without changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Keikoku_Kitutuki_App {
    public class NameChangeForm : Form {     
        private LinkLabel ll_name;
        private string ch;
        private IContainer components;
        private Label l_BeforeName;
        private Label l_AfterName;
        private Label l_Name;
        private TextBox tb_Name;
        private Button bt_SaveName;
        private Button bt_CancelName;
        public NameChangeForm(LinkLabel ll_name) {
            InitializeComponent();
            // The label is kept by reference, so saving changes the caller's control directly.
            this.ll_name = ll_name;
            ch = "CH1：";
            l_Name.Text = ll_name.Text;
        }
        private void bt_SaveName_Click(object sender, EventArgs e) {
            // Prefix first, then the typed text; an empty box leaves only the prefix.
            ll_name.Text = ch;
            ll_name.Text += tb_Name.Text;

            Close();
        }

        private void bt_CancelName_Click(object sender, EventArgs e) {
            Close();
        }

        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it stays null here.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NameChangeForm));
            l_BeforeName = new Label();
            l_AfterName = new Label();
            l_Name = new Label();
            tb_Name = new TextBox();
            bt_SaveName = new Button();
            bt_CancelName = new Button();
            SuspendLayout();
            // 
            // l_BeforeName
            // 
            l_BeforeName.AutoSize = true;
            l_BeforeName.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            l_BeforeName.Location = new Point(21, 22);
            l_BeforeName.Name = "l_BeforeName";
            l_BeforeName.Size = new Size(82, 15);
            l_BeforeName.TabIndex = 0;
            l_BeforeName.Text = "＜変更前＞";
            // 
            // l_AfterName
            // 
            l_AfterName.AutoSize = true;
            l_AfterName.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            l_AfterName.Location = new Point(21, 58);
            l_AfterName.Name = "l_AfterName";
            l_AfterName.Size = new Size(82, 15);
            l_AfterName.TabIndex = 1;
            l_AfterName.Text = "＜変更後＞";
            // 
            // l_Name
            // 
            l_Name.AutoSize = true;
            l_Name.Location = new Point(109, 25);
            l_Name.Name = "l_Name";
            l_Name.Size = new Size(35, 12);
            l_Name.TabIndex = 2;
            l_Name.Text = "label2";
            // 
            // tb_Name
            // 
            tb_Name.Location = new Point(109, 54);
            tb_Name.Name = "tb_Name";
            tb_Name.Size = new Size(241, 19);
            tb_Name.TabIndex = 3;
            // 
            // bt_SaveName
            // 
            bt_SaveName.Location = new Point(176, 90);
            bt_SaveName.Name = "bt_SaveName";
            bt_SaveName.Size = new Size(75, 23);
            bt_SaveName.TabIndex = 4;
            bt_SaveName.Text = "保存";
            bt_SaveName.UseVisualStyleBackColor = true;
            bt_SaveName.Click += new EventHandler(bt_SaveName_Click);
            // 
            // bt_CancelName
            // 
            bt_CancelName.Location = new Point(275, 90);
            bt_CancelName.Name = "bt_CancelName";
            bt_CancelName.Size = new Size(75, 23);
            bt_CancelName.TabIndex = 5;
            bt_CancelName.Text = "キャンセル";
            bt_CancelName.UseVisualStyleBackColor = true;
            bt_CancelName.Click += new EventHandler(bt_CancelName_Click);
            // 
            // NameChangeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(362, 125);
            Controls.Add(bt_CancelName);
            Controls.Add(bt_SaveName);
            Controls.Add(tb_Name);
            Controls.Add(l_Name);
            Controls.Add(l_AfterName);
            Controls.Add(l_BeforeName);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NameChangeForm";
            Text = "名称変更";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
