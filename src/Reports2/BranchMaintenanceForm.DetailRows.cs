/*
 * Runs a branch maintenance tab. It builds a nine-column table, checks header input against the
 * stored values and store lookups, and keeps the grid, several data tables and three total
 * selectors in step. The validation handlers compare a box's text with row 0 of HeaderTable. On
 * bad input they put the stored value back and cancel; otherwise they store the new value.
 * DetailTable and BranchHistoryTable are filled and cleared together, so one index names the same
 * line in both. LoadDetailRows relies on this when it picks lines by their BranchHistoryTable
 * value and merges their BuildQuery queries into one. OnEditClicked and ResetForm return the form
 * to a cleared browse state, and RecalculateTotals refreshes the selectors from DetailTable
 * amounts.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
  public partial class BranchMaintenanceForm : FileDropControl
  {
    /// <summary>
    /// Builds a nine-column table, naming each column by the lower-cased caption from StringTable.
    /// String columns default to GetText4 and the others to the constants shown. If two captions
    /// lower-cased to the same name, Columns.Add would throw.
    /// </summary>
    private DataTable CreateDataTable()
    {
      DataTable dataTable = new DataTable();
      DataColumn column = new DataColumn();
      column.Caption = StringTable.sb();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.Uo();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (byte);
      column.DefaultValue = (object) false;
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.aPs();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (byte);
      column.DefaultValue = (object) false;
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.UP();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.Lc();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.UM();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (bool);
      column.DefaultValue = (object) 0;
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.aPT();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.anc();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      column = new DataColumn();
      column.Caption = StringTable.afx();
      column.ColumnName = column.Caption.ToLower();
      column.DataType = typeof (string);
      column.DefaultValue = (object) StringTable.GetText4();
      dataTable.Columns.Add(column);
      // CaseSensitive governs string comparisons when this table sorts, searches and filters; it
      // does not change how columns are found by name.
      dataTable.CaseSensitive = true;
      return dataTable;
    }

    /// <summary>
    /// Validating handler that checks the name validator's IsoDate against AppConfig.DefaultFont as
    /// the low bound and AppConfig.DefaultFolder as the high bound before writing it to the header
    /// row. The comparison is binary string order, not numeric: with bounds "0100" and "0200",
    /// "0150" passes, but "050" sorts above "0200" and is rejected.
    /// </summary>
    private void ValidateKeyRange(object sender, CancelEventArgs e)
    {
      // An unchanged value needs no check, and the stored value stays as it is.
      if (Operators.CompareString(this.GetNameValidator().IsoDate, this.HeaderTable.Rows[0][StringTable.CachedString856()].ToString(), false) == 0)
        return;
      // Below the low bound: show an error, write the stored value back into the validator through
      // CompactDate, and cancel so focus stays on the field.
      if (Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFont, false) < 0)
      {
        string caption = Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.Uq(), StringTable.OM(), AppConfig.LastFileName);
        string text = Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.Uq(), StringTable.UR(), AppConfig.LastFileName);
        MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.GetNameValidator().CompactDate = this.HeaderTable.Rows[0][StringTable.CachedString856()].ToString();
        e.Cancel = true;
      }
      else if (Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFolder, false) > 0)
      {
        // Above the high bound: handled the same way as below the low bound, differing only in the
        // message text key (Ur rather than UR).
        string caption = Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.Uq(), StringTable.OM(), AppConfig.LastFileName);
        string text = Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.Uq(), StringTable.Ur(), AppConfig.LastFileName);
        MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        this.GetNameValidator().CompactDate = this.HeaderTable.Rows[0][StringTable.CachedString856()].ToString();
        e.Cancel = true;
      }
      else
        this.HeaderTable.Rows[0][StringTable.CachedString856()] = (object) this.GetNameValidator().IsoDate;
    }

    /// <summary>
    /// KeyPress handler: the Escape character (27) opens the settings dialog and marks the key
    /// handled, so the control does not process it further.
    /// </summary>
    private void HandleEscapeKey(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar != (char) 27)
        return;
      this.ShowSettingsDialog();
      e.Handled = true;
    }

    /// <summary>
    /// Validating handler for the branch code box. A changed, non-blank code is looked up in the
    /// store. A miss puts the stored code back into the box and cancels validation. A hit stores
    /// the code in row 0 of HeaderTable and fills the branch name box from the first result row.
    /// </summary>
    private void ValidateAccountCode(object sender, CancelEventArgs e)
    {
      SchemaNode query = new SchemaNode();
      if (Operators.CompareString(this.GetBranchCodeBox().Text, this.HeaderTable.Rows[0][StringTable.CachedString227()].ToString(), false) == 0)
        return;
      // Blank or whitespace-only input clears the stored code and the name box without querying.
      // The trim is used only for this test, so a non-blank code is stored with any spaces around
      // it.
      if (this.GetBranchCodeBox().Text.Trim().Length == 0)
      {
        this.HeaderTable.Rows[0][StringTable.CachedString227()] = (object) StringTable.GetText4();
        this.GetBranchNameBox().Text = StringTable.GetText4();
      }
      else
      {
        // Reset clears the node before it is filled. Alias carries the filter: the qualified code
        // column, then the box text passed through EscapeValue and wrapped in CachedString215 and
        // CachedString216.
        query.Reset();
        query.Title = StartupChecks.DataSource;
        query.Description = StartupChecks.SessionToken;
        query.Note = StringTable.CachedString226();
        query.Name = StartupChecks.ActiveStore.AllColumns();
        query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + (StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetBranchCodeBox().Text) + StringTable.CachedString216());
        query.Destination = StringTable.apU();
        DataTable dataTable = StartupChecks.ActiveStore.QueryTable(query);
        // No matching row means the code is rejected.
        if (dataTable.Rows.Count == 0)
        {
          MessageBox.Show(Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.apu(), StringTable.yx(), AppConfig.LastFileName), Translator.Translate(Utilities.BuildObjectPath((object) this) + StringTable.apu(), StringTable.OM(), AppConfig.LastFileName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
          this.GetBranchCodeBox().Text = this.HeaderTable.Rows[0][StringTable.CachedString227()].ToString();
          e.Cancel = true;
        }
        else
        {
          // Only the first result row is read, so when several rows match, the first one returned
          // wins.
          this.HeaderTable.Rows[0][StringTable.CachedString227()] = (object) this.GetBranchCodeBox().Text;
          // The name is taken from the Vi column only when the language check passes and the Vi
          // column is not blank; otherwise the VI column is used.
          if (Translator.IsSupportedLanguage(StringTable.GetText4()) && dataTable.Rows[0][StringTable.Vi()].ToString().Trim().Length != 0)
            this.GetBranchNameBox().Text = dataTable.Rows[0][StringTable.Vi()].ToString();
          else
            this.GetBranchNameBox().Text = dataTable.Rows[0][StringTable.VI()].ToString();
        }
      }
    }

    /// <summary>
    /// Appends one blank row each to DetailTable, BranchHistoryTable and the grid. Keeping them the
    /// same length lets LoadDetailRows pair rows by index. UpdateRowStates gets the new grid row's
    /// index, for example 4 after the fifth row is added.
    /// </summary>
    private void AddNewRow()
    {
      checked { this.DetailTable.Rows.Add(new object[0]); }
      checked { this.BranchHistoryTable.Rows.Add(new object[0]); }
      checked { this.GetMainGrid().Rows.Add(); }
      checked { this.UpdateRowStates(this.GetMainGrid().Rows.Count - 1); }
    }

    /// <summary>
    /// Edit button handler gated by SaveRecordWithDialog. On false, the menus are reset and the
    /// selected desktop tab is closed. On true, the six toolbar flags are set, A is called on the
    /// grid with this control, the dependent fields are made read-only, their buttons disarmed and
    /// the selectors made inactive, and the form is cleared with focus on the first text box.
    /// </summary>
    private void OnEditClicked(object sender, EventArgs e)
    {
      if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.sR(), StringTable.tU(), this.accessGuard.Title, true, true))
      {
        base.ResetMenus();
        MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
      }
      else
      {
        this.LockFieldStates();
        this.GetMainGrid().A((FileDropControl) this);
        this.GetBranchNameBox().SetEditable(false);
        this.GetFourthTextBox().SetEditable(false);
        this.GetThirdTextBox().SetEditable(false);
        this.GetEighthButton().Armed = false;
        this.GetTwelfthTextBox().SetEditable(false);
        this.GetEleventhTextBox().SetEditable(false);
        this.GetNinthButton().Armed = false;
        this.GetThirteenthTextBox().SetEditable(false);
        this.GetSixthTextBox().SetEditable(false);
        this.GetTenthButton().Armed = false;
        this.GetFifthTextBox().SetEditable(false);
        this.GetFirstSelector().SetActive(false);
        this.GetSecondSelector().SetActive(false);
        this.GetThirdSelector().SetActive(false);
        this.GetCreateByBox().SetEditable(false);
        this.GetCreateAtBox().SetEditable(false);
        this.GetEighthTextBox().SetEditable(false);
        this.GetSeventhTextBox().SetEditable(false);
        this.GetTenthTextBox().SetEditable(false);
        this.GetNinthTextBox().SetEditable(false);
        // ResetForm clears every field and table and leaves the first text box editable, which is
        // why focus goes there next.
        this.ResetForm(StringTable.GetText4());
        this.GetFirstTextBox().Focus();
      }
    }

    /// <summary>
    /// Routes a tab-page flag to the matching button's TryClick. These are the six flags
    /// LockFieldStates sets; any other flag is ignored.
    /// </summary>
    public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
    {
      switch (flag)
      {
        case CustomTabPage.TabPageFlag.Slot7:
          this.GetFourthButton().TryClick();
          break;
        case CustomTabPage.TabPageFlag.Slot8:
          this.GetFifthButton().TryClick();
          break;
        case CustomTabPage.TabPageFlag.Slot9:
          this.GetSixthButton().TryClick();
          break;
        case CustomTabPage.TabPageFlag.Slot10:
          this.GetFirstButton().TryClick();
          break;
        case CustomTabPage.TabPageFlag.Slot16:
          this.GetThirdButton().TryClick();
          break;
        case CustomTabPage.TabPageFlag.Slot17:
          this.GetSecondButton().TryClick();
          break;
      }
    }

    /// <summary>
    /// Sets to true, on the accessGuard tab page, the six flags that OnSettingsApplied routes to
    /// buttons.
    /// </summary>
    private void LockFieldStates()
    {
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
      this.accessGuard.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
    }

    /// <summary>
    /// Builds a query for each detail line whose BranchHistoryTable row at the same index has an
    /// anc value equal to CachedString881 or CachedString236. It merges those queries under the
    /// first, runs it, and appends the result rows to BranchDetailTable. BranchHistoryTable must
    /// have at least as many rows as DetailTable.
    /// </summary>
    private void LoadDetailRows()
    {
      // Holds up to 257 queries; count tracks how many slots are filled.
      SchemaNode[] nodes = new SchemaNode[257];
      int count = 0;
      checked
      {
        int lastIndex = this.DetailTable.Rows.Count - 1;
        int index = 0;
        while (index <= lastIndex)
        {
          if (Operators.CompareString(this.BranchHistoryTable.Rows[index][StringTable.anc()].ToString(), StringTable.CachedString881(), false) == 0 || Operators.CompareString(this.BranchHistoryTable.Rows[index][StringTable.anc()].ToString(), StringTable.CachedString236(), false) == 0)
          {
            // The query key comes from the DetailTable columns CachedString849 and CachedString369
            // at the same index.
            nodes[count] = this.BuildQuery(this.DetailTable.Rows[index][StringTable.CachedString849()].ToString(), this.DetailTable.Rows[index][StringTable.CachedString369()].ToString());
            ++count;
          }
          ++index;
        }
        // If no line matched, nothing is queried and BranchDetailTable is left unchanged.
        if (count == 0)
          return;
        // Extra queries hang off nodes[0]. With three matches, nodes[1] goes to child slot 0 and
        // nodes[2] to slot 1, and the flag at each of those slots is set to true.
        if (count > 1)
        {
          int lastChild = count - 1;
          int child = 1;
          while (child <= lastChild)
          {
            nodes[0].SetChildAt(child - 1, nodes[child]);
            nodes[0].SetFlagAt(child - 1, true);
            ++child;
          }
        }
        // Format is set only when queries were combined: four quoted column names joined by
        // GetText37. A single query runs as BuildQuery built it.
        if (count > 1)
        {
          string groupColumns = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849()) + StringTable.GetText37() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString369()) + StringTable.GetText37() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString851()) + StringTable.GetText37() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString852());
          nodes[0].Format = groupColumns;
        }
        nodes[0].Destination = StringTable.apV();
        // All results come back through nodes[0] in one call.
        DataTable dataTable = StartupChecks.ActiveStore.QueryTable(nodes[0]);
        if (dataTable.Rows.Count == 0)
          return;
        int lastRow = dataTable.Rows.Count - 1;
        int row = 0;
        while (row <= lastRow)
        {
          // Rows are appended, not replaced, so existing BranchDetailTable rows remain. ItemArray
          // is added by position, so the result columns must line up with BranchDetailTable's
          // columns.
          this.BranchDetailTable.Rows.Add(dataTable.Rows[row].ItemArray);
          ++row;
        }
      }
    }

    /// <summary>
    /// Builds one query for a code and date pair. It selects columns from table CachedString999
    /// plus two aliased columns from CachedString846, and joins the two tables on CachedString849,
    /// CachedString851 and CachedString852 with a further term on CachedString853. It filters on
    /// the given code and date, adds a NotKeyword condition on the CachedString847 and
    /// CachedString848 values from row 0 of HeaderTable, and sorts on CachedString851 then
    /// CachedString852.
    /// </summary>
    internal SchemaNode BuildQuery(string code, string date)
    {
      SchemaNode query = new SchemaNode();
      ColumnDef join = new ColumnDef();
      // Items are separated by GetText37. The last two take a third argument, app and apQ, which
      // are the names summaryClause refers to.
      string selectList = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString369()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Lz()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString851()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString856()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Ly()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.lb()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString854()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.lb(), StringTable.app()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854(), StringTable.apQ());
      // Each equality uses CachedString1000 between the two tables' columns, and the terms are
      // joined by AndKeyword with CachedString217 on both sides.
      string joinCondition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString851()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851()) + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852()) + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString853()) + StringTable.vx();
      // Each outside value (code, date and both HeaderTable values) passes through EscapeValue and
      // is wrapped in CachedString215 and CachedString216, the same pattern ValidateAccountCode
      // uses.
      string filter = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(code) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString369()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(date) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword() + StringTable.LoadString443() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString847()].ToString()) + StringTable.CachedString216() + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString848()].ToString()) + StringTable.CachedString216() + StringTable.LoadString444();
      string sortOrder = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
      // Puts the two aliased columns, each followed by Kq, on either side of OrKeyword.
      string summaryClause = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.app()) + StringTable.Kq() + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword() + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.apQ()) + StringTable.Kq();
      // The join node is filled here and attached to the query at column slot 0 after the query is
      // reset.
      join.Reset();
      join.Name = StartupChecks.DataSource;
      join.Type = StartupChecks.SessionToken;
      join.Length = StringTable.LW();
      join.Decimals = StringTable.CachedString999();
      join.Format = joinCondition;
      query.Reset();
      query.Title = StartupChecks.DataSource;
      query.Description = StartupChecks.SessionToken;
      query.Note = StringTable.LW();
      query.Label = StringTable.CachedString846();
      query.Name = selectList;
      query.SetColumnAt(0, join);
      query.Alias = filter;
      query.Source = sortOrder;
      query.Target = summaryClause;
      // Mapping repeats the two sort columns and ends with CachedString217.
      query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851()) + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852()) + StringTable.CachedString217();
      return query;
    }

    /// <summary>
    /// Splits the DetailTable amounts in column CachedString854 by sign. Zero and positive values
    /// add to currentAmount, negative ones add their magnitude to creditTotal, and the third
    /// selector shows the difference. For example, amounts 100, -30 and -20 give 100, 50 and 50.
    /// </summary>
    internal void RecalculateTotals()
    {
      // Both totals restart at zero on each call so repeated calls do not accumulate; with no
      // rows, all three selectors show zero.
      this.currentAmount = 0M;
      this.creditTotal = 0M;
      checked
      {
        int lastIndex = this.DetailTable.Rows.Count - 1;
        int index = 0;
        while (index <= lastIndex)
        {
          if (Conversions.ToDecimal(this.DetailTable.Rows[index][StringTable.CachedString854()]) >= 0M)
            this.currentAmount = this.currentAmount + Conversions.ToDecimal(this.DetailTable.Rows[index][StringTable.CachedString854()]);
          else
            this.creditTotal = this.creditTotal - Conversions.ToDecimal(this.DetailTable.Rows[index][StringTable.CachedString854()]);
          ++index;
        }
        this.GetFirstSelector().SetValue(this.currentAmount);
        this.GetSecondSelector().SetValue(this.creditTotal);
        this.GetThirdSelector().SetValue(this.currentAmount - this.creditTotal);
      }
    }

    /// <summary>
    /// Writes code into the first text box and date into the second, focusing each before writing.
    /// It then sends the CachedString245 keystrokes, which go to the focused control, here the
    /// second box. Moving focus off the first box can raise its validation events.
    /// </summary>
    public void SendLookupKeys(string code, string date)
    {
      this.GetFirstTextBox().Focus();
      this.GetFirstTextBox().Text = code;
      this.GetSecondTextBox().Focus();
      this.GetSecondTextBox().Text = date;
      SendKeys.Send(StringTable.CachedString245());
    }

    /// <summary>
    /// Returns the tab page whose flags LockFieldStates sets and whose Title OnEditClicked passes
    /// to SaveRecordWithDialog.
    /// </summary>
    public CustomTabPage GetTabPage()
    {
      return this.accessGuard;
    }

    /// <summary>
    /// Clears every header field, selector and data table and puts code in the first text box. It
    /// leaves the form in browse state: the first text box editable, the name validator and branch
    /// code box off, and the grid read-only with full-row selection.
    /// </summary>
    private void ResetForm(string code = "")
    {
      this.GetFirstTextBox().Text = code;
      this.GetSecondTextBox().Text = StringTable.GetText4();
      this.GetNameValidator().CompactDate = StringTable.GetText4();
      this.GetBranchCodeBox().Text = StringTable.GetText4();
      this.GetBranchNameBox().Text = StringTable.GetText4();
      this.GetFourthTextBox().Text = StringTable.GetText4();
      this.GetThirdTextBox().Text = StringTable.GetText4();
      this.GetTwelfthTextBox().Text = StringTable.GetText4();
      this.GetEleventhTextBox().Text = StringTable.GetText4();
      this.GetThirteenthTextBox().Text = StringTable.GetText4();
      this.GetSixthTextBox().Text = StringTable.GetText4();
      this.GetFifthTextBox().Text = StringTable.GetText4();
      this.GetFirstSelector().SetValue(0M);
      this.GetSecondSelector().SetValue(0M);
      this.GetThirdSelector().SetValue(0M);
      this.GetCreateByBox().Text = StringTable.GetText4();
      this.GetCreateAtBox().Text = StringTable.GetText4();
      this.GetEighthTextBox().Text = StringTable.GetText4();
      this.GetSeventhTextBox().Text = StringTable.GetText4();
      this.GetTenthTextBox().Text = StringTable.GetText4();
      this.GetNinthTextBox().Text = StringTable.GetText4();
      this.GetFirstTextBox().SetEditable(true);
      // The seventh button is armed only when the first text box is non-empty after code is
      // assigned.
      if (this.GetFirstTextBox().Text.Length == 0)
        this.GetSeventhButton().Armed = false;
      else
        this.GetSeventhButton().Armed = true;
      this.GetNameValidator().ControlEnabled = false;
      this.GetBranchCodeBox().SetEditable(false);
      this.GetEleventhButton().Armed = false;
      ((ExtendedDataGrid) this.GetMainGrid()).SetStylingEnabled(false);
      this.GetMainGrid().ReadOnly = true;
      this.GetMainGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.GetEighthButton().Armed = false;
      this.GetNinthButton().Armed = false;
      this.GetTenthButton().Armed = false;
      // Clearing the tables and the grid together keeps DetailTable and BranchHistoryTable aligned
      // by index, which AddNewRow and LoadDetailRows rely on.
      this.HeaderTable.Clear();
      this.DetailTable.Clear();
      this.BranchHistoryTable.Clear();
      this.SummaryTable.Clear();
      this.GetMainGrid().Rows.Clear();
      // With DetailTable now empty, this sets all three selectors to zero.
      this.RecalculateTotals();
    }
  }
}
