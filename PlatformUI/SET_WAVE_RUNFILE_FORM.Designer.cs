namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    partial class SET_WAVE_RUNFILE_FORM
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button button1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = LanguageText.Get("运行波形文件号:", "運行波形檔案號:", "Wave file to run:");
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(150, 15);
            this.numericUpDown1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(150, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.Text = LanguageText.Get("确定", "確定", "OK");
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SET_WAVE_RUNFILE_FORM
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(250, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SET_WAVE_RUNFILE_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LanguageText.Get("波形运行文件", "波形運行檔案", "Wave run file");
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
