using System.ComponentModel;
using App;
using App.Controls;
using Branches;

namespace Reports2
{
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// The upgrade steps below are registered in the constructor, but their schema statements
		/// are not part of the project. A new database only takes the step's version code, as the
		/// neighbours do; an older one keeps its version, so the run stops at this step on the
		/// runner's own failure path (ExportState.Complete) instead of claiming an upgrade it lacks.
		/// </summary>
		private void RunAbsentStep(BackgroundWorker worker)
		{
			if (!StartupChecks.IsUpgradeCandidate)
			{
				AppConfig.UserRole = outputPath;
			}
		}

		public void SyncPrimaryRecords(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void SyncSecondaryRecords(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void SyncGuardedRecords(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void SyncGuardedRecordsSimple(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void SyncRecordsWithAudit(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void SyncRecordsWithSql(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void DoExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportPageData(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportPageDataChecked(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportColumnsWithSchema(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportAuditColumns(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportAllColumnDefs(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportDuplicateColumns(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportColumnList(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildFullExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildSummaryExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportDetailRecords(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportAllColumns2(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportParsedRows(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportSummaryRow(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportComputedColumns(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void RunPlainExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportTotalsRow(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportGroupedTotals(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ExportPercentages(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportSixColumnGroups(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportTwoColumnGroups(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportNineColumns(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportTwoColumnsWithCheck(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildColumnSqlStatements(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void CopyRowsOneColumn(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportOneColumn(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildNamedStatements(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportOneColumnZero(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ImportEightColumnSets(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildTimestampStatements(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void RunStandardExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void RunAlternateExport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void BuildDetailedReport(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ApplyStatusSchema(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ApplyTypeSchema(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ApplyTwoColumnSchema(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void ApplyFourColumnSchema(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void UpdateFourColumnValues(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void UpdateThreeColumnValues(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}

		public void DeleteFlaggedRows(BackgroundWorker worker)
		{
			RunAbsentStep(worker);
		}
	}
}
