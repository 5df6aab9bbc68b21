using System.Drawing;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    partial class FTB_SEQ_EDIT_FORM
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.button2 = new Button();
            this.richTextBox1 = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 20);
            this.label1.Text = "序列文件号:";
            this.numericUpDown1.Location = new Point(170, 12);
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(120, 21);
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(150, 20);
            this.label2.Text = "循环次数:";
            this.textBox1.Location = new Point(170, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(120, 21);
            this.label3.Location = new Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(150, 20);
            this.label3.Text = "链接文件号:";
            this.textBox2.Location = new Point(170, 72);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(120, 21);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { HeaderText = "电压(V)" },
                new DataGridViewTextBoxColumn { HeaderText = "源电流(A)" },
                new DataGridViewTextBoxColumn { HeaderText = "源功率(W)" },
                new DataGridViewTextBoxColumn { HeaderText = "载电流(A)" },
                new DataGridViewTextBoxColumn { HeaderText = "载功率(W)" },
                new DataGridViewTextBoxColumn { HeaderText = "时间(s)" } });
            this.dataGridView1.Location = new Point(12, 102);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(660, 240);
            this.button1.Location = new Point(422, 350);
            this.button1.Name = "button1";
            this.button1.Size = new Size(120, 27);
            this.button1.Text = "读取";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new Point(552, 350);
            this.button2.Name = "button2";
            this.button2.Size = new Size(120, 27);
            this.button2.Text = "保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.richTextBox1.Location = new Point(12, 385);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(660, 90);
            this.richTextBox1.Text = "";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 487);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FTB_SEQ_EDIT_FORM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "序列编辑";
            this.Load += new System.EventHandler(this.FTB_SEQ_EDIT_FORM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private NumericUpDown numericUpDown1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private TextBox textBox2;
        private DataGridView dataGridView1;
        private Button button1;
        private Button button2;
        private RichTextBox richTextBox1;
    }
}
