using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Branches;
using Localization;
using DataAccess = Branches.StartupChecks.DataAccess;

namespace Reports2
{
	/// <summary>
	/// The chart of accounts page: lists the accounts of the open company and saves the names
	/// edited in the list. The customer and supplier accounts have their own page,
	/// Branches.AccountEditForm.
	/// </summary>
	public class AccountEditForm : FileDropControl
	{
		private ExtendedDataGrid _AccountList;
		private ScalingButton _SaveButton;
		private CustomTabPage tabPage;
		private DataTable accountTable;

		public AccountEditForm(CustomTabPage page)
		{
			Load += AccountEditForm_Load;
			tabPage = null;
			InitializeComponent();
			tabPage = page;
			tabPage.Session = this;
		}

		private void InitializeComponent()
		{
			AccountList = new ExtendedDataGrid();
			SaveButton = new ScalingButton();
			SuspendLayout();
			AccountList.AllowUserToAddRows = false;
			AccountList.AllowUserToDeleteRows = false;
			AccountList.RowHeadersVisible = false;
			AccountList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			AccountList.Location = new Point(11, 11);
			AccountList.Size = new Size(760, 560);
			AccountList.TabIndex = 0;
			SaveButton.Location = new Point(675, 581);
			SaveButton.Size = new Size(96, 24);
			SaveButton.TabIndex = 1;
			SaveButton.Text = StringTable.kL();
			Controls.Add(AccountList);
			Controls.Add(SaveButton);
			Size = new Size(782, 616);
			ResumeLayout(false);
		}

		internal virtual ExtendedDataGrid AccountList
		{
			get {
				return _AccountList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_AccountList = value;
			}
		}

		internal virtual ScalingButton SaveButton
		{
			get {
				return _SaveButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = SaveButton_Click;
				if (_SaveButton != null) {
					_SaveButton.Click -= handler;
				}
				_SaveButton = value;
				if (_SaveButton != null) {
					_SaveButton.Click += handler;
				}
			}
		}

		/// <summary>Reads the accounts ordered by code; the code column cannot be edited.</summary>
		private void AccountEditForm_Load(object sender, EventArgs e)
		{
			SchemaNode query = new SchemaNode();
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString846();
			query.Name = DataAccess.AllColumns();
			query.Mapping = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString846(), StringTable.CachedString849());
			accountTable = DataAccess.QueryTable(query);
			AccountList.AutoGenerateColumns = false;
			AccountList.Columns.Clear();
			AddColumn(StringTable.CachedString849(), true);
			AddColumn(StringTable.AcctNameField(), false);
			AddColumn(StringTable.AcctCNameField(), false);
			AccountList.DataSource = accountTable;
		}

		private void AddColumn(string field, bool readOnly)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = field;
			column.Name = field;
			column.HeaderText = field;
			column.ReadOnly = readOnly;
			AccountList.Columns.Add(column);
		}

		/// <summary>Writes the changed rows back to the account table.</summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			AccountList.EndEdit();
			DataTable changed = accountTable.GetChanges(DataRowState.Modified);
			if (changed == null) {
				return;
			}
			DataAccess.BeginBatch();
			DataAccess.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString846(), changed);
			DataAccess.RunBatch(StartupChecks.DataSource);
			accountTable.AcceptChanges();
		}
	}
}
