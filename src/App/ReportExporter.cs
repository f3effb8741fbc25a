/*
 * Checks six related database tables against each other and writes each problem it finds as a line
 * of text into an Excel workbook made from an embedded template, which it then opens or prints.
 * ShowAndExport asks how to output through PrintOptionsDialog, stores the answer in ExportOptions,
 * and runs WriteWorkbook either as a ProgressDialog predicate or directly on the calling thread.
 * WriteWorkbook first calls BuildTables, which runs the six queries through
 * StartupChecks.ActiveStore and keeps each result in a RowCursor field. WriteWorkbook then walks
 * those cursors in step by shared keys, marks the rows it reaches and collects messages, so
 * BuildTables must fill the fields before any cursor is read. Progress runs from 30 to 100, with
 * cancellation checked after the query and inside every pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Branches;
using Localization;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;

namespace App
{
	/// <summary>
	/// Holds the six row cursors between BuildTables and WriteWorkbook; each export run replaces
	/// them, and no other state lives on the instance.
	/// </summary>
	public class ReportExporter
	{
		/// <summary>
		/// Carries the user's choices into WriteWorkbook as its untyped state argument: FilePath
		/// ends up in a sheet cell and OutputMode picks between opening the saved file and printing
		/// it through Excel.
		/// </summary>
		public class ExportOptions
		{
			private string filePath;

			private ProgressDialog.TaskKind outputMode;

			public string FilePath
			{
				get
				{
					return filePath;
				}
				set
				{
					filePath = value;
				}
			}

			public ProgressDialog.TaskKind OutputMode
			{
				get
				{
					return outputMode;
				}
				set
				{
					outputMode = value;
				}
			}

			public ExportOptions()
			{
				// Starts from a string-table default; ShowAndExport overwrites it from the dialog
				// before any export runs from there.
				filePath = StringTable.CachedString320();
			}
		}

		/// <summary>
		/// Detail cursor; the main loop sets CachedString855 to 1 on rows it reaches, and the last
		/// pass re-sorts it by the second index to check groups.
		/// </summary>
		private RowCursor detailRows;

		/// <summary>
		/// Item cursor, only sought by CachedString849; a failed seek adds a message, and no field
		/// of the found row is read.
		/// </summary>
		private RowCursor itemRows;

		/// <summary>
		/// Line cursor, walked inside each document and marked through CachedString855 so that
		/// lines no document reached can be listed afterwards.
		/// </summary>
		private RowCursor lineRows;

		/// <summary>
		/// Item-type cursor, sought per line to decide whether that line's details must be checked.
		/// </summary>
		private RowCursor itemTypeRows;

		/// <summary>
		/// Header cursor, walked in step with documents rather than sought, so its order must match
		/// theirs.
		/// </summary>
		private RowCursor headerRows;

		/// <summary>
		/// Document cursor; its rows drive the main loop and set the key pair every other cursor is
		/// compared with.
		/// </summary>
		private RowCursor documentRows;

		public ReportExporter()
		{
		}

		/// <summary>
		/// A Cancel result closes the dialog and returns before any data is read or any file is
		/// written.
		/// </summary>
		public void ShowAndExport()
		{
			ExportOptions options = new ExportOptions();
			PrintOptionsDialog dialog = new PrintOptionsDialog(true, false);
			if (dialog.ShowDialog() == DialogResult.Cancel)
			{
				dialog.Close();
				return;
			}
			// WriteWorkbook passes this value through AppHelpers.GetFirstNonEmptyValueOf into one
			// cell; it is never opened as a file.
			options.FilePath = dialog.SelectedLanguage;
			PrintOptionsDialog.PrintChoice choice = dialog.Result;
			// taskKind goes to the ProgressDialog constructor; Preview and Print set it to match
			// OutputMode.
			ProgressDialog.TaskKind taskKind = default(ProgressDialog.TaskKind);
			switch (choice)
			{
			case PrintOptionsDialog.PrintChoice.Preview:
				options.OutputMode = ProgressDialog.TaskKind.None;
				taskKind = ProgressDialog.TaskKind.None;
				break;
			case PrintOptionsDialog.PrintChoice.Print:
				// Only Print selects Idle, which makes WriteWorkbook print through Excel and then
				// delete the file.
				options.OutputMode = ProgressDialog.TaskKind.Idle;
				taskKind = ProgressDialog.TaskKind.Idle;
				break;
			// Export sets the same OutputMode as Preview, so WriteWorkbook opens the saved file
			// for it too, while taskKind keeps its default value.
			case PrintOptionsDialog.PrintChoice.Export:
				options.OutputMode = ProgressDialog.TaskKind.None;
				break;
			}
			dialog.Close();
			// The Test choice skips the progress window and runs WriteWorkbook on the calling
			// thread with no worker, so nothing reports progress and nothing can cancel it.
			if (dialog.Result != PrintOptionsDialog.PrintChoice.Test)
			{
				ProgressDialog progressForm = new ProgressDialog(StringTable.CachedString844(), taskKind, options);
				// WriteWorkbook casts its state argument to ExportOptions, so whatever the dialog
				// passes as state has to be that type.
				progressForm.SetPredicate(new ProgressDialog.WorkerPredicate(WriteWorkbook));
				progressForm.ShowDialog();
			}
			else
			{
				WriteWorkbook(options, null, null);
			}
		}

		/// <summary>
		/// Describes six queries as SchemaNode objects, runs them in one QueryTables call and wraps
		/// each result in a RowCursor field. The state and progressForm arguments are not read. It
		/// returns false only when a worker shows a pending cancellation after the query.
		/// </summary>
		public bool BuildTables(object state, ProgressDialog progressForm, BackgroundWorker worker)
		{
			SchemaNode detailNode = new SchemaNode();
			SchemaNode itemNode = new SchemaNode();
			SchemaNode lineNode = new SchemaNode();
			SchemaNode itemTypeNode = new SchemaNode();
			SchemaNode headerNode = new SchemaNode();
			SchemaNode documentNode = new SchemaNode();
			SchemaNode documentDetailNode = new SchemaNode();
			SchemaNode documentLineNode = new SchemaNode();
			// Only six top-level nodes go to the query; documentDetailNode and documentLineNode
			// reach it only as children of documentNode.
			SchemaNode[] nodes = new SchemaNode[6];
			detailNode.Reset();
			// Every node gets the same Title, Description and Label, so all queries use
			// StartupChecks.DataSource with the same session values; the nodes differ in Note,
			// column list, condition, Mapping and Destination.
			detailNode.Title = StartupChecks.DataSource;
			detailNode.Description = StartupChecks.SessionToken;
			detailNode.Note = StringTable.CachedString845();
			detailNode.Label = StringTable.CachedString846();
			// Name is a column list joined with GetText37: nine columns of table CachedString846
			// plus an AliasExpression column named CachedString855, the flag WriteWorkbook reads
			// and sets on these rows.
			string columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString850());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString851());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString852());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString853());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
			detailNode.Name = columns;
			detailNode.Alias = StartupChecks.ActiveStore.TrueValue();
			// The condition puts AndKeyword between two tests on column CachedString856, each
			// against an escaped constant; the same string is built for every node except the item
			// and item-type nodes, which keep TrueValue as Alias.
			string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			detailNode.Alias = condition;
			// Mapping is set on the detail, item, line, item-type and header nodes; documentNode
			// gets only a Destination, and its two child nodes get neither.
			detailNode.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			detailNode.Destination = StringTable.CachedString861();
			itemNode.Reset();
			itemNode.Title = StartupChecks.DataSource;
			itemNode.Description = StartupChecks.SessionToken;
			itemNode.Note = StringTable.CachedString862();
			itemNode.Label = StringTable.CachedString846();
			// The item query selects only CachedString849, the key WriteWorkbook seeks by.
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			itemNode.Name = columns;
			itemNode.Alias = StartupChecks.ActiveStore.TrueValue();
			itemNode.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			itemNode.Destination = StringTable.CachedString863();
			lineNode.Reset();
			lineNode.Title = StartupChecks.DataSource;
			lineNode.Description = StartupChecks.SessionToken;
			lineNode.Note = StringTable.CachedString864();
			lineNode.Label = StringTable.CachedString846();
			// Same shape as the detail list without columns CachedString851 to CachedString853,
			// and it keeps the CachedString855 alias column that marks lines as visited.
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString850());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString272(), StringTable.CachedString855());
			lineNode.Name = columns;
			lineNode.Alias = StartupChecks.ActiveStore.TrueValue();
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			lineNode.Alias = condition;
			lineNode.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			lineNode.Destination = StringTable.CachedString865();
			itemTypeNode.Reset();
			itemTypeNode.Title = StartupChecks.DataSource;
			itemTypeNode.Description = StartupChecks.SessionToken;
			itemTypeNode.Note = StringTable.CachedString866();
			itemTypeNode.Label = StringTable.CachedString846();
			// Item types need the item key and CachedString867, the field WriteWorkbook compares
			// with two constants to decide whether a line's details are checked.
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString867());
			itemTypeNode.Name = columns;
			itemTypeNode.Alias = StartupChecks.ActiveStore.TrueValue();
			itemTypeNode.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			itemTypeNode.Destination = StringTable.CachedString868();
			headerNode.Reset();
			headerNode.Title = StartupChecks.DataSource;
			headerNode.Description = StartupChecks.SessionToken;
			headerNode.Note = StringTable.CachedString869();
			headerNode.Label = StringTable.CachedString846();
			// Header and document queries select only the key pair CachedString847 and
			// CachedString848 under the shared condition; the main loop groups rows by comparing
			// these pairs.
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			headerNode.Name = columns;
			headerNode.Alias = StartupChecks.ActiveStore.TrueValue();
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			headerNode.Alias = condition;
			headerNode.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
			headerNode.Destination = StringTable.CachedString870();
			// The two child nodes reuse the Notes of the detail and line queries but select only
			// the key pair.
			documentDetailNode.Reset();
			documentDetailNode.Title = StartupChecks.DataSource;
			documentDetailNode.Description = StartupChecks.SessionToken;
			documentDetailNode.Note = StringTable.CachedString845();
			documentDetailNode.Label = StringTable.CachedString846();
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			documentDetailNode.Name = columns;
			documentDetailNode.Alias = StartupChecks.ActiveStore.TrueValue();
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			documentDetailNode.Alias = condition;
			documentLineNode.Reset();
			documentLineNode.Title = StartupChecks.DataSource;
			documentLineNode.Description = StartupChecks.SessionToken;
			documentLineNode.Note = StringTable.CachedString864();
			documentLineNode.Label = StringTable.CachedString846();
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			documentLineNode.Name = columns;
			documentLineNode.Alias = StartupChecks.ActiveStore.TrueValue();
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			documentLineNode.Alias = condition;
			documentNode.Reset();
			documentNode.Title = StartupChecks.DataSource;
			documentNode.Description = StartupChecks.SessionToken;
			documentNode.Note = StringTable.CachedString869();
			documentNode.Label = StringTable.CachedString846();
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			documentNode.Name = columns;
			documentNode.Alias = StartupChecks.ActiveStore.TrueValue();
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString858()) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString860()), StringTable.CachedString216());
			documentNode.Alias = condition;
			// documentNode holds both children in slots 0 and 1 with both flags set; what slots
			// and flags do is up to SchemaNode and QueryTables.
			documentNode.SetChildAt(0, documentDetailNode);
			documentNode.SetChildAt(1, documentLineNode);
			documentNode.SetFlagAt(0, true);
			documentNode.SetFlagAt(1, true);
			documentNode.Destination = StringTable.CachedString871();
			nodes[0] = detailNode;
			nodes[1] = itemNode;
			nodes[2] = lineNode;
			nodes[3] = itemTypeNode;
			nodes[4] = headerNode;
			nodes[5] = documentNode;
			// tables[0] to tables[5] are taken as the results of nodes[0] to nodes[5], in that
			// order, matching the cursor fields below.
			System.Data.DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);
			detailRows = new RowCursor(tables[0]);
			itemRows = new RowCursor(tables[1]);
			lineRows = new RowCursor(tables[2]);
			itemTypeRows = new RowCursor(tables[3]);
			headerRows = new RowCursor(tables[4]);
			documentRows = new RowCursor(tables[5]);
			// The second AddIndex argument names the index, since UseIndex selects by that name;
			// detail rows also get CachedString875 for the grouping pass. Seek and the merge loops
			// depend on the active index keeping rows in key order.
			detailRows.AddIndex(StringTable.CachedString872(), StringTable.CachedString873());
			detailRows.AddIndex(StringTable.CachedString874(), StringTable.CachedString875());
			itemRows.AddIndex(StringTable.CachedString849(), StringTable.CachedString873());
			lineRows.AddIndex(StringTable.CachedString876(), StringTable.CachedString873());
			itemTypeRows.AddIndex(StringTable.CachedString849(), StringTable.CachedString873());
			headerRows.AddIndex(StringTable.CachedString876(), StringTable.CachedString873());
			documentRows.AddIndex(StringTable.CachedString876(), StringTable.CachedString873());
			detailRows.UseIndex(StringTable.CachedString873());
			itemRows.UseIndex(StringTable.CachedString873());
			lineRows.UseIndex(StringTable.CachedString873());
			itemTypeRows.UseIndex(StringTable.CachedString873());
			headerRows.UseIndex(StringTable.CachedString873());
			documentRows.UseIndex(StringTable.CachedString873());
			// Cancellation is checked only once, after the query; without a worker the method
			// always returns true.
			if (worker != null)
			{
				bool cancellationPending = worker.CancellationPending;
				if (cancellationPending)
				{
					return false;
				}
				worker.ReportProgress(30);
			}
			return true;
		}

		/// <summary>
		/// Returns false on cancellation or when the detail, line and header tables are all empty,
		/// and then writes no workbook. Otherwise it returns true even when no message was found.
		/// The document count alone does not prevent an empty report.
		/// </summary>
		public bool WriteWorkbook(object state, ProgressDialog progressForm = null, BackgroundWorker worker = null)
		{
			ExportOptions options = (ExportOptions)state;
			string filePath = null;
			List<string> messages = new List<string>();
			if (!BuildTables(state, progressForm, worker))
			{
				return false;
			}
			if (detailRows.Count() == 0 && lineRows.Count() == 0 && headerRows.Count() == 0)
			{
				return false;
			}
			// The template is written from embedded bytes to a file named by LoadString609; EPPlus
			// edits that file and Save at the end writes back to the same path.
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes32(), StringTable.LoadString609(), null);
			ExcelPackage excelPackage = new ExcelPackage(new FileInfo(filePath));
			ExcelWorkbook workbook = excelPackage.Workbook;
			// The sheet is found by the name GetText106, which the print branch also uses to open
			// it through Excel.
			ExcelWorksheet excelWorksheet = workbook.Worksheets[StringTable.GetText106()];
			excelWorksheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(options.FilePath);
			documentRows.MoveFirst();
			headerRows.MoveFirst();
			lineRows.MoveFirst();
			detailRows.MoveFirst();
			// Output rows start at 4; the document loop does not use row, and it is set to 4 again
			// before anything is written.
			int row = 4;
			// Merge walk: documentRows drives the loop, and the other cursors advance only while
			// their key pair equals the current document's. For example, document (A,1) with lines
			// (A,1,x) and (A,1,y) consumes both lines, and the next document starts at the line
			// after them.
			while (!documentRows.IsEof())
			{
				int headerCount = 0;
				decimal lineTotal = default(decimal);
				// Headers are walked, not sought: the count rises only while the header cursor
				// already sits on this document's key, so a header key that sorts before it stops
				// this loop at zero.
				while (!headerRows.IsEof() && Strings.StrComp(headerRows.GetString(StringTable.CachedString847()), documentRows.GetString(StringTable.CachedString847()), CompareMethod.Binary) == 0 && Strings.StrComp(headerRows.GetString(StringTable.CachedString848()), documentRows.GetString(StringTable.CachedString848()), CompareMethod.Binary) == 0)
				{
					headerCount = checked(headerCount + 1);
					headerRows.MoveNext();
				}
				// More than one header for the same key pair is reported; zero headers add no
				// message.
				if (headerCount > 1)
				{
					messages.Add(StringTable.CachedString878() + documentRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + documentRows.GetString(StringTable.CachedString848()) + StringTable.LoadString444());
				}
				// An EOF cursor after Seek counts as no line for this document: a message is added
				// and the line loop below does not run.
				lineRows.Seek((object[])new string[2]
				{
					documentRows.GetString(StringTable.CachedString847()),
					documentRows.GetString(StringTable.CachedString848())
				});
				if (lineRows.IsEof())
				{
					messages.Add(StringTable.CachedString879() + documentRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + documentRows.GetString(StringTable.CachedString848()) + StringTable.LoadString444());
				}
				while (!lineRows.IsEof() && Strings.StrComp(lineRows.GetString(StringTable.CachedString847()), documentRows.GetString(StringTable.CachedString847()), CompareMethod.Binary) == 0 && Strings.StrComp(lineRows.GetString(StringTable.CachedString848()), documentRows.GetString(StringTable.CachedString848()), CompareMethod.Binary) == 0)
				{
					// Each line's item type is looked up by CachedString849; a missing type adds a
					// message, yet the line is still marked and counted below.
					itemTypeRows.Seek(lineRows.GetString(StringTable.CachedString849()));
					if (itemTypeRows.IsEof())
					{
						messages.Add(StringTable.CachedString880() + lineRows.GetString(StringTable.CachedString849()) + StringTable.LoadString444());
					}
					// Details are checked only when CachedString867 equals one of two constants;
					// any other type, or a missing one, goes straight to marking the line.
					if (!itemTypeRows.IsEof() && (Strings.StrComp(itemTypeRows.GetString(StringTable.CachedString867()), StringTable.CachedString236(), CompareMethod.Binary) == 0 || Strings.StrComp(itemTypeRows.GetString(StringTable.CachedString867()), StringTable.CachedString881(), CompareMethod.Binary) == 0))
					{
						decimal allocatedTotal = default(decimal);
						// This lookup only confirms that the item exists.
						itemRows.Seek(lineRows.GetString(StringTable.CachedString849()));
						if (itemRows.IsEof())
						{
							messages.Add(StringTable.CachedString882() + lineRows.GetString(StringTable.CachedString849()) + StringTable.LoadString444());
						}
						// A detail belongs to the line only when all four keys match: the document
						// pair plus the line's CachedString849 and CachedString850.
						detailRows.Seek((object[])new string[4]
						{
							documentRows.GetString(StringTable.CachedString847()),
							documentRows.GetString(StringTable.CachedString848()),
							lineRows.GetString(StringTable.CachedString849()),
							lineRows.GetString(StringTable.CachedString850())
						});
						if (detailRows.IsEof())
						{
							messages.Add(StringTable.CachedString883() + documentRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + documentRows.GetString(StringTable.CachedString848()) + StringTable.GetText37() + lineRows.GetString(StringTable.CachedString849()) + StringTable.GetText37() + lineRows.GetString(StringTable.CachedString850()) + StringTable.LoadString444());
						}
						while (!detailRows.IsEof() && Strings.StrComp(detailRows.GetString(StringTable.CachedString847()), documentRows.GetString(StringTable.CachedString847()), CompareMethod.Binary) == 0 && Strings.StrComp(detailRows.GetString(StringTable.CachedString848()), documentRows.GetString(StringTable.CachedString848()), CompareMethod.Binary) == 0 && Strings.StrComp(detailRows.GetString(StringTable.CachedString849()), lineRows.GetString(StringTable.CachedString849()), CompareMethod.Binary) == 0 && Strings.StrComp(detailRows.GetString(StringTable.CachedString850()), lineRows.GetString(StringTable.CachedString850()), CompareMethod.Binary) == 0)
						{
							// Marking CachedString855 as 1 keeps this detail out of the
							// unvisited-detail pass later.
							detailRows.SetInt32(StringTable.CachedString855(), 1);
							allocatedTotal = decimal.Add(allocatedTotal, detailRows.GetDecimal(StringTable.CachedString854()));
							detailRows.MoveNext();
						}
						// The CachedString854 amounts of the details must add up to the line's
						// amount: details 40 and 60 pass against a line of 100, while 40 and 50
						// report 90 against 100.
						if (decimal.Compare(allocatedTotal, lineRows.GetDecimal(StringTable.CachedString854())) != 0)
						{
							messages.Add(StringTable.CachedString884() + documentRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + documentRows.GetString(StringTable.CachedString848()) + StringTable.GetText37() + lineRows.GetString(StringTable.CachedString849()) + StringTable.GetText37() + lineRows.GetString(StringTable.CachedString850()) + StringTable.CachedString885() + allocatedTotal.ToString() + StringTable.GetText37() + Conversions.ToString(lineRows.GetDecimal(StringTable.CachedString854())) + StringTable.LoadString444());
						}
					}
					// The line is marked and its amount added whether or not its type was found or
					// its details checked.
					lineRows.SetInt32(StringTable.CachedString855(), 1);
					lineTotal = decimal.Add(lineTotal, lineRows.GetDecimal(StringTable.CachedString854()));
					lineRows.MoveNext();
				}
				// A document's line amounts must net to zero: lines of 100 and -100 pass, while
				// 100 and -90 leave 10 and add a message.
				if (decimal.Compare(lineTotal, decimal.Zero) != 0)
				{
					messages.Add(StringTable.CachedString886() + documentRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + documentRows.GetString(StringTable.CachedString848()) + StringTable.LoadString444());
				}
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					// This stage maps position to the range 30 to 60: Position 20 of Count 100
					// gives 30 + 0.2 * 30 = 36.
					worker.ReportProgress(checked((int)Math.Round(30.0 + unchecked((double)documentRows.Position() / (double)documentRows.Count() * 30.0))));
				}
				documentRows.MoveNext();
			}
			// Messages from the document loop come first, one per row in column CachedString238;
			// with no messages lastIndex is -1 and nothing is written.
			row = 4;
			int lastIndex = checked(messages.Count - 1);
			for (int i = 0; i <= lastIndex; i = checked(i + 1))
			{
				excelWorksheet.Cells[StringTable.CachedString238() + row.ToString()].Value = messages[i];
				row = checked(row + 1);
			}
			// A line that still holds 0 in CachedString855 was never reached from any document, so
			// it is listed with its key pair and CachedString305.
			lineRows.MoveFirst();
			while (!lineRows.IsEof())
			{
				if (lineRows.GetInt32(StringTable.CachedString855()) == 0)
				{
					excelWorksheet.Cells[StringTable.CachedString238() + row.ToString()].Value = StringTable.CachedString887() + lineRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + lineRows.GetString(StringTable.CachedString848()) + StringTable.GetText37() + lineRows.GetString(StringTable.CachedString305()) + StringTable.LoadString444();
					row = checked(row + 1);
				}
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					// This pass reports progress from 60 to 70.
					worker.ReportProgress(checked((int)Math.Round(60.0 + unchecked((double)lineRows.Position() / (double)lineRows.Count() * 10.0))));
				}
				lineRows.MoveNext();
			}
			// A detail left at 0 was never reached through a line whose type is one of the two
			// checked types, so it is listed with its keys and CachedString305.
			detailRows.MoveFirst();
			while (!detailRows.IsEof())
			{
				if (detailRows.GetInt32(StringTable.CachedString855()) == 0)
				{
					excelWorksheet.Cells[StringTable.CachedString238() + row.ToString()].Value = StringTable.CachedString888() + detailRows.GetString(StringTable.CachedString847()) + StringTable.CachedString249() + detailRows.GetString(StringTable.CachedString848()) + StringTable.GetText37() + detailRows.GetString(StringTable.CachedString849()) + StringTable.GetText37() + detailRows.GetString(StringTable.CachedString305()) + StringTable.LoadString444();
					row = checked(row + 1);
				}
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					// This pass reports progress from 70 to 80.
					worker.ReportProgress(checked((int)Math.Round(70.0 + unchecked((double)detailRows.Position() / (double)detailRows.Count() * 10.0))));
				}
				detailRows.MoveNext();
			}
			// The grouping pass switches to index CachedString875 and walks runs of rows with
			// equal CachedString851, CachedString852 and CachedString849.
			detailRows.UseIndex(StringTable.CachedString875());
			detailRows.MoveFirst();
			while (!detailRows.IsEof())
			{
				string groupKey = detailRows.GetString(StringTable.CachedString851());
				string groupNumber = detailRows.GetString(StringTable.CachedString852());
				string groupItem = detailRows.GetString(StringTable.CachedString849());
				int matchCount = 0;
				// The group values come from the current row, so this loop always advances at
				// least one row and the outer loop cannot stall.
				while (!detailRows.IsEof() && Strings.StrComp(detailRows.GetString(StringTable.CachedString851()), groupKey, CompareMethod.Binary) == 0 && Strings.StrComp(detailRows.GetString(StringTable.CachedString852()), groupNumber, CompareMethod.Binary) == 0 && Strings.StrComp(detailRows.GetString(StringTable.CachedString849()), groupItem, CompareMethod.Binary) == 0)
				{
					// Counts rows in the group whose CachedString853 equals CachedString889; a
					// group needs exactly one, so zero and two or more are both reported with the
					// count.
					if (Strings.StrComp(detailRows.GetString(StringTable.CachedString853()), StringTable.CachedString889(), CompareMethod.Binary) == 0)
					{
						matchCount = checked(matchCount + 1);
					}
					detailRows.MoveNext();
				}
				if (matchCount != 1)
				{
					excelWorksheet.Cells[StringTable.CachedString238() + row.ToString()].Value = StringTable.CachedString890() + groupKey + StringTable.CachedString249() + groupNumber + StringTable.GetText37() + groupItem + StringTable.LoadString443() + matchCount.ToString() + StringTable.CachedString891();
					row = checked(row + 1);
				}
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						return false;
					}
					// This pass reports progress from 80 to 90; the step to 100 comes only after
					// output.
					worker.ReportProgress(checked((int)Math.Round(80.0 + unchecked((double)detailRows.Position() / (double)detailRows.Count() * 10.0))));
				}
			}
			// Save writes the edits back to filePath, which must happen before the file is opened
			// or printed.
			excelPackage.Save();
			// OutputMode None, used by Preview and Export, opens the file with its associated
			// program through the shell and logs the path; the file is kept.
			if (options.OutputMode == ProgressDialog.TaskKind.None)
			{
				Process.Start(filePath);
				AppHelpers.LogEvent(filePath);
			}
			else if (options.OutputMode == ProgressDialog.TaskKind.Idle)
			{
				// Print path: Excel opens the saved file through interop, activates and prints the
				// named sheet with default arguments, and closes the workbook; Missing.Value fills
				// each optional COM parameter.
				ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
				Microsoft.Office.Interop.Excel.Application excelApp = session.ExcelApp;
				Workbook printBook = excelApp.Workbooks.Open(filePath, RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value));
				((_Workbook)printBook).Activate();
				Worksheet printSheet = (Worksheet)printBook.Sheets[StringTable.GetText106()];
				((_Worksheet)printSheet).Activate();
				((_Worksheet)printSheet).PrintOut(RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value));
				((_Workbook)printBook).Close(RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value), RuntimeHelpers.GetObjectValue(Missing.Value));
				// The workbook is closed before the file is deleted, and session.Close2 runs last.
				File.Delete(filePath);
				session.Close2();
			}
			if (worker != null)
			{
				// 100 is reported only on this success path; each earlier return of false leaves
				// progress where it stopped.
				worker.ReportProgress(100);
			}
			return true;
		}
	}
}
