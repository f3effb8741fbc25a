/*
 * Runs a chain of registered step delegates one at a time on a BackgroundWorker while a small
 * dialog shows which step is running, and guards the run with a lock row in the shared store. The
 * constructor registers every step with a code. RunNextStep starts the first registered step whose
 * code lies above AppConfig.UserRole and at or below the resolved secondary path. Each step
 * reports progress value 1 to take or refresh the lock, and value 2 to show a message built from
 * its code. When the worker finishes, OnWorkerCompleted calls RunNextStep again; once nothing more
 * is picked, it deletes the lock row and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
	/// <summary>One upgrade step; the form runs it on its worker thread.</summary>
	public delegate void ExportItem(BackgroundWorker worker);

	[DesignerGenerated]
	public partial class ExportForm : ScaledForm
	{
		/// <summary>
		/// Progress of the whole sequence, exposed through GetState. RunNextStep selects a step
		/// only while the state is Pending, so once it becomes Complete every later call returns
		/// false.
		/// </summary>
		public enum ExportState
		{
			Pending,
			Active,
			Complete
		}

		/// <summary>
		/// Designer container, disposed in Dispose when it is not null.
		/// </summary>
		private IContainer components;
		private ScaledLabel descriptionLabel;

		/// <summary>
		/// Read and written only through GetProgressWorker and SetProgressWorker, so the three
		/// event handlers always follow whichever worker is current.
		/// </summary>
		private BackgroundWorker progressWorker;

		/// <summary>
		/// These values match the two cases handled in OnProgressChanged: 1 takes or refreshes the
		/// lock, and 2 shows the step message. Other progress values are ignored.
		/// </summary>
		private const int ProgressStart = 1;
		private const int ProgressDataLoaded = 2;

		/// <summary>
		/// Set to true when the lock cannot be taken at progress value 1.
		/// </summary>
		private bool cancelRequested;
		/// <summary>
		/// Lock token held by this form; an empty value means no lock is held. It starts as the
		/// same StringTable value that TakeUpgradeLock returns on failure.
		/// </summary>
		private string pendingPath;
		/// <summary>
		/// Code of the last step that was started, seeded with StringTable.InitialStepCode().
		/// RunNextStep stops the sequence when the scan lands on this code again.
		/// </summary>
		private string fallbackCode;
		/// <summary>
		/// Parallel lists filled by AddItem: the step at index i has the code at index i.
		/// </summary>
		private List<ExportItem> exportItems;
		private List<string> fileNames;
		/// <summary>
		/// Code of the entry the latest scan stopped on. The progress message slices its first
		/// eight characters, so step codes need at least that many.
		/// </summary>
		private string outputPath;
		/// <summary>
		/// Step delegate that OnDoWork invokes. It is assigned before RunWorkerAsync is called.
		/// </summary>
		private ExportItem currentItem;
		private ExportState currentState;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			checked
			{
				// The finally block lets the base form dispose its window even if disposing the
				// components throws.
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// Builds the single label and the worker. Progress reporting must be on for steps to call
		/// ReportProgress. The control box is off, so the shown code closes the form only by
		/// setting DialogResult.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			SetDescriptionLabel(new ScaledLabel());
			SetProgressWorker(new BackgroundWorker());
			SuspendLayout();
			GetDescriptionLabel().SetAppendTitleSuffix(true);
			GetDescriptionLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			GetDescriptionLabel().Location = new Point(11, 22);
			GetDescriptionLabel().Margin = new Padding(2);
			GetDescriptionLabel().Name = StringTable.DescriptionLabelName();
			GetDescriptionLabel().SetLeftOffset(0);
			GetDescriptionLabel().SetWidthOffset(0);
			GetDescriptionLabel().Size = new Size(400, 22);
			GetDescriptionLabel().TabIndex = 32;
			GetDescriptionLabel().SetHintText(StringTable.GetText4());
			GetProgressWorker().WorkerReportsProgress = true;
			GetProgressWorker().WorkerSupportsCancellation = true;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(422, 62);
			SetClientHeight(62);
			SetClientWidth(422);
			ControlBox = false;
			Controls.Add(GetDescriptionLabel());
			Name = StringTable.ExportFormName();
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(performLayout: false);
		}

		[SpecialName]
		internal virtual ScaledLabel GetDescriptionLabel()
		{
			ScaledLabel result = descriptionLabel;
			return result;
		}

		/// <summary>
		/// Synchronized locks on the form instance, so two concurrent swaps cannot interleave their
		/// detach and attach steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[SpecialName]
		internal virtual void SetDescriptionLabel(ScaledLabel value)
		{
			descriptionLabel = value;
		}

		[SpecialName]
		internal virtual BackgroundWorker GetProgressWorker()
		{
			BackgroundWorker result = this.progressWorker;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[SpecialName]
		internal virtual void SetProgressWorker(BackgroundWorker value)
		{
			// The same three handler delegates are used for both the removal and the addition, so
			// the old worker is fully unhooked before the new one is hooked.
			DoWorkEventHandler dowork = OnDoWork;
			ProgressChangedEventHandler progressChanged = OnProgressChanged;
			RunWorkerCompletedEventHandler runWorkerCompleted = OnWorkerCompleted;
			BackgroundWorker progreso = this.progressWorker;
			if (progreso != null)
			{
				progreso.DoWork -= dowork;
				progreso.ProgressChanged -= progressChanged;
				progreso.RunWorkerCompleted -= runWorkerCompleted;
			}
			progressWorker = value;
			progreso = this.progressWorker;
			if (progreso != null)
			{
				progreso.DoWork += dowork;
				progreso.ProgressChanged += progressChanged;
				progreso.RunWorkerCompleted += runWorkerCompleted;
			}
		}

		/// <summary>
		/// All of the form's fields are set before InitializeComponent runs. The step list is then
		/// registered in a fixed order that decides which step RunNextStep finds first.
		/// </summary>
		public ExportForm()
		{
			cancelRequested = false;
			currentState = ExportState.Pending;
			pendingPath = StringTable.GetText4();
			fallbackCode = StringTable.InitialStepCode();
			exportItems = new List<ExportItem>();
			fileNames = new List<string>();
			currentItem = null;
			InitializeComponent();
			// AddLaterSteps runs before the 001–054 registrations, so its entries hold the lowest
			// indices and win the scan whenever their codes are in range.
			AddLaterSteps();
			AddItem(new ExportItem(UpdateAllColumns), StringTable.StepCode001());
			AddItem(new ExportItem(RecomputeAndStampRows), StringTable.StepCode002());
			AddItem(new ExportItem(UpdateSingleColumn), StringTable.StepCode003());
			AddItem(new ExportItem(StageRowsWithPayload), StringTable.StepCode004());
			AddItem(new ExportItem(ResetFlagColumn), StringTable.StepCode005());
			AddItem(new ExportItem(StageComputedRows), StringTable.StepCode006());
			AddItem(new ExportItem(StageRowsWithPrefix), StringTable.StepCode007());
			AddItem(new ExportItem(StageRowsWithDetail), StringTable.StepCode008());
			AddItem(new ExportItem(ExportDetailedRows), StringTable.StepCode009());
			AddItem(new ExportItem(ExportSummaryRows), StringTable.StepCode010());
			AddItem(new ExportItem(InsertRecordRows), StringTable.StepCode011());
			AddItem(new ExportItem(ExportStaticTable), StringTable.StepCode012());
			AddItem(new ExportItem(RecalculateRowValues), StringTable.StepCode013());
			AddItem(new ExportItem(ExportPairedRows), StringTable.StepCode014());
			AddItem(new ExportItem(ExportAccountRows), StringTable.StepCode015());
			AddItem(new ExportItem(ExportGroupedRows), StringTable.StepCode016());
			AddItem(new ExportItem(RefreshRowTotals), StringTable.StepCode017());
			AddItem(new ExportItem(ExportTimestampRows), StringTable.StepCode018());
			AddItem(new ExportItem(ExportCodeRows), StringTable.StepCode019());
			AddItem(new ExportItem(ExportStatusRows), StringTable.StepCode020());
			AddItem(new ExportItem(RebuildTableWithFiveColumns), StringTable.StepCode021());
			AddItem(new ExportItem(RewriteAccountLinks), StringTable.StepCode022());
			AddItem(new ExportItem(RewriteSixColumnLinks), StringTable.StepCode023());
			AddItem(new ExportItem(ApplyDefaultFlagUpdates), StringTable.StepCode024());
			AddItem(new ExportItem(SetupFiveStatusColumns), StringTable.StepCode025());
			AddItem(new ExportItem(AddFourColumnLayout), StringTable.StepCode026());
			AddItem(new ExportItem(InsertTemplateRows), StringTable.StepCode027());
			AddItem(new ExportItem(AddSingleColumnA), StringTable.StepCode028());
			AddItem(new ExportItem(AddSingleColumnB), StringTable.StepCode029());
			AddItem(new ExportItem(RegenerateRecordText), StringTable.StepCode030());
			AddItem(new ExportItem(CopyFieldMappings), StringTable.StepCode031());
			AddItem(new ExportItem(ApplyFourFlagUpdates), StringTable.StepCode032());
			AddItem(new ExportItem(ExportMailingRows), StringTable.StepCode033());
			AddItem(new ExportItem(ExportStatementRows), StringTable.StepCode034());
			AddItem(new ExportItem(ExportLedgerColumns), StringTable.StepCode035());
			AddItem(new ExportItem(ExportTotalsRows), StringTable.StepCode036());
			AddItem(new ExportItem(ExportTotalsDetails), StringTable.StepCode037());
			AddItem(new ExportItem(UpdateMailingRecords), StringTable.StepCode038());
			AddItem(new ExportItem(UpdateLedgerRecords), StringTable.StepCode039());
			AddItem(new ExportItem(ExportSummaryRows2), StringTable.StepCode040());
			AddItem(new ExportItem(CreateReportTable), StringTable.StepCode041());
			AddItem(new ExportItem(UpdateStampedRecords), StringTable.StepCode042());
			AddItem(new ExportItem(RunRecordUpdate), StringTable.StepCode043());
			AddItem(new ExportItem(RefreshRecordTimestamps), StringTable.StepCode044());
			AddItem(new ExportItem(CopyStampedRecords), StringTable.StepCode045());
			AddItem(new ExportItem(ExportRecordsWithDefaults), StringTable.StepCode046());
			AddItem(new ExportItem(ExportAuditRows), StringTable.StepCode047());
			AddItem(new ExportItem(SyncPrimaryRecords), StringTable.StepCode048());
			AddItem(new ExportItem(SyncSecondaryRecords), StringTable.StepCode049());
			AddItem(new ExportItem(SyncGuardedRecords), StringTable.StepCode050());
			AddItem(new ExportItem(SyncGuardedRecordsSimple), StringTable.StepCode051());
			AddItem(new ExportItem(SyncRecordsWithAudit), StringTable.StepCode052());
			AddItem(new ExportItem(SyncRecordsWithSql), StringTable.StepCode053());
			AddItem(new ExportItem(RunExport), StringTable.StepCode054());
		}

		/// <summary>
		/// Appends steps 055 to 198 in order. It is public, so a second call appends duplicate
		/// entries, and the scan always reaches the earlier copy first.
		/// </summary>
		public void AddLaterSteps()
		{
			AddItem(new ExportItem(RunQuickExport), StringTable.StepCode055());
			AddItem(new ExportItem(ExportGroupedTables), StringTable.StepCode056());
			AddItem(new ExportItem(ExportRowsDefault), StringTable.StepCode057());
			AddItem(new ExportItem(ExportRowsAlternate), StringTable.StepCode058());
			AddItem(new ExportItem(ExportRowsWithLimit), StringTable.StepCode059());
			AddItem(new ExportItem(ExportCombinedStrings), StringTable.StepCode060());
			AddItem(new ExportItem(ExportWithFlag), StringTable.StepCode061());
			AddItem(new ExportItem(ExportDatedTables), StringTable.StepCode062());
			AddItem(new ExportItem(ExportTenRowSets), StringTable.StepCode063());
			AddItem(new ExportItem(ExportComposedColumns), StringTable.StepCode064());
			AddItem(new ExportItem(ExportResetColumn), StringTable.StepCode065());
			AddItem(new ExportItem(ExportSummaryOnly), StringTable.StepCode066());
			AddItem(new ExportItem(ExportHeaderOnly), StringTable.StepCode067());
			AddItem(new ExportItem(UpdateComputedColumn), StringTable.StepCode068());
			AddItem(new ExportItem(ExportPrimaryTables), StringTable.StepCode069());
			AddItem(new ExportItem(ExportSecondaryTable), StringTable.StepCode070());
			AddItem(new ExportItem(ExportLinkedTables), StringTable.StepCode071());
			AddItem(new ExportItem(ExportAccountColumns), StringTable.StepCode072());
			AddItem(new ExportItem(ExportPartyColumns), StringTable.StepCode073());
			AddItem(new ExportItem(ExportLedgerWithDetails), StringTable.StepCode074());
			AddItem(new ExportItem(ExportJournalHeaders), StringTable.StepCode075());
			AddItem(new ExportItem(ExportWideTable), StringTable.StepCode076());
			AddItem(new ExportItem(ExportFlagColumns), StringTable.StepCode077());
			AddItem(new ExportItem(UpdateExpiryDates), StringTable.StepCode078());
			AddItem(new ExportItem(AddStatusRows), StringTable.StepCode079());
			AddItem(new ExportItem(ResetRecordFlags), StringTable.StepCode080());
			AddItem(new ExportItem(ApplyDefaultValues), StringTable.StepCode081());
			AddItem(new ExportItem(UpdateEndDates), StringTable.StepCode082());
			AddItem(new ExportItem(ApplySingleValue), StringTable.StepCode083());
			AddItem(new ExportItem(BuildConcatenatedField), StringTable.StepCode084());
			AddItem(new ExportItem(BuildCombinedText), StringTable.StepCode085());
			AddItem(new ExportItem(BuildCompositeRecords), StringTable.StepCode086());
			AddItem(new ExportItem(ExportLineItems), StringTable.StepCode087());
			AddItem(new ExportItem(ExportFormattedRows), StringTable.StepCode088());
			AddItem(new ExportItem(ExportFormattedSummary), StringTable.StepCode089());
			AddItem(new ExportItem(ExportFormattedDetails), StringTable.StepCode090());
			AddItem(new ExportItem(ExportPairedEntries), StringTable.StepCode091());
			AddItem(new ExportItem(ExportPairedEntriesByType), StringTable.StepCode092());
			AddItem(new ExportItem(ExportFlaggedEntries), StringTable.StepCode093());
			AddItem(new ExportItem(ExportRecords), StringTable.StepCode094());
			AddItem(new ExportItem(SyncFlags), StringTable.StepCode095());
			AddItem(new ExportItem(WriteSummary), StringTable.StepCode096());
			AddItem(new ExportItem(DoExport), StringTable.StepCode097());
			AddItem(new ExportItem(ExportMainReport), StringTable.StepCode098());
			AddItem(new ExportItem(ExportSummaryReport), StringTable.StepCode099());
			AddItem(new ExportItem(ExportTotalsReport), StringTable.StepCode100());
			AddItem(new ExportItem(ExportDetailReport), StringTable.StepCode101());
			AddItem(new ExportItem(ExportAuxReport), StringTable.StepCode102());
			AddItem(new ExportItem(ExportMonthlyColumns), StringTable.StepCode103());
			AddItem(new ExportItem(ExportCalendarRows), StringTable.StepCode104());
			AddItem(new ExportItem(ExportAdjustedRows), StringTable.StepCode105());
			AddItem(new ExportItem(ExportOverlapDays), StringTable.StepCode106());
			AddItem(new ExportItem(ExportBasicRows), StringTable.StepCode107());
			AddItem(new ExportItem(ExportDetailRows), StringTable.StepCode108());
			AddItem(new ExportItem(ExportSummaryRows3), StringTable.StepCode109());
			AddItem(new ExportItem(ExportBasePrices), StringTable.StepCode110());
			AddItem(new ExportItem(ExportDiscountRows), StringTable.StepCode111());
			AddItem(new ExportItem(ExportTierLinks), StringTable.StepCode112());
			AddItem(new ExportItem(ExportHeaders), StringTable.StepCode113());
			AddItem(new ExportItem(ExportDualLines), StringTable.StepCode114());
			AddItem(new ExportItem(ExportMarkups), StringTable.StepCode115());
			AddItem(new ExportItem(ExportCostRows), StringTable.StepCode116());
			AddItem(new ExportItem(ExportSurcharges), StringTable.StepCode117());
			AddItem(new ExportItem(ExportTaxLines), StringTable.StepCode118());
			AddItem(new ExportItem(ExportFees), StringTable.StepCode119());
			AddItem(new ExportItem(ExportRebates), StringTable.StepCode120());
			AddItem(new ExportItem(RunExportDefault), StringTable.StepCode121());
			AddItem(new ExportItem(RunExportAlternate), StringTable.StepCode122());
			AddItem(new ExportItem(BuildDetailRows), StringTable.StepCode123());
			AddItem(new ExportItem(BuildDetailRowsAlternate), StringTable.StepCode124());
			AddItem(new ExportItem(ApplyPairedRows), StringTable.StepCode125());
			AddItem(new ExportItem(ApplyPairedRowsAlternate), StringTable.StepCode126());
			AddItem(new ExportItem(ApplySingleRow), StringTable.StepCode127());
			AddItem(new ExportItem(ApplySingleRowWithCopy), StringTable.StepCode128());
			AddItem(new ExportItem(ApplyFourColumnLayout), StringTable.StepCode129());
			AddItem(new ExportItem(ApplyTwoColumnLayout), StringTable.StepCode130());
			AddItem(new ExportItem(ApplyThirtySixColumns), StringTable.StepCode131());
			// This entry uses StringTable.CommonStepCode() instead of a numbered code. Its list
			// position still decides its turn relative to the others.
			AddItem(new ExportItem(ExportSummaryHeaders), StringTable.CommonStepCode());
			AddItem(new ExportItem(ExportMatrixByKeys), StringTable.StepCode132());
			AddItem(new ExportItem(ExportSingleColumn), StringTable.StepCode133());
			AddItem(new ExportItem(ExportPageData), StringTable.StepCode134());
			AddItem(new ExportItem(ExportPageDataChecked), StringTable.StepCode135());
			AddItem(new ExportItem(ExportColumnsWithSchema), StringTable.StepCode136());
			AddItem(new ExportItem(ExportAuditColumns), StringTable.StepCode137());
			AddItem(new ExportItem(ExportAllColumnDefs), StringTable.StepCode138());
			AddItem(new ExportItem(ExportDuplicateColumns), StringTable.StepCode139());
			AddItem(new ExportItem(ExportColumnList), StringTable.StepCode140());
			AddItem(new ExportItem(BuildFullExport), StringTable.StepCode141());
			AddItem(new ExportItem(BuildSummaryExport), StringTable.StepCode142());
			AddItem(new ExportItem(ImportPrimaryRecords), StringTable.StepCode143());
			AddItem(new ExportItem(ImportDetailRecords), StringTable.StepCode144());
			AddItem(new ExportItem(ImportSecondaryRecords), StringTable.StepCode145());
			AddItem(new ExportItem(ExportHeaderRows), StringTable.StepCode146());
			AddItem(new ExportItem(ExportItemRows), StringTable.StepCode147());
			AddItem(new ExportItem(ExportSummaryRows4), StringTable.StepCode148());
			AddItem(new ExportItem(ExportStatusRows2), StringTable.StepCode149());
			AddItem(new ExportItem(ExportDualColumnRows), StringTable.StepCode150());
			AddItem(new ExportItem(MarkRowsRecorded), StringTable.StepCode151());
			AddItem(new ExportItem(ExportFooterRows), StringTable.StepCode152());
			AddItem(new ExportItem(ExportTotalRows), StringTable.StepCode153());
			AddItem(new ExportItem(ExportNoteRows), StringTable.StepCode154());
			AddItem(new ExportItem(ExportCodeRows2), StringTable.StepCode155());
			AddItem(new ExportItem(ExportAmountRows), StringTable.StepCode156());
			AddItem(new ExportItem(ExportAllColumns), StringTable.StepCode157());
			AddItem(new ExportItem(ExportRowSummaries), StringTable.StepCode158());
			AddItem(new ExportItem(ExportPrimaryKey), StringTable.StepCode159());
			AddItem(new ExportItem(ExportIndexKey), StringTable.StepCode160());
			AddItem(new ExportItem(ExportRowFormulas), StringTable.StepCode161());
			AddItem(new ExportItem(ExportRowsWithDefaults), StringTable.StepCode162());
			AddItem(new ExportItem(ExportMetadataKey), StringTable.StepCode163());
			AddItem(new ExportItem(ExportDetailRecords), StringTable.StepCode164());
			AddItem(new ExportItem(ExportAllColumns2), StringTable.StepCode165());
			AddItem(new ExportItem(ExportParsedRows), StringTable.StepCode166());
			AddItem(new ExportItem(ExportSummaryRow), StringTable.StepCode167());
			AddItem(new ExportItem(ExportComputedColumns), StringTable.StepCode168());
			AddItem(new ExportItem(RunPlainExport), StringTable.StepCode169());
			AddItem(new ExportItem(ExportTotalsRow), StringTable.StepCode170());
			AddItem(new ExportItem(ExportGroupedTotals), StringTable.StepCode171());
			AddItem(new ExportItem(ExportPercentages), StringTable.StepCode172());
			AddItem(new ExportItem(ImportSixColumnGroups), StringTable.StepCode173());
			AddItem(new ExportItem(ImportTwoColumnGroups), StringTable.StepCode174());
			AddItem(new ExportItem(ImportNineColumns), StringTable.StepCode175());
			AddItem(new ExportItem(ImportTwoColumnsWithCheck), StringTable.StepCode176());
			AddItem(new ExportItem(BuildColumnSqlStatements), StringTable.StepCode177());
			AddItem(new ExportItem(CopyRowsOneColumn), StringTable.StepCode178());
			AddItem(new ExportItem(ImportOneColumn), StringTable.StepCode179());
			AddItem(new ExportItem(BuildNamedStatements), StringTable.StepCode180());
			AddItem(new ExportItem(ImportOneColumnZero), StringTable.StepCode181());
			AddItem(new ExportItem(ImportEightColumnSets), StringTable.StepCode182());
			AddItem(new ExportItem(BuildTimestampStatements), StringTable.StepCode183());
			AddItem(new ExportItem(RunStandardExport), StringTable.StepCode184());
			AddItem(new ExportItem(RunAlternateExport), StringTable.StepCode185());
			AddItem(new ExportItem(BuildDetailedReport), StringTable.StepCode186());
			AddItem(new ExportItem(ApplyStatusSchema), StringTable.StepCode187());
			AddItem(new ExportItem(ApplyTypeSchema), StringTable.StepCode188());
			AddItem(new ExportItem(ApplyTwoColumnSchema), StringTable.StepCode189());
			AddItem(new ExportItem(ApplyFourColumnSchema), StringTable.StepCode190());
			AddItem(new ExportItem(UpdateFourColumnValues), StringTable.StepCode191());
			AddItem(new ExportItem(UpdateThreeColumnValues), StringTable.StepCode192());
			AddItem(new ExportItem(DeleteFlaggedRows), StringTable.StepCode193());
			AddItem(new ExportItem(RecalculateRecords), StringTable.StepCode194());
			AddItem(new ExportItem(ResetColumn), StringTable.StepCode195());
			AddItem(new ExportItem(UpdateFormattedColumn), StringTable.StepCode196());
			AddItem(new ExportItem(UpdateColumnPair), StringTable.StepCode197());
			AddItem(new ExportItem(UpdateWideColumn), StringTable.StepCode198());
		}

		/// <summary>
		/// Adds a step and its code at the same index in both lists. The scan in RunNextStep
		/// relies on that pairing.
		/// </summary>
		public void AddItem(ExportItem item, string code)
		{
			// Both lists are appended together, so their counts stay equal and fileNames[index]
			// names exportItems[index].
			exportItems.Add(item);
			fileNames.Add(code);
		}

		/// <summary>
		/// Scans the list by index, not by sorted code, and starts the first step in range. It
		/// returns true when a worker run was started, and false when the state is not Pending, no
		/// code is in range, or the scan lands on the same code as the last started step. Ordinal
		/// example: with bounds "B" and "D", code "A" fails the lower test, "E" fails the upper
		/// test, and "C" is picked.
		/// </summary>
		public bool RunNextStep()
		{
			checked
			{
				// On an empty list lastIndex is -1, the first test fails, and the method returns
				// false at once.
				int lastIndex = exportItems.Count - 1;
				int index = 0;
				while (true)
				{
					if (index <= lastIndex)
					{
						outputPath = fileNames[index];
						// Operators.CompareString with TextCompare false compares ordinally. The
						// code must be strictly greater than AppConfig.UserRole and no greater
						// than the secondary path from ProductPathResolver.
						if (currentState == ExportState.Pending && Operators.CompareString(AppConfig.UserRole, outputPath, TextCompare: false) < 0 && Operators.CompareString(ProductPathResolver.ResolvePath(ProductPathResolver.PathKind.Secondary), outputPath, TextCompare: false) >= 0)
						{
							// Landing on the code already run means the lower bound did not move
							// past it. Marking Complete and returning false stops the same step
							// from starting again.
							if (Operators.CompareString(outputPath, fallbackCode, TextCompare: false) != 0)
							{
								break;
							}
							currentState = ExportState.Complete;
							return false;
						}
						index++;
						continue;
					}
					return false;
				}
				// The code is recorded before the worker starts, so the next scan can detect a
				// repeat.
				fallbackCode = outputPath;
				currentItem = exportItems[index];
				GetProgressWorker().RunWorkerAsync();
				return true;
			}
		}

		public ExportState GetState()
		{
			ExportState result = currentState;
			return result;
		}

		/// <summary>
		/// Wraps the path between StringTable.PathPrefix() and a fixed suffix string. Nothing else
		/// in this form calls it.
		/// </summary>
		public string FormatPath(string path)
		{
			string result = StringTable.PathPrefix() + path + StringTable.CachedString314();
			return result;
		}

		/// <summary>
		/// Runs on a thread-pool thread. The step receives the worker so it can call
		/// ReportProgress, because control updates must go through OnProgressChanged.
		/// </summary>
		public void OnDoWork(object sender, DoWorkEventArgs e)
		{
			currentItem(GetProgressWorker());
		}

		/// <summary>
		/// When the worker was started on the UI thread, BackgroundWorker raises this event there.
		/// That is why it can set the label text and call Refresh directly.
		/// </summary>
		public void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int progressPercentage = e.ProgressPercentage;
			switch (progressPercentage)
			{
			case 1:
				// With no lock held, the first value-1 report tries to take one. Once a token is
				// held, later value-1 reports refresh its timestamp instead.
				if (pendingPath.Length == 0)
				{
					pendingPath = TakeUpgradeLock();
					if (pendingPath.Length == 0)
					{
						// A failed attempt leaves pendingPath empty, so the next value-1 report
						// tries again.
						cancelRequested = true;
					}
				}
				else
				{
					// Re-stamps the lock row. This keeps its timestamp within the 900-second
					// window that TakeUpgradeLock uses to tell a live holder from a stale one.
					StoreEntry(pendingPath);
				}
				break;
			case 2:
				// Translates the message and replaces the placeholder with the code sliced as
				// characters 0–1, 2–3 and 4–7, joined by the same separator string. For example,
				// "ABCDEFGH" becomes "AB", "CD" and "EFGH". A code shorter than eight characters
				// makes Substring throw.
				GetDescriptionLabel().Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ProgressMessageKey(), StringTable.ProgressMessageDefault(), AppConfig.LastFileName).Replace(StringTable.ProgressVersionPlaceholder(), string.Concat(outputPath.Substring(0, 2), StringTable.CachedString265(), outputPath.Substring(2, 2), StringTable.CachedString265(), outputPath.Substring(4, 4)));
				Refresh();
				// Refresh repaints the new text first, then the UI thread is blocked for two
				// seconds while the message is shown.
				Thread.Sleep(2000);
				break;
			}
		}

		public void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			checked
			{
				// Each finished run immediately tries to start the next step, so the sequence
				// advances one step per worker run.
				if (!RunNextStep())
				{
					if (pendingPath.Length != 0)
					{
						// The lock row is deleted only if a token was actually taken.
						RemoveEntry(pendingPath);
					}
					// Setting DialogResult closes a form shown with ShowDialog and reports OK to
					// the caller.
					DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		/// Inserts a row carrying a token from Utilities.CreateToken and the current ticks, then
		/// reads back every row under the lock key. It returns the token if that row comes first
		/// after stale rows are removed. Otherwise it deletes its own row and returns the
		/// StringTable.GetText4() value.
		/// </summary>
		public string TakeUpgradeLock()
		{
			string token = Utilities.CreateToken();
			DateTime now = Microsoft.VisualBasic.DateAndTime.Now;
			long ticks = now.Ticks;
			SchemaNode query = new SchemaNode();
			bool found = false;
			// The table shape comes from the store's schema for the lock table, so NewRow has the
			// key, token and timestamp columns filled below.
			DataTable dataTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString1031()));
			DataRow dataRow = dataTable.NewRow();
			dataRow[StringTable.CachedString1032()] = StringTable.LockKeyValue();
			dataRow[StringTable.CachedString1033()] = token;
			dataRow[StringTable.CachedString1034()] = ticks.ToString();
			dataTable.Rows.Add(dataRow);
			// The row is written before the read, so this instance's own row is always among the
			// rows the query returns.
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), dataTable);
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = StringTable.CachedString1031();
			query.Name = StartupChecks.ActiveStore.AllColumns();
			// Restricts the read to rows whose key column holds the lock key. query.Mapping names
			// another qualified column of the same table.
			query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.LockKeyValue()) + StringTable.CachedString216();
			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString305());
			dataTable = StartupChecks.ActiveStore.QueryTable(query);
			int count = dataTable.Rows.Count;
			int index = 0;
			while (checked(index <= count))
			{
				// Reaching this form's own row before any live row means the lock is taken.
				if (Operators.CompareString(dataTable.Rows[index][StringTable.CachedString1033()].ToString(), token, TextCompare: false) == 0)
				{
					found = true;
					break;
				}
				now = Microsoft.VisualBasic.DateAndTime.Now;
				// Ticks are 100-nanosecond units, so 9,000,000,000 ticks equals 900 seconds. A row
				// stamped 5 minutes ago is 3,000,000,000 ticks old and counts as a live holder, so
				// this attempt gives up. A row stamped 20 minutes ago is 12,000,000,000 ticks old
				// and is treated as stale.
				if (unchecked(checked(now.Ticks - Conversions.ToLong(dataTable.Rows[index][StringTable.CachedString1034()])) <= 9000000000L))
				{
					found = false;
					break;
				}
				// Deletes the stale row by its token and moves on to the next row.
				RemoveEntry(dataTable.Rows[index][StringTable.CachedString1033()].ToString());
				index++;
			}
			string result;
			if (!found)
			{
				// On failure, this form's own inserted row is deleted so it does not block other
				// holders.
				RemoveEntry(token);
				result = StringTable.GetText4();
			}
			else
			{
				result = token;
			}
			return result;
		}

		/// <summary>
		/// Updates the timestamp column to the current ticks on the single row matched by both the
		/// lock key and this token. Rows held by other tokens are left untouched.
		/// </summary>
		public void StoreEntry(string entry)
		{
			SectionDef section = new SectionDef();
			DateTime now = Microsoft.VisualBasic.DateAndTime.Now;
			long ticks = now.Ticks;
			section.Reset();
			section.Key = StartupChecks.DataSource;
			section.Group = StartupChecks.Scope;
			section.Header = StringTable.CachedString1031();
			string text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.LockKeyValue()) + StringTable.CachedString216();
			// The store's AND keyword joins the key condition with the token condition, so only
			// one holder's row matches.
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(entry) + StringTable.CachedString216();
			section.Code = text;
			// Slot 0 of the section holds the assignment of the current ticks to the timestamp
			// column.
			section.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1034()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(ticks.ToString()) + StringTable.CachedString216());
			StartupChecks.ActiveStore.Update(section);
		}

		/// <summary>
		/// Deletes the lock row matching the lock key and the given token. It is used to release
		/// this form's lock and to purge stale rows found by TakeUpgradeLock.
		/// </summary>
		public void RemoveEntry(string entry)
		{
			string sSQL = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StringTable.LockKeyValue()) + StringTable.CachedString216();
			sSQL = sSQL + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			sSQL = sSQL + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(entry) + StringTable.CachedString216();
			StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), sSQL);
		}
	}
}
