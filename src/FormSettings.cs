/*
 * Shows a modal settings dialog that copies values from Properties.Settings.Default into controls
 * on Load and writes them back when the user enters the Save tab. Load applies font and theme
 * first, then generalInit sets the window and fills each group box through its own init method,
 * then applies language texts. Several init methods disable their group box when loading fails,
 * and the matching save methods skip disabled groups so values that were never loaded are not
 * written back. The Save and Cancel tabs act as buttons: entering them sets DialogResult, which
 * closes the modal form. The Reset and Upgrade buttons work on the stored settings directly and
 * then exit the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Every load and save goes through the shared static savedSettings instance, and
    /// savedSettings.Save() is called only from tabSave_Enter.
    /// </summary>
    public class FormSettings : Form
    {
        #region Variables

        /// <summary>
        /// Each modifier is a separate bit, so a combination is their sum or OR, and the values
        /// match the Win32 MOD_ flags; for example, Ctrl+Shift is 0x2 + 0x4 = 6, stored in
        /// hotkeyModifiers.
        /// </summary>
        public const int MOD_ALT = 0x1;
        public const int MOD_CONTROL = 0x2;
        public const int MOD_SHIFT = 0x4;
        public const int MOD_WIN = 0x8;
        static Properties.Settings savedSettings = Properties.Settings.Default;
        /// <summary>
        /// Character positions inside the defaultValues string, one character per setting, taken
        /// from the order of DefaultsEnum: 0 is Enabled, 1 is FullScreenOnly and 2 is the text
        /// property digit.
        /// </summary>
        public static int indexEnabled = (int)DefaultsEnum.Enabled;
        public static int indexFullScreenOnly = (int)DefaultsEnum.FullScreenOnly;
        public static int indexTextProperty = (int)DefaultsEnum.TextProperty;
        private Button btnCancel = new Button();
        /// <summary>
        /// Fallback texts for the confirmation dialogs; initSavedSettings replaces both with
        /// language lookups.
        /// </summary>
        private string resetText = "Reset all and exit";
        private string upgradeText = "Upgrade from previous version and exit";
        /// <summary>
        /// Reordering these members moves the character positions, so strings saved earlier would
        /// be read into the wrong settings.
        /// </summary>
        enum DefaultsEnum
        {
            Enabled,
            FullScreenOnly,
            TextProperty,
        }
        /// <summary>
        /// setHotkeyInfo pairs these names with hotkeyCheckBoxList by index, so both must stay in
        /// the order Alt, Ctrl, Shift, Win.
        /// </summary>
        public static string[] keyNames = new String[] { "Alt",  "Ctrl",  "Shift",  "Win" };
        /// <summary>
        /// Filled in initBackgroundPanelHotkey in the same order as keyNames.
        /// </summary>
        List<CheckBox> hotkeyCheckBoxList = new List<CheckBox>();

        #endregion

        #region Constructor

        public FormSettings()
        {
            InitializeComponent();
        }

        #endregion
        #region Init

        /// <summary>
        /// Font and theme run before generalInit, so initSavedSettings reads ForeColor after the
        /// theme call when it recolors the help icon.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            try
            {
                fontSettings();
                setTheme();
                generalInit();
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void FormSettings_Shown(object sender, EventArgs e)
        {
        }

        private void generalInit()
        {
            // The window title comes from the assembly product name, not from the designer text.
            this.Text = Application.ProductName;
            Icon = Resources.iconmulti;
            //Cancel button
            CancelButton = btnCancel;
            btnCancel.Click += new EventHandler(BtnCancel_Click);
            Size = new Size(900, 500);
            MinimumSize = Size;
            // Starting from the 900 x 500 minimum, the user can enlarge the window to at most 1300
            // x 700.
            MaximumSize = new Size(Width + 400, Height + 200);
            MinimizeBox = false;
            MaximizeBox = false;
            tabControl1.Appearance = TabAppearance.FlatButtons;
            setControls();
            langInit();
        }
        /// <summary>
        /// Runs after setControls and after the dictionary is applied, so the " *" suffix and the
        /// "* " prefix are added to the translated texts and tie the Disabled delay option to the
        /// not-recommended note.
        /// </summary>
        private void langInit()
        {
            LangClass.applyLangDict(this);
            rbDelayDisabled.Text += " *";
            lbSoftwareWindowList.Text = LangClass.getTextFromDict("SoftwareWindowList");
            lbWindowListOnly.Text = LangClass.getTextFromDict("WindowListOnly");
            lbNotRecommended.Text = "* " + LangClass.getTextFromDict("Notrecommended");
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns Cancel to the caller.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Each init method catches its own exceptions, so one group failing to load leaves the
        /// other groups working.
        /// </summary>
        private void setControls()
        {
            initBackgroundPanelHotkey();
            initDefaults();
            initOnOff();
            initSavedSettings();
            initEventDrivenDelay();
        }
        /// <summary>
        /// Tags hold DelayEnum values, and the loop compares them as ints with eventDrivenDelay,
        /// which is the form saveEventDrivenDelay writes; rbDelay100 is checked first and is
        /// checked again if the loop throws.
        /// </summary>
        private void initEventDrivenDelay()
        {
            rbDelayDisabled.Tag = DelayEnum.Disabled;
            rbDelay10.Tag = DelayEnum.Ms10;
            rbDelay20.Tag = DelayEnum.Ms20;
            rbDelay50.Tag = DelayEnum.Ms50;
            rbDelay100.Tag = DelayEnum.Ms100;
            rbDelay200.Tag = DelayEnum.Ms200;
            rbDelay100.Checked = true;
            try
            {                        
                // The is RadioButton test skips lbNotRecommended, which sits in the same group
                // box.
                foreach (Control item in gbFilterDelay.Controls)
                {
                    if (item is RadioButton)
                    {
                        ((RadioButton)item).Checked = ((int)item.Tag) == savedSettings.eventDrivenDelay;
                    }
                }
                
            }
            catch
            {
                rbDelay100.Checked = true;
            }
        }
        /// <summary>
        /// One help image instance is shared by all three PictureBoxes; under the dark theme it is
        /// recolored to the form's ForeColor first, and any failure here disables the whole Saved
        /// Settings group along with its buttons.
        /// </summary>
        private void initSavedSettings()
        {
            try
            {
                //language
                resetText = LangClass.getTextFromDict("ResetText");
                upgradeText = LangClass.getTextFromDict("UpgradeText");
                string openText = LangClass.getTextFromDict("OpenText");
                pbResetAll.BackgroundImageLayout = ImageLayout.Center;
                pbUpgrade.BackgroundImageLayout = ImageLayout.Center;
                pbOpen.BackgroundImageLayout = ImageLayout.Center;
                ToolTip ttResetUpgrade = new ToolTip();
                ttResetUpgrade.SetToolTip(pbResetAll, resetText);
                ttResetUpgrade.SetToolTip(pbUpgrade, upgradeText);
                ttResetUpgrade.SetToolTip(pbOpen, openText);
                var helpImg = Properties.Resources.help;
                if (savedSettings.darkTheme) helpImg = ClassMyImages.ChangeToColor(helpImg, ForeColor);
                pbResetAll.BackgroundImage = helpImg;
                pbUpgrade.BackgroundImage = helpImg;
                pbOpen.BackgroundImage = helpImg;
            }
            catch
            {
                gbSavedSettings.Enabled = false;
            }
        }

        /// <summary>
        /// The nested try means an autostart read failure disables only cbAutostart; saveOnOff then
        /// checks cbAutostart.Enabled and skips the registry write.
        /// </summary>
        private void initOnOff()
        {
            try
            {
                cbIconTooltip.Checked = savedSettings.iconTooltip;
                cbColumnTooltip.Checked = savedSettings.columnTooltip;
                cbHideClose.Checked = savedSettings.minimizeClose;
                try
                {
                    cbAutostart.Checked = ClassAutostart.getAutostartInit();
                }
                catch
                {
                    cbAutostart.Enabled = false;
                }
            }
            catch
            {
                gbOnOff.Enabled = false;
            }
        }

        /// <summary>
        /// A defaultValues of "102" traces as Enabled checked, FullScreenOnly unchecked, and the
        /// radio whose HeaderNameEnum value is 2 checked; a string that is too short or holds a
        /// non-digit throws and falls back to Enabled, not full screen, Equal.
        /// </summary>
        private void initDefaults()
        {
            try
            {
                rbEqual.Tag = HeaderNameEnum.Equal;
                rbContains.Tag = HeaderNameEnum.Contains;
                rbStartsWith.Tag = HeaderNameEnum.StartWith;
                rbEndsWith.Tag = HeaderNameEnum.EndWith;
                cbEnabled.Checked = savedSettings.defaultValues[indexEnabled] != '0';
                cbFullScreenOnly.Checked = savedSettings.defaultValues[indexFullScreenOnly] != '0';
                // Converting the char through ToString gives the digit's value ('2' gives 2)
                // rather than its character code.
                int textProperty = Convert.ToInt32(savedSettings.defaultValues[indexTextProperty].ToString());
                // gbDefaults also holds the check boxes and labels, and the type test leaves them
                // alone.
                foreach (Control item in gbDefaults.Controls)
                {
                    if (item is RadioButton)
                    {
                        ((RadioButton)item).Checked = ((int)item.Tag) == textProperty;
                    }
                }
            }
            catch
            {
                cbEnabled.Checked = true;
                cbFullScreenOnly.Checked = false;
                rbEqual.Checked = true;
            }
        }

        /// <summary>
        /// Check states are set before CheckedChanged is attached, so loading does not trigger the
        /// handler once per box; it is called once by hand afterwards.
        /// </summary>
        private void initBackgroundPanelHotkey()
        {
            try
            {
                cbAlt.Tag = MOD_ALT;
                cbControl.Tag = MOD_CONTROL;
                cbShift.Tag = MOD_SHIFT;
                cbWin.Tag = MOD_WIN;
                hotkeyCheckBoxList.Add(cbAlt);
                hotkeyCheckBoxList.Add(cbControl);
                hotkeyCheckBoxList.Add(cbShift);
                hotkeyCheckBoxList.Add(cbWin);
                foreach (CheckBox item in hotkeyCheckBoxList)
                {
                    // Bit test against the stored mask: with hotkeyModifiers = 9, Alt (1) and Win
                    // (8) are checked, while Ctrl and Shift are not.
                    item.Checked = (((int)item.Tag & savedSettings.hotkeyModifiers) > 0);
                    item.CheckedChanged += HotkeyItem_CheckedChanged;
                }
                cbHotkeyEnable.Checked = savedSettings.hotkeyEnable;
                comboHotkey.FlatStyle = FlatStyle.Flat;
                comboHotkey.DropDownHeight = 200;
                // Adds A to Z and then F1 to F12, for 38 entries; Keys.F1 + i works because F1 to
                // F12 are consecutive enum values.
                for (int i = (int)Keys.A; i <= (int)Keys.Z; i++) comboHotkey.Items.Add((Keys)i);
                for (int i = 0; i < 12; i++) comboHotkey.Items.Add(Keys.F1 + i);

                comboHotkey.SelectedItem = (Keys)savedSettings.hotkeyCode;
                HotkeyItem_CheckedChanged(null, null);
                setHotkeyInfo();
            }
            catch
            {
                gbBackgroundPanelHotkey.Enabled = false;
            }
        }

        /// <summary>
        /// When exactly one modifier is checked, that box is disabled so it cannot be unchecked,
        /// which keeps at least one modifier once any is set; with zero or with two or more
        /// checked, every box stays enabled.
        /// </summary>
        private void HotkeyItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int count = 0;
                foreach (CheckBox item in hotkeyCheckBoxList)
                {
                    if (item.Checked) count++;
                    item.Enabled = true;
                }
                if (count == 1)
                {
                    foreach (CheckBox item in hotkeyCheckBoxList)
                    {
                        item.Enabled = !item.Checked;
                    }
                }
                setHotkeyInfo();
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }

        }
        private void comboHotkey_TextChanged(object sender, EventArgs e)
        {
            setHotkeyInfo();
        }
        /// <summary>
        /// Builds the preview label, for example "Ctrl + Shift + F5"; when no key is selected,
        /// Append adds nothing to the text, which leaves a trailing " + " such as "Alt + ".
        /// </summary>
        private void setHotkeyInfo()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hotkeyCheckBoxList.Count; i++)
                {
                    try
                    {
                        if (hotkeyCheckBoxList[i].Checked)
                        {
                            sb.Append(keyNames[i]);
                            sb.Append(" + ");
                        }
                    }
                    catch { }
                }
                sb.Append(comboHotkey.SelectedItem);
                lbHotkeyInfo.Text = sb.ToString();
            }
            catch { }
        }

        private void setTheme()
        {
            Theme.setForm(this);
        }
        private void fontSettings()
        {
            Theme.setFontSize(this);
        }

        #endregion
        #region Save settings

        /// <summary>
        /// Entering the tab works like pressing a Cancel button: DialogResult closes the modal
        /// form.
        /// </summary>
        private void tabCancel_Enter(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The four save methods fill savedSettings in memory, and Save() persists them afterwards;
        /// if any step throws, Save and the OK result are skipped and the dialog stays open.
        /// </summary>
        private void tabSave_Enter(object sender, EventArgs e)
        {
            try
            {
                saveBackgroundPanelHotkey();
                saveDefaults();
                saveOnOff();
                saveEventDrivenDelay();
                savedSettings.Save();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        /// <summary>
        /// The first checked radio wins, and with none checked eventDrivenDelay keeps its previous
        /// value.
        /// </summary>
        private void saveEventDrivenDelay()
        {
            foreach (Control item in gbFilterDelay.Controls)
            {
                if (item is RadioButton && ((RadioButton)item).Checked)
                {
                    savedSettings.eventDrivenDelay = ((int)item.Tag);
                    return;
                }

            }
        }
        /// <summary>
        /// A disabled group means initOnOff failed, so the check boxes never received stored values
        /// and are not saved.
        /// </summary>
        private void saveOnOff()
        {
            if (!gbOnOff.Enabled)
            {
                return;
            }

            savedSettings.iconTooltip = cbIconTooltip.Checked;
            savedSettings.columnTooltip = cbColumnTooltip.Checked;
            savedSettings.minimizeClose = cbHideClose.Checked;
            if (cbAutostart.Enabled)
            {
                try
                {
                    ClassAutostart.setAutostartRegistry(cbAutostart.Checked);
                }
                catch { }
            }
        }
        /// <summary>
        /// Starts from the template "100" (enabled, not full screen, text property 0) and
        /// overwrites each position; for example, Full Screen Only plus a radio tagged 3 gives
        /// "113".
        /// </summary>
        private void saveDefaults()
        {
            try
            {
                StringBuilder valueBuilder = new StringBuilder();
                valueBuilder.Append("100");
                valueBuilder[indexEnabled] = cbEnabled.Checked ? '1' : '0';
                valueBuilder[indexFullScreenOnly] = cbFullScreenOnly.Checked ? '1' : '0';
                foreach (Control item in gbDefaults.Controls)
                {
                    if (item is RadioButton && ((RadioButton)item).Checked)
                    {
                        // Only the first character of the number is kept, so this format holds
                        // one-digit HeaderNameEnum values.
                        valueBuilder[indexTextProperty] = ((int)item.Tag).ToString()[0];
                        break;
                    }
                }
                savedSettings.defaultValues = valueBuilder.ToString();
            }
            catch
            {
                // Any failure stores the same template that the builder starts from.
                savedSettings.defaultValues = "100";
            }
        }

        private void saveBackgroundPanelHotkey()
        {
            if (!gbBackgroundPanelHotkey.Enabled)
            {
                return;
            }

            savedSettings.hotkeyEnable = cbHotkeyEnable.Checked;
            // With no item selected (typed text, or a stored code outside the list), hotkeyCode
            // keeps its previous value.
            if (comboHotkey.SelectedItem != null)
                savedSettings.hotkeyCode = (int)comboHotkey.SelectedItem;

            // Adding the tags equals OR-ing them because each flag is a distinct bit; for example,
            // Alt+Win gives 1 + 8 = 9.
            int mod = 0;
            foreach (CheckBox item in hotkeyCheckBoxList)
            {
                if (item.Checked)
                {
                    mod += (int)item.Tag;
                }
            }
            savedSettings.hotkeyModifiers = mod;
        }
        #endregion
        #region Save Buttons
        /// <summary>
        /// ApplicationSettingsBase.Reset restores the default values in the stored user settings,
        /// and the application then exits instead of returning to the dialog.
        /// </summary>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (areYouSure(resetText, this))
                {
                    savedSettings.Reset();
                    Application.Exit();
                }
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        /// <summary>
        /// ApplicationSettingsBase.Upgrade copies user settings from the previous application
        /// version's store before the application exits.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                if (areYouSure(upgradeText, this))
                {
                    savedSettings.Upgrade();
                    Application.Exit();
                }
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Gets the path of the per-user local configuration file, and the directory
                // containing it is what Process.Start is given.
                string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                path = Path.GetDirectoryName(path);
                Process.Start(path);
            }
            catch(Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }
        /// <summary>
        /// Static so any form can ask for confirmation; it returns true only when the message form
        /// reports Yes, and the using declaration disposes that form after ShowDialog returns.
        /// </summary>
        public static bool areYouSure(string question, Form ownerForm = null)
        {
            using FormMessage areYouSureMessage = new FormMessage(LangClass.getTextFromDict("Areyousure"), question, true, ownerForm);
            areYouSureMessage.ShowDialog(ownerForm);
            return areYouSureMessage.DialogResult == DialogResult.Yes;
        }

        #endregion
        #region Form Designer

        /// <summary>
        /// Component container created by the designer and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, not when Dispose
            // runs from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tableGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.gbBackgroundPanelHotkey = new System.Windows.Forms.GroupBox();
            this.lbHotkeyInfo = new System.Windows.Forms.Label();
            this.cbHotkeyEnable = new System.Windows.Forms.CheckBox();
            this.cbControl = new System.Windows.Forms.CheckBox();
            this.cbWin = new System.Windows.Forms.CheckBox();
            this.cbShift = new System.Windows.Forms.CheckBox();
            this.cbAlt = new System.Windows.Forms.CheckBox();
            this.comboHotkey = new System.Windows.Forms.ComboBox();
            this.gbDefaults = new System.Windows.Forms.GroupBox();
            this.lbSoftwareWindowList = new System.Windows.Forms.Label();
            this.rbEndsWith = new System.Windows.Forms.RadioButton();
            this.rbStartsWith = new System.Windows.Forms.RadioButton();
            this.rbContains = new System.Windows.Forms.RadioButton();
            this.rbEqual = new System.Windows.Forms.RadioButton();
            this.lbWindowListOnly = new System.Windows.Forms.Label();
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.cbFullScreenOnly = new System.Windows.Forms.CheckBox();
            this.gbOnOff = new System.Windows.Forms.GroupBox();
            this.cbAutostart = new System.Windows.Forms.CheckBox();
            this.cbHideClose = new System.Windows.Forms.CheckBox();
            this.cbColumnTooltip = new System.Windows.Forms.CheckBox();
            this.cbIconTooltip = new System.Windows.Forms.CheckBox();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.tableAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.gbFilterDelay = new System.Windows.Forms.GroupBox();
            this.rbDelay200 = new System.Windows.Forms.RadioButton();
            this.lbNotRecommended = new System.Windows.Forms.Label();
            this.rbDelay100 = new System.Windows.Forms.RadioButton();
            this.rbDelay50 = new System.Windows.Forms.RadioButton();
            this.rbDelay20 = new System.Windows.Forms.RadioButton();
            this.rbDelay10 = new System.Windows.Forms.RadioButton();
            this.rbDelayDisabled = new System.Windows.Forms.RadioButton();
            this.gbSavedSettings = new System.Windows.Forms.GroupBox();
            this.pbOpen = new System.Windows.Forms.PictureBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.pbUpgrade = new System.Windows.Forms.PictureBox();
            this.pbResetAll = new System.Windows.Forms.PictureBox();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.tabSave = new System.Windows.Forms.TabPage();
            this.tabCancel = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tableGeneral.SuspendLayout();
            this.gbBackgroundPanelHotkey.SuspendLayout();
            this.gbDefaults.SuspendLayout();
            this.gbOnOff.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.tableAdvanced.SuspendLayout();
            this.gbFilterDelay.SuspendLayout();
            this.gbSavedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResetAll)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabAdvanced);
            this.tabControl1.Controls.Add(this.tabSave);
            this.tabControl1.Controls.Add(this.tabCancel);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(842, 464);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tableGeneral);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(834, 438);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tableGeneral
            // 
            this.tableGeneral.ColumnCount = 3;
            this.tableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableGeneral.Controls.Add(this.gbBackgroundPanelHotkey, 0, 0);
            this.tableGeneral.Controls.Add(this.gbDefaults, 1, 0);
            this.tableGeneral.Controls.Add(this.gbOnOff, 2, 0);
            this.tableGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGeneral.Location = new System.Drawing.Point(3, 3);
            this.tableGeneral.Name = "tableGeneral";
            this.tableGeneral.RowCount = 2;
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableGeneral.Size = new System.Drawing.Size(828, 432);
            this.tableGeneral.TabIndex = 1;
            // 
            // gbBackgroundPanelHotkey
            // 
            this.gbBackgroundPanelHotkey.Controls.Add(this.lbHotkeyInfo);
            this.gbBackgroundPanelHotkey.Controls.Add(this.cbHotkeyEnable);
            this.gbBackgroundPanelHotkey.Controls.Add(this.cbControl);
            this.gbBackgroundPanelHotkey.Controls.Add(this.cbWin);
            this.gbBackgroundPanelHotkey.Controls.Add(this.cbShift);
            this.gbBackgroundPanelHotkey.Controls.Add(this.cbAlt);
            this.gbBackgroundPanelHotkey.Controls.Add(this.comboHotkey);
            this.gbBackgroundPanelHotkey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBackgroundPanelHotkey.Location = new System.Drawing.Point(3, 3);
            this.gbBackgroundPanelHotkey.Name = "gbBackgroundPanelHotkey";
            this.tableGeneral.SetRowSpan(this.gbBackgroundPanelHotkey, 2);
            this.gbBackgroundPanelHotkey.Size = new System.Drawing.Size(270, 426);
            this.gbBackgroundPanelHotkey.TabIndex = 3;
            this.gbBackgroundPanelHotkey.TabStop = false;
            this.gbBackgroundPanelHotkey.Text = "Background Panel Hotkey";
            // 
            // lbHotkeyInfo
            // 
            this.lbHotkeyInfo.AutoSize = true;
            this.lbHotkeyInfo.Location = new System.Drawing.Point(30, 272);
            this.lbHotkeyInfo.Name = "lbHotkeyInfo";
            this.lbHotkeyInfo.Size = new System.Drawing.Size(62, 13);
            this.lbHotkeyInfo.TabIndex = 13;
            this.lbHotkeyInfo.Text = "Hotkey Info";
            // 
            // cbHotkeyEnable
            // 
            this.cbHotkeyEnable.AutoSize = true;
            this.cbHotkeyEnable.Location = new System.Drawing.Point(33, 302);
            this.cbHotkeyEnable.Name = "cbHotkeyEnable";
            this.cbHotkeyEnable.Size = new System.Drawing.Size(59, 17);
            this.cbHotkeyEnable.TabIndex = 7;
            this.cbHotkeyEnable.Text = "Enable";
            this.cbHotkeyEnable.UseVisualStyleBackColor = true;
            // 
            // cbControl
            // 
            this.cbControl.AutoSize = true;
            this.cbControl.Location = new System.Drawing.Point(33, 143);
            this.cbControl.Name = "cbControl";
            this.cbControl.Size = new System.Drawing.Size(41, 17);
            this.cbControl.TabIndex = 8;
            this.cbControl.Text = "Ctrl";
            this.cbControl.UseVisualStyleBackColor = true;
            // 
            // cbWin
            // 
            this.cbWin.AutoSize = true;
            this.cbWin.Location = new System.Drawing.Point(33, 211);
            this.cbWin.Name = "cbWin";
            this.cbWin.Size = new System.Drawing.Size(45, 17);
            this.cbWin.TabIndex = 9;
            this.cbWin.Text = "Win";
            this.cbWin.UseVisualStyleBackColor = true;
            // 
            // cbShift
            // 
            this.cbShift.AutoSize = true;
            this.cbShift.Location = new System.Drawing.Point(33, 177);
            this.cbShift.Name = "cbShift";
            this.cbShift.Size = new System.Drawing.Size(47, 17);
            this.cbShift.TabIndex = 10;
            this.cbShift.Text = "Shift";
            this.cbShift.UseVisualStyleBackColor = true;
            // 
            // cbAlt
            // 
            this.cbAlt.AutoSize = true;
            this.cbAlt.Location = new System.Drawing.Point(33, 109);
            this.cbAlt.Name = "cbAlt";
            this.cbAlt.Size = new System.Drawing.Size(38, 17);
            this.cbAlt.TabIndex = 11;
            this.cbAlt.Text = "Alt";
            this.cbAlt.UseVisualStyleBackColor = true;
            // 
            // comboHotkey
            // 
            this.comboHotkey.FormattingEnabled = true;
            this.comboHotkey.Location = new System.Drawing.Point(33, 53);
            this.comboHotkey.Name = "comboHotkey";
            this.comboHotkey.Size = new System.Drawing.Size(65, 21);
            this.comboHotkey.TabIndex = 12;
            this.comboHotkey.TextChanged += new System.EventHandler(this.comboHotkey_TextChanged);
            // 
            // gbDefaults
            // 
            this.gbDefaults.Controls.Add(this.lbSoftwareWindowList);
            this.gbDefaults.Controls.Add(this.rbEndsWith);
            this.gbDefaults.Controls.Add(this.rbStartsWith);
            this.gbDefaults.Controls.Add(this.rbContains);
            this.gbDefaults.Controls.Add(this.rbEqual);
            this.gbDefaults.Controls.Add(this.lbWindowListOnly);
            this.gbDefaults.Controls.Add(this.cbEnabled);
            this.gbDefaults.Controls.Add(this.cbFullScreenOnly);
            this.gbDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefaults.Location = new System.Drawing.Point(279, 3);
            this.gbDefaults.Name = "gbDefaults";
            this.tableGeneral.SetRowSpan(this.gbDefaults, 2);
            this.gbDefaults.Size = new System.Drawing.Size(270, 426);
            this.gbDefaults.TabIndex = 2;
            this.gbDefaults.TabStop = false;
            this.gbDefaults.Text = "Defaults";
            // 
            // lbSoftwareWindowList
            // 
            this.lbSoftwareWindowList.AutoSize = true;
            this.lbSoftwareWindowList.Location = new System.Drawing.Point(34, 43);
            this.lbSoftwareWindowList.Name = "lbSoftwareWindowList";
            this.lbSoftwareWindowList.Size = new System.Drawing.Size(131, 13);
            this.lbSoftwareWindowList.TabIndex = 7;
            this.lbSoftwareWindowList.Text = "Software and Window List";
            // 
            // rbEndsWith
            // 
            this.rbEndsWith.AutoSize = true;
            this.rbEndsWith.Location = new System.Drawing.Point(37, 304);
            this.rbEndsWith.Name = "rbEndsWith";
            this.rbEndsWith.Size = new System.Drawing.Size(71, 17);
            this.rbEndsWith.TabIndex = 6;
            this.rbEndsWith.TabStop = true;
            this.rbEndsWith.Text = "Ends with";
            this.rbEndsWith.UseVisualStyleBackColor = true;
            // 
            // rbStartsWith
            // 
            this.rbStartsWith.AutoSize = true;
            this.rbStartsWith.Location = new System.Drawing.Point(37, 270);
            this.rbStartsWith.Name = "rbStartsWith";
            this.rbStartsWith.Size = new System.Drawing.Size(74, 17);
            this.rbStartsWith.TabIndex = 5;
            this.rbStartsWith.TabStop = true;
            this.rbStartsWith.Text = "Starts with";
            this.rbStartsWith.UseVisualStyleBackColor = true;
            // 
            // rbContains
            // 
            this.rbContains.AutoSize = true;
            this.rbContains.Location = new System.Drawing.Point(37, 236);
            this.rbContains.Name = "rbContains";
            this.rbContains.Size = new System.Drawing.Size(66, 17);
            this.rbContains.TabIndex = 4;
            this.rbContains.TabStop = true;
            this.rbContains.Text = "Contains";
            this.rbContains.UseVisualStyleBackColor = true;
            // 
            // rbEqual
            // 
            this.rbEqual.AutoSize = true;
            this.rbEqual.Location = new System.Drawing.Point(37, 202);
            this.rbEqual.Name = "rbEqual";
            this.rbEqual.Size = new System.Drawing.Size(52, 17);
            this.rbEqual.TabIndex = 3;
            this.rbEqual.TabStop = true;
            this.rbEqual.Text = "Equal";
            this.rbEqual.UseVisualStyleBackColor = true;
            // 
            // lbWindowListOnly
            // 
            this.lbWindowListOnly.AutoSize = true;
            this.lbWindowListOnly.Location = new System.Drawing.Point(34, 172);
            this.lbWindowListOnly.Name = "lbWindowListOnly";
            this.lbWindowListOnly.Size = new System.Drawing.Size(89, 13);
            this.lbWindowListOnly.TabIndex = 2;
            this.lbWindowListOnly.Text = "Window List Only";
            // 
            // cbEnabled
            // 
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Location = new System.Drawing.Point(37, 73);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(65, 17);
            this.cbEnabled.TabIndex = 1;
            this.cbEnabled.Text = "Enabled";
            this.cbEnabled.UseVisualStyleBackColor = true;
            // 
            // cbFullScreenOnly
            // 
            this.cbFullScreenOnly.AutoSize = true;
            this.cbFullScreenOnly.Location = new System.Drawing.Point(37, 107);
            this.cbFullScreenOnly.Name = "cbFullScreenOnly";
            this.cbFullScreenOnly.Size = new System.Drawing.Size(103, 17);
            this.cbFullScreenOnly.TabIndex = 0;
            this.cbFullScreenOnly.Text = "Full Screen Only";
            this.cbFullScreenOnly.UseVisualStyleBackColor = true;
            // 
            // gbOnOff
            // 
            this.gbOnOff.Controls.Add(this.cbAutostart);
            this.gbOnOff.Controls.Add(this.cbHideClose);
            this.gbOnOff.Controls.Add(this.cbColumnTooltip);
            this.gbOnOff.Controls.Add(this.cbIconTooltip);
            this.gbOnOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOnOff.Location = new System.Drawing.Point(555, 3);
            this.gbOnOff.Name = "gbOnOff";
            this.gbOnOff.Size = new System.Drawing.Size(270, 210);
            this.gbOnOff.TabIndex = 4;
            this.gbOnOff.TabStop = false;
            this.gbOnOff.Text = "On/Off";
            // 
            // cbAutostart
            // 
            this.cbAutostart.AutoSize = true;
            this.cbAutostart.Location = new System.Drawing.Point(36, 147);
            this.cbAutostart.Name = "cbAutostart";
            this.cbAutostart.Size = new System.Drawing.Size(68, 17);
            this.cbAutostart.TabIndex = 5;
            this.cbAutostart.Text = "Autostart";
            this.cbAutostart.UseVisualStyleBackColor = true;
            // 
            // cbHideClose
            // 
            this.cbHideClose.AutoSize = true;
            this.cbHideClose.Location = new System.Drawing.Point(36, 112);
            this.cbHideClose.Name = "cbHideClose";
            this.cbHideClose.Size = new System.Drawing.Size(92, 17);
            this.cbHideClose.TabIndex = 3;
            this.cbHideClose.Text = "Hide on Close";
            this.cbHideClose.UseVisualStyleBackColor = true;
            // 
            // cbColumnTooltip
            // 
            this.cbColumnTooltip.AutoSize = true;
            this.cbColumnTooltip.Location = new System.Drawing.Point(36, 77);
            this.cbColumnTooltip.Name = "cbColumnTooltip";
            this.cbColumnTooltip.Size = new System.Drawing.Size(96, 17);
            this.cbColumnTooltip.TabIndex = 1;
            this.cbColumnTooltip.Text = "Column Tooltip";
            this.cbColumnTooltip.UseVisualStyleBackColor = true;
            // 
            // cbIconTooltip
            // 
            this.cbIconTooltip.AutoSize = true;
            this.cbIconTooltip.Location = new System.Drawing.Point(36, 42);
            this.cbIconTooltip.Name = "cbIconTooltip";
            this.cbIconTooltip.Size = new System.Drawing.Size(124, 17);
            this.cbIconTooltip.TabIndex = 0;
            this.cbIconTooltip.Text = "Taskbar Icon Tooltip";
            this.cbIconTooltip.UseVisualStyleBackColor = true;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.tableAdvanced);
            this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvanced.Size = new System.Drawing.Size(834, 438);
            this.tabAdvanced.TabIndex = 3;
            this.tabAdvanced.Text = "Advanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // tableAdvanced
            // 
            this.tableAdvanced.ColumnCount = 3;
            this.tableAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableAdvanced.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableAdvanced.Controls.Add(this.gbFilterDelay, 0, 0);
            this.tableAdvanced.Controls.Add(this.gbSavedSettings, 1, 0);
            this.tableAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAdvanced.Location = new System.Drawing.Point(3, 3);
            this.tableAdvanced.Name = "tableAdvanced";
            this.tableAdvanced.RowCount = 2;
            this.tableAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableAdvanced.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableAdvanced.Size = new System.Drawing.Size(828, 432);
            this.tableAdvanced.TabIndex = 0;
            // 
            // gbFilterDelay
            // 
            this.gbFilterDelay.Controls.Add(this.rbDelay200);
            this.gbFilterDelay.Controls.Add(this.lbNotRecommended);
            this.gbFilterDelay.Controls.Add(this.rbDelay100);
            this.gbFilterDelay.Controls.Add(this.rbDelay50);
            this.gbFilterDelay.Controls.Add(this.rbDelay20);
            this.gbFilterDelay.Controls.Add(this.rbDelay10);
            this.gbFilterDelay.Controls.Add(this.rbDelayDisabled);
            this.gbFilterDelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilterDelay.Location = new System.Drawing.Point(3, 3);
            this.gbFilterDelay.Name = "gbFilterDelay";
            this.tableAdvanced.SetRowSpan(this.gbFilterDelay, 2);
            this.gbFilterDelay.Size = new System.Drawing.Size(270, 426);
            this.gbFilterDelay.TabIndex = 0;
            this.gbFilterDelay.TabStop = false;
            this.gbFilterDelay.Text = "Filter Delay";
            // 
            // rbDelay200
            // 
            this.rbDelay200.AutoSize = true;
            this.rbDelay200.Location = new System.Drawing.Point(38, 192);
            this.rbDelay200.Name = "rbDelay200";
            this.rbDelay200.Size = new System.Drawing.Size(59, 17);
            this.rbDelay200.TabIndex = 6;
            this.rbDelay200.TabStop = true;
            this.rbDelay200.Text = "200 ms";
            this.rbDelay200.UseVisualStyleBackColor = true;
            // 
            // lbNotRecommended
            // 
            this.lbNotRecommended.AutoSize = true;
            this.lbNotRecommended.Location = new System.Drawing.Point(35, 240);
            this.lbNotRecommended.Name = "lbNotRecommended";
            this.lbNotRecommended.Size = new System.Drawing.Size(99, 13);
            this.lbNotRecommended.TabIndex = 5;
            this.lbNotRecommended.Text = "Not Recommended";
            // 
            // rbDelay100
            // 
            this.rbDelay100.AutoSize = true;
            this.rbDelay100.Location = new System.Drawing.Point(38, 163);
            this.rbDelay100.Name = "rbDelay100";
            this.rbDelay100.Size = new System.Drawing.Size(59, 17);
            this.rbDelay100.TabIndex = 4;
            this.rbDelay100.TabStop = true;
            this.rbDelay100.Text = "100 ms";
            this.rbDelay100.UseVisualStyleBackColor = true;
            // 
            // rbDelay50
            // 
            this.rbDelay50.AutoSize = true;
            this.rbDelay50.Location = new System.Drawing.Point(38, 134);
            this.rbDelay50.Name = "rbDelay50";
            this.rbDelay50.Size = new System.Drawing.Size(53, 17);
            this.rbDelay50.TabIndex = 3;
            this.rbDelay50.TabStop = true;
            this.rbDelay50.Text = "50 ms";
            this.rbDelay50.UseVisualStyleBackColor = true;
            // 
            // rbDelay20
            // 
            this.rbDelay20.AutoSize = true;
            this.rbDelay20.Location = new System.Drawing.Point(38, 105);
            this.rbDelay20.Name = "rbDelay20";
            this.rbDelay20.Size = new System.Drawing.Size(53, 17);
            this.rbDelay20.TabIndex = 2;
            this.rbDelay20.TabStop = true;
            this.rbDelay20.Text = "20 ms";
            this.rbDelay20.UseVisualStyleBackColor = true;
            // 
            // rbDelay10
            // 
            this.rbDelay10.AutoSize = true;
            this.rbDelay10.Location = new System.Drawing.Point(38, 76);
            this.rbDelay10.Name = "rbDelay10";
            this.rbDelay10.Size = new System.Drawing.Size(53, 17);
            this.rbDelay10.TabIndex = 1;
            this.rbDelay10.TabStop = true;
            this.rbDelay10.Text = "10 ms";
            this.rbDelay10.UseVisualStyleBackColor = true;
            // 
            // rbDelayDisabled
            // 
            this.rbDelayDisabled.AutoSize = true;
            this.rbDelayDisabled.Location = new System.Drawing.Point(38, 47);
            this.rbDelayDisabled.Name = "rbDelayDisabled";
            this.rbDelayDisabled.Size = new System.Drawing.Size(66, 17);
            this.rbDelayDisabled.TabIndex = 0;
            this.rbDelayDisabled.TabStop = true;
            this.rbDelayDisabled.Text = "Disabled";
            this.rbDelayDisabled.UseVisualStyleBackColor = true;
            // 
            // gbSavedSettings
            // 
            this.gbSavedSettings.Controls.Add(this.pbOpen);
            this.gbSavedSettings.Controls.Add(this.btnOpen);
            this.gbSavedSettings.Controls.Add(this.pbUpgrade);
            this.gbSavedSettings.Controls.Add(this.pbResetAll);
            this.gbSavedSettings.Controls.Add(this.btnUpgrade);
            this.gbSavedSettings.Controls.Add(this.btnResetAll);
            this.gbSavedSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSavedSettings.Location = new System.Drawing.Point(279, 3);
            this.gbSavedSettings.Name = "gbSavedSettings";
            this.gbSavedSettings.Size = new System.Drawing.Size(270, 210);
            this.gbSavedSettings.TabIndex = 6;
            this.gbSavedSettings.TabStop = false;
            this.gbSavedSettings.Text = "Saved Settings";
            // 
            // pbOpen
            // 
            this.pbOpen.Location = new System.Drawing.Point(178, 149);
            this.pbOpen.Name = "pbOpen";
            this.pbOpen.Size = new System.Drawing.Size(28, 28);
            this.pbOpen.TabIndex = 11;
            this.pbOpen.TabStop = false;
            // 
            // btnOpen
            // 
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Location = new System.Drawing.Point(57, 143);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(100, 40);
            this.btnOpen.TabIndex = 10;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pbUpgrade
            // 
            this.pbUpgrade.Location = new System.Drawing.Point(178, 96);
            this.pbUpgrade.Name = "pbUpgrade";
            this.pbUpgrade.Size = new System.Drawing.Size(28, 28);
            this.pbUpgrade.TabIndex = 9;
            this.pbUpgrade.TabStop = false;
            // 
            // pbResetAll
            // 
            this.pbResetAll.Location = new System.Drawing.Point(178, 43);
            this.pbResetAll.Name = "pbResetAll";
            this.pbResetAll.Size = new System.Drawing.Size(28, 28);
            this.pbResetAll.TabIndex = 8;
            this.pbResetAll.TabStop = false;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpgrade.Location = new System.Drawing.Point(57, 90);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(100, 40);
            this.btnUpgrade.TabIndex = 7;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnResetAll
            // 
            this.btnResetAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetAll.Location = new System.Drawing.Point(57, 37);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(100, 40);
            this.btnResetAll.TabIndex = 6;
            this.btnResetAll.Text = "Reset All";
            this.btnResetAll.UseVisualStyleBackColor = true;
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // tabSave
            // 
            this.tabSave.Location = new System.Drawing.Point(4, 22);
            this.tabSave.Name = "tabSave";
            this.tabSave.Padding = new System.Windows.Forms.Padding(3);
            this.tabSave.Size = new System.Drawing.Size(834, 438);
            this.tabSave.TabIndex = 1;
            this.tabSave.Text = "Save";
            this.tabSave.UseVisualStyleBackColor = true;
            this.tabSave.Enter += new System.EventHandler(this.tabSave_Enter);
            // 
            // tabCancel
            // 
            this.tabCancel.Location = new System.Drawing.Point(4, 22);
            this.tabCancel.Name = "tabCancel";
            this.tabCancel.Padding = new System.Windows.Forms.Padding(3);
            this.tabCancel.Size = new System.Drawing.Size(834, 438);
            this.tabCancel.TabIndex = 2;
            this.tabCancel.Text = "Cancel";
            this.tabCancel.UseVisualStyleBackColor = true;
            this.tabCancel.Enter += new System.EventHandler(this.tabCancel_Enter);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 464);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormSettings";
            this.Text = "FormSettings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.Shown += new System.EventHandler(this.FormSettings_Shown);
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tableGeneral.ResumeLayout(false);
            this.gbBackgroundPanelHotkey.ResumeLayout(false);
            this.gbBackgroundPanelHotkey.PerformLayout();
            this.gbDefaults.ResumeLayout(false);
            this.gbDefaults.PerformLayout();
            this.gbOnOff.ResumeLayout(false);
            this.gbOnOff.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tableAdvanced.ResumeLayout(false);
            this.gbFilterDelay.ResumeLayout(false);
            this.gbFilterDelay.PerformLayout();
            this.gbSavedSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbResetAll)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Control fields created in InitializeComponent; the init and save methods read their
        /// states.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabGeneral;
        private TabPage tabSave;
        private TabPage tabCancel;
        private TableLayoutPanel tableGeneral;
        private GroupBox gbOnOff;
        private GroupBox gbBackgroundPanelHotkey;
        /// <summary>
        /// Every RadioButton placed in this group must carry a HeaderNameEnum Tag, because
        /// initDefaults and saveDefaults unbox each radio's Tag to int.
        /// </summary>
        private GroupBox gbDefaults;
        private CheckBox cbHotkeyEnable;
        private CheckBox cbControl;
        private CheckBox cbWin;
        private CheckBox cbShift;
        private CheckBox cbAlt;
        private ComboBox comboHotkey;
        private Label lbHotkeyInfo;
        private RadioButton rbEndsWith;
        private RadioButton rbStartsWith;
        private RadioButton rbContains;
        private RadioButton rbEqual;
        private Label lbWindowListOnly;
        private CheckBox cbEnabled;
        private CheckBox cbFullScreenOnly;
        private CheckBox cbColumnTooltip;
        private CheckBox cbIconTooltip;
        private CheckBox cbHideClose;
        private TabPage tabAdvanced;
        private TableLayoutPanel tableAdvanced;
        /// <summary>
        /// Every RadioButton in this group needs a DelayEnum Tag set in initEventDrivenDelay,
        /// because both the load loop and the save loop cast each radio's Tag to int.
        /// </summary>
        private GroupBox gbFilterDelay;
        private RadioButton rbDelay100;
        private RadioButton rbDelay50;
        private RadioButton rbDelay20;
        private RadioButton rbDelay10;
        private RadioButton rbDelayDisabled;
        private Label lbNotRecommended;
        private CheckBox cbAutostart;
        private GroupBox gbSavedSettings;
        private PictureBox pbOpen;
        private Button btnOpen;
        private PictureBox pbUpgrade;
        private PictureBox pbResetAll;
        private Button btnUpgrade;
        private Button btnResetAll;
        private Label lbSoftwareWindowList;
        /// <summary>
        /// rbDelay200 also gets its Tag in initEventDrivenDelay and takes part in the same load and
        /// save loops as the other delay radios.
        /// </summary>
        private RadioButton rbDelay200;

        #endregion
    }
}
