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
	public class CostCenterPicker : ScaledForm
	{
		private ExtendedDataGrid _CostCenterList;
		private ScalingButton _OkButton;
		private ScalingButton _CancelButton;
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
			OkButton = new ScalingButton();
			CancelButton = new ScalingButton();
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
			OkButton.Location = new Point(283, 323);
			OkButton.Size = new Size(96, 24);
			OkButton.TabIndex = 1;
			OkButton.Text = StringTable.kL();
			CancelButton.Location = new Point(383, 323);
			CancelButton.Size = new Size(96, 24);
			CancelButton.TabIndex = 2;
			CancelButton.Text = StringTable.kl();
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(490, 358);
			SetClientHeight(358);
			SetClientWidth(490);
			ControlBox = false;
			Controls.Add(CostCenterList);
			Controls.Add(OkButton);
			Controls.Add(CancelButton);
			StartPosition = FormStartPosition.CenterScreen;
			base.CancelButton = CancelButton;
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

		internal virtual ScalingButton OkButton
		{
			get {
				return _OkButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = OkButton_Click;
				if (_OkButton != null) {
					_OkButton.Click -= handler;
				}
				_OkButton = value;
				if (_OkButton != null) {
					_OkButton.Click += handler;
				}
			}
		}

		internal virtual new ScalingButton CancelButton
		{
			get {
				return _CancelButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = CancelButton_Click;
				if (_CancelButton != null) {
					_CancelButton.Click -= handler;
				}
				_CancelButton = value;
				if (_CancelButton != null) {
					_CancelButton.Click += handler;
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
			query.Name = DataAccess.B();
			query.Mapping = DataAccess.F(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu());
			DataTable table = DataAccess.D(query);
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

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (CostCenterList.CurrentRow == null) {
				return;
			}
			selectedCostCenter = CostCenterList.CurrentRow.Cells[0].Value.ToString();
			DialogResult = DialogResult.OK;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
