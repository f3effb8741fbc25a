/*
 * A menu-driven voucher editor that adds its own items to two shared status drop-downs and routes
 * each item's click to a voucher action. OnBeforeScale and OnAfterScale build the items and set
 * their names and captions. The layout hooks then add those items to the drop-downs, but only if
 * the drop-downs are still empty. Before doing anything, each action calls
 * AppHelpers.SaveRecordWithDialog and stops when it returns false. The print actions open a
 * desktop panel chosen by formMode. They pre-fill that panel with the current voucher when
 * EditButton is armed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
namespace Branches
{
    public partial class InvoiceEditForm : FileDropControl
    {
        /// <summary>
        /// Swaps the backing item and moves the click handler with it. The handler is detached from
        /// the old item before the field changes, so a replaced item stops firing. It is attached
        /// only when the new value is non-null. Assigning the same item again leaves exactly one
        /// subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void set_PrintVoucherItem(LocalizedMenuItem value)
        {
            // A new delegate for the same method compares equal to the one already subscribed, so
            // the -= below removes the earlier subscription.
            EventHandler handler = OnPrintVoucherClick;
            LocalizedMenuItem val = printVoucherItem;
            if (val != null)
            {
                val.Click -= handler;
            }
            printVoucherItem = value;
            val = printVoucherItem;
            if (val != null)
            {
                val.Click += handler;
            }
        }

        private LocalizedMenuItem get_PrintTransactionListItem()
        {
            return printTransactionListItem;
        }

        /// <summary>
        /// Same detach-then-attach pattern as set_PrintVoucherItem, here wired to
        /// OnPrintTransactionListClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void set_PrintTransactionListItem(LocalizedMenuItem value)
        {
            EventHandler handler = OnPrintTransactionListClick;
            LocalizedMenuItem item = printTransactionListItem;
            if (item != null)
            {
                item.Click -= handler;
            }
            printTransactionListItem = value;
            item = printTransactionListItem;
            if (item != null)
            {
                item.Click += handler;
            }
        }

        /// <summary>
        /// ActiveStatusForm is shared through AppConfig, so items are added only when its list is
        /// empty. If the list is already filled, later calls add nothing and the items are not
        /// duplicated.
        /// </summary>
        public override void OnBeforeLayout()
        {
            bool isEmpty = AppConfig.ActiveStatusForm.DropDownItems.Count == 0;
            if (isEmpty)
            {
                // Adds the three items built in OnBeforeScale, in display order: change number,
                // separator, auto-number toggle.
                AppConfig.ActiveStatusForm.DropDownItems.AddRange(new ToolStripItem[]
                {
                    ChangeVoucherNoMenu(),
                    ActionSeparator(),
                    AutoNoMenu()
                });
                AppConfig.ActiveStatusForm.Visible = true;
            }
        }
        public override void OnAfterLayout()
        {
            // Same empty-list guard as OnBeforeLayout, applied to the shared PendingStatusForm.
            if (AppConfig.PendingStatusForm.DropDownItems.Count == 0)
            {
                AppConfig.PendingStatusForm.DropDownItems.AddRange(new ToolStripItem[]
                {
                    PrintVoucherMenu(),
                    get_PrintTransactionListItem()
                });
                AppConfig.PendingStatusForm.Visible = true;
            }
        }
        public override void OnBeforeScale()
        {
            // Each item is a new instance, so calling this again replaces the instances that the
            // layout hooks may already have added.
            ChangeVoucherNoMenu(new LocalizedMenuItem());
            ChangeVoucherNoMenu().SetLocalizeText(true);
            ChangeVoucherNoMenu().SetDefaultText(Utilities.BuildObjectPath(this));
            ChangeVoucherNoMenu().Name = Localization.StringTable.sj();
            ChangeVoucherNoMenu().Text = Localization.StringTable.sK();
            ActionSeparator(new SpacedSeparator());
            ActionSeparator().Name = Localization.StringTable.sk();
            AutoNoMenu(new LocalizedMenuItem());
            AutoNoMenu().SetLocalizeText(true);
            AutoNoMenu().SetDefaultText(Utilities.BuildObjectPath(this));
            AutoNoMenu().Name = Localization.StringTable.sL();
            AutoNoMenu().Text = Localization.StringTable.sl();
            // When CanAutoNumber is true, the auto-number toggle and its separator are hidden.
            // Otherwise the separator is shown and the toggle starts checked. That branch never
            // sets the toggle's Visible property.
            if (CanAutoNumber())
            {
                ActionSeparator().Visible = false;
                AutoNoMenu().Visible = false;
                return;
            }
            ActionSeparator().Visible = true;
            AutoNoMenu().Checked = true;
        }
        public override void OnAfterScale()
        {
            set_PrintVoucherItem(new LocalizedMenuItem());
            PrintVoucherMenu().SetLocalizeText(true);
            PrintVoucherMenu().SetDefaultText(Utilities.BuildObjectPath(this));
            PrintVoucherMenu().Name = Localization.StringTable.sM();
            // The caption depends on which of four mode strings formMode equals, compared as exact
            // text. If formMode matches none of them, Text is left unset.
            string text = formMode;
            if (Operators.CompareString(text, Localization.StringTable.nl(), false) == 0)
            {
                PrintVoucherMenu().Text = Localization.StringTable.sm();
            }
            else if (Operators.CompareString(text, Localization.StringTable.nM(), false) == 0)
            {
                PrintVoucherMenu().Text = Localization.StringTable.sN();
            }
            else if (Operators.CompareString(text, Localization.StringTable.CachedString1024(), false) == 0)
            {
                PrintVoucherMenu().Text = Localization.StringTable.sn();
            }
            else if (Operators.CompareString(text, Localization.StringTable.CachedString1014(), false) == 0)
            {
                PrintVoucherMenu().Text = Localization.StringTable.sO();
            }
            set_PrintTransactionListItem(new LocalizedMenuItem());
            get_PrintTransactionListItem().SetLocalizeText(true);
            get_PrintTransactionListItem().SetDefaultText(Utilities.BuildObjectPath(this));
            get_PrintTransactionListItem().Name = Localization.StringTable.so();
            string text2 = formMode;
            if (Operators.CompareString(text2, Localization.StringTable.nl(), false) == 0)
            {
                get_PrintTransactionListItem().Text = Localization.StringTable.sP();
            }
            else if (Operators.CompareString(text2, Localization.StringTable.nM(), false) == 0)
            {
                get_PrintTransactionListItem().Text = Localization.StringTable.sp();
            }
            else if (Operators.CompareString(text2, Localization.StringTable.CachedString1024(), false) == 0)
            {
                get_PrintTransactionListItem().Text = Localization.StringTable.sQ();
            }
            else if (Operators.CompareString(text2, Localization.StringTable.CachedString1014(), false) == 0)
            {
                get_PrintTransactionListItem().Text = Localization.StringTable.sq();
            }
            // The transaction list item stays visible only while DataStore.DebuggerAttached is
            // true. Otherwise it is hidden, even though it is still created and added to the
            // drop-down.
            if (!DataStore.DebuggerAttached)
            {
                get_PrintTransactionListItem().Visible = false;
            }
        }
        /// <summary>
        /// Fills the report form on the panel at panelIndex. The cast throws InvalidCastException
        /// if that page's first control is not a VoucherReportForm.
        /// </summary>
        private void ShowTransactionListPanel(int panelIndex)
        {
            VoucherReportForm.VoucherCriteria criteria = new VoucherReportForm.VoucherCriteria();
            // When EditButton is armed, the criteria cover only the current voucher. Start and end
            // are the same number, so the range holds one voucher. Otherwise default criteria are
            // passed.
            bool useCurrent = EditButton().Armed;
            if (useCurrent)
            {
                criteria.SetVoucherType(VoucherTypeTextBox().Text);
                criteria.SetStartVoucherNo(VoucherNoTextBox().Text);
                criteria.SetEndVoucherNo(VoucherNoTextBox().Text);
            }
            ((VoucherReportForm)MyServices.Forms.MainForm.CompanyDesktop.PageAt(panelIndex).Controls[0]).LoadCriteria(criteria);
        }
        /// <summary>
        /// Works like ShowTransactionListPanel, but builds a Reports2 print request and sends it to
        /// a Reports2.VoucherReportForm.
        /// </summary>
        private void ShowVoucherPanel(int panelIndex)
        {
            Reports2.VoucherReportForm.VoucherPrintRequest request = new Reports2.VoucherReportForm.VoucherPrintRequest();
            if (EditButton().Armed)
            {
                request.VoucherType = VoucherTypeTextBox().Text;
                request.StartVoucherNo = VoucherNoTextBox().Text;
                request.EndVoucherNo = VoucherNoTextBox().Text;
            }
            ((Reports2.VoucherReportForm)MyServices.Forms.MainForm.CompanyDesktop.PageAt(panelIndex).Controls[0]).SetFieldsFromRequest(request);
        }
        /// <summary>
        /// Flips the auto-number toggle. With an empty backupPath the toggle never changes. If
        /// backupPath is set and the toggle is checked, unchecking it first needs
        /// SaveRecordWithDialog to return true. Checking it needs no call.
        /// </summary>
        private void ToggleIncludeOption(object sender, EventArgs e)
        {
            bool skip;
            if (this.backupPath.Length != 0)
            {
                if (this.AutoNoMenu().Checked)
                {
                    skip = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, Localization.StringTable.sR(), Localization.StringTable.sr(), Translator.Translate(Utilities.BuildObjectPath(this) + Localization.StringTable.sS(), Localization.StringTable.LS(), AppConfig.LastFileName), true, true);
                }
                else
                {
                    skip = false;
                }
            }
            else
            {
                skip = true;
            }
            if (skip)
            {
                return;
            }
            // Reached only when skip is false, so every refused or blocked case returns before the
            // state flips.
            this.AutoNoMenu().Checked = !this.AutoNoMenu().Checked;
        }
        /// <summary>
        /// The permission text differs by whether ConfirmByTextBox is blank or filled, but both paths
        /// must pass before the dialog opens.
        /// </summary>
        private void OpenVoucherDialog(object sender, EventArgs e)
        {
            bool denied;
            // Whitespace-only input counts as blank because of Trim. For example, "  " takes the
            // first branch.
            if (this.ConfirmByTextBox().Text.Trim().Length == 0)
            {
                denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, this.acctCodeValue, Localization.StringTable.GetText101(), this.commandStates.Title, true, true);
            }
            else
            {
                denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, this.acctCodeValue, Localization.StringTable.ss(), this.commandStates.Title, true, true);
            }
            if (denied)
            {
                return;
            }
            // The dialog opens with the current type and number, plus a value from the first
            // header row. headerTable therefore needs at least one row, or Rows[0] throws.
            Reports2.VoucherEntryForm dialog = new Reports2.VoucherEntryForm(Reports2.VoucherEntryForm.VoucherAction.Modify, this.VoucherTypeTextBox().Text, this.VoucherNoTextBox().Text, this.headerTable.Rows[0][Localization.StringTable.KK()].ToString());
            // On Cancel the dialog is closed and nothing is copied or reloaded.
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                return;
            }
            // The type and number are copied back before LoadRecord(false). That way the reload
            // reads the values chosen in the dialog.
            this.VoucherTypeTextBox().Text = dialog.GetVoucherType();
            this.VoucherNoTextBox().Text = dialog.GetVoucherNo();
            dialog.Close();
            this.LoadRecord(false);
        }
        /// <summary>
        /// After SaveRecordWithDialog succeeds, finds the row entry for the current formMode and
        /// opens it as a new panel. It then fills the panel through ShowTransactionListPanel.
        /// </summary>
        private void OnPrintTransactionListClick(object sender, EventArgs e)
        {
            // info stays null when formMode matches none of the four modes, and AddPanel is still
            // called with that null.
            TabTextInfo info = null;
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, this.acctCodeValue + Localization.StringTable.sT(), Localization.StringTable.st(), this.commandStates.Title, true, true);
            if (!denied)
            {
                string text = this.formMode;
                if (Operators.CompareString(text, Localization.StringTable.nl(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sU());
                }
                else if (Operators.CompareString(text, Localization.StringTable.nM(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.su());
                }
                else if (Operators.CompareString(text, Localization.StringTable.CachedString1024(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sV());
                }
                else if (Operators.CompareString(text, Localization.StringTable.CachedString1014(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sv());
                }
                int panelIndex = MainActions.AddPanel(info);
                this.ShowTransactionListPanel(panelIndex);
            }
        }
        /// <summary>
        /// Same flow as OnPrintTransactionListClick, except it passes a different suffix to
        /// SaveRecordWithDialog and fills the panel through ShowVoucherPanel.
        /// </summary>
        private void OnPrintVoucherClick(object sender, EventArgs e)
        {
            TabTextInfo info = null;
            bool denied = !AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, this.acctCodeValue + Localization.StringTable.LS(), Localization.StringTable.st(), this.commandStates.Title, true, true);
            if (!denied)
            {
                string text = this.formMode;
                if (Operators.CompareString(text, Localization.StringTable.nl(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sW());
                }
                else if (Operators.CompareString(text, Localization.StringTable.nM(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sw());
                }
                else if (Operators.CompareString(text, Localization.StringTable.CachedString1024(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sX());
                }
                else if (Operators.CompareString(text, Localization.StringTable.CachedString1014(), false) == 0)
                {
                    info = MainActions.FindRowEntry(Localization.StringTable.sx());
                }
                int panelIndex = MainActions.AddPanel(info);
                this.ShowVoucherPanel(panelIndex);
            }
        }
        /// <summary>
        /// The components container is released only on an explicit dispose with a non-null
        /// container. The finally block makes sure the base class dispose runs even if that release
        /// throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                bool hasComponents;
                if (disposing)
                {
                    hasComponents = (this.components != null);
                }
                else
                {
                    hasComponents = false;
                }
                if (hasComponents)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
