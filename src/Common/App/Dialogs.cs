/*
 * Two modal input dialogs share one layout. The base class is a masked password box, and its OK
 * button closes the dialog only when the virtual Accept check passes. AddDtmfCode reuses that
 * layout for an unmasked, upper-cased DTMF code that must pass a character check before the dialog
 * closes. The base constructor builds the controls, and the derived constructor then retitles and
 * reconfigures them.
 */
namespace ZENTANIX
{
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ZENTANIX.Dal;

    public enum EditType { ADD, EDIT }

    /// <summary>A dialog with one text field and OK / Cancel.</summary>
    public class WfmPwdInput : Form
    {
        /// <summary>
        /// Protected so that a subclass can reuse the field and the prompt; the base constructor
        /// masks the field with '*'.
        /// </summary>
        protected readonly TextBox txtInput = new TextBox { Location = new Point(12, 42), Width = 276 };
        protected readonly Label lblPrompt = new Label { Location = new Point(12, 21), AutoSize = true };

        public WfmPwdInput()
        {
            Button btnOK = new Button { Text = Glob.GetString("BT_OK"), Location = new Point(110, 75) };
            Button btnCancel = new Button { Text = Glob.GetString("BT_Cancel"), Location = new Point(205, 75), DialogResult = DialogResult.Cancel };
            // OK sets DialogResult only when Accept returns true, so a rejected entry leaves the
            // dialog open; Cancel closes through its own DialogResult.
            btnOK.Click += (s, e) => { if (Accept()) DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOK, btnCancel });
            // Enter raises the same OK click, so Accept runs for Enter too; Escape cancels.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(300, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Glob.GetString("PW_Title");
            lblPrompt.Text = Glob.GetString("PW_Prompt");
            txtInput.PasswordChar = '*';
        }

        /// <summary>The password typed.</summary>
        public string PwdResut
        {
            get { return txtInput.Text; }
        }

        /// <summary>
        /// Runs when OK is pressed; the base accepts anything, including empty text.
        /// </summary>
        protected virtual bool Accept()
        {
            return true;
        }
    }

    /// <summary>Asks for a DTMF code (1 to 20 of 0-9 A-D * #).</summary>
    public class AddDtmfCode : WfmPwdInput
    {
        public AddDtmfCode(EditType type)
        {
            Text = Glob.GetString("DT_Title");
            lblPrompt.Text = Glob.GetString("DT_Code");
            // '\0' turns off the '*' masking set by the base constructor, so the code is visible.
            txtInput.PasswordChar = '\0';
            // Typing stops at 20 characters; the pattern in Accept also enforces the 1 to 20
            // length.
            txtInput.MaxLength = SDtmfCodeDiagram.MaxLength;
            txtInput.CharacterCasing = CharacterCasing.Upper;
        }

        public string DTMFCode
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        protected override bool Accept()
        {
            // Upper-cases again for text that did not pass through CharacterCasing. For example
            // "12ab#" becomes "12AB#" and is accepted, while "" or "12E" shows DT_Invalid and
            // keeps the dialog open.
            DTMFCode = DTMFCode.ToUpperInvariant();
            if (Regex.IsMatch(DTMFCode, @"^[0-9A-D*#]{1,20}$")) return true;
            Glob.Print(Glob.GetString("DT_Invalid"), true);
            return false;
        }
    }
}
