using System.Data;
using System.Windows.Forms;
using Branches;

namespace Reports2
{
	/// <summary>
	/// Restores a backup written by FileBackupForm into the open company: each company table in
	/// the file is emptied and refilled with the saved rows, all in one transaction.
	/// </summary>
	public class ImportDialog : FileDialogForm
	{
		protected override FileDialog CreateFileDialog()
		{
			return new OpenFileDialog();
		}

		protected override void ProcessFile(string fileName)
		{
			DataSet backup = new DataSet();
			backup.ReadXml(fileName, XmlReadMode.ReadSchema);
			StartupChecks.ActiveStore.BeginBatch();
			foreach (DataTable table in backup.Tables) {
				StartupChecks.ActiveStore.SuspendTable(StartupChecks.DataSource, StartupChecks.SessionToken, table.TableName);
				StartupChecks.ActiveStore.ClearTable(StartupChecks.DataSource, StartupChecks.SessionToken, table.TableName);
				StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, table.TableName, table);
				StartupChecks.ActiveStore.ResumeTable(StartupChecks.DataSource, StartupChecks.SessionToken, table.TableName);
			}
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
		}
	}
}
