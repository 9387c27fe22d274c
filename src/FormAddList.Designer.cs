namespace easyinvert
{
    partial class FormAddList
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.allMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.noneMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.invertMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.hiddenItemsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.okMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allMenu,
            this.noneMenu,
            this.invertMenu,
            this.tbSearch,
            this.hiddenItemsMenu,
            this.cancelMenu,
            this.okMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 33);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // allMenu
            // 
            this.allMenu.Name = "allMenu";
            this.allMenu.Size = new System.Drawing.Size(43, 29);
            this.allMenu.Text = "All";
            // 
            // noneMenu
            // 
            this.noneMenu.Name = "noneMenu";
            this.noneMenu.Size = new System.Drawing.Size(64, 29);
            this.noneMenu.Text = "None";
            // 
            // invertMenu
            // 
            this.invertMenu.Name = "invertMenu";
            this.invertMenu.Size = new System.Drawing.Size(67, 29);
            this.invertMenu.Text = "Invert";
            // 
            // tbSearch
            // 
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(100, 29);
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // hiddenItemsMenu
            // 
            this.hiddenItemsMenu.Name = "hiddenItemsMenu";
            this.hiddenItemsMenu.Size = new System.Drawing.Size(124, 29);
            this.hiddenItemsMenu.Text = "Hidden Items";
            this.hiddenItemsMenu.Click += new System.EventHandler(this.hiddenItemsMenu_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 33);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(800, 417);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // 
            // okMenu
            // 
            this.okMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.okMenu.Name = "okMenu";
            this.okMenu.Size = new System.Drawing.Size(44, 29);
            this.okMenu.Text = "OK";
            this.okMenu.Click += new System.EventHandler(this.okMenu_Click);
            // 
            // cancelMenu
            // 
            this.cancelMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cancelMenu.Name = "cancelMenu";
            this.cancelMenu.Size = new System.Drawing.Size(73, 29);
            this.cancelMenu.Text = "Cancel";
            this.cancelMenu.Click += new System.EventHandler(this.cancelMenu_Click);
            // 
            // FormAddList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormAddList";
            this.Text = "FormAddList";
            this.Load += new System.EventHandler(this.FormAddList_Load);
            this.Shown += new System.EventHandler(this.FormAddList_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem allMenu;
        private System.Windows.Forms.ToolStripMenuItem noneMenu;
        private System.Windows.Forms.ToolStripMenuItem invertMenu;
        private System.Windows.Forms.ToolStripTextBox tbSearch;
        private System.Windows.Forms.ToolStripMenuItem hiddenItemsMenu;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem okMenu;
        private System.Windows.Forms.ToolStripMenuItem cancelMenu;
    }
}
