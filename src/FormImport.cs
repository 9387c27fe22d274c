using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Imports a file written by Form1.exportMenu_Click: the root element holds settingsText
    /// sections whose softwareText, windowText, customText and backgroundText elements each carry
    /// one settings line. The ticked sections go into the settings on OK. The form is built in
    /// code.
    /// </summary>
    public class FormImport : Form
    {
        #region Variables

        private static Settings savedSettings = Settings.Default;

        private List<string> softwareItems = new List<string>();
        private List<string> windowItems = new List<string>();
        private List<string> customItems = new List<string>();
        private List<string> backgroundItems = new List<string>();
        /// <summary>
        /// Set when the file could not be read (readException) or had no settingsText sections;
        /// the dialog then reports it when shown and ends with Cancel.
        /// </summary>
        private bool readFailed = false;
        private Exception readException = null;

        internal CheckBox cbSoftware = new CheckBox();
        internal CheckBox cbWindow = new CheckBox();
        internal CheckBox cbCustom = new CheckBox();
        internal CheckBox cbBackground = new CheckBox();
        internal Button btnOK = new Button();
        private Button btnCancel = new Button();

        #endregion

        #region Constructor

        public FormImport(string fileName)
        {
            InitializeComponent();
            readFile(fileName);
            setControls();
        }

        #endregion

        #region Init

        private void FormImport_Load(object sender, EventArgs e)
        {
            try
            {
                Theme.setFontSize(this);
                Theme.setForm(this);
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// A failed read is reported once the dialog is on screen, then the dialog ends with
        /// Cancel; nothing has been written to the settings.
        /// </summary>
        private void FormImport_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!readFailed)
                    return;

                if (readException != null)
                {
                    FormMessage.ExceptionTextOut(readException);
                }
                else
                {
                    FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("ErrorText"), LangClass.getTextFromDict("FormattingError"), false, this);
                    formMessage.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                if (readFailed)
                    DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Reads the sections by element name; only the settings lists of this dialog are filled,
        /// the saved settings are not touched here.
        /// </summary>
        private void readFile(string fileName)
        {
            try
            {
                XDocument document = XDocument.Load(fileName);
                List<XElement> sections = document.Root.Elements(Form1.settingsText).ToList();

                if (sections.Count == 0)
                {
                    readFailed = true;
                    return;
                }

                softwareItems = sections.Elements(Form1.softwareText).Select(item => item.Value).ToList();
                windowItems = sections.Elements(Form1.windowText).Select(item => item.Value).ToList();
                customItems = sections.Elements(Form1.customText).Select(item => item.Value).ToList();
                backgroundItems = sections.Elements(Form1.backgroundText).Select(item => item.Value).ToList();
            }
            catch (Exception ex)
            {
                readFailed = true;
                readException = ex;
                softwareItems.Clear();
                windowItems.Clear();
                customItems.Clear();
                backgroundItems.Clear();
            }
        }

        private void setControls()
        {
            Text = Application.ProductName;
            setCheckBox(cbSoftware, "SoftwareItems", softwareItems);
            setCheckBox(cbWindow, "WindowItems", windowItems);
            setCheckBox(cbCustom, "CustomFilters", customItems);
            setCheckBox(cbBackground, "BackgroundThemes", backgroundItems);
            btnOK.Text = LangClass.getTextFromDict("OK");
            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            btnOK.Enabled = !readFailed;
        }

        private void setCheckBox(CheckBox checkBox, string dictKey, List<string> items)
        {
            checkBox.Text = LangClass.getTextFromDict(dictKey) + " [" + items.Count.ToString() + "]";
            checkBox.Checked = items.Count > 0;
            checkBox.Enabled = items.Count > 0;
        }

        #endregion

        #region Import

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (readFailed)
                    return;

                // Everything is built first, so an exception leaves the settings as they were.
                StringCollection softwareList = copyCollection(savedSettings.softwareList);
                StringCollection windowList = copyCollection(savedSettings.windowList);
                StringCollection customFilters = copyCollection(savedSettings.customFilters);
                StringCollection backPanelAppearanceData = copyCollection(savedSettings.backPanelAppearanceData);

                if (cbSoftware.Checked)
                    addRules(softwareList, softwareItems);
                if (cbWindow.Checked)
                    addRules(windowList, windowItems);
                if (cbCustom.Checked)
                    customFilters = copyCollection(customItems);
                if (cbBackground.Checked)
                    backPanelAppearanceData = copyCollection(backgroundItems);

                savedSettings.softwareList = softwareList;
                savedSettings.windowList = windowList;
                savedSettings.customFilters = customFilters;
                savedSettings.backPanelAppearanceData = backPanelAppearanceData;
                savedSettings.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Adds each "name,enable,fullScreenOnly,headerNameType,exclude,filterType" rule whose name
        /// (the text before the first comma) is not listed yet; blank lines are skipped.
        /// </summary>
        private void addRules(StringCollection list, List<string> items)
        {
            HashSet<string> names = new HashSet<string>();
            foreach (string item in list)
            {
                names.Add(getRuleName(item));
            }

            foreach (string item in items)
            {
                if (string.IsNullOrWhiteSpace(item))
                    continue;

                if (names.Add(getRuleName(item)))
                    list.Add(item);
            }
        }

        private string getRuleName(string rule)
        {
            if (rule == null)
                return "";

            int index = rule.IndexOf(',');
            return index < 0 ? rule : rule.Substring(0, index);
        }

        private StringCollection copyCollection(IEnumerable<string> items)
        {
            StringCollection collection = new StringCollection();
            if (items != null)
                collection.AddRange(items.ToArray());

            return collection;
        }

        private StringCollection copyCollection(StringCollection items)
        {
            return copyCollection(items == null ? null : items.Cast<string>());
        }

        #endregion

        #region Form Designer

        private void InitializeComponent()
        {
            SuspendLayout();

            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(10);
            foreach (CheckBox checkBox in new CheckBox[] { cbSoftware, cbWindow, cbCustom, cbBackground })
            {
                checkBox.AutoSize = true;
                panel.Controls.Add(checkBox);
            }
            cbSoftware.Name = "cbSoftware";
            cbWindow.Name = "cbWindow";
            cbCustom.Name = "cbCustom";
            cbBackground.Name = "cbBackground";

            btnOK.Name = "btnOK";
            btnOK.AutoSize = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.AutoSize = true;
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Controls.Add(btnCancel);
            buttonPanel.Controls.Add(btnOK);

            Controls.Add(panel);
            Controls.Add(buttonPanel);

            Icon = Resources.iconmulti;
            ClientSize = new Size(340, 190);
            MinimumSize = new Size(300, 190);
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += new EventHandler(FormImport_Load);
            Shown += new EventHandler(FormImport_Shown);

            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
