namespace easyinvert
{
    partial class FormAdvancedEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.identityMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.restoreMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.image1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.image4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.custom4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.allSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.noneSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rowSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rRedRowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gGreenRowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.bBlueRowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aAlphaRowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.wWhiteRowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.columnSelectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rRedColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.gGreenColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.bBlueColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aAlphaColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.wWhiteColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.swapSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.signChangeSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.p2SelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.p1SelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.zeroSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.m1SelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.m2SelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelModified = new System.Windows.Forms.Panel();
            this.pbModified = new System.Windows.Forms.PictureBox();
            this.panelOriginal = new System.Windows.Forms.Panel();
            this.pbOriginal = new System.Windows.Forms.PictureBox();
            this.tableControllers = new System.Windows.Forms.TableLayoutPanel();
            this.panelDecrease = new System.Windows.Forms.Panel();
            this.btnDecrease = new System.Windows.Forms.Button();
            this.panelRadioButton = new System.Windows.Forms.Panel();
            this.rb10 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelIncrease = new System.Windows.Forms.Panel();
            this.btnIncrease = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.signChangeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelModified.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbModified)).BeginInit();
            this.panelOriginal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOriginal)).BeginInit();
            this.tableControllers.SuspendLayout();
            this.panelDecrease.SuspendLayout();
            this.panelRadioButton.SuspendLayout();
            this.panelIncrease.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.identityMenu,
            this.toolStripComboBox1,
            this.restoreMenu,
            this.image1Menu,
            this.image2Menu,
            this.image3Menu,
            this.image4Menu,
            this.showHideMenu,
            this.saveMenu,
            this.selectMenu,
            this.selectedMenu,
            this.helpMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(912, 33);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // identityMenu
            // 
            this.identityMenu.Name = "identityMenu";
            this.identityMenu.Size = new System.Drawing.Size(82, 29);
            this.identityMenu.Text = "Identity";
            this.identityMenu.Click += new System.EventHandler(this.identityMenu_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(170, 29);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            // 
            // restoreMenu
            // 
            this.restoreMenu.Name = "restoreMenu";
            this.restoreMenu.Size = new System.Drawing.Size(79, 29);
            this.restoreMenu.Text = "Restore";
            this.restoreMenu.Click += new System.EventHandler(this.reloadMenu_Click);
            // 
            // image1Menu
            // 
            this.image1Menu.Name = "image1Menu";
            this.image1Menu.Size = new System.Drawing.Size(31, 29);
            this.image1Menu.Text = "1";
            // 
            // image2Menu
            // 
            this.image2Menu.Name = "image2Menu";
            this.image2Menu.Size = new System.Drawing.Size(31, 29);
            this.image2Menu.Text = "2";
            // 
            // image3Menu
            // 
            this.image3Menu.Name = "image3Menu";
            this.image3Menu.Size = new System.Drawing.Size(31, 29);
            this.image3Menu.Text = "3";
            // 
            // image4Menu
            // 
            this.image4Menu.Name = "image4Menu";
            this.image4Menu.Size = new System.Drawing.Size(31, 29);
            this.image4Menu.Text = "4";
            // 
            // showHideMenu
            // 
            this.showHideMenu.Name = "showHideMenu";
            this.showHideMenu.Size = new System.Drawing.Size(107, 29);
            this.showHideMenu.Text = "Show/Hide";
            this.showHideMenu.Click += new System.EventHandler(this.showHideMenu_Click);
            // 
            // saveMenu
            // 
            this.saveMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.custom1Menu,
            this.custom2Menu,
            this.custom3Menu,
            this.custom4Menu});
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(58, 29);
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
            // selectMenu
            // 
            this.selectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allSelectMenu,
            this.noneSelectMenu,
            this.invertSelectMenu,
            this.toolStripSeparator1,
            this.rowSelectMenu,
            this.columnSelectMenu});
            this.selectMenu.Name = "selectMenu";
            this.selectMenu.Size = new System.Drawing.Size(68, 29);
            this.selectMenu.Text = "Select";
            this.selectMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectMenu_DropDownItemClicked);
            // 
            // allSelectMenu
            // 
            this.allSelectMenu.Name = "allSelectMenu";
            this.allSelectMenu.Size = new System.Drawing.Size(140, 26);
            this.allSelectMenu.Text = "All";
            // 
            // noneSelectMenu
            // 
            this.noneSelectMenu.Name = "noneSelectMenu";
            this.noneSelectMenu.Size = new System.Drawing.Size(140, 26);
            this.noneSelectMenu.Text = "None";
            // 
            // invertSelectMenu
            // 
            this.invertSelectMenu.Name = "invertSelectMenu";
            this.invertSelectMenu.Size = new System.Drawing.Size(140, 26);
            this.invertSelectMenu.Text = "Invert";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // rowSelectMenu
            // 
            this.rowSelectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rRedRowMenu,
            this.gGreenRowMenu,
            this.bBlueRowMenu,
            this.aAlphaRowMenu,
            this.wWhiteRowMenu});
            this.rowSelectMenu.Name = "rowSelectMenu";
            this.rowSelectMenu.Size = new System.Drawing.Size(140, 26);
            this.rowSelectMenu.Text = "Row";
            this.rowSelectMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rowSelectMenu_DropDownItemClicked);
            // 
            // rRedRowMenu
            // 
            this.rRedRowMenu.Name = "rRedRowMenu";
            this.rRedRowMenu.Size = new System.Drawing.Size(158, 26);
            this.rRedRowMenu.Text = "[R] Red";
            // 
            // gGreenRowMenu
            // 
            this.gGreenRowMenu.Name = "gGreenRowMenu";
            this.gGreenRowMenu.Size = new System.Drawing.Size(158, 26);
            this.gGreenRowMenu.Text = "[G] Green";
            // 
            // bBlueRowMenu
            // 
            this.bBlueRowMenu.Name = "bBlueRowMenu";
            this.bBlueRowMenu.Size = new System.Drawing.Size(158, 26);
            this.bBlueRowMenu.Text = "[B] Blue";
            // 
            // aAlphaRowMenu
            // 
            this.aAlphaRowMenu.Name = "aAlphaRowMenu";
            this.aAlphaRowMenu.Size = new System.Drawing.Size(158, 26);
            this.aAlphaRowMenu.Text = "[A] Alpha";
            // 
            // wWhiteRowMenu
            // 
            this.wWhiteRowMenu.Name = "wWhiteRowMenu";
            this.wWhiteRowMenu.Size = new System.Drawing.Size(158, 26);
            this.wWhiteRowMenu.Text = "[W] White";
            // 
            // columnSelectMenu
            // 
            this.columnSelectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rRedColumnMenu,
            this.gGreenColumnMenu,
            this.bBlueColumnMenu,
            this.aAlphaColumnMenu,
            this.wWhiteColumnMenu});
            this.columnSelectMenu.Name = "columnSelectMenu";
            this.columnSelectMenu.Size = new System.Drawing.Size(140, 26);
            this.columnSelectMenu.Text = "Column";
            this.columnSelectMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.columnSelectMenu_DropDownItemClicked);
            // 
            // rRedColumnMenu
            // 
            this.rRedColumnMenu.Name = "rRedColumnMenu";
            this.rRedColumnMenu.Size = new System.Drawing.Size(158, 26);
            this.rRedColumnMenu.Text = "[R] Red";
            // 
            // gGreenColumnMenu
            // 
            this.gGreenColumnMenu.Name = "gGreenColumnMenu";
            this.gGreenColumnMenu.Size = new System.Drawing.Size(158, 26);
            this.gGreenColumnMenu.Text = "[G] Green";
            // 
            // bBlueColumnMenu
            // 
            this.bBlueColumnMenu.Name = "bBlueColumnMenu";
            this.bBlueColumnMenu.Size = new System.Drawing.Size(158, 26);
            this.bBlueColumnMenu.Text = "[B] Blue";
            // 
            // aAlphaColumnMenu
            // 
            this.aAlphaColumnMenu.Name = "aAlphaColumnMenu";
            this.aAlphaColumnMenu.Size = new System.Drawing.Size(158, 26);
            this.aAlphaColumnMenu.Text = "[A] Alpha";
            // 
            // wWhiteColumnMenu
            // 
            this.wWhiteColumnMenu.Name = "wWhiteColumnMenu";
            this.wWhiteColumnMenu.Size = new System.Drawing.Size(158, 26);
            this.wWhiteColumnMenu.Text = "[W] White";
            // 
            // selectedMenu
            // 
            this.selectedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteSelectedMenu,
            this.restoreSelectedMenu,
            this.swapSelectedMenu,
            this.signChangeSelectedMenu,
            this.toolStripSeparator2,
            this.p2SelectedMenu,
            this.p1SelectedMenu,
            this.zeroSelectedMenu,
            this.m1SelectedMenu,
            this.m2SelectedMenu});
            this.selectedMenu.Name = "selectedMenu";
            this.selectedMenu.Size = new System.Drawing.Size(87, 29);
            this.selectedMenu.Text = "Selected";
            this.selectedMenu.DropDownOpening += new System.EventHandler(this.selectedMenu_DropDownOpening);
            this.selectedMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.selectedMenu_DropDownItemClicked);
            // 
            // pasteSelectedMenu
            // 
            this.pasteSelectedMenu.Name = "pasteSelectedMenu";
            this.pasteSelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.pasteSelectedMenu.Text = "Paste";
            // 
            // restoreSelectedMenu
            // 
            this.restoreSelectedMenu.Name = "restoreSelectedMenu";
            this.restoreSelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.restoreSelectedMenu.Text = "Restore";
            // 
            // swapSelectedMenu
            // 
            this.swapSelectedMenu.Name = "swapSelectedMenu";
            this.swapSelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.swapSelectedMenu.Text = "Swap";
            // 
            // signChangeSelectedMenu
            // 
            this.signChangeSelectedMenu.Name = "signChangeSelectedMenu";
            this.signChangeSelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.signChangeSelectedMenu.Text = "Sign Change";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // p2SelectedMenu
            // 
            this.p2SelectedMenu.Name = "p2SelectedMenu";
            this.p2SelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.p2SelectedMenu.Text = " 2.00";
            // 
            // p1SelectedMenu
            // 
            this.p1SelectedMenu.Name = "p1SelectedMenu";
            this.p1SelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.p1SelectedMenu.Text = " 1.00";
            // 
            // zeroSelectedMenu
            // 
            this.zeroSelectedMenu.Name = "zeroSelectedMenu";
            this.zeroSelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.zeroSelectedMenu.Text = " 0.00";
            // 
            // m1SelectedMenu
            // 
            this.m1SelectedMenu.Name = "m1SelectedMenu";
            this.m1SelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.m1SelectedMenu.Text = "-1.00";
            // 
            // m2SelectedMenu
            // 
            this.m2SelectedMenu.Name = "m2SelectedMenu";
            this.m2SelectedMenu.Size = new System.Drawing.Size(180, 26);
            this.m2SelectedMenu.Text = "-2.00";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelModified, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelOriginal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableControllers, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(912, 417);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panelModified
            // 
            this.panelModified.Controls.Add(this.pbModified);
            this.panelModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModified.Location = new System.Drawing.Point(459, 3);
            this.panelModified.Name = "panelModified";
            this.panelModified.Size = new System.Drawing.Size(450, 111);
            this.panelModified.TabIndex = 0;
            // 
            // pbModified
            // 
            this.pbModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbModified.Location = new System.Drawing.Point(0, 0);
            this.pbModified.Name = "pbModified";
            this.pbModified.Size = new System.Drawing.Size(450, 111);
            this.pbModified.TabIndex = 1;
            this.pbModified.TabStop = false;
            // 
            // panelOriginal
            // 
            this.panelOriginal.Controls.Add(this.pbOriginal);
            this.panelOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOriginal.Location = new System.Drawing.Point(3, 3);
            this.panelOriginal.Name = "panelOriginal";
            this.panelOriginal.Size = new System.Drawing.Size(450, 111);
            this.panelOriginal.TabIndex = 0;
            // 
            // pbOriginal
            // 
            this.pbOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbOriginal.Location = new System.Drawing.Point(0, 0);
            this.pbOriginal.Name = "pbOriginal";
            this.pbOriginal.Size = new System.Drawing.Size(450, 111);
            this.pbOriginal.TabIndex = 0;
            this.pbOriginal.TabStop = false;
            // 
            // tableControllers
            // 
            this.tableControllers.ColumnCount = 7;
            this.tableLayoutPanel1.SetColumnSpan(this.tableControllers, 2);
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableControllers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableControllers.Controls.Add(this.panelDecrease, 6, 1);
            this.tableControllers.Controls.Add(this.panelRadioButton, 6, 2);
            this.tableControllers.Controls.Add(this.panelLeft, 0, 0);
            this.tableControllers.Controls.Add(this.panelIncrease, 6, 0);
            this.tableControllers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableControllers.Location = new System.Drawing.Point(3, 120);
            this.tableControllers.Name = "tableControllers";
            this.tableControllers.RowCount = 5;
            this.tableControllers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableControllers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableControllers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableControllers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableControllers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableControllers.Size = new System.Drawing.Size(906, 294);
            this.tableControllers.TabIndex = 1;
            // 
            // panelDecrease
            // 
            this.panelDecrease.Controls.Add(this.btnDecrease);
            this.panelDecrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDecrease.Location = new System.Drawing.Point(665, 61);
            this.panelDecrease.Name = "panelDecrease";
            this.panelDecrease.Size = new System.Drawing.Size(238, 52);
            this.panelDecrease.TabIndex = 0;
            // 
            // btnDecrease
            // 
            this.btnDecrease.Location = new System.Drawing.Point(18, 16);
            this.btnDecrease.Name = "btnDecrease";
            this.btnDecrease.Size = new System.Drawing.Size(75, 23);
            this.btnDecrease.TabIndex = 9;
            this.btnDecrease.Text = "Decrease";
            this.btnDecrease.UseVisualStyleBackColor = true;
            // 
            // panelRadioButton
            // 
            this.panelRadioButton.Controls.Add(this.rb10);
            this.panelRadioButton.Controls.Add(this.rb1);
            this.panelRadioButton.Controls.Add(this.rb2);
            this.panelRadioButton.Controls.Add(this.rb5);
            this.panelRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRadioButton.Location = new System.Drawing.Point(665, 119);
            this.panelRadioButton.Name = "panelRadioButton";
            this.tableControllers.SetRowSpan(this.panelRadioButton, 3);
            this.panelRadioButton.Size = new System.Drawing.Size(238, 172);
            this.panelRadioButton.TabIndex = 0;
            // 
            // rb10
            // 
            this.rb10.AutoSize = true;
            this.rb10.Location = new System.Drawing.Point(33, 126);
            this.rb10.Name = "rb10";
            this.rb10.Size = new System.Drawing.Size(37, 17);
            this.rb10.TabIndex = 13;
            this.rb10.TabStop = true;
            this.rb10.Text = "10";
            this.rb10.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(33, 38);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(31, 17);
            this.rb1.TabIndex = 10;
            this.rb1.TabStop = true;
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(33, 66);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(31, 17);
            this.rb2.TabIndex = 12;
            this.rb2.TabStop = true;
            this.rb2.Text = "2";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Location = new System.Drawing.Point(33, 96);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(31, 17);
            this.rb5.TabIndex = 11;
            this.rb5.TabStop = true;
            this.rb5.Text = "5";
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(3, 3);
            this.panelLeft.Name = "panelLeft";
            this.tableControllers.SetRowSpan(this.panelLeft, 5);
            this.panelLeft.Size = new System.Drawing.Size(156, 288);
            this.panelLeft.TabIndex = 0;
            // 
            // panelIncrease
            // 
            this.panelIncrease.Controls.Add(this.btnIncrease);
            this.panelIncrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncrease.Location = new System.Drawing.Point(665, 3);
            this.panelIncrease.Name = "panelIncrease";
            this.panelIncrease.Size = new System.Drawing.Size(238, 52);
            this.panelIncrease.TabIndex = 1;
            // 
            // btnIncrease
            // 
            this.btnIncrease.Location = new System.Drawing.Point(18, 16);
            this.btnIncrease.Name = "btnIncrease";
            this.btnIncrease.Size = new System.Drawing.Size(75, 23);
            this.btnIncrease.TabIndex = 8;
            this.btnIncrease.Text = "Increase";
            this.btnIncrease.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCtxMenu,
            this.pasteCtxMenu,
            this.signChangeCtxMenu,
            this.restoreCtxMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(177, 108);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // copyCtxMenu
            // 
            this.copyCtxMenu.Name = "copyCtxMenu";
            this.copyCtxMenu.Size = new System.Drawing.Size(176, 26);
            this.copyCtxMenu.Text = "Copy";
            // 
            // pasteCtxMenu
            // 
            this.pasteCtxMenu.Name = "pasteCtxMenu";
            this.pasteCtxMenu.Size = new System.Drawing.Size(176, 26);
            this.pasteCtxMenu.Text = "Paste";
            // 
            // signChangeCtxMenu
            // 
            this.signChangeCtxMenu.Name = "signChangeCtxMenu";
            this.signChangeCtxMenu.Size = new System.Drawing.Size(176, 26);
            this.signChangeCtxMenu.Text = "Sign Change";
            // 
            // restoreCtxMenu
            // 
            this.restoreCtxMenu.Name = "restoreCtxMenu";
            this.restoreCtxMenu.Size = new System.Drawing.Size(176, 26);
            this.restoreCtxMenu.Text = "Restore";
            // 
            // helpMenu
            // 
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(58, 29);
            this.helpMenu.Text = "Help";
            this.helpMenu.Click += new System.EventHandler(this.helpMenu_Click);
            // 
            // FormAdvancedEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormAdvancedEditor";
            this.Text = "FormAdvancedEditor";
            this.Load += new System.EventHandler(this.FormAdvancedEditor_Load);
            this.Shown += new System.EventHandler(this.FormAdvancedEditor_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelModified.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbModified)).EndInit();
            this.panelOriginal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOriginal)).EndInit();
            this.tableControllers.ResumeLayout(false);
            this.panelDecrease.ResumeLayout(false);
            this.panelRadioButton.ResumeLayout(false);
            this.panelRadioButton.PerformLayout();
            this.panelIncrease.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelModified;
        private System.Windows.Forms.Panel panelOriginal;
        private System.Windows.Forms.PictureBox pbModified;
        private System.Windows.Forms.PictureBox pbOriginal;
        private System.Windows.Forms.ToolStripMenuItem restoreMenu;
        private System.Windows.Forms.ToolStripMenuItem identityMenu;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem image1Menu;
        private System.Windows.Forms.ToolStripMenuItem image2Menu;
        private System.Windows.Forms.ToolStripMenuItem image3Menu;
        private System.Windows.Forms.ToolStripMenuItem image4Menu;
        private System.Windows.Forms.ToolStripMenuItem showHideMenu;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripMenuItem custom1Menu;
        private System.Windows.Forms.ToolStripMenuItem custom2Menu;
        private System.Windows.Forms.ToolStripMenuItem custom3Menu;
        private System.Windows.Forms.ToolStripMenuItem custom4Menu;
        private System.Windows.Forms.TableLayoutPanel tableControllers;
        private System.Windows.Forms.ToolStripMenuItem selectMenu;
        private System.Windows.Forms.ToolStripMenuItem selectedMenu;
        private System.Windows.Forms.ToolStripMenuItem allSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem noneSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem invertSelectMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rowSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem columnSelectMenu;
        private System.Windows.Forms.ToolStripMenuItem rRedRowMenu;
        private System.Windows.Forms.ToolStripMenuItem gGreenRowMenu;
        private System.Windows.Forms.ToolStripMenuItem bBlueRowMenu;
        private System.Windows.Forms.ToolStripMenuItem aAlphaRowMenu;
        private System.Windows.Forms.ToolStripMenuItem wWhiteRowMenu;
        private System.Windows.Forms.ToolStripMenuItem rRedColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem gGreenColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem bBlueColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem aAlphaColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem wWhiteColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteSelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem restoreSelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem swapSelectedMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem p2SelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem p1SelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem zeroSelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem m1SelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem m2SelectedMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteCtxMenu;
        private System.Windows.Forms.ToolStripMenuItem restoreCtxMenu;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ToolStripMenuItem signChangeSelectedMenu;
        private System.Windows.Forms.ToolStripMenuItem signChangeCtxMenu;
        private System.Windows.Forms.Panel panelDecrease;
        private System.Windows.Forms.Button btnDecrease;
        private System.Windows.Forms.Panel panelRadioButton;
        private System.Windows.Forms.RadioButton rb10;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.Panel panelIncrease;
        private System.Windows.Forms.Button btnIncrease;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
    }
}
