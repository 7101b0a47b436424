/*
 * Asks for one line of text in a modal window and returns it, or an empty string unless OK closed
 * the window. PromptParams supplies the captions, a default value and optional callbacks. Each
 * button runs its callback before closing, so callers can react in the callback or through the
 * return value. The buttons' DialogResult values end the modal loop, and AcceptButton and
 * CancelButton map Enter and Esc to those buttons.
 */
using System;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    static public class Prompt
    {

        /// <summary>
        /// Zeigt einen Eingabedialog und gibt den eingegebenen Text zurück, bei Abbruch einen leeren String.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        static public string ShowDialog(PromptParams param)
        {
            TopMostForm prompt = new TopMostForm()
            {
                Width = 460,
                Height = 135,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = param.Caption,
                StartPosition = FormStartPosition.CenterScreen
            };
            Label textLabel = new Label() { Left = 27, Top = 10, Height = 40, Text = param.Label, Width = 440 };
            // MaxLength limits only typed input; a longer DefaultValue is still shown in full.
            TextBox textBox = new TextBox() { Left = 30, Top = 45, Width = 390, MaxLength = 200, Text = param.DefaultValue };


            string okCaption = string.IsNullOrEmpty(param.OkCaption) ? "OK" : param.OkCaption;
            string cancelCaption = string.IsNullOrEmpty(param.CancelCaption) ? "Cancel" : param.CancelCaption;
            Button okButton = new Button() { Text = okCaption, Left = 120, Width = 100, Top = 70, DialogResult = DialogResult.OK, Margin = new Padding(5) };
            // TopMost is dropped before the confirm callback runs, so windows the callback opens
            // are not held behind this one.
            okButton.Click += (sender, e) => { prompt.TopMost = false; param.OnConfirm(textBox.Text); prompt.Close(); };

            Button cancelButton = new Button() { Text = cancelCaption, Left = 240, Width = 100, Top = 70, DialogResult = DialogResult.Cancel, Margin = new Padding(5) };
            cancelButton.Click += (sender, e) => { prompt.TopMost = false; param.OnCancel(); prompt.Close(); };

            prompt.Controls.Add(textBox);
            prompt.Controls.Add(okButton);
            prompt.Controls.Add(cancelButton);
            prompt.Controls.Add(textLabel);
            prompt.AcceptButton = okButton;
            prompt.CancelButton = cancelButton;


            // Closing via the title bar runs neither callback and lands here with Cancel.
            // Confirming an empty box also returns an empty string, so only the callbacks tell the
            // two apart.
            if (prompt.ShowDialog() != DialogResult.OK)
                return string.Empty;

            return textBox.Text;
        }
    }

    public class PromptParams
    {

        public string Caption
        {
            get;
            set;
        }

        public string Label
        {
            get;
            set;
        }

        public string OkCaption
        {
            get;
            set;
        }

        public string CancelCaption
        {
            get;
            set;
        }

        public string DefaultValue
        {
            get;
            set;
        }

        public Action<string> ConfirmAction
        {
            get;
            set;
        }

        public Action CancelAction
        {
            get;
            set;
        }

        /// <summary>
        /// A null ConfirmAction makes confirming a no-op apart from the return value.
        /// </summary>
        public void OnConfirm(string text)
        {
            if (ConfirmAction != null)
                ConfirmAction(text);
        }

        public void OnCancel()
        {
            if (CancelAction != null)
                CancelAction();
        }
    }
}
