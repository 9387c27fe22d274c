namespace easyinvert
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            softwareMenu = new System.Windows.Forms.ToolStripMenuItem();
            windowMenu = new System.Windows.Forms.ToolStripMenuItem();
            dataMenu = new System.Windows.Forms.ToolStripMenuItem();
            addMenu = new System.Windows.Forms.ToolStripMenuItem();
            fromListMenu = new System.Windows.Forms.ToolStripMenuItem();
            newLineMenu = new System.Windows.Forms.ToolStripMenuItem();
            selectMenu = new System.Windows.Forms.ToolStripMenuItem();
            allMenu = new System.Windows.Forms.ToolStripMenuItem();
            noneMenu = new System.Windows.Forms.ToolStripMenuItem();
            invertMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            enabledMenu = new System.Windows.Forms.ToolStripMenuItem();
            fullScreenOnlyMenu = new System.Windows.Forms.ToolStripMenuItem();
            selectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            enableMenu = new System.Windows.Forms.ToolStripMenuItem();
            disableMenu = new System.Windows.Forms.ToolStripMenuItem();
            deleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            allSizesMenu = new System.Windows.Forms.ToolStripMenuItem();
            fullScreenOnlySelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            defaultFilterSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            equalsMenu = new System.Windows.Forms.ToolStripMenuItem();
            containsMenu = new System.Windows.Forms.ToolStripMenuItem();
            startsWithMenu = new System.Windows.Forms.ToolStripMenuItem();
            endsWithMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            sortMenu = new System.Windows.Forms.ToolStripMenuItem();
            refreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            exportMenu = new System.Windows.Forms.ToolStripMenuItem();
            importMenu = new System.Windows.Forms.ToolStripMenuItem();
            filtersMenu = new System.Windows.Forms.ToolStripMenuItem();
            selectWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            greyscaleWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            invertedWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            greyscaleInvertedWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            sepiaWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            sepiaInvertedWinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            winTools1WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            winTools2WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            winTools3WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            winTools4WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            custom1WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            custom2WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            custom3WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            custom4WinToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            editorMenu = new System.Windows.Forms.ToolStripMenuItem();
            simpleEditorMenu = new System.Windows.Forms.ToolStripMenuItem();
            advancedEditorMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            backgroundThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            clipboardMenu = new System.Windows.Forms.ToolStripMenuItem();
            loadCustom1Menu = new System.Windows.Forms.ToolStripMenuItem();
            loadCustom2Menu = new System.Windows.Forms.ToolStripMenuItem();
            loadCustom3Menu = new System.Windows.Forms.ToolStripMenuItem();
            loadCustom4Menu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            copyCustom1Menu = new System.Windows.Forms.ToolStripMenuItem();
            copyCustom2Menu = new System.Windows.Forms.ToolStripMenuItem();
            copyCustom3Menu = new System.Windows.Forms.ToolStripMenuItem();
            copyCustom4Menu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            copyAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            dualMonitorMenu = new System.Windows.Forms.ToolStripMenuItem();
            simpleDualMonitorMenu = new System.Windows.Forms.ToolStripMenuItem();
            extendedDualMonitorMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            clearCustomFiltersMenu = new System.Windows.Forms.ToolStripMenuItem();
            resetSettingsFiltersMenu = new System.Windows.Forms.ToolStripMenuItem();
            othersMenu = new System.Windows.Forms.ToolStripMenuItem();
            darkThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            classicFontMenu = new System.Windows.Forms.ToolStripMenuItem();
            topMenu = new System.Windows.Forms.ToolStripMenuItem();
            hideMenu = new System.Windows.Forms.ToolStripMenuItem();
            importSampleDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            autoModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            disableAutoMenu = new System.Windows.Forms.ToolStripMenuItem();
            softwareAutoMenu = new System.Windows.Forms.ToolStripMenuItem();
            windowAutoMenu = new System.Windows.Forms.ToolStripMenuItem();
            softwareWindowAutoMenu = new System.Windows.Forms.ToolStripMenuItem();
            windowSoftwareAutoMenu = new System.Windows.Forms.ToolStripMenuItem();
            resumeAutoModeMenu = new System.Windows.Forms.ToolStripMenuItem();
            tbSearch = new System.Windows.Forms.ToolStripTextBox();
            aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            languagesMenu = new System.Windows.Forms.ToolStripMenuItem();
            englishMenu = new System.Windows.Forms.ToolStripMenuItem();
            frenchMenu = new System.Windows.Forms.ToolStripMenuItem();
            hungarianMenu = new System.Windows.Forms.ToolStripMenuItem();
            italianMenu = new System.Windows.Forms.ToolStripMenuItem();
            koreanMenu = new System.Windows.Forms.ToolStripMenuItem();
            dutchMenu = new System.Windows.Forms.ToolStripMenuItem();
            polishMenu = new System.Windows.Forms.ToolStripMenuItem();
            romanianMenu = new System.Windows.Forms.ToolStripMenuItem();
            russianMenu = new System.Windows.Forms.ToolStripMenuItem();
            slovenianMenu = new System.Windows.Forms.ToolStripMenuItem();
            turkishMenu = new System.Windows.Forms.ToolStripMenuItem();
            simplifiedChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            customMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            translateMenu = new System.Windows.Forms.ToolStripMenuItem();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            lbActivate = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripAdd = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripLoadSample = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripSettings = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripClassicFont = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripDarkLight = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripHotkeyInfo = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripHide = new System.Windows.Forms.ToolStripDropDownButton();
            toolStripShowBackground = new System.Windows.Forms.ToolStripDropDownButton();
            lbItemNumbers = new System.Windows.Forms.ToolStripStatusLabel();
            lbInfo = new System.Windows.Forms.ToolStripStatusLabel();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(components);
            iconCtxMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            showCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            autoModeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            selectFilterCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            pauseAutoModeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            resumeAutoModeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            startMagnifierCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            stopMagnifierCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            hotkeyInfoCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            exitCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            timerDelay = new System.Windows.Forms.Timer(components);
            filterCtxMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            panelCtxMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            closeNowCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            noneCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            clickToCloseCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            doubleClickToCloseCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            brazilianPortugueseMenu = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            iconCtxMenuStrip.SuspendLayout();
            panelCtxMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { softwareMenu, windowMenu, dataMenu, filtersMenu, othersMenu, autoModeMenu, resumeAutoModeMenu, tbSearch, aboutMenu, languagesMenu });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(842, 33);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = "menuStrip1";
            // 
            // softwareMenu
            // 
            softwareMenu.Name = "softwareMenu";
            softwareMenu.Size = new System.Drawing.Size(90, 29);
            softwareMenu.Text = "Software";
            softwareMenu.Click += softwareMenu_Click;
            // 
            // windowMenu
            // 
            windowMenu.Name = "windowMenu";
            windowMenu.Size = new System.Drawing.Size(86, 29);
            windowMenu.Text = "Window";
            windowMenu.Click += windowMenu_Click;
            // 
            // dataMenu
            // 
            dataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addMenu, selectMenu, selectedMenu, toolStripSeparator8, sortMenu, refreshMenu, toolStripSeparator6, exportMenu, importMenu });
            dataMenu.Name = "dataMenu";
            dataMenu.Size = new System.Drawing.Size(58, 29);
            dataMenu.Text = "Data";
            dataMenu.DropDownOpening += dataMenu_DropDownOpening;
            dataMenu.DropDownItemClicked += dataMenu_DropDownItemClicked;
            // 
            // addMenu
            // 
            addMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { fromListMenu, newLineMenu });
            addMenu.Name = "addMenu";
            addMenu.Size = new System.Drawing.Size(195, 26);
            addMenu.Text = "Add";
            addMenu.DropDownItemClicked += addMenu_DropDownItemClicked;
            // 
            // fromListMenu
            // 
            fromListMenu.Name = "fromListMenu";
            fromListMenu.Size = new System.Drawing.Size(212, 26);
            fromListMenu.Text = "From List";
            // 
            // newLineMenu
            // 
            newLineMenu.Name = "newLineMenu";
            newLineMenu.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            newLineMenu.Size = new System.Drawing.Size(212, 26);
            newLineMenu.Text = "New Line";
            // 
            // selectMenu
            // 
            selectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { allMenu, noneMenu, invertMenu, toolStripSeparator3, enabledMenu, fullScreenOnlyMenu });
            selectMenu.Name = "selectMenu";
            selectMenu.Size = new System.Drawing.Size(195, 26);
            selectMenu.Text = "Select";
            selectMenu.DropDownItemClicked += selectMenu_DropDownItemClicked;
            // 
            // allMenu
            // 
            allMenu.Name = "allMenu";
            allMenu.Size = new System.Drawing.Size(203, 26);
            allMenu.Text = "All";
            // 
            // noneMenu
            // 
            noneMenu.Name = "noneMenu";
            noneMenu.Size = new System.Drawing.Size(203, 26);
            noneMenu.Text = "None";
            // 
            // invertMenu
            // 
            invertMenu.Name = "invertMenu";
            invertMenu.Size = new System.Drawing.Size(203, 26);
            invertMenu.Text = "Invert";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(200, 6);
            // 
            // enabledMenu
            // 
            enabledMenu.Name = "enabledMenu";
            enabledMenu.Size = new System.Drawing.Size(203, 26);
            enabledMenu.Text = "Enabled";
            // 
            // fullScreenOnlyMenu
            // 
            fullScreenOnlyMenu.Name = "fullScreenOnlyMenu";
            fullScreenOnlyMenu.Size = new System.Drawing.Size(203, 26);
            fullScreenOnlyMenu.Text = "Full Screen Only";
            // 
            // selectedMenu
            // 
            selectedMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { enableMenu, disableMenu, deleteMenu, toolStripSeparator4, allSizesMenu, fullScreenOnlySelectedMenu, defaultFilterSelectedMenu, toolStripSeparator5, equalsMenu, containsMenu, startsWithMenu, endsWithMenu });
            selectedMenu.Name = "selectedMenu";
            selectedMenu.Size = new System.Drawing.Size(195, 26);
            selectedMenu.Text = "Selected";
            selectedMenu.DropDownOpening += selectedMenu_DropDownOpening;
            selectedMenu.DropDownItemClicked += selectedMenu_DropDownItemClicked;
            // 
            // enableMenu
            // 
            enableMenu.Name = "enableMenu";
            enableMenu.Size = new System.Drawing.Size(203, 26);
            enableMenu.Text = "Enable";
            // 
            // disableMenu
            // 
            disableMenu.Name = "disableMenu";
            disableMenu.Size = new System.Drawing.Size(203, 26);
            disableMenu.Text = "Disable";
            // 
            // deleteMenu
            // 
            deleteMenu.Name = "deleteMenu";
            deleteMenu.Size = new System.Drawing.Size(203, 26);
            deleteMenu.Text = "Delete";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(200, 6);
            // 
            // allSizesMenu
            // 
            allSizesMenu.Name = "allSizesMenu";
            allSizesMenu.Size = new System.Drawing.Size(203, 26);
            allSizesMenu.Text = "All Sizes";
            // 
            // fullScreenOnlySelectedMenu
            // 
            fullScreenOnlySelectedMenu.Name = "fullScreenOnlySelectedMenu";
            fullScreenOnlySelectedMenu.Size = new System.Drawing.Size(203, 26);
            fullScreenOnlySelectedMenu.Text = "Full Screen Only";
            // 
            // defaultFilterSelectedMenu
            // 
            defaultFilterSelectedMenu.Name = "defaultFilterSelectedMenu";
            defaultFilterSelectedMenu.Size = new System.Drawing.Size(203, 26);
            defaultFilterSelectedMenu.Text = "Default Filter";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(200, 6);
            // 
            // equalsMenu
            // 
            equalsMenu.Name = "equalsMenu";
            equalsMenu.Size = new System.Drawing.Size(203, 26);
            equalsMenu.Text = "Equals";
            // 
            // containsMenu
            // 
            containsMenu.Name = "containsMenu";
            containsMenu.Size = new System.Drawing.Size(203, 26);
            containsMenu.Text = "Contains";
            // 
            // startsWithMenu
            // 
            startsWithMenu.Name = "startsWithMenu";
            startsWithMenu.Size = new System.Drawing.Size(203, 26);
            startsWithMenu.Text = "Starts with";
            // 
            // endsWithMenu
            // 
            endsWithMenu.Name = "endsWithMenu";
            endsWithMenu.Size = new System.Drawing.Size(203, 26);
            endsWithMenu.Text = "Ends with";
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(192, 6);
            // 
            // sortMenu
            // 
            sortMenu.Name = "sortMenu";
            sortMenu.Size = new System.Drawing.Size(195, 26);
            sortMenu.Text = "Sort";
            // 
            // refreshMenu
            // 
            refreshMenu.Name = "refreshMenu";
            refreshMenu.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control;
            refreshMenu.Size = new System.Drawing.Size(195, 26);
            refreshMenu.Text = "Refresh";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(192, 6);
            // 
            // exportMenu
            // 
            exportMenu.Name = "exportMenu";
            exportMenu.Size = new System.Drawing.Size(195, 26);
            exportMenu.Text = "Export";
            exportMenu.Click += exportMenu_Click;
            // 
            // importMenu
            // 
            importMenu.Name = "importMenu";
            importMenu.Size = new System.Drawing.Size(195, 26);
            importMenu.Text = "Import";
            importMenu.Click += importMenu_Click;
            // 
            // filtersMenu
            // 
            filtersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { selectWinToolsMenu, editorMenu, clipboardMenu, dualMonitorMenu, toolStripSeparator13, clearCustomFiltersMenu, resetSettingsFiltersMenu });
            filtersMenu.Name = "filtersMenu";
            filtersMenu.Size = new System.Drawing.Size(68, 29);
            filtersMenu.Text = "Filters";
            filtersMenu.DropDownOpening += filtersMenu_DropDownOpening;
            // 
            // selectWinToolsMenu
            // 
            selectWinToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { greyscaleWinToolsMenu, invertedWinToolsMenu, greyscaleInvertedWinToolsMenu, sepiaWinToolsMenu, sepiaInvertedWinToolsMenu, toolStripSeparator9, winTools1WinToolsMenu, winTools2WinToolsMenu, winTools3WinToolsMenu, winTools4WinToolsMenu, toolStripSeparator10, custom1WinToolsMenu, custom2WinToolsMenu, custom3WinToolsMenu, custom4WinToolsMenu });
            selectWinToolsMenu.Name = "selectWinToolsMenu";
            selectWinToolsMenu.Size = new System.Drawing.Size(231, 26);
            selectWinToolsMenu.Text = "Select";
            selectWinToolsMenu.DropDownOpening += selectWinToolsMenu_DropDownOpening;
            selectWinToolsMenu.DropDownItemClicked += selectWinToolsMenu_DropDownItemClicked;
            // 
            // greyscaleWinToolsMenu
            // 
            greyscaleWinToolsMenu.Name = "greyscaleWinToolsMenu";
            greyscaleWinToolsMenu.Size = new System.Drawing.Size(221, 26);
            greyscaleWinToolsMenu.Text = "Grayscale";
            // 
            // invertedWinToolsMenu
            // 
            invertedWinToolsMenu.Name = "invertedWinToolsMenu";
            invertedWinToolsMenu.Size = new System.Drawing.Size(221, 26);
            invertedWinToolsMenu.Text = "Inverted";
            // 
            // greyscaleInvertedWinToolsMenu
            // 
            greyscaleInvertedWinToolsMenu.Name = "greyscaleInvertedWinToolsMenu";
            greyscaleInvertedWinToolsMenu.Size = new System.Drawing.Size(221, 26);
            greyscaleInvertedWinToolsMenu.Text = "Grayscale Inverted";
            // 
            // sepiaWinToolsMenu
            // 
            sepiaWinToolsMenu.Name = "sepiaWinToolsMenu";
            sepiaWinToolsMenu.Size = new System.Drawing.Size(221, 26);
            sepiaWinToolsMenu.Text = "Sepia";
            // 
            // sepiaInvertedWinToolsMenu
            // 
            sepiaInvertedWinToolsMenu.Name = "sepiaInvertedWinToolsMenu";
            sepiaInvertedWinToolsMenu.Size = new System.Drawing.Size(221, 26);
            sepiaInvertedWinToolsMenu.Text = "Sepia Inverted";
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(218, 6);
            // 
            // winTools1WinToolsMenu
            // 
            winTools1WinToolsMenu.Name = "winTools1WinToolsMenu";
            winTools1WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            winTools1WinToolsMenu.Text = "WinTools 1";
            // 
            // winTools2WinToolsMenu
            // 
            winTools2WinToolsMenu.Name = "winTools2WinToolsMenu";
            winTools2WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            winTools2WinToolsMenu.Text = "WinTools 2";
            // 
            // winTools3WinToolsMenu
            // 
            winTools3WinToolsMenu.Name = "winTools3WinToolsMenu";
            winTools3WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            winTools3WinToolsMenu.Text = "WinTools 3";
            // 
            // winTools4WinToolsMenu
            // 
            winTools4WinToolsMenu.Name = "winTools4WinToolsMenu";
            winTools4WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            winTools4WinToolsMenu.Text = "WinTools 4";
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(218, 6);
            // 
            // custom1WinToolsMenu
            // 
            custom1WinToolsMenu.Name = "custom1WinToolsMenu";
            custom1WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            custom1WinToolsMenu.Text = "Custom 1";
            // 
            // custom2WinToolsMenu
            // 
            custom2WinToolsMenu.Name = "custom2WinToolsMenu";
            custom2WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            custom2WinToolsMenu.Text = "Custom 2";
            // 
            // custom3WinToolsMenu
            // 
            custom3WinToolsMenu.Name = "custom3WinToolsMenu";
            custom3WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            custom3WinToolsMenu.Text = "Custom 3";
            // 
            // custom4WinToolsMenu
            // 
            custom4WinToolsMenu.Name = "custom4WinToolsMenu";
            custom4WinToolsMenu.Size = new System.Drawing.Size(221, 26);
            custom4WinToolsMenu.Text = "Custom 4";
            // 
            // editorMenu
            // 
            editorMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { simpleEditorMenu, advancedEditorMenu, toolStripSeparator11, backgroundThemeMenu });
            editorMenu.Name = "editorMenu";
            editorMenu.Size = new System.Drawing.Size(231, 26);
            editorMenu.Text = "Editor";
            editorMenu.DropDownOpening += editorMenu_DropDownOpening;
            editorMenu.DropDownItemClicked += editorMenu_DropDownItemClicked;
            // 
            // simpleEditorMenu
            // 
            simpleEditorMenu.Name = "simpleEditorMenu";
            simpleEditorMenu.Size = new System.Drawing.Size(228, 26);
            simpleEditorMenu.Text = "Simple";
            // 
            // advancedEditorMenu
            // 
            advancedEditorMenu.Name = "advancedEditorMenu";
            advancedEditorMenu.Size = new System.Drawing.Size(228, 26);
            advancedEditorMenu.Text = "Advanced";
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(225, 6);
            // 
            // backgroundThemeMenu
            // 
            backgroundThemeMenu.Name = "backgroundThemeMenu";
            backgroundThemeMenu.Size = new System.Drawing.Size(228, 26);
            backgroundThemeMenu.Text = "Background Theme";
            // 
            // clipboardMenu
            // 
            clipboardMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { loadCustom1Menu, loadCustom2Menu, loadCustom3Menu, loadCustom4Menu, toolStripSeparator2, copyCustom1Menu, copyCustom2Menu, copyCustom3Menu, copyCustom4Menu, toolStripSeparator12, copyAllMenu });
            clipboardMenu.Name = "clipboardMenu";
            clipboardMenu.Size = new System.Drawing.Size(231, 26);
            clipboardMenu.Text = "Clipboard";
            clipboardMenu.DropDownOpened += clipboardMenu_DropDownOpened;
            clipboardMenu.DropDownItemClicked += clipboardMenu_DropDownItemClicked;
            // 
            // loadCustom1Menu
            // 
            loadCustom1Menu.Name = "loadCustom1Menu";
            loadCustom1Menu.Size = new System.Drawing.Size(194, 26);
            loadCustom1Menu.Text = "Load Custom 1";
            // 
            // loadCustom2Menu
            // 
            loadCustom2Menu.Name = "loadCustom2Menu";
            loadCustom2Menu.Size = new System.Drawing.Size(194, 26);
            loadCustom2Menu.Text = "Load Custom 2";
            // 
            // loadCustom3Menu
            // 
            loadCustom3Menu.Name = "loadCustom3Menu";
            loadCustom3Menu.Size = new System.Drawing.Size(194, 26);
            loadCustom3Menu.Text = "Load Custom 3";
            // 
            // loadCustom4Menu
            // 
            loadCustom4Menu.Name = "loadCustom4Menu";
            loadCustom4Menu.Size = new System.Drawing.Size(194, 26);
            loadCustom4Menu.Text = "Load Custom 4";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // copyCustom1Menu
            // 
            copyCustom1Menu.Name = "copyCustom1Menu";
            copyCustom1Menu.Size = new System.Drawing.Size(194, 26);
            copyCustom1Menu.Text = "Copy Custom 1";
            // 
            // copyCustom2Menu
            // 
            copyCustom2Menu.Name = "copyCustom2Menu";
            copyCustom2Menu.Size = new System.Drawing.Size(194, 26);
            copyCustom2Menu.Text = "Copy Custom 2";
            // 
            // copyCustom3Menu
            // 
            copyCustom3Menu.Name = "copyCustom3Menu";
            copyCustom3Menu.Size = new System.Drawing.Size(194, 26);
            copyCustom3Menu.Text = "Copy Custom 3";
            // 
            // copyCustom4Menu
            // 
            copyCustom4Menu.Name = "copyCustom4Menu";
            copyCustom4Menu.Size = new System.Drawing.Size(194, 26);
            copyCustom4Menu.Text = "Copy Custom 4";
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(191, 6);
            // 
            // copyAllMenu
            // 
            copyAllMenu.Name = "copyAllMenu";
            copyAllMenu.Size = new System.Drawing.Size(194, 26);
            copyAllMenu.Text = "Copy All";
            // 
            // dualMonitorMenu
            // 
            dualMonitorMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { simpleDualMonitorMenu, extendedDualMonitorMenu });
            dualMonitorMenu.Name = "dualMonitorMenu";
            dualMonitorMenu.Size = new System.Drawing.Size(231, 26);
            dualMonitorMenu.Text = "Dual Monitor";
            dualMonitorMenu.DropDownOpening += dualMonitorMenu_DropDownOpening;
            dualMonitorMenu.DropDownItemClicked += dualMonitorMenu_DropDownItemClicked;
            // 
            // simpleDualMonitorMenu
            // 
            simpleDualMonitorMenu.Name = "simpleDualMonitorMenu";
            simpleDualMonitorMenu.Size = new System.Drawing.Size(152, 26);
            simpleDualMonitorMenu.Text = "Simple";
            // 
            // extendedDualMonitorMenu
            // 
            extendedDualMonitorMenu.Name = "extendedDualMonitorMenu";
            extendedDualMonitorMenu.Size = new System.Drawing.Size(152, 26);
            extendedDualMonitorMenu.Text = "Extended";
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new System.Drawing.Size(228, 6);
            // 
            // clearCustomFiltersMenu
            // 
            clearCustomFiltersMenu.Name = "clearCustomFiltersMenu";
            clearCustomFiltersMenu.Size = new System.Drawing.Size(231, 26);
            clearCustomFiltersMenu.Text = "Clear Custom Filters";
            clearCustomFiltersMenu.Click += clearCustomFiltersMenu_Click;
            // 
            // resetSettingsFiltersMenu
            // 
            resetSettingsFiltersMenu.Name = "resetSettingsFiltersMenu";
            resetSettingsFiltersMenu.Size = new System.Drawing.Size(231, 26);
            resetSettingsFiltersMenu.Text = "Reset Settings";
            resetSettingsFiltersMenu.Click += resetSettingsFiltersMenu_Click;
            // 
            // othersMenu
            // 
            othersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { darkThemeMenu, classicFontMenu, topMenu, hideMenu, importSampleDataMenu, toolStripSeparator7, settingsMenu });
            othersMenu.Name = "othersMenu";
            othersMenu.Size = new System.Drawing.Size(72, 29);
            othersMenu.Text = "Others";
            othersMenu.DropDownOpening += othersMenu_DropDownOpening;
            othersMenu.DropDownItemClicked += othersMenu_DropDownItemClicked;
            // 
            // darkThemeMenu
            // 
            darkThemeMenu.Name = "darkThemeMenu";
            darkThemeMenu.Size = new System.Drawing.Size(233, 26);
            darkThemeMenu.Text = "Dark Theme";
            // 
            // classicFontMenu
            // 
            classicFontMenu.Name = "classicFontMenu";
            classicFontMenu.Size = new System.Drawing.Size(233, 26);
            classicFontMenu.Text = "Classic Font Style";
            // 
            // topMenu
            // 
            topMenu.Name = "topMenu";
            topMenu.Size = new System.Drawing.Size(233, 26);
            topMenu.Text = "Always on Top";
            // 
            // hideMenu
            // 
            hideMenu.Name = "hideMenu";
            hideMenu.Size = new System.Drawing.Size(233, 26);
            hideMenu.Text = "Hide";
            // 
            // importSampleDataMenu
            // 
            importSampleDataMenu.Name = "importSampleDataMenu";
            importSampleDataMenu.Size = new System.Drawing.Size(233, 26);
            importSampleDataMenu.Text = "Import Sample Data";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(230, 6);
            // 
            // settingsMenu
            // 
            settingsMenu.Name = "settingsMenu";
            settingsMenu.Size = new System.Drawing.Size(233, 26);
            settingsMenu.Text = "Settings";
            // 
            // autoModeMenu
            // 
            autoModeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { disableAutoMenu, softwareAutoMenu, windowAutoMenu, softwareWindowAutoMenu, windowSoftwareAutoMenu });
            autoModeMenu.Name = "autoModeMenu";
            autoModeMenu.Size = new System.Drawing.Size(107, 29);
            autoModeMenu.Text = "Auto Mode";
            autoModeMenu.DropDownOpening += autoModeMenu_DropDownOpening;
            autoModeMenu.DropDownItemClicked += autoModeMenu_DropDownItemClicked;
            // 
            // disableAutoMenu
            // 
            disableAutoMenu.Name = "disableAutoMenu";
            disableAutoMenu.Size = new System.Drawing.Size(226, 26);
            disableAutoMenu.Text = "Disable";
            // 
            // softwareAutoMenu
            // 
            softwareAutoMenu.Name = "softwareAutoMenu";
            softwareAutoMenu.Size = new System.Drawing.Size(226, 26);
            softwareAutoMenu.Text = "Software";
            // 
            // windowAutoMenu
            // 
            windowAutoMenu.Name = "windowAutoMenu";
            windowAutoMenu.Size = new System.Drawing.Size(226, 26);
            windowAutoMenu.Text = "Window";
            // 
            // softwareWindowAutoMenu
            // 
            softwareWindowAutoMenu.Name = "softwareWindowAutoMenu";
            softwareWindowAutoMenu.Size = new System.Drawing.Size(226, 26);
            softwareWindowAutoMenu.Text = "Software - Window";
            // 
            // windowSoftwareAutoMenu
            // 
            windowSoftwareAutoMenu.Name = "windowSoftwareAutoMenu";
            windowSoftwareAutoMenu.Size = new System.Drawing.Size(226, 26);
            windowSoftwareAutoMenu.Text = "Window - Software";
            // 
            // resumeAutoModeMenu
            // 
            resumeAutoModeMenu.Name = "resumeAutoModeMenu";
            resumeAutoModeMenu.Size = new System.Drawing.Size(171, 29);
            resumeAutoModeMenu.Text = "Resume Auto Mode";
            resumeAutoModeMenu.Click += resumeAutoModeMenu_Click;
            // 
            // tbSearch
            // 
            tbSearch.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new System.Drawing.Size(minTextWidth, 29);
            tbSearch.TextChanged += tbSearch_TextChanged;
            // 
            // aboutMenu
            // 
            aboutMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            aboutMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            aboutMenu.Image = Properties.Resources.about;
            aboutMenu.Name = "aboutMenu";
            aboutMenu.Size = new System.Drawing.Size(28, 29);
            aboutMenu.Text = "About";
            aboutMenu.Click += aboutMenu_Click;
            // 
            // languagesMenu
            // 
            languagesMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            languagesMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            languagesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { englishMenu, frenchMenu, hungarianMenu, italianMenu, koreanMenu, dutchMenu, polishMenu, brazilianPortugueseMenu, romanianMenu, russianMenu, slovenianMenu, turkishMenu, simplifiedChineseMenu, customMenu, toolStripSeparator1, translateMenu });
            languagesMenu.Image = Properties.Resources.en;
            languagesMenu.Name = "languagesMenu";
            languagesMenu.Size = new System.Drawing.Size(28, 29);
            languagesMenu.Text = "Languages";
            languagesMenu.DropDownOpening += languagesMenu_DropDownOpening;
            languagesMenu.DropDownItemClicked += languagesMenu_DropDownItemClicked;
            // 
            // englishMenu
            // 
            englishMenu.Image = Properties.Resources.en;
            englishMenu.Name = "englishMenu";
            englishMenu.Size = new System.Drawing.Size(238, 26);
            englishMenu.Text = "English";
            // 
            // frenchMenu
            // 
            frenchMenu.Image = Properties.Resources.fr;
            frenchMenu.Name = "frenchMenu";
            frenchMenu.Size = new System.Drawing.Size(238, 26);
            frenchMenu.Text = "French";
            // 
            // hungarianMenu
            // 
            hungarianMenu.Image = Properties.Resources.hu;
            hungarianMenu.Name = "hungarianMenu";
            hungarianMenu.Size = new System.Drawing.Size(238, 26);
            hungarianMenu.Text = "Hungarian";
            // 
            // italianMenu
            // 
            italianMenu.Image = Properties.Resources.it;
            italianMenu.Name = "italianMenu";
            italianMenu.Size = new System.Drawing.Size(238, 26);
            italianMenu.Text = "Italian";
            // 
            // koreanMenu
            // 
            koreanMenu.Image = Properties.Resources.kr;
            koreanMenu.Name = "koreanMenu";
            koreanMenu.Size = new System.Drawing.Size(238, 26);
            koreanMenu.Text = "Korean";
            // 
            // dutchMenu
            // 
            dutchMenu.Image = Properties.Resources.nl;
            dutchMenu.Name = "dutchMenu";
            dutchMenu.Size = new System.Drawing.Size(238, 26);
            dutchMenu.Text = "Dutch";
            // 
            // polishMenu
            // 
            polishMenu.Image = Properties.Resources.pl;
            polishMenu.Name = "polishMenu";
            polishMenu.Size = new System.Drawing.Size(238, 26);
            polishMenu.Text = "Polish";
            // 
            // romanianMenu
            // 
            romanianMenu.Image = Properties.Resources.ro;
            romanianMenu.Name = "romanianMenu";
            romanianMenu.Size = new System.Drawing.Size(238, 26);
            romanianMenu.Text = "Romanian";
            // 
            // russianMenu
            // 
            russianMenu.Image = Properties.Resources.ru;
            russianMenu.Name = "russianMenu";
            russianMenu.Size = new System.Drawing.Size(238, 26);
            russianMenu.Text = "Russian";
            // 
            // slovenianMenu
            // 
            slovenianMenu.Image = Properties.Resources.sl;
            slovenianMenu.Name = "slovenianMenu";
            slovenianMenu.Size = new System.Drawing.Size(238, 26);
            slovenianMenu.Text = "Slovenian";
            // 
            // turkishMenu
            // 
            turkishMenu.Image = Properties.Resources.tr;
            turkishMenu.Name = "turkishMenu";
            turkishMenu.Size = new System.Drawing.Size(238, 26);
            turkishMenu.Text = "Turkish";
            // 
            // simplifiedChineseMenu
            // 
            simplifiedChineseMenu.Image = Properties.Resources.zhcn;
            simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            simplifiedChineseMenu.Size = new System.Drawing.Size(238, 26);
            simplifiedChineseMenu.Text = "Simplified Chinese";
            // 
            // customMenu
            // 
            customMenu.Image = Properties.Resources.custom;
            customMenu.Name = "customMenu";
            customMenu.Size = new System.Drawing.Size(238, 26);
            customMenu.Text = "Custom";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // translateMenu
            // 
            translateMenu.Image = Properties.Resources.rightarrow;
            translateMenu.Name = "translateMenu";
            translateMenu.Size = new System.Drawing.Size(238, 26);
            translateMenu.Text = "Translate";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { lbActivate, toolStripAdd, toolStripLoadSample, toolStripSettings, toolStripClassicFont, toolStripDarkLight, toolStripHotkeyInfo, toolStripHide, toolStripShowBackground, lbItemNumbers, lbInfo });
            statusStrip1.Location = new System.Drawing.Point(0, 424);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(842, 26);
            statusStrip1.TabIndex = 2;
            statusStrip1.Text = "statusStrip1";
            // 
            // lbActivate
            // 
            lbActivate.Name = "lbActivate";
            lbActivate.Size = new System.Drawing.Size(88, 21);
            lbActivate.Text = "lbActivate";
            lbActivate.Click += lbActivate_Click;
            // 
            // toolStripAdd
            // 
            toolStripAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripAdd.Image = Properties.Resources.add;
            toolStripAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripAdd.Name = "toolStripAdd";
            toolStripAdd.ShowDropDownArrow = false;
            toolStripAdd.Size = new System.Drawing.Size(20, 24);
            toolStripAdd.Text = "Add new item";
            // 
            // toolStripLoadSample
            // 
            toolStripLoadSample.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripLoadSample.Image = Properties.Resources.load;
            toolStripLoadSample.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripLoadSample.Name = "toolStripLoadSample";
            toolStripLoadSample.ShowDropDownArrow = false;
            toolStripLoadSample.Size = new System.Drawing.Size(20, 24);
            toolStripLoadSample.Text = "Load Sample Data";
            // 
            // toolStripSettings
            // 
            toolStripSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripSettings.Image = Properties.Resources.settings;
            toolStripSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripSettings.Name = "toolStripSettings";
            toolStripSettings.ShowDropDownArrow = false;
            toolStripSettings.Size = new System.Drawing.Size(20, 24);
            toolStripSettings.Text = "Settings";
            // 
            // toolStripClassicFont
            // 
            toolStripClassicFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripClassicFont.Image = Properties.Resources.classicfont;
            toolStripClassicFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripClassicFont.Name = "toolStripClassicFont";
            toolStripClassicFont.ShowDropDownArrow = false;
            toolStripClassicFont.Size = new System.Drawing.Size(20, 24);
            toolStripClassicFont.Text = "Classic Font Style";
            // 
            // toolStripDarkLight
            // 
            toolStripDarkLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripDarkLight.Image = Properties.Resources.darklight;
            toolStripDarkLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDarkLight.Name = "toolStripDarkLight";
            toolStripDarkLight.ShowDropDownArrow = false;
            toolStripDarkLight.Size = new System.Drawing.Size(20, 24);
            toolStripDarkLight.Text = "Dark/Light Theme";
            // 
            // toolStripHotkeyInfo
            // 
            toolStripHotkeyInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripHotkeyInfo.Image = Properties.Resources.hotkey;
            toolStripHotkeyInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripHotkeyInfo.Name = "toolStripHotkeyInfo";
            toolStripHotkeyInfo.ShowDropDownArrow = false;
            toolStripHotkeyInfo.Size = new System.Drawing.Size(20, 24);
            toolStripHotkeyInfo.Text = "Hotkey Info";
            // 
            // toolStripHide
            // 
            toolStripHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripHide.Image = Properties.Resources.downarrow;
            toolStripHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripHide.Name = "toolStripHide";
            toolStripHide.ShowDropDownArrow = false;
            toolStripHide.Size = new System.Drawing.Size(20, 24);
            toolStripHide.Text = "Hide";
            // 
            // toolStripShowBackground
            // 
            toolStripShowBackground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripShowBackground.Image = Properties.Resources.background;
            toolStripShowBackground.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripShowBackground.Name = "toolStripShowBackground";
            toolStripShowBackground.ShowDropDownArrow = false;
            toolStripShowBackground.Size = new System.Drawing.Size(20, 24);
            toolStripShowBackground.Text = "Show Background";
            // 
            // lbItemNumbers
            // 
            lbItemNumbers.Name = "lbItemNumbers";
            lbItemNumbers.Size = new System.Drawing.Size(130, 21);
            lbItemNumbers.Text = "lbItemNumbers";
            // 
            // lbInfo
            // 
            lbInfo.Name = "lbInfo";
            lbInfo.Size = new System.Drawing.Size(449, 21);
            lbInfo.Spring = true;
            lbInfo.Text = "lbInfo";
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 33);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(842, 391);
            dataGridView1.TabIndex = 3;
            dataGridView1.CellMouseClick += dataGridView1_CellMouseClick;
            dataGridView1.CellMouseEnter += dataGridView1_CellMouseEnter;
            dataGridView1.CellMouseLeave += dataGridView1_CellMouseLeave;
            dataGridView1.CellValueChanged += dataGridView1_CellValueChanged;
            // 
            // notifyIcon1
            // 
            notifyIcon1.ContextMenuStrip = iconCtxMenuStrip;
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.Visible = true;
            notifyIcon1.MouseClick += notifyIcon1_MouseClick;
            // 
            // iconCtxMenuStrip
            // 
            iconCtxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { showCtxMenu, autoModeCtxMenu, selectFilterCtxMenu, pauseAutoModeCtxMenu, resumeAutoModeCtxMenu, startMagnifierCtxMenu, stopMagnifierCtxMenu, hotkeyInfoCtxMenu, exitCtxMenu });
            iconCtxMenuStrip.Name = "iconCtxMenuStrip";
            iconCtxMenuStrip.Size = new System.Drawing.Size(230, 238);
            iconCtxMenuStrip.Opening += iconCtxMenuStrip_Opening;
            iconCtxMenuStrip.ItemClicked += iconCtxMenuStrip_ItemClicked;
            // 
            // showCtxMenu
            // 
            showCtxMenu.Name = "showCtxMenu";
            showCtxMenu.Size = new System.Drawing.Size(229, 26);
            showCtxMenu.Text = "Show";
            // 
            // autoModeCtxMenu
            // 
            autoModeCtxMenu.Name = "autoModeCtxMenu";
            autoModeCtxMenu.Size = new System.Drawing.Size(229, 26);
            autoModeCtxMenu.Text = "Auto Mode";
            // 
            // selectFilterCtxMenu
            // 
            selectFilterCtxMenu.Name = "selectFilterCtxMenu";
            selectFilterCtxMenu.Size = new System.Drawing.Size(229, 26);
            selectFilterCtxMenu.Text = "Select Filter";
            // 
            // pauseAutoModeCtxMenu
            // 
            pauseAutoModeCtxMenu.Name = "pauseAutoModeCtxMenu";
            pauseAutoModeCtxMenu.Size = new System.Drawing.Size(229, 26);
            pauseAutoModeCtxMenu.Text = "Pause Auto Mode";
            // 
            // resumeAutoModeCtxMenu
            // 
            resumeAutoModeCtxMenu.Name = "resumeAutoModeCtxMenu";
            resumeAutoModeCtxMenu.Size = new System.Drawing.Size(229, 26);
            resumeAutoModeCtxMenu.Text = "Resume Auto Mode";
            // 
            // startMagnifierCtxMenu
            // 
            startMagnifierCtxMenu.Name = "startMagnifierCtxMenu";
            startMagnifierCtxMenu.Size = new System.Drawing.Size(229, 26);
            startMagnifierCtxMenu.Text = "Start Magnifier";
            // 
            // stopMagnifierCtxMenu
            // 
            stopMagnifierCtxMenu.Name = "stopMagnifierCtxMenu";
            stopMagnifierCtxMenu.Size = new System.Drawing.Size(229, 26);
            stopMagnifierCtxMenu.Text = "Stop Magnifier";
            // 
            // hotkeyInfoCtxMenu
            // 
            hotkeyInfoCtxMenu.Name = "hotkeyInfoCtxMenu";
            hotkeyInfoCtxMenu.Size = new System.Drawing.Size(229, 26);
            hotkeyInfoCtxMenu.Text = "Hotkey Info";
            // 
            // exitCtxMenu
            // 
            exitCtxMenu.Name = "exitCtxMenu";
            exitCtxMenu.Size = new System.Drawing.Size(229, 26);
            exitCtxMenu.Text = "Exit";
            // 
            // timerDelay
            // 
            timerDelay.Tick += timerDelay_Tick;
            // 
            // filterCtxMenuStrip
            // 
            filterCtxMenuStrip.Name = "filterCtxMenuStrip";
            filterCtxMenuStrip.Size = new System.Drawing.Size(61, 4);
            filterCtxMenuStrip.Closing += filterCtxMenuStrip_Closing;
            filterCtxMenuStrip.Opening += filterCtxMenuStrip_Opening;
            filterCtxMenuStrip.Opened += filterCtxMenuStrip_Opened;
            filterCtxMenuStrip.ItemClicked += filterCtxMenuStrip_ItemClicked;
            // 
            // panelCtxMenuStrip
            // 
            panelCtxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { closeNowCtxMenu, toolStripSeparator14, noneCtxMenu, clickToCloseCtxMenu, doubleClickToCloseCtxMenu });
            panelCtxMenuStrip.Name = "panelCtxMenuStrip";
            panelCtxMenuStrip.Size = new System.Drawing.Size(243, 114);
            panelCtxMenuStrip.Opening += panelCtxMenuStrip_Opening;
            panelCtxMenuStrip.ItemClicked += panelCtxMenuStrip_ItemClicked;
            // 
            // closeNowCtxMenu
            // 
            closeNowCtxMenu.Name = "closeNowCtxMenu";
            closeNowCtxMenu.Size = new System.Drawing.Size(242, 26);
            closeNowCtxMenu.Text = "Close Now";
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new System.Drawing.Size(239, 6);
            // 
            // noneCtxMenu
            // 
            noneCtxMenu.Name = "noneCtxMenu";
            noneCtxMenu.Size = new System.Drawing.Size(242, 26);
            noneCtxMenu.Text = "None";
            // 
            // clickToCloseCtxMenu
            // 
            clickToCloseCtxMenu.Name = "clickToCloseCtxMenu";
            clickToCloseCtxMenu.Size = new System.Drawing.Size(242, 26);
            clickToCloseCtxMenu.Text = "Click to Close";
            // 
            // doubleClickToCloseCtxMenu
            // 
            doubleClickToCloseCtxMenu.Name = "doubleClickToCloseCtxMenu";
            doubleClickToCloseCtxMenu.Size = new System.Drawing.Size(242, 26);
            doubleClickToCloseCtxMenu.Text = "Double Click to Close";
            // 
            // brazilianPortugueseMenu
            // 
            brazilianPortugueseMenu.Image = Properties.Resources.ptbr;
            brazilianPortugueseMenu.Name = "brazilianPortugueseMenu";
            brazilianPortugueseMenu.Size = new System.Drawing.Size(238, 26);
            brazilianPortugueseMenu.Text = "Brazilian Portuguese";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(842, 450);
            Controls.Add(dataGridView1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Opacity = 0D;
            ShowInTaskbar = false;
            Text = "Form1";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            iconCtxMenuStrip.ResumeLayout(false);
            panelCtxMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.ComponentModel.IContainer components;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem softwareMenu;
        internal System.Windows.Forms.ToolStripMenuItem windowMenu;
        internal System.Windows.Forms.ToolStripMenuItem dataMenu;
        internal System.Windows.Forms.ToolStripMenuItem addMenu;
        internal System.Windows.Forms.ToolStripMenuItem fromListMenu;
        internal System.Windows.Forms.ToolStripMenuItem newLineMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectMenu;
        internal System.Windows.Forms.ToolStripMenuItem allMenu;
        internal System.Windows.Forms.ToolStripMenuItem noneMenu;
        internal System.Windows.Forms.ToolStripMenuItem invertMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem enabledMenu;
        internal System.Windows.Forms.ToolStripMenuItem fullScreenOnlyMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectedMenu;
        internal System.Windows.Forms.ToolStripMenuItem enableMenu;
        internal System.Windows.Forms.ToolStripMenuItem disableMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem allSizesMenu;
        internal System.Windows.Forms.ToolStripMenuItem fullScreenOnlySelectedMenu;
        internal System.Windows.Forms.ToolStripMenuItem defaultFilterSelectedMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStripMenuItem equalsMenu;
        internal System.Windows.Forms.ToolStripMenuItem containsMenu;
        internal System.Windows.Forms.ToolStripMenuItem startsWithMenu;
        internal System.Windows.Forms.ToolStripMenuItem endsWithMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        internal System.Windows.Forms.ToolStripMenuItem sortMenu;
        internal System.Windows.Forms.ToolStripMenuItem refreshMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        internal System.Windows.Forms.ToolStripMenuItem exportMenu;
        internal System.Windows.Forms.ToolStripMenuItem importMenu;
        internal System.Windows.Forms.ToolStripMenuItem filtersMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectWinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem greyscaleWinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem invertedWinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem greyscaleInvertedWinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem sepiaWinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem sepiaInvertedWinToolsMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        internal System.Windows.Forms.ToolStripMenuItem winTools1WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem winTools2WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem winTools3WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem winTools4WinToolsMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripMenuItem custom1WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem custom2WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem custom3WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem custom4WinToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem editorMenu;
        internal System.Windows.Forms.ToolStripMenuItem simpleEditorMenu;
        internal System.Windows.Forms.ToolStripMenuItem advancedEditorMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.ToolStripMenuItem backgroundThemeMenu;
        internal System.Windows.Forms.ToolStripMenuItem clipboardMenu;
        internal System.Windows.Forms.ToolStripMenuItem loadCustom1Menu;
        internal System.Windows.Forms.ToolStripMenuItem loadCustom2Menu;
        internal System.Windows.Forms.ToolStripMenuItem loadCustom3Menu;
        internal System.Windows.Forms.ToolStripMenuItem loadCustom4Menu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripMenuItem copyCustom1Menu;
        internal System.Windows.Forms.ToolStripMenuItem copyCustom2Menu;
        internal System.Windows.Forms.ToolStripMenuItem copyCustom3Menu;
        internal System.Windows.Forms.ToolStripMenuItem copyCustom4Menu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        internal System.Windows.Forms.ToolStripMenuItem copyAllMenu;
        internal System.Windows.Forms.ToolStripMenuItem dualMonitorMenu;
        internal System.Windows.Forms.ToolStripMenuItem simpleDualMonitorMenu;
        internal System.Windows.Forms.ToolStripMenuItem extendedDualMonitorMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        internal System.Windows.Forms.ToolStripMenuItem clearCustomFiltersMenu;
        internal System.Windows.Forms.ToolStripMenuItem resetSettingsFiltersMenu;
        internal System.Windows.Forms.ToolStripMenuItem othersMenu;
        internal System.Windows.Forms.ToolStripMenuItem darkThemeMenu;
        internal System.Windows.Forms.ToolStripMenuItem classicFontMenu;
        internal System.Windows.Forms.ToolStripMenuItem topMenu;
        internal System.Windows.Forms.ToolStripMenuItem hideMenu;
        internal System.Windows.Forms.ToolStripMenuItem importSampleDataMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem settingsMenu;
        internal System.Windows.Forms.ToolStripMenuItem autoModeMenu;
        internal System.Windows.Forms.ToolStripMenuItem disableAutoMenu;
        internal System.Windows.Forms.ToolStripMenuItem softwareAutoMenu;
        internal System.Windows.Forms.ToolStripMenuItem windowAutoMenu;
        internal System.Windows.Forms.ToolStripMenuItem softwareWindowAutoMenu;
        internal System.Windows.Forms.ToolStripMenuItem windowSoftwareAutoMenu;
        internal System.Windows.Forms.ToolStripMenuItem resumeAutoModeMenu;
        internal System.Windows.Forms.ToolStripTextBox tbSearch;
        internal System.Windows.Forms.ToolStripMenuItem aboutMenu;
        internal System.Windows.Forms.ToolStripMenuItem languagesMenu;
        internal System.Windows.Forms.ToolStripMenuItem englishMenu;
        internal System.Windows.Forms.ToolStripMenuItem frenchMenu;
        internal System.Windows.Forms.ToolStripMenuItem hungarianMenu;
        internal System.Windows.Forms.ToolStripMenuItem italianMenu;
        internal System.Windows.Forms.ToolStripMenuItem koreanMenu;
        internal System.Windows.Forms.ToolStripMenuItem dutchMenu;
        internal System.Windows.Forms.ToolStripMenuItem polishMenu;
        internal System.Windows.Forms.ToolStripMenuItem romanianMenu;
        internal System.Windows.Forms.ToolStripMenuItem russianMenu;
        internal System.Windows.Forms.ToolStripMenuItem slovenianMenu;
        internal System.Windows.Forms.ToolStripMenuItem turkishMenu;
        internal System.Windows.Forms.ToolStripMenuItem simplifiedChineseMenu;
        internal System.Windows.Forms.ToolStripMenuItem customMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem translateMenu;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel lbActivate;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripAdd;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripLoadSample;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripSettings;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripClassicFont;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripDarkLight;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripHotkeyInfo;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripHide;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripShowBackground;
        internal System.Windows.Forms.ToolStripStatusLabel lbItemNumbers;
        internal System.Windows.Forms.ToolStripStatusLabel lbInfo;
        internal System.Windows.Forms.DataGridView dataGridView1;
        internal System.Windows.Forms.NotifyIcon notifyIcon1;
        internal System.Windows.Forms.ContextMenuStrip iconCtxMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem showCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem autoModeCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectFilterCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem pauseAutoModeCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem resumeAutoModeCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem startMagnifierCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem stopMagnifierCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem hotkeyInfoCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem exitCtxMenu;
        internal System.Windows.Forms.Timer timerDelay;
        internal System.Windows.Forms.ContextMenuStrip filterCtxMenuStrip;
        internal System.Windows.Forms.ContextMenuStrip panelCtxMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem closeNowCtxMenu;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        internal System.Windows.Forms.ToolStripMenuItem noneCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem clickToCloseCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem doubleClickToCloseCtxMenu;
        internal System.Windows.Forms.ToolStripMenuItem brazilianPortugueseMenu;
    }
}
