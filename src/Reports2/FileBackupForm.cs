using System.Data;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;

namespace Reports2
{
	/// <summary>
	/// Backs up the open company: every company table (the non-master entries of the client
	/// table list) is read in full and written, with its schema, to one XML file that ImportDialog
	/// can restore.
	/// </summary>
	public class FileBackupForm : FileDialogForm
	{
		protected override FileDialog CreateFileDialog()
		{
			return new SaveFileDialog();
		}

		protected override void ProcessFile(string fileName)
		{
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
				DataTable table = StartupChecks.ActiveStore.QueryTable(query);
				table.TableName = clientTables.GetSerialId(i);
				backup.Tables.Add(table);
			}
			backup.WriteXml(fileName, XmlWriteMode.WriteSchema);
		}
	}
}
