namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    partial class Get_Data_FreqSetForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = LanguageText.Get("采样周期:", "採樣週期:", "Sampling period:");
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "100ms", "200ms", "1s", "5s", "10s", "30s", "60s" });
            this.comboBox1.Location = new System.Drawing.Point(130, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(130, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.Text = LanguageText.Get("确定", "確定", "OK");
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Get_Data_FreqSetForm
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(250, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Get_Data_FreqSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LanguageText.Get("采样频率设置", "採樣頻率設定", "Sampling rate");
            this.Load += new System.EventHandler(this.Get_Data_FreqSetForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
