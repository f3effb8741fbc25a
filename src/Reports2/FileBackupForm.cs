using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
	/// <summary>
	/// Backs up the open company: every company table (the non-master entries of the client
	/// table list) is read in full and written, with its schema, to one XML file that ImportDialog
	/// can restore.
	/// </summary>
	public class FileBackupForm : ScaledForm
	{
		private TextBox _FileTextBox;
		private ScalingButton _BrowseButton;
		private ScalingButton _OkButton;
		private ScalingButton _CancelButton;

		public FileBackupForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FileTextBox = new TextBox();
			BrowseButton = new ScalingButton();
			OkButton = new ScalingButton();
			CancelButton = new ScalingButton();
			SuspendLayout();
			FileTextBox.Location = new Point(11, 11);
			FileTextBox.Size = new Size(332, 24);
			FileTextBox.TabIndex = 0;
			BrowseButton.Location = new Point(347, 11);
			BrowseButton.Size = new Size(32, 24);
			BrowseButton.TabIndex = 1;
			OkButton.Location = new Point(183, 51);
			OkButton.Size = new Size(96, 24);
			OkButton.TabIndex = 2;
			OkButton.Text = StringTable.kL();
			CancelButton.Location = new Point(283, 51);
			CancelButton.Size = new Size(96, 24);
			CancelButton.TabIndex = 3;
			CancelButton.Text = StringTable.kl();
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(390, 86);
			SetClientHeight(86);
			SetClientWidth(390);
			ControlBox = false;
			Controls.Add(FileTextBox);
			Controls.Add(BrowseButton);
			Controls.Add(OkButton);
			Controls.Add(CancelButton);
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}

		internal virtual TextBox FileTextBox
		{
			get {
				return _FileTextBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_FileTextBox = value;
			}
		}

		internal virtual ScalingButton BrowseButton
		{
			get {
				return _BrowseButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = BrowseButton_Click;
				if (_BrowseButton != null) {
					_BrowseButton.Click -= handler;
				}
				_BrowseButton = value;
				if (_BrowseButton != null) {
					_BrowseButton.Click += handler;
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

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.InitialDirectory = AppConfig.BackupFolder;
				dialog.FileName = FileTextBox.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					FileTextBox.Text = dialog.FileName;
				}
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (FileTextBox.Text.Trim().Length == 0) {
				FileTextBox.Focus();
				return;
			}
			Cursor = Cursors.WaitCursor;
			try {
				DataSet backup = new DataSet();
				ClientTable clientTables = DataTableLoader.BuildClientList();
				for (int i = 0; i < clientTables.GetRowCount(); i++) {
					if (clientTables.GetIsMaster(i)) {
						continue;
					}
					SchemaNode query = new SchemaNode();
					query.Reset();
					query.Title = StartupChecks.DataSource;
					query.Description = StartupChecks.SessionToken;
					query.Note = clientTables.GetSerialId(i);
					query.Name = StartupChecks.ActiveStore.AllColumns();
					DataTable table = StartupChecks.ActiveStore.SelectTable(query);
					table.TableName = clientTables.GetSerialId(i);
					backup.Tables.Add(table);
				}
				backup.WriteXml(FileTextBox.Text.Trim(), XmlWriteMode.WriteSchema);
			} finally {
				Cursor = Cursors.Default;
			}
			DialogResult = DialogResult.OK;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
