namespace easyinvert {
    partial class FormSimpleEditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.restoreMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.image1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControllers = new System.Windows.Forms.Panel();
            this.cbInverted = new System.Windows.Forms.CheckBox();
            this.rbBGR = new System.Windows.Forms.RadioButton();
            this.rbRBG = new System.Windows.Forms.RadioButton();
            this.rbGRB = new System.Windows.Forms.RadioButton();
            this.rbRGB = new System.Windows.Forms.RadioButton();
            this.lbG = new System.Windows.Forms.Label();
            this.lbB = new System.Windows.Forms.Label();
            this.lbR = new System.Windows.Forms.Label();
            this.trackBarB = new System.Windows.Forms.TrackBar();
            this.trackBarG = new System.Windows.Forms.TrackBar();
            this.trackBarR = new System.Windows.Forms.TrackBar();
            this.panelModified = new System.Windows.Forms.Panel();
            this.pbModified = new System.Windows.Forms.PictureBox();
            this.panelOriginal = new System.Windows.Forms.Panel();
            this.pbOriginal = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelControllers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarR)).BeginInit();
            this.panelModified.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbModified)).BeginInit();
            this.panelOriginal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOriginal)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            // restoreMenu
            // 
            this.restoreMenu.Name = "restoreMenu";
            this.restoreMenu.Size = new System.Drawing.Size(79, 25);
            this.restoreMenu.Text = "Restore";
            this.restoreMenu.Click += new System.EventHandler(this.defaultMenu_Click);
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
            this.saveMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.custom1Menu,
            this.custom2Menu,
            this.custom3Menu,
            this.custom4Menu});
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(58, 25);
            this.saveMenu.Text = "Save";
            this.saveMenu.DropDownOpened += new System.EventHandler(this.saveMenu_DropDownOpened);
            this.saveMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.saveMenu_DropDownItemClicked);
            // 
            // custom1Menu
            // 
            this.custom1Menu.Name = "custom1Menu";
            this.custom1Menu.Size = new System.Drawing.Size(151, 26);
            this.custom1Menu.Text = "Custom 1";
            // 
            // custom2Menu
            // 
            this.custom2Menu.Name = "custom2Menu";
            this.custom2Menu.Size = new System.Drawing.Size(151, 26);
            this.custom2Menu.Text = "Custom 2";
            // 
            // custom3Menu
            // 
            this.custom3Menu.Name = "custom3Menu";
            this.custom3Menu.Size = new System.Drawing.Size(151, 26);
            this.custom3Menu.Text = "Custom 3";
            // 
            // custom4Menu
            // 
            this.custom4Menu.Name = "custom4Menu";
            this.custom4Menu.Size = new System.Drawing.Size(151, 26);
            this.custom4Menu.Text = "Custom 4";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.panelControllers, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelModified, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelOriginal, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 421);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panelControllers
            // 
            this.panelControllers.Controls.Add(this.cbInverted);
            this.panelControllers.Controls.Add(this.rbBGR);
            this.panelControllers.Controls.Add(this.rbRBG);
            this.panelControllers.Controls.Add(this.rbGRB);
            this.panelControllers.Controls.Add(this.rbRGB);
            this.panelControllers.Controls.Add(this.lbG);
            this.panelControllers.Controls.Add(this.lbB);
            this.panelControllers.Controls.Add(this.lbR);
            this.panelControllers.Controls.Add(this.trackBarB);
            this.panelControllers.Controls.Add(this.trackBarG);
            this.panelControllers.Controls.Add(this.trackBarR);
            this.panelControllers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControllers.Location = new System.Drawing.Point(603, 3);
            this.panelControllers.Name = "panelControllers";
            this.panelControllers.Size = new System.Drawing.Size(194, 415);
            this.panelControllers.TabIndex = 2;
            // 
            // cbInverted
            // 
            this.cbInverted.AutoSize = true;
            this.cbInverted.Location = new System.Drawing.Point(17, 379);
            this.cbInverted.Name = "cbInverted";
            this.cbInverted.Size = new System.Drawing.Size(65, 17);
            this.cbInverted.TabIndex = 10;
            this.cbInverted.Text = "Inverted";
            this.cbInverted.UseVisualStyleBackColor = true;
            // 
            // rbBGR
            // 
            this.rbBGR.AutoSize = true;
            this.rbBGR.Location = new System.Drawing.Point(17, 326);
            this.rbBGR.Name = "rbBGR";
            this.rbBGR.Size = new System.Drawing.Size(48, 17);
            this.rbBGR.TabIndex = 9;
            this.rbBGR.TabStop = true;
            this.rbBGR.Text = "BGR";
            this.rbBGR.UseVisualStyleBackColor = true;
            // 
            // rbRBG
            // 
            this.rbRBG.AutoSize = true;
            this.rbRBG.Location = new System.Drawing.Point(17, 300);
            this.rbRBG.Name = "rbRBG";
            this.rbRBG.Size = new System.Drawing.Size(48, 17);
            this.rbRBG.TabIndex = 8;
            this.rbRBG.TabStop = true;
            this.rbRBG.Text = "RBG";
            this.rbRBG.UseVisualStyleBackColor = true;
            // 
            // rbGRB
            // 
            this.rbGRB.AutoSize = true;
            this.rbGRB.Location = new System.Drawing.Point(17, 274);
            this.rbGRB.Name = "rbGRB";
            this.rbGRB.Size = new System.Drawing.Size(48, 17);
            this.rbGRB.TabIndex = 7;
            this.rbGRB.TabStop = true;
            this.rbGRB.Text = "GRB";
            this.rbGRB.UseVisualStyleBackColor = true;
            // 
            // rbRGB
            // 
            this.rbRGB.AutoSize = true;
            this.rbRGB.Location = new System.Drawing.Point(17, 248);
            this.rbRGB.Name = "rbRGB";
            this.rbRGB.Size = new System.Drawing.Size(48, 17);
            this.rbRGB.TabIndex = 6;
            this.rbRGB.TabStop = true;
            this.rbRGB.Text = "RGB";
            this.rbRGB.UseVisualStyleBackColor = true;
            // 
            // lbG
            // 
            this.lbG.AutoSize = true;
            this.lbG.Location = new System.Drawing.Point(0, 114);
            this.lbG.Name = "lbG";
            this.lbG.Size = new System.Drawing.Size(15, 13);
            this.lbG.TabIndex = 5;
            this.lbG.Text = "G";
            // 
            // lbB
            // 
            this.lbB.AutoSize = true;
            this.lbB.Location = new System.Drawing.Point(3, 178);
            this.lbB.Name = "lbB";
            this.lbB.Size = new System.Drawing.Size(14, 13);
            this.lbB.TabIndex = 4;
            this.lbB.Text = "B";
            // 
            // lbR
            // 
            this.lbR.AutoSize = true;
            this.lbR.Location = new System.Drawing.Point(3, 50);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(15, 13);
            this.lbR.TabIndex = 3;
            this.lbR.Text = "R";
            // 
            // trackBarB
            // 
            this.trackBarB.Location = new System.Drawing.Point(3, 194);
            this.trackBarB.Name = "trackBarB";
            this.trackBarB.Size = new System.Drawing.Size(182, 45);
            this.trackBarB.TabIndex = 2;
            // 
            // trackBarG
            // 
            this.trackBarG.Location = new System.Drawing.Point(0, 130);
            this.trackBarG.Name = "trackBarG";
            this.trackBarG.Size = new System.Drawing.Size(182, 45);
            this.trackBarG.TabIndex = 1;
            // 
            // trackBarR
            // 
            this.trackBarR.Location = new System.Drawing.Point(0, 66);
            this.trackBarR.Name = "trackBarR";
            this.trackBarR.Size = new System.Drawing.Size(182, 45);
            this.trackBarR.TabIndex = 0;
            // 
            // panelModified
            // 
            this.panelModified.Controls.Add(this.pbModified);
            this.panelModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModified.Location = new System.Drawing.Point(303, 3);
            this.panelModified.Name = "panelModified";
            this.panelModified.Size = new System.Drawing.Size(294, 415);
            this.panelModified.TabIndex = 1;
            // 
            // pbModified
            // 
            this.pbModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbModified.Location = new System.Drawing.Point(0, 0);
            this.pbModified.Name = "pbModified";
            this.pbModified.Size = new System.Drawing.Size(294, 415);
            this.pbModified.TabIndex = 1;
            this.pbModified.TabStop = false;
            // 
            // panelOriginal
            // 
            this.panelOriginal.Controls.Add(this.pbOriginal);
            this.panelOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOriginal.Location = new System.Drawing.Point(3, 3);
            this.panelOriginal.Name = "panelOriginal";
            this.panelOriginal.Size = new System.Drawing.Size(294, 415);
            this.panelOriginal.TabIndex = 0;
            // 
            // pbOriginal
            // 
            this.pbOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbOriginal.Location = new System.Drawing.Point(0, 0);
            this.pbOriginal.Name = "pbOriginal";
            this.pbOriginal.Size = new System.Drawing.Size(294, 415);
            this.pbOriginal.TabIndex = 0;
            this.pbOriginal.TabStop = false;
            // 
            // FormSimpleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSimpleEditor";
            this.Text = "FormSimpleEditor";
            this.Load += new System.EventHandler(this.FormSimpleEditor_Load);
            this.Shown += new System.EventHandler(this.FormSimpleEditor_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelControllers.ResumeLayout(false);
            this.panelControllers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarR)).EndInit();
            this.panelModified.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbModified)).EndInit();
            this.panelOriginal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOriginal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelControllers;
        private System.Windows.Forms.Panel panelModified;
        private System.Windows.Forms.Panel panelOriginal;
        private System.Windows.Forms.PictureBox pbOriginal;
        private System.Windows.Forms.PictureBox pbModified;
        private System.Windows.Forms.TrackBar trackBarB;
        private System.Windows.Forms.TrackBar trackBarG;
        private System.Windows.Forms.TrackBar trackBarR;
        private System.Windows.Forms.ToolStripMenuItem restoreMenu;
        private System.Windows.Forms.ToolStripMenuItem image1Menu;
        private System.Windows.Forms.ToolStripMenuItem image2Menu;
        private System.Windows.Forms.ToolStripMenuItem image3Menu;
        private System.Windows.Forms.ToolStripMenuItem image4Menu;
        private System.Windows.Forms.Label lbG;
        private System.Windows.Forms.Label lbB;
        private System.Windows.Forms.Label lbR;
        private System.Windows.Forms.RadioButton rbBGR;
        private System.Windows.Forms.RadioButton rbRBG;
        private System.Windows.Forms.RadioButton rbGRB;
        private System.Windows.Forms.RadioButton rbRGB;
        private System.Windows.Forms.CheckBox cbInverted;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripMenuItem custom1Menu;
        private System.Windows.Forms.ToolStripMenuItem custom2Menu;
        private System.Windows.Forms.ToolStripMenuItem custom3Menu;
        private System.Windows.Forms.ToolStripMenuItem custom4Menu;
    }
}
