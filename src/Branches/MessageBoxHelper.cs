using App;
using Localization;
using Reports2;

namespace Branches
{
    internal sealed class MessageBoxHelper
    {
        public static System.Windows.Forms.DialogResult ShowMessage(string text, string caption)
        {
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

        public static System.Windows.Forms.DialogResult ShowMessageFull(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            var dialog = new MessageDialog();
            int buttonCount = 0;
            int chosen = 0;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            dialog.GetExitCode().Font = new System.Drawing.Font(dialog.Font.Name, dialog.GetExitCode().Font.Size, dialog.GetExitCode().Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.GetClientHeight().Font = new System.Drawing.Font(dialog.Font.Name, dialog.GetClientHeight().Font.Size, dialog.GetClientHeight().Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.SecondButton().Font = new System.Drawing.Font(dialog.Font.Name, dialog.SecondButton().Font.Size, dialog.SecondButton().Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.GetAppendTitleSuffix().Font = new System.Drawing.Font(dialog.Font.Name, dialog.GetAppendTitleSuffix().Font.Size, dialog.GetAppendTitleSuffix().Font.Style, System.Drawing.GraphicsUnit.Pixel);
            dialog.Text = caption;
            dialog.GetExitCode().Text = text;
            switch (buttons)
            {
                case System.Windows.Forms.MessageBoxButtons.OK:
                    {
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.kL(), AppConfig.LastFileName);
                        buttonCount = 1;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.OKCancel:
                    {
                        dialog.SecondButton().Text = Translator.Translate(StringTable.kJ(), StringTable.kL(), AppConfig.LastFileName);
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                    {
                        dialog.GetClientHeight().Text = Translator.Translate(StringTable.kJ(), StringTable.kj(), AppConfig.LastFileName);
                        dialog.SecondButton().Text = Translator.Translate(StringTable.kJ(), StringTable.kK(), AppConfig.LastFileName);
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.kk(), AppConfig.LastFileName);
                        buttonCount = 3;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
                    {
                        dialog.GetClientHeight().Text = Translator.Translate(StringTable.kJ(), StringTable.kN(), AppConfig.LastFileName);
                        dialog.SecondButton().Text = Translator.Translate(StringTable.kJ(), StringTable.kn(), AppConfig.LastFileName);
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 3;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.YesNo:
                    {
                        dialog.SecondButton().Text = Translator.Translate(StringTable.kJ(), StringTable.kM(), AppConfig.LastFileName);
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.km(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }

                case System.Windows.Forms.MessageBoxButtons.RetryCancel:
                    {
                        dialog.SecondButton().Text = Translator.Translate(StringTable.kJ(), StringTable.kK(), AppConfig.LastFileName);
                        dialog.GetAppendTitleSuffix().Text = Translator.Translate(StringTable.kJ(), StringTable.kl(), AppConfig.LastFileName);
                        buttonCount = 2;
                        break;
                    }
            }

            if (buttonCount >= 3)
            {
                dialog.GetClientHeight().Visible = true;
            }

            if (buttonCount >= 2)
            {
                dialog.SecondButton().Visible = true;
            }

            if (buttonCount >= 1)
            {
                dialog.GetAppendTitleSuffix().Visible = true;
            }

            dialog.SetClientHeight(buttonCount);
            dialog.DefaultButton(defaultButton);
            dialog.ShowDialog();
            chosen = dialog.Result();
            dialog.Dispose();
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
