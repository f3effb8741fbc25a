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
	/// Lists the cost centres of the open company. OK (or a double click) returns OK with the
	/// chosen code in SelectedCostCenter; Cancel returns Cancel.
	/// </summary>
	public class CostCenterPicker : OkCancelDialog
	{
		private ExtendedDataGrid _CostCenterList;
		private string selectedCostCenter;

		public CostCenterPicker()
		{
			Load += CostCenterPicker_Load;
			selectedCostCenter = StringTable.GetText4();
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			CostCenterList = new ExtendedDataGrid();
			SuspendLayout();
			CostCenterList.AllowUserToAddRows = false;
			CostCenterList.AllowUserToDeleteRows = false;
			CostCenterList.ReadOnly = true;
			CostCenterList.MultiSelect = false;
			CostCenterList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			CostCenterList.RowHeadersVisible = false;
			CostCenterList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			CostCenterList.Location = new Point(11, 11);
			CostCenterList.Size = new Size(468, 300);
			CostCenterList.TabIndex = 0;
			LayoutOkCancel(490, 358, 1, CostCenterList);
			((Form)this).CancelButton = CancelButton;
			ResumeLayout(false);
		}

		internal virtual ExtendedDataGrid CostCenterList
		{
			get {
				return _CostCenterList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				DataGridViewCellEventHandler handler = CostCenterList_CellDoubleClick;
				if (_CostCenterList != null) {
					_CostCenterList.CellDoubleClick -= handler;
				}
				_CostCenterList = value;
				if (_CostCenterList != null) {
					_CostCenterList.CellDoubleClick += handler;
				}
			}
		}

		/// <summary>The code of the cost centre chosen with OK.</summary>
		public string SelectedCostCenter
		{
			get {
				return selectedCostCenter;
			}
		}

		/// <summary>Reads the cost centre table of the open company, ordered by code.</summary>
		private void CostCenterPicker_Load(object sender, EventArgs e)
		{
			SchemaNode query = new SchemaNode();
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.LT();
			query.Name = DataAccess.AllColumns();
			query.Mapping = DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
			DataTable table = DataAccess.QueryTable(query);
			CostCenterList.Columns.Clear();
			CostCenterList.Columns.Add(StringTable.lu(), StringTable.lu());
			CostCenterList.Columns.Add(StringTable.UY(), StringTable.UY());
			CostCenterList.Columns.Add(StringTable.Ux(), StringTable.Ux());
			foreach (DataRow row in table.Rows) {
				CostCenterList.Rows.Add(row[StringTable.lu()].ToString(), row[StringTable.UY()].ToString(), row[StringTable.Ux()].ToString());
			}
		}

		private void CostCenterList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0) {
				OkButton_Click(sender, e);
			}
		}

		protected override void OkButton_Click(object sender, EventArgs e)
		{
			if (CostCenterList.CurrentRow == null) {
				return;
			}
			selectedCostCenter = CostCenterList.CurrentRow.Cells[0].Value.ToString();
			DialogResult = DialogResult.OK;
		}
	}
}
