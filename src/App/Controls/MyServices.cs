namespace App.Controls {
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;

    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [Microsoft.VisualBasic.HideModuleName()]
    [GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    internal sealed partial class MyServices
    {
        private static readonly ThreadInstance<MyComputer> m_ComputerObjectProvider = new ThreadInstance<MyComputer>();

        private static readonly ThreadInstance<MyApplication> m_AppObjectProvider = new ThreadInstance<MyApplication>();

        private static readonly ThreadInstance<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadInstance<Microsoft.VisualBasic.ApplicationServices.User>();

        private static ThreadInstance<MyForms> m_MyFormsObjectProvider = new ThreadInstance<MyForms>();

        private static readonly ThreadInstance<MyWebServices> m_MyWebServicesObjectProvider = new ThreadInstance<MyWebServices>();

        [System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetValue();
            }
        }

        [System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetValue();
            }
        }

        [System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetValue();
            }
        }

        [System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static MyForms Forms
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyFormsObjectProvider.GetValue();
            }
        }

        [System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetValue();
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [
            global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed partial class MyForms
        {
            [ThreadStatic()]
            private static System.Collections.Hashtable m_FormBeingCreated;

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms()
            {
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal System.Type GetFormType()
            {
                return typeof(MyForms);
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : Form {
                instance.Dispose();
                instance = null;
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.BranchSearchForm m_BranchSearchForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.BranchSearchForm BranchSearchForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_BranchSearchForm = Create__Instance__(this.m_BranchSearchForm);
                    return this.m_BranchSearchForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_BranchSearchForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_BranchSearchForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::App.Controls.ScaledForm m_ScaledForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::App.Controls.ScaledForm ScaledForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ScaledForm = Create__Instance__(this.m_ScaledForm);
                    return this.m_ScaledForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ScaledForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ScaledForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.CostCenterPicker m_CostCenterPicker;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.CostCenterPicker CostCenterPicker {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_CostCenterPicker = Create__Instance__(this.m_CostCenterPicker);
                    return this.m_CostCenterPicker;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_CostCenterPicker)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_CostCenterPicker);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.EncryptDecryptForm m_EncryptDecryptForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.EncryptDecryptForm EncryptDecryptForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_EncryptDecryptForm = Create__Instance__(this.m_EncryptDecryptForm);
                    return this.m_EncryptDecryptForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_EncryptDecryptForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_EncryptDecryptForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.AboutForm m_AboutForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.AboutForm AboutForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_AboutForm = Create__Instance__(this.m_AboutForm);
                    return this.m_AboutForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_AboutForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_AboutForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.FileBackupForm m_FileBackupForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.FileBackupForm FileBackupForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_FileBackupForm = Create__Instance__(this.m_FileBackupForm);
                    return this.m_FileBackupForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_FileBackupForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_FileBackupForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.LanguageDialog m_Reports2_LanguageDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.LanguageDialog Reports2_LanguageDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_Reports2_LanguageDialog = Create__Instance__(this.m_Reports2_LanguageDialog);
                    return this.m_Reports2_LanguageDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_Reports2_LanguageDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_Reports2_LanguageDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ChangePasswordForm m_ChangePasswordForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ChangePasswordForm ChangePasswordForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ChangePasswordForm = Create__Instance__(this.m_ChangePasswordForm);
                    return this.m_ChangePasswordForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ChangePasswordForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ChangePasswordForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.DisplaySettingsDialog m_DisplaySettingsDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.DisplaySettingsDialog DisplaySettingsDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_DisplaySettingsDialog = Create__Instance__(this.m_DisplaySettingsDialog);
                    return this.m_DisplaySettingsDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_DisplaySettingsDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_DisplaySettingsDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.AccountEntryForm m_AccountEntryForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.AccountEntryForm AccountEntryForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_AccountEntryForm = Create__Instance__(this.m_AccountEntryForm);
                    return this.m_AccountEntryForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_AccountEntryForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_AccountEntryForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.ChannelEntryForm m_ChannelEntryForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.ChannelEntryForm ChannelEntryForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ChannelEntryForm = Create__Instance__(this.m_ChannelEntryForm);
                    return this.m_ChannelEntryForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ChannelEntryForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ChannelEntryForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.UpdateDownloadForm m_UpdateDownloadForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.UpdateDownloadForm UpdateDownloadForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_UpdateDownloadForm = Create__Instance__(this.m_UpdateDownloadForm);
                    return this.m_UpdateDownloadForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_UpdateDownloadForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_UpdateDownloadForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ExchangeRateForm m_ExchangeRateForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ExchangeRateForm ExchangeRateForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ExchangeRateForm = Create__Instance__(this.m_ExchangeRateForm);
                    return this.m_ExchangeRateForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ExchangeRateForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ExchangeRateForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.FiscalYearEditorForm m_FiscalYearEditorForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.FiscalYearEditorForm FiscalYearEditorForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_FiscalYearEditorForm = Create__Instance__(this.m_FiscalYearEditorForm);
                    return this.m_FiscalYearEditorForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_FiscalYearEditorForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_FiscalYearEditorForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.LoginForm m_LoginForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.LoginForm LoginForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_LoginForm = Create__Instance__(this.m_LoginForm);
                    return this.m_LoginForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_LoginForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_LoginForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.MainForm m_MainForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.MainForm MainForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_MainForm = Create__Instance__(this.m_MainForm);
                    return this.m_MainForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_MainForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_MainForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.MessageDialog m_MessageDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.MessageDialog MessageDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_MessageDialog = Create__Instance__(this.m_MessageDialog);
                    return this.m_MessageDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_MessageDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_MessageDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.PeriodEditDialog m_PeriodEditDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.PeriodEditDialog PeriodEditDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_PeriodEditDialog = Create__Instance__(this.m_PeriodEditDialog);
                    return this.m_PeriodEditDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_PeriodEditDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_PeriodEditDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.DatabaseSettingsForm m_DatabaseSettingsForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.DatabaseSettingsForm DatabaseSettingsForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_DatabaseSettingsForm = Create__Instance__(this.m_DatabaseSettingsForm);
                    return this.m_DatabaseSettingsForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_DatabaseSettingsForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_DatabaseSettingsForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.StaffAccountDialog m_StaffAccountDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.StaffAccountDialog StaffAccountDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_StaffAccountDialog = Create__Instance__(this.m_StaffAccountDialog);
                    return this.m_StaffAccountDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_StaffAccountDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_StaffAccountDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.EncryptForm m_EncryptForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.EncryptForm EncryptForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_EncryptForm = Create__Instance__(this.m_EncryptForm);
                    return this.m_EncryptForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_EncryptForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_EncryptForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.RegistrationForm m_RegistrationForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.RegistrationForm RegistrationForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_RegistrationForm = Create__Instance__(this.m_RegistrationForm);
                    return this.m_RegistrationForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_RegistrationForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_RegistrationForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ImportDialog m_ImportDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ImportDialog ImportDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ImportDialog = Create__Instance__(this.m_ImportDialog);
                    return this.m_ImportDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ImportDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ImportDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.LanguageDialog m_Branches_LanguageDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.LanguageDialog Branches_LanguageDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_Branches_LanguageDialog = Create__Instance__(this.m_Branches_LanguageDialog);
                    return this.m_Branches_LanguageDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_Branches_LanguageDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_Branches_LanguageDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.PrinterLanguageDialog m_PrinterLanguageDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Branches.PrinterLanguageDialog PrinterLanguageDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_PrinterLanguageDialog = Create__Instance__(this.m_PrinterLanguageDialog);
                    return this.m_PrinterLanguageDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_PrinterLanguageDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_PrinterLanguageDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.SmtpSettingsForm m_SmtpSettingsForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.SmtpSettingsForm SmtpSettingsForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_SmtpSettingsForm = Create__Instance__(this.m_SmtpSettingsForm);
                    return this.m_SmtpSettingsForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_SmtpSettingsForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_SmtpSettingsForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.ServerTypeDialog m_ServerTypeDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.ServerTypeDialog ServerTypeDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ServerTypeDialog = Create__Instance__(this.m_ServerTypeDialog);
                    return this.m_ServerTypeDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ServerTypeDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ServerTypeDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ExportForm m_ExportForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.ExportForm ExportForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_ExportForm = Create__Instance__(this.m_ExportForm);
                    return this.m_ExportForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_ExportForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_ExportForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.AssignmentForm m_AssignmentForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.AssignmentForm AssignmentForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_AssignmentForm = Create__Instance__(this.m_AssignmentForm);
                    return this.m_AssignmentForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_AssignmentForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_AssignmentForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.PartSearchDialog m_PartSearchDialog;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.PartSearchDialog PartSearchDialog {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_PartSearchDialog = Create__Instance__(this.m_PartSearchDialog);
                    return this.m_PartSearchDialog;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_PartSearchDialog)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_PartSearchDialog);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.StaffSearchForm m_StaffSearchForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports.StaffSearchForm StaffSearchForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_StaffSearchForm = Create__Instance__(this.m_StaffSearchForm);
                    return this.m_StaffSearchForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_StaffSearchForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_StaffSearchForm);
                    return ;
                }
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.NotesForm m_NotesForm;

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public global::Reports2.NotesForm NotesForm {
                [System.Diagnostics.DebuggerHidden()]
                get {
                    this.m_NotesForm = Create__Instance__(this.m_NotesForm);
                    return this.m_NotesForm;
                }
                [System.Diagnostics.DebuggerHidden()]
                set {
                    if ((value == this.m_NotesForm)) {
                        return ;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException(global::Localization.StringTable.GetSetToNothingMessage());
                    }
                    this.Dispose__Instance__(ref this.m_NotesForm);
                    return ;
                }
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [
            global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            internal System.Type GetServiceType()
            {
                return typeof(MyWebServices);
            }

            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }

            [System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if ((instance == null)) {
                    return new T();
                }
                return instance;
            }

            [System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadInstance<T0> where T0 : new()
        {
            [ThreadStatic()]
            private static T0 m_ThreadStaticValue;

            [System.Diagnostics.DebuggerHidden()]
            internal T0 GetValue()
            {
                if ((m_ThreadStaticValue == null))
                {
                    m_ThreadStaticValue = new T0();
                }

                return m_ThreadStaticValue;
            }

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadInstance()
            {
            }
        }
    }
}
