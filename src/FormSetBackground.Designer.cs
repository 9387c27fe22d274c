namespace easyinvert
{
    partial class FormSetBackground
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
            this.normalBackgroundMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filteredBackgroundMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.randomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.image1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbMain = new System.Windows.Forms.PictureBox();
            this.panelRGB = new System.Windows.Forms.Panel();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.lbBackgroundImage = new System.Windows.Forms.Label();
            this.cbInvert = new System.Windows.Forms.CheckBox();
            this.rb7 = new System.Windows.Forms.RadioButton();
            this.rb6 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb0 = new System.Windows.Forms.RadioButton();
            this.trackBarB = new System.Windows.Forms.TrackBar();
            this.trackBarG = new System.Windows.Forms.TrackBar();
            this.trackBarR = new System.Windows.Forms.TrackBar();
            this.tablePicturebox = new System.Windows.Forms.TableLayoutPanel();
            this.restoreMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).BeginInit();
            this.panelRGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarR)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalBackgroundMenu,
            this.filteredBackgroundMenu,
            this.randomMenu,
            this.restoreMenu,
            this.image1Menu,
            this.image2Menu,
            this.image3Menu,
            this.image4Menu,
            this.saveMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // normalBackgroundMenu
            // 
            this.normalBackgroundMenu.Name = "normalBackgroundMenu";
            this.normalBackgroundMenu.Size = new System.Drawing.Size(176, 25);
            this.normalBackgroundMenu.Text = "Normal Background";
            this.normalBackgroundMenu.Click += new System.EventHandler(this.normalBackgroundMenu_Click);
            // 
            // filteredBackgroundMenu
            // 
            this.filteredBackgroundMenu.Name = "filteredBackgroundMenu";
            this.filteredBackgroundMenu.Size = new System.Drawing.Size(176, 25);
            this.filteredBackgroundMenu.Text = "Filtered Background";
            this.filteredBackgroundMenu.Click += new System.EventHandler(this.filteredBackgroundMenu_Click);
            // 
            // randomMenu
            // 
            this.randomMenu.Name = "randomMenu";
            this.randomMenu.Size = new System.Drawing.Size(86, 25);
            this.randomMenu.Text = "Random";
            this.randomMenu.Click += new System.EventHandler(this.randomMenu_Click);
            // 
            // image1Menu
            // 
            this.image1Menu.Name = "image1Menu";
            this.image1Menu.Size = new System.Drawing.Size(31, 25);
            this.image1Menu.Text = "1";
            // 
            // image2Menu
            // 
            this.image2Menu.Name = "image2Menu";
            this.image2Menu.Size = new System.Drawing.Size(31, 25);
            this.image2Menu.Text = "2";
            // 
            // image3Menu
            // 
            this.image3Menu.Name = "image3Menu";
            this.image3Menu.Size = new System.Drawing.Size(31, 25);
            this.image3Menu.Text = "3";
            // 
            // image4Menu
            // 
            this.image4Menu.Name = "image4Menu";
            this.image4Menu.Size = new System.Drawing.Size(31, 25);
            this.image4Menu.Text = "4";
            // 
            // saveMenu
            // 
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(58, 25);
            this.saveMenu.Text = "Save";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.Controls.Add(this.pbMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelRGB, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tablePicturebox, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 534);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pbMain
            // 
            this.pbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMain.Location = new System.Drawing.Point(3, 3);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(574, 408);
            this.pbMain.TabIndex = 0;
            this.pbMain.TabStop = false;
            // 
            // panelRGB
            // 
            this.panelRGB.Controls.Add(this.labelB);
            this.panelRGB.Controls.Add(this.labelG);
            this.panelRGB.Controls.Add(this.labelR);
            this.panelRGB.Controls.Add(this.lbBackgroundImage);
            this.panelRGB.Controls.Add(this.cbInvert);
            this.panelRGB.Controls.Add(this.rb7);
            this.panelRGB.Controls.Add(this.rb6);
            this.panelRGB.Controls.Add(this.rb5);
            this.panelRGB.Controls.Add(this.rb4);
            this.panelRGB.Controls.Add(this.rb3);
            this.panelRGB.Controls.Add(this.rb2);
            this.panelRGB.Controls.Add(this.rb1);
            this.panelRGB.Controls.Add(this.rb0);
            this.panelRGB.Controls.Add(this.trackBarB);
            this.panelRGB.Controls.Add(this.trackBarG);
            this.panelRGB.Controls.Add(this.trackBarR);
            this.panelRGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRGB.Location = new System.Drawing.Point(583, 3);
            this.panelRGB.Name = "panelRGB";
            this.tableLayoutPanel1.SetRowSpan(this.panelRGB, 2);
            this.panelRGB.Size = new System.Drawing.Size(214, 528);
            this.panelRGB.TabIndex = 1;
            // 
            // labelB
            // 
            this.labelB.AutoSize = true;
            this.labelB.Location = new System.Drawing.Point(10, 153);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(35, 13);
            this.labelB.TabIndex = 15;
            this.labelB.Text = "label3";
            // 
            // labelG
            // 
            this.labelG.AutoSize = true;
            this.labelG.Location = new System.Drawing.Point(10, 89);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(35, 13);
            this.labelG.TabIndex = 14;
            this.labelG.Text = "label2";
            // 
            // labelR
            // 
            this.labelR.AutoSize = true;
            this.labelR.Location = new System.Drawing.Point(10, 25);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(35, 13);
            this.labelR.TabIndex = 13;
            this.labelR.Text = "label1";
            // 
            // lbBackgroundImage
            // 
            this.lbBackgroundImage.AutoSize = true;
            this.lbBackgroundImage.Location = new System.Drawing.Point(10, 241);
            this.lbBackgroundImage.Name = "lbBackgroundImage";
            this.lbBackgroundImage.Size = new System.Drawing.Size(97, 13);
            this.lbBackgroundImage.TabIndex = 12;
            this.lbBackgroundImage.Text = "Background Image";
            // 
            // cbInvert
            // 
            this.cbInvert.AutoSize = true;
            this.cbInvert.Location = new System.Drawing.Point(36, 479);
            this.cbInvert.Name = "cbInvert";
            this.cbInvert.Size = new System.Drawing.Size(53, 17);
            this.cbInvert.TabIndex = 11;
            this.cbInvert.Text = "Invert";
            this.cbInvert.UseVisualStyleBackColor = true;
            this.cbInvert.CheckedChanged += new System.EventHandler(this.cbInvert_CheckedChanged);
            // 
            // rb7
            // 
            this.rb7.AutoSize = true;
            this.rb7.Location = new System.Drawing.Point(36, 445);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(63, 17);
            this.rb7.TabIndex = 10;
            this.rb7.TabStop = true;
            this.rb7.Text = "Image 7";
            this.rb7.UseVisualStyleBackColor = true;
            // 
            // rb6
            // 
            this.rb6.AutoSize = true;
            this.rb6.Location = new System.Drawing.Point(36, 419);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(63, 17);
            this.rb6.TabIndex = 9;
            this.rb6.TabStop = true;
            this.rb6.Text = "Image 6";
            this.rb6.UseVisualStyleBackColor = true;
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Location = new System.Drawing.Point(36, 393);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(63, 17);
            this.rb5.TabIndex = 8;
            this.rb5.TabStop = true;
            this.rb5.Text = "Image 5";
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(36, 367);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(63, 17);
            this.rb4.TabIndex = 7;
            this.rb4.TabStop = true;
            this.rb4.Text = "Image 4";
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(36, 341);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(63, 17);
            this.rb3.TabIndex = 6;
            this.rb3.TabStop = true;
            this.rb3.Text = "Image 3";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(36, 315);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(63, 17);
            this.rb2.TabIndex = 5;
            this.rb2.TabStop = true;
            this.rb2.Text = "Image 2";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(36, 289);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 17);
            this.rb1.TabIndex = 4;
            this.rb1.TabStop = true;
            this.rb1.Text = "Image 1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb0
            // 
            this.rb0.AutoSize = true;
            this.rb0.Location = new System.Drawing.Point(36, 263);
            this.rb0.Name = "rb0";
            this.rb0.Size = new System.Drawing.Size(51, 17);
            this.rb0.TabIndex = 3;
            this.rb0.TabStop = true;
            this.rb0.Text = "None";
            this.rb0.UseVisualStyleBackColor = true;
            // 
            // trackBarB
            // 
            this.trackBarB.Location = new System.Drawing.Point(13, 169);
            this.trackBarB.Name = "trackBarB";
            this.trackBarB.Size = new System.Drawing.Size(192, 45);
            this.trackBarB.TabIndex = 2;
            // 
            // trackBarG
            // 
            this.trackBarG.Location = new System.Drawing.Point(13, 105);
            this.trackBarG.Name = "trackBarG";
            this.trackBarG.Size = new System.Drawing.Size(192, 45);
            this.trackBarG.TabIndex = 1;
            // 
            // trackBarR
            // 
            this.trackBarR.Location = new System.Drawing.Point(13, 41);
            this.trackBarR.Name = "trackBarR";
            this.trackBarR.Size = new System.Drawing.Size(192, 45);
            this.trackBarR.TabIndex = 0;
            // 
            // tablePicturebox
            // 
            this.tablePicturebox.ColumnCount = 8;
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tablePicturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePicturebox.Location = new System.Drawing.Point(3, 417);
            this.tablePicturebox.Name = "tablePicturebox";
            this.tablePicturebox.RowCount = 2;
            this.tablePicturebox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePicturebox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePicturebox.Size = new System.Drawing.Size(574, 114);
            this.tablePicturebox.TabIndex = 2;
            // 
            // restoreMenu
            // 
            this.restoreMenu.Name = "restoreMenu";
            this.restoreMenu.Size = new System.Drawing.Size(79, 25);
            this.restoreMenu.Text = "Restore";
            this.restoreMenu.Click += new System.EventHandler(this.restoreMenu_Click);
            // 
            // FormSetBackground
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 563);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSetBackground";
            this.Text = "FormSetBackground";
            this.Load += new System.EventHandler(this.FormSetBackground_Load);
            this.Shown += new System.EventHandler(this.FormSetBackground_Shown);
            this.ResizeEnd += new System.EventHandler(this.FormSetBackground_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).EndInit();
            this.panelRGB.ResumeLayout(false);
            this.panelRGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbMain;
        private System.Windows.Forms.Panel panelRGB;
        private System.Windows.Forms.TableLayoutPanel tablePicturebox;
        private System.Windows.Forms.ToolStripMenuItem randomMenu;
        private System.Windows.Forms.TrackBar trackBarB;
        private System.Windows.Forms.TrackBar trackBarG;
        private System.Windows.Forms.TrackBar trackBarR;
        private System.Windows.Forms.RadioButton rb7;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb0;
        private System.Windows.Forms.CheckBox cbInvert;
        private System.Windows.Forms.Label lbBackgroundImage;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripMenuItem normalBackgroundMenu;
        private System.Windows.Forms.ToolStripMenuItem filteredBackgroundMenu;
        private System.Windows.Forms.ToolStripMenuItem image1Menu;
        private System.Windows.Forms.ToolStripMenuItem image2Menu;
        private System.Windows.Forms.ToolStripMenuItem image3Menu;
        private System.Windows.Forms.ToolStripMenuItem image4Menu;
        private System.Windows.Forms.ToolStripMenuItem restoreMenu;
    }
}
