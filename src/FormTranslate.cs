/*
 * Lets the user edit the Custom language texts in a three-column grid of key, English text and
 * Custom text. The constructor builds the columns, the buttons and the theme, then fills the rows
 * from DictClass.langDictOrig and the saved Custom file. OK commits the edit, collects the Custom
 * column, writes it with LangClass.writeCustomFile and reloads DictClass.langDict when Custom is
 * the current language. A failure is shown with FormMessage and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Editor of the Custom language: lists every DictClass key with its English text and an
    /// editable Custom text. OK writes the Custom file and ends with DialogResult.OK, Cancel ends
    /// with DialogResult.Cancel.
    /// </summary>
    public class FormTranslate : Form
    {
        /// <summary>
        /// Read only in btnOK_Click, for currentLanguage.
        /// </summary>
        private static Settings savedSettings = Settings.Default;

        /// <summary>
        /// Same value that LangClass uses for Custom, so both must change together.
        /// </summary>
        private const int customLanguageIndex = 13;

        /// <summary>
        /// These indexes follow the order in which initDataGridView1 adds the columns; reordering
        /// those Adds breaks btnOK_Click.
        /// </summary>
        private const int indexKey = 0;
        private const int indexEnglish = 1;
        private const int indexCustom = 2;

        private DataGridView dataGridView1 = new DataGridView();
        private FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormTranslate()
        {
            Name = "FormTranslate";
            Text = Application.ProductName + " - " + LangClass.getTextFromDict("CustomLanguage");
            Icon = Resources.iconmulti;
            Size = new Size(900, 600);
            MinimumSize = new Size(500, 300);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            initDataGridView1();

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.AutoSize = true;
            panelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelButtons.Padding = new Padding(6);

            btnOK.Text = LangClass.getTextFromDict("OK");
            btnOK.AutoSize = true;
            btnOK.MinimumSize = new Size(90, 28);
            // btnOK has no DialogResult, so the dialog closes only when btnOK_Click reaches its
            // end without an exception.
            btnOK.Click += btnOK_Click;

            btnCancel.Text = LangClass.getTextFromDict("Cancel");
            btnCancel.AutoSize = true;
            btnCancel.MinimumSize = new Size(90, 28);
            // Closes the modal dialog without any handler, so nothing is written.
            btnCancel.DialogResult = DialogResult.Cancel;

            // FlowDirection is right to left, so the first button added is the rightmost.
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnOK);

            // Enter is left to the grid for editing, so there is no AcceptButton.
            CancelButton = btnCancel;

            Controls.Add(dataGridView1);
            Controls.Add(panelButtons);

            Theme.setFontSize(this);
            Theme.setForm(this);

            // Runs after initDataGridView1, because Rows.Add with three values needs the three
            // columns to exist.
            fillRows();
        }

        private void initDataGridView1()
        {
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.MultiSelect = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Editing starts as soon as a cell is entered; the read-only key and English columns
            // stay uneditable.
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;

            DataGridViewTextBoxColumn keyColumn = new DataGridViewTextBoxColumn();
            keyColumn.HeaderText = LangClass.getTextFromDict("Name");
            keyColumn.ReadOnly = true;
            keyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns.Add(keyColumn);

            DataGridViewTextBoxColumn englishColumn = new DataGridViewTextBoxColumn();
            englishColumn.HeaderText = LangClass.getTextFromDict("English");
            englishColumn.ReadOnly = true;
            englishColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(englishColumn);

            DataGridViewTextBoxColumn customColumn = new DataGridViewTextBoxColumn();
            customColumn.HeaderText = LangClass.getTextFromDict("CustomLanguage");
            customColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns.Add(customColumn);
        }

        /// <summary>
        /// One row per English key. The Custom cell shows the saved Custom text, or the English
        /// text when the file has none for that key.
        /// </summary>
        private void fillRows()
        {
            Dictionary<string, string> customTexts = LangClass.loadCustomFile();

            foreach (KeyValuePair<string, string> pair in DictClass.langDictOrig)
            {
                string customText;

                // An empty saved text counts as missing, as it does in LangClass.findText. For
                // example, a key absent from the file or saved as "key=" shows its English text.
                if (!customTexts.TryGetValue(pair.Key, out customText) || string.IsNullOrEmpty(customText))
                    customText = pair.Value;

                dataGridView1.Rows.Add(pair.Key, pair.Value, customText);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited; without this the text last typed would not
                // reach the cell's Value.
                dataGridView1.EndEdit();

                Dictionary<string, string> texts = new Dictionary<string, string>();

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string key = Convert.ToString(row.Cells[indexKey].Value);
                    // Convert.ToString turns a null cell Value into an empty string, so Trim never
                    // meets null.
                    string text = Convert.ToString(row.Cells[indexCustom].Value).Trim();

                    // An emptied cell is saved as the English text.
                    if (text.Length == 0)
                        text = Convert.ToString(row.Cells[indexEnglish].Value);

                    // Keys come from the dictionary keys in fillRows, so each key appears once.
                    texts[key] = text;
                }

                // The file is replaced as a whole; line breaks inside a text become spaces there.
                LangClass.writeCustomFile(texts);

                // Form1 shows the texts afterwards, so langDict must hold the new ones.
                if (savedSettings.currentLanguage == customLanguageIndex)
                    LangClass.languageChangedInit();

                // Setting DialogResult on the modal form closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The form stays open with its edits, so OK can be tried again.
                FormMessage.ExceptionTextOut(ex);
            }
        }
    }
}
