namespace Zalterel.Power.ProductManagementPlatform.PlatformUI.FTB
{
    partial class PV_Test_History_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV_Test_History_Form));
            this.button17 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.doubleBufferListView1 = new DoubleBufferListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // button17
            // 
            this.button17.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.button17, "button17");
            this.button17.ForeColor = System.Drawing.Color.White;
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // doubleBufferListView1
            // 
            this.doubleBufferListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.doubleBufferListView1.FullRowSelect = true;
            this.doubleBufferListView1.GridLines = true;
            resources.ApplyResources(this.doubleBufferListView1, "doubleBufferListView1");
            this.doubleBufferListView1.Name = "doubleBufferListView1";
            this.doubleBufferListView1.UseCompatibleStateImageBehavior = false;
            this.doubleBufferListView1.View = System.Windows.Forms.View.Details;
            this.doubleBufferListView1.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.doubleBufferListView1_SearchForVirtualItem);
            this.doubleBufferListView1.SelectedIndexChanged += new System.EventHandler(this.doubleBufferListView1_SelectedIndexChanged);
            this.doubleBufferListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.doubleBufferListView1_MouseDoubleClick);
            // 
            // columnHeaders
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // PV_Test_History_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferListView1);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PV_Test_History_Form";
            this.Load += new System.EventHandler(this.PV_Test_History_Form_Load);
            this.ResumeLayout(false);

        }

        private DoubleBufferListView doubleBufferListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
    }
}
