namespace Keikoku_Kitutuki_App
{
    partial class InitForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.l_init = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_init
            // 
            this.l_init.AutoSize = true;
            this.l_init.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.l_init.Location = new System.Drawing.Point(51, 22);
            this.l_init.Name = "l_init";
            this.l_init.Size = new System.Drawing.Size(132, 16);
            this.l_init.TabIndex = 2;
            this.l_init.Text = "初期化中です。。。";
            // 
            // InitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 61);
            this.Controls.Add(this.l_init);
            this.MaximumSize = new System.Drawing.Size(230, 100);
            this.MinimumSize = new System.Drawing.Size(230, 100);
            this.Name = "InitForm";
            this.Text = "初期化";
            this.Load += new System.EventHandler(this.InitForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_init;
    }
}
