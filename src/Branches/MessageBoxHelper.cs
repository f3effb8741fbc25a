/*
 * Shows a message through the custom MessageDialog in place of the system message box and returns
 * a standard DialogResult. The three shorter methods fill in the Asterisk icon, the OK button set
 * and Button1 as the default where the caller leaves them out, then call ShowMessageFull. That
 * method sets fonts and translated button captions and reveals buttons from right to left, as many
 * as the button set needs. It then shows the dialog modally and turns the button number the dialog
 * reports back into the DialogResult for that button set.
 */
using App;
using Localization;
using Reports2;

namespace Branches
{
    internal sealed class MessageBoxHelper
    {
        public static System.Windows.Forms.DialogResult ShowMessage(string text, string caption)
        {
            // The result is always OK here, because the OK button set maps to OK whatever number
            // the dialog reports.
            System.Windows.Forms.DialogResult result = ShowMessageFull(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            return result;
        }

        public static System.Windows.Forms.DialogResult ShowMessageWithButtons(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
        {
            System.Windows.Forms.DialogResult result = ShowMessageFull(text, caption, buttons, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            return result;
        }

        public static System.Windows.Forms.DialogResult ShowMessageWithIcon(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            System.Windows.Forms.DialogResult result = ShowMessageFull(text, caption, buttons, icon, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            return result;
        }

        /// <summary>
        /// Buttons are filled right-aligned: one button goes on Button3, two on Button2 and
        /// Button3, three on Button1 through Button3. The mapping at the end reads the dialog's
        /// number as 1, 2 or 3 for Button1, Button2 or Button3, so the meaning of a number depends
        /// on the button set. Because result starts at OK and changes only on a match, a number the
        /// chosen button set does not handle comes back as OK.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowMessageFull(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            var dialog = new MessageDialog();
            int buttonCount = 0;
            int chosen = 0;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            // Each font is rebuilt with the form's font family, keeping the control's own size
            // number and style but switching to GraphicsUnit.Pixel, so a size of 9 becomes 9
            // pixels rather than 9 of the control's earlier unit.
            dialog.MessageLabel.Font = new System.Drawing.Font(dialog.Font.Name, dialog.MessageLabel.Font.Size, dialog.MessageLabel.Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.Button1.Font = new System.Drawing.Font(dialog.Font.Name, dialog.Button1.Font.Size, dialog.Button1.Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.Button2.Font = new System.Drawing.Font(dialog.Font.Name, dialog.Button2.Font.Size, dialog.Button2.Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.Button3.Font = new System.Drawing.Font(dialog.Font.Name, dialog.Button3.Font.Size, dialog.Button3.Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.Text = caption;
            dialog.MessageLabel.Text = text;
            // Every caption is looked up with the same first key and AppConfig.LastFileName, with
            // only the second key varying. The Button3 caption of OKCancel, YesNoCancel and
            // RetryCancel uses one shared key, and the OK caption reuses the key on the OKCancel
            // Button2.
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    {
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.kL(), AppConfig.LastFileName);
                        buttonCount = 1;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    {
                        dialog.Button2.Text = Translator.Translate(StringTable.kJ(), StringTable.kL(), AppConfig.LastFileName);
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                    {
                        dialog.Button1.Text = Translator.Translate(StringTable.kJ(), StringTable.kj(), AppConfig.LastFileName);
                        dialog.Button2.Text = Translator.Translate(StringTable.kJ(), StringTable.kK(), AppConfig.LastFileName);
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.kk(), AppConfig.LastFileName);
                        buttonCount = 3;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    {
                        dialog.Button1.Text = Translator.Translate(StringTable.kJ(), StringTable.kN(), AppConfig.LastFileName);
                        dialog.Button2.Text = Translator.Translate(StringTable.kJ(), StringTable.kn(), AppConfig.LastFileName);
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 3;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    {
                        dialog.Button2.Text = Translator.Translate(StringTable.kJ(), StringTable.kM(), AppConfig.LastFileName);
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.km(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    {
                        dialog.Button2.Text = Translator.Translate(StringTable.kJ(), StringTable.kK(), AppConfig.LastFileName);
                        dialog.Button3.Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }
            }

            // Visibility is cumulative. With buttonCount 3 all three checks pass, with 2 only
            // Button2 and Button3 show, and with 1 only Button3 shows. A button set not listed in
            // the switch leaves buttonCount at 0, so no button is made visible here.
            if (buttonCount >= 3)
            {
                dialog.Button1.Visible = true;
            }

            if (buttonCount >= 2)
            {
                dialog.Button2.Visible = true;
            }

            if (buttonCount >= 1)
            {
                dialog.Button3.Visible = true;
            }

            // Both settings have to be applied before ShowDialog, which blocks until the user
            // closes the dialog.
            dialog.SetButtonCount(buttonCount);
            dialog.DefaultButton(defaultButton);
            dialog.ShowDialog();
            // The chosen number is read after ShowDialog returns but before Dispose, while the
            // dialog object is still intact.
            chosen = dialog.Result();
            dialog.Dispose();
            // Maps the number back for each button set using the same right-aligned placement. For
            // example, with OKCancel a click on Button2 reports 2 and gives OK, and Button3
            // reports 3 and gives Cancel.
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    {
                        result = System.Windows.Forms.DialogResult.OK;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    {
                        switch (chosen)
                        {
                            case 2:
                                {
                                    result = System.Windows.Forms.DialogResult.OK;
                                    break;
                                }

                            case 3:
                                {
                                    result = System.Windows.Forms.DialogResult.Cancel;
                                    break;
                                }
                        }

                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                    {
                        // Subtracting 1 turns Button1 to Button3 (1 to 3) into cases 0 to 2; for
                        // example, chosen 2 becomes case 1, which gives Retry.
                        switch (chosen - 1)
                        {
                            case 0:
                                {
                                    result = System.Windows.Forms.DialogResult.Abort;
                                    break;
                                }

                            case 1:
                                {
                                    result = System.Windows.Forms.DialogResult.Retry;
                                    break;
                                }

                            case 2:
                                {
                                    result = System.Windows.Forms.DialogResult.Ignore;
                                    break;
                                }
                        }

                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    {
                        switch (chosen - 1)
                        {
                            case 0:
                                {
                                    result = System.Windows.Forms.DialogResult.Yes;
                                    break;
                                }

                            case 1:
                                {
                                    result = System.Windows.Forms.DialogResult.No;
                                    break;
                                }

                            case 2:
                                {
                                    result = System.Windows.Forms.DialogResult.Cancel;
                                    break;
                                }
                        }

                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    {
                        // YesNo uses only Button2 and Button3, so 2 is Yes and 3 is No; a report
                        // of 1 leaves the result at OK.
                        switch (chosen)
                        {
                            case 2:
                                {
                                    result = System.Windows.Forms.DialogResult.Yes;
                                    break;
                                }

                            case 3:
                                {
                                    result = System.Windows.Forms.DialogResult.No;
                                    break;
                                }
                        }

                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    {
                        switch (chosen)
                        {
                            case 2:
                                {
                                    result = System.Windows.Forms.DialogResult.Retry;
                                    break;
                                }

                            case 3:
                                {
                                    result = System.Windows.Forms.DialogResult.Cancel;
                                    break;
                                }
                        }

                        break;
                    }
            }

            System.Windows.Forms.DialogResult finalResult = result;
            return finalResult;
        }
    }
}
