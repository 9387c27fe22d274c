using System;
using System.Drawing;
using System.Windows.Forms;
using easyinvert.Properties;

namespace easyinvert
{
    /// <summary>
    /// Themed message dialog with a read-only, scrollable text. With yesNo it ends in
    /// DialogResult.Yes or No, otherwise its single button just closes it. Its Name is
    /// "FormMessage", so Application.OpenForms["FormMessage"] finds it while it is open.
    /// </summary>
    public class FormMessage : Form
    {
        private TextBox tbMessage = new TextBox();
        private FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private Button btnYes = new Button();
        private Button btnNo = new Button();

        public FormMessage(string title, string text, bool yesNo, Form owner)
        {
            Name = "FormMessage";
            Text = Application.ProductName + " - " + title;
            Icon = Resources.iconmulti;
            Size = new Size(520, 340);
            MinimumSize = new Size(300, 200);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = owner == null;
            StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            // An always-on-top owner would otherwise hide the dialog.
            if (owner != null)
                TopMost = owner.TopMost;

            tbMessage.Multiline = true;
            tbMessage.ReadOnly = true;
            tbMessage.WordWrap = true;
            tbMessage.ScrollBars = ScrollBars.Vertical;
            tbMessage.Dock = DockStyle.Fill;
            tbMessage.TabStop = false;
            tbMessage.Text = normalizeNewLines(text);

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.AutoSize = true;
            panelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelButtons.Padding = new Padding(6);

            btnYes.AutoSize = true;
            btnYes.MinimumSize = new Size(90, 28);
            btnNo.AutoSize = true;
            btnNo.MinimumSize = new Size(90, 28);

            if (yesNo)
            {
                btnYes.Text = LangClass.getTextFromDict("OK");
                btnYes.DialogResult = DialogResult.Yes;
                btnNo.Text = LangClass.getTextFromDict("Cancel");
                btnNo.DialogResult = DialogResult.No;

                // FlowDirection is right to left, so the first button added is the rightmost.
                panelButtons.Controls.Add(btnNo);
                panelButtons.Controls.Add(btnYes);

                AcceptButton = btnYes;
                CancelButton = btnNo;
            }
            else
            {
                btnYes.Text = LangClass.getTextFromDict("OK");
                btnYes.DialogResult = DialogResult.OK;
                panelButtons.Controls.Add(btnYes);

                AcceptButton = btnYes;
                CancelButton = btnYes;
            }

            Controls.Add(tbMessage);
            Controls.Add(panelButtons);

            Theme.setFontSize(this);
            Theme.setForm(this);

            Shown += FormMessage_Shown;
        }

        /// <summary>
        /// Shows the exception's message in a FormMessage titled with the "ErrorText" text.
        /// </summary>
        public static void ExceptionTextOut(Exception ex)
        {
            if (ex == null)
                return;

            try
            {
                using (FormMessage formMessage = new FormMessage(LangClass.getTextFromDict("ErrorText"), ex.Message, false, null))
                {
                    formMessage.ShowDialog();
                }
            }
            catch
            {
                // The dialog itself failed, so the plain message box is the last resort.
                MessageBox.Show(ex.Message, Application.ProductName);
            }
        }

        private void FormMessage_Shown(object sender, EventArgs e)
        {
            try
            {
                // The text is not preselected, and the default button has the focus.
                tbMessage.SelectionStart = 0;
                tbMessage.SelectionLength = 0;
                btnYes.Focus();
            }
            catch (Exception ex)
            {
                ExceptionTextOut(ex);
            }
        }

        private static string normalizeNewLines(string text)
        {
            if (text == null)
                return "";

            return text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
