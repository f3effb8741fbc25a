using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using Localization;

namespace Branches
{
    /// <summary>
    /// The frame shared by EncryptForm and AccountSearchForm: a fixed dialog centred on its parent,
    /// in the 9-point dialog font, with an OK and a Cancel button at the bottom right. Cancel
    /// closes the dialog with Cancel (also on Esc); what OK does is the dialog's own.
    /// </summary>
    public class OkCancelForm : ScaledForm
    {
        protected IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try { if (disposing && this.components is object) { this.components.Dispose(); } }
            finally { base.Dispose(disposing); }
        }

        /// <summary>The 9-point dialog font; the buttons use the character set 136.</summary>
        protected static Font DialogFont(byte charSet = 0)
        {
            return new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, charSet);
        }

        /// <summary>
        /// Sets up the OK and Cancel buttons (tab indexes from okTabIndex on; 11 pixels from the
        /// right edge and the bottom, 4 pixels apart), sizes and names the form, and adds the
        /// dialog's own controls in the order given and then the two buttons.
        /// </summary>
        protected void LayoutOkCancel(string formName, int clientWidth, int clientHeight, ScalingButton okButton, ScalingButton cancelButton, int okTabIndex, params Control[] body)
        {
            okButton.Font = DialogFont(136);
            okButton.Location = new Point(clientWidth - 207, clientHeight - 35);
            okButton.Size = new Size(96, 24);
            okButton.TabIndex = okTabIndex;
            okButton.Text = StringTable.OkButtonText();
            okButton.UseVisualStyleBackColor = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Font = DialogFont(136);
            cancelButton.Location = new Point(clientWidth - 107, clientHeight - 35);
            cancelButton.Size = new Size(96, 24);
            cancelButton.TabIndex = okTabIndex + 1;
            cancelButton.Text = StringTable.CancelButtonText();
            cancelButton.UseVisualStyleBackColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = cancelButton;
            ClientSize = new Size(clientWidth, clientHeight);
            foreach (Control control in body)
                Controls.Add(control);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Font = DialogFont();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = formName;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
