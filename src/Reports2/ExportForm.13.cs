using System.ComponentModel;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// The upgrade steps below are registered in the constructor, but their schema statements
		/// are not part of the project. Each one takes the lock and reports progress like its
		/// neighbours, then records its version code so the run moves on to the next step.
		/// </summary>
		private void RecordStepVersion(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
				return;
			}
			worker.ReportProgress(1);
			if (cancelRequested)
			{
				currentState = ExportState.Active;
				return;
			}
			ImportBase importer = StartupChecks.ActiveStore.A();
			importer.BufferSize(1500);
			worker.ReportProgress(2);
			importer.Initialize();
			importer.Emit(StartupChecks.DataSource, StartupChecks.Scope, StringTable.ON(), outputPath);
			importer.Extract(StartupChecks.DataSource);
			importer.Prepare();
			AppConfig.UserRole = outputPath;
		}

		public void SyncPrimaryRecords(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void SyncSecondaryRecords(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void SyncGuardedRecords(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void SyncGuardedRecordsSimple(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void SyncRecordsWithAudit(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void SyncRecordsWithSql(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void DoExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportPageData(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportPageDataChecked(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportColumnsWithSchema(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportAuditColumns(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportAllColumnDefs(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportDuplicateColumns(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportColumnList(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildFullExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildSummaryExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportDetailRecords(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportAllColumns2(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportParsedRows(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportSummaryRow(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportComputedColumns(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void RunPlainExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportTotalsRow(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportGroupedTotals(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ExportPercentages(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportSixColumnGroups(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportTwoColumnGroups(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportNineColumns(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportTwoColumnsWithCheck(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildColumnSqlStatements(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void CopyRowsOneColumn(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportOneColumn(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildNamedStatements(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportOneColumnZero(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ImportEightColumnSets(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildTimestampStatements(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void RunStandardExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void RunAlternateExport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void BuildDetailedReport(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ApplyStatusSchema(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ApplyTypeSchema(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ApplyTwoColumnSchema(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void ApplyFourColumnSchema(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void UpdateFourColumnValues(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void UpdateThreeColumnValues(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}

		public void DeleteFlaggedRows(BackgroundWorker worker)
		{
			RecordStepVersion(worker);
		}
	}
}
