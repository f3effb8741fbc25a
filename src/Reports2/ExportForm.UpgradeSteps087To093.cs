using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;

using Microsoft.VisualBasic.CompilerServices;



namespace Reports2
{
	   public partial class ExportForm : App.Controls.ScaledForm
	   {
	       /// <summary>
	       /// Exports the detail table of every branch. First-kind rows each gain two zero-amount
	       /// companion rows and second-kind rows gain one, before the table is handed back to the
	       /// importer. When IsUpgradeCandidate is false, or the branch list is empty, nothing is
	       /// emitted, but UserRole still ends up set to outputPath.
	       /// </summary>
	       public void ExportLineItems(BackgroundWorker worker)
	       {
	           // This gate comes before any progress report, so a run that stops here reports no
	           // progress at all.
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               // Progress step 1 is reported before the cancel check, so a cancelled run still
	               // shows that first step.
	               worker.ReportProgress(1);
	               // A cancel leaves UserRole unchanged and never creates an importer. The only
	               // effect is the state change below.
	               if (cancelRequested)
	               {
	                   // The cancel path sets the state to Active.
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   // One node serves both the branch-list query and every per-branch detail
	                   // query. Reset() comes before each use so settings from the previous query
	                   // do not carry over.
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   object[] values = null;
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   // With no branches the importer is prepared and the role set, but
	                   // BeginBatch and WriteValue are skipped, so no output is written.
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       // BeginBatch is called once, before the loop. Every branch below adds
	                       // to the same importer, and a single WriteValue follows the loop.
	                       importer.BeginBatch();
	                       // Branches are visited by index from 0 to Count-1. With one branch,
	                       // lastBranch is 0 and the loop runs once.
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           node.Reset();
	                           node.Title = global::Branches.StartupChecks.DataSource;
	                           // The branch key from the list row goes through FormatPath. The
	                           // same formatted key is rebuilt wherever this branch is addressed,
	                           // so all calls for one branch name the same path.
	                           node.Description = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           node.Note = Localization.StringTable.DetailTable();
	                           node.Name = importer.AllColumns();
	                           // The filter joins two kind comparisons, one for FirstKind and one
	                           // for SecondKind. Only rows of those two kinds come back, and those
	                           // are the only kinds the split loop below acts on.
	                           string filter = Localization.StringTable.LoadString485() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstKind()) + Localization.StringTable.CachedString216();
	                           filter = filter + Localization.StringTable.CachedString217() + importer.OrKeyword();
	                           filter = filter + Localization.StringTable.CachedString217() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondKind()) + Localization.StringTable.CachedString216() + Localization.StringTable.LoadString444();
	                           node.Alias = filter;
	                           node.Destination = Localization.StringTable.DetailOrder();
	                           DataTable details = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                           // The upper bound is fixed before any rows are added. Rows appended
	                           // inside the loop are never visited again, so a copy is not split a
	                           // second time even if it carried a matching kind. For example, with
	                           // 3 rows read and 2 first-kind matches, the loop runs j = 0..2 and
	                           // the table ends with 7 rows.
	                           int lastDetail = details.Rows.Count - 1;
	                           for (int j = 0; j <= lastDetail; j++)
	                           {
	                               // The kind is read from the original row at j. The added rows
	                               // sit past lastDetail and are never read here.
	                               string kind = details.Rows[j][Localization.StringTable.KindColumn()].ToString();
	                               // CompareString with false is a binary comparison, so the kind
	                               // must match exactly, including case.
	                               if (Operators.CompareString(kind, Localization.StringTable.FirstKind(), false) == 0)
	                               {
	                                   // ItemArray returns a new array of the row's values.
	                                   // Rows.Add builds a fresh row from it, so editing the new
	                                   // last row leaves row j untouched.
	                                   values = details.Rows[j].ItemArray;
	                                   details.Rows.Add(values);
	                                   // The copy gets amount 0. Summing the amount column over
	                                   // the table therefore gives the same total before and after
	                                   // the split.
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.AmountColumn()] = 0;
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.KindColumn()] = Localization.StringTable.FirstSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.CodeColumn()] = Localization.StringTable.FirstSplitCode();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.TextColumn()] = Localization.StringTable.FirstSplitText();
	                                   // The slot columns 2 through 6 take the split kind itself
	                                   // as their value. Code and text come from the split's own
	                                   // entries.
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn2()] = Localization.StringTable.FirstSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn3()] = Localization.StringTable.FirstSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn4()] = Localization.StringTable.FirstSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn5()] = Localization.StringTable.FirstSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn6()] = Localization.StringTable.FirstSplitKind();
	                                   // Values are read again from row j, not from the row just
	                                   // added. The second copy therefore starts from the original
	                                   // record rather than from the first split row.
	                                   values = details.Rows[j].ItemArray;
	                                   details.Rows.Add(values);
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.AmountColumn()] = 0;
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.KindColumn()] = Localization.StringTable.SecondSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.CodeColumn()] = Localization.StringTable.SecondSplitCode();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.TextColumn()] = Localization.StringTable.SecondSplitText();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn2()] = Localization.StringTable.SecondSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn3()] = Localization.StringTable.SecondSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn4()] = Localization.StringTable.SecondSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn5()] = Localization.StringTable.SecondSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn6()] = Localization.StringTable.SecondSplitKind();
	                               }
	                               else if (Operators.CompareString(kind, Localization.StringTable.SecondKind(), false) == 0)
	                               {
	                                   // A second-kind row gains one companion row built the same
	                                   // way, with amount 0 and the ThirdSplit values.
	                                   values = details.Rows[j].ItemArray;
	                                   details.Rows.Add(values);
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.AmountColumn()] = 0;
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.KindColumn()] = Localization.StringTable.ThirdSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.CodeColumn()] = Localization.StringTable.ThirdSplitCode();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.TextColumn()] = Localization.StringTable.ThirdSplitText();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn2()] = Localization.StringTable.ThirdSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn3()] = Localization.StringTable.ThirdSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn4()] = Localization.StringTable.ThirdSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn5()] = Localization.StringTable.ThirdSplitKind();
	                                   details.Rows[details.Rows.Count - 1][Localization.StringTable.SlotColumn6()] = Localization.StringTable.ThirdSplitKind();
	                               }
	                           }
	                           // The edited table, holding the original rows plus the appended
	                           // ones, is passed back for this branch.
	                           importer.InsertRows(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), details);
	                       }
	                       // WriteValue runs once, after all branches are processed, and writes the
	                       // combined result under ResultName to outputPath. RunBatch and Prepare
	                       // follow in that order, and the role is set last.
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// For each branch, builds a section on the detail table from the FirstRule values and
	       /// passes it to the importer. The entry guards, the empty-list handling and the emit
	       /// sequence are the same as in ExportLineItems.
	       /// </summary>
	       public void ExportFormattedRows(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   // A single section object is reused for every branch. Reset() at the top of
	                   // each pass clears the previous branch's settings.
	                   App.Controls.SectionDef section = new App.Controls.SectionDef();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           section.Reset();
	                           section.Key = global::Branches.StartupChecks.DataSource;
	                           section.Group = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           section.Header = Localization.StringTable.DetailTable();
	                           // The code expression combines a kind condition (FirstRuleKind),
	                           // the importer's composed part and a source condition
	                           // (FirstRuleSource), linked by the same joiners.
	                           section.Code = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.FirstRuleKind()) + Localization.StringTable.CachedString216() + Localization.StringTable.CachedString217() + importer.AndKeyword() + Localization.StringTable.CachedString217() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.FirstRuleSource()) + Localization.StringTable.CachedString216();
	                           // Slot 0 is set to FirstSplitKind, the kind that ExportLineItems
	                           // gives its first companion rows.
	                           section.SetValueAt(0, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn0()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstSplitKind()) + Localization.StringTable.CachedString216());
	                           // Slots 2 through 6 all receive FirstRuleValue. Slot 1 is not set
	                           // here.
	                           section.SetValueAt(2, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn2()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(3, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn3()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(4, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn4()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(5, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn5()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(6, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn6()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.FirstRuleValue()) + Localization.StringTable.CachedString216());
	                           // The section is processed inside the loop, once per branch, before
	                           // Reset() clears it for the next one.
	                           importer.Update(section);
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// This is the same flow as ExportFormattedRows but with the SecondRule values. Slot 0
	       /// is set to ThirdSplitKind.
	       /// </summary>
	       public void ExportFormattedSummary(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   App.Controls.SectionDef section = new App.Controls.SectionDef();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           section.Reset();
	                           section.Key = global::Branches.StartupChecks.DataSource;
	                           section.Group = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           section.Header = Localization.StringTable.DetailTable();
	                           section.Code = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.SecondRuleKind()) + Localization.StringTable.CachedString216() + Localization.StringTable.CachedString217() + importer.AndKeyword() + Localization.StringTable.CachedString217() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.SecondRuleSource()) + Localization.StringTable.CachedString216();
	                           // ThirdSplitKind is the kind that ExportLineItems gives the
	                           // companion of a second-kind row.
	                           section.SetValueAt(0, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn0()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdSplitKind()) + Localization.StringTable.CachedString216());
	                           // Slots 2 through 6 receive SecondRuleValue. Slot 1 is not set.
	                           section.SetValueAt(2, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn2()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(3, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn3()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(4, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn4()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(5, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn5()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(6, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn6()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondRuleValue()) + Localization.StringTable.CachedString216());
	                           importer.Update(section);
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// This is the same flow as ExportFormattedRows but with the ThirdRule values. Slot 0 is
	       /// set to SecondSplitKind.
	       /// </summary>
	       public void ExportFormattedDetails(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   App.Controls.SectionDef section = new App.Controls.SectionDef();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           section.Reset();
	                           section.Key = global::Branches.StartupChecks.DataSource;
	                           section.Group = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           section.Header = Localization.StringTable.DetailTable();
	                           section.Code = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString857() + importer.EscapeValue(Localization.StringTable.ThirdRuleKind()) + Localization.StringTable.CachedString216() + Localization.StringTable.CachedString217() + importer.AndKeyword() + Localization.StringTable.CachedString217() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.KindColumn()) + Localization.StringTable.CachedString859() + importer.EscapeValue(Localization.StringTable.ThirdRuleSource()) + Localization.StringTable.CachedString216();
	                           // SecondSplitKind is the kind of the second companion row that
	                           // ExportLineItems adds for a first-kind row.
	                           section.SetValueAt(0, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn0()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.SecondSplitKind()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(2, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn2()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(3, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn3()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(4, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn4()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(5, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn5()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdRuleValue()) + Localization.StringTable.CachedString216());
	                           section.SetValueAt(6, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.DetailTable(), Localization.StringTable.SlotColumn6()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.ThirdRuleValue()) + Localization.StringTable.CachedString216());
	                           importer.Update(section);
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// For each branch in PairTable, runs PairFieldA and then PairFieldB through Process
	       /// against PairSourceField. It then applies a section and finally calls CreateIndex. The
	       /// guards and the emit sequence are the same as in the other exports.
	       /// </summary>
	       public void ExportPairedEntries(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   App.Controls.SectionDef section = new App.Controls.SectionDef();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           // Both pair fields are processed with the same level and numeric
	                           // arguments, before the section that reads them is built.
	                           importer.AddColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairFieldA(), Localization.StringTable.PairSourceField(), global::App.Controls.ImportBase.Level.Level4, 1, 0);
	                           importer.AddColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairFieldB(), Localization.StringTable.PairSourceField(), global::App.Controls.ImportBase.Level.Level4, 1, 0);
	                           section.Reset();
	                           section.Key = global::Branches.StartupChecks.DataSource;
	                           section.Group = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           section.Header = Localization.StringTable.PairTable();
	                           // The section applies only where PairFilterColumn equals
	                           // PairFilterValue.
	                           section.Code = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairFilterColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.PairFilterValue()) + Localization.StringTable.CachedString216();
	                           // The slots cross over: slot 0 pairs field B with the source field,
	                           // and slot 1 pairs field A with it.
	                           section.SetValueAt(0, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairFieldB()) + Localization.StringTable.CachedString1000() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairSourceField()));
	                           section.SetValueAt(1, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairFieldA()) + Localization.StringTable.CachedString1000() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairSourceField()));
	                           importer.Update(section);
	                           // CreateIndex runs after the section is processed, once per branch.
	                           importer.CreateIndex(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTable(), Localization.StringTable.PairSourceField());
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// This matches ExportPairedEntries step for step but works on PairTypeTable and filters
	       /// on PairTypeFilterColumn.
	       /// </summary>
	       public void ExportPairedEntriesByType(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   App.Controls.SectionDef section = new App.Controls.SectionDef();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int lastBranch = branches.Rows.Count - 1;
	                       for (int i = 0; i <= lastBranch; i++)
	                       {
	                           importer.AddColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairFieldA(), Localization.StringTable.PairSourceField(), global::App.Controls.ImportBase.Level.Level4, 1, 0);
	                           importer.AddColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairFieldB(), Localization.StringTable.PairSourceField(), global::App.Controls.ImportBase.Level.Level4, 1, 0);
	                           section.Reset();
	                           section.Key = global::Branches.StartupChecks.DataSource;
	                           section.Group = this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString());
	                           section.Header = Localization.StringTable.PairTypeTable();
	                           section.Code = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairTypeFilterColumn()) + Localization.StringTable.CachedString215() + importer.EscapeValue(Localization.StringTable.PairTypeFilterValue()) + Localization.StringTable.CachedString216();
	                           // As in the untyped export, slot 0 takes field B and slot 1 takes
	                           // field A.
	                           section.SetValueAt(0, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairFieldB()) + Localization.StringTable.CachedString1000() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairSourceField()));
	                           section.SetValueAt(1, importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairFieldA()) + Localization.StringTable.CachedString1000() + importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairSourceField()));
	                           importer.Update(section);
	                           importer.CreateIndex(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.PairSourceField());
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       /// <summary>
	       /// Runs one AddColumn call per branch on PairTypeTable, for FlagField against
	       /// FlagSourceField. No section is built here. The guards and the emit sequence match the
	       /// other exports.
	       /// </summary>
	       public void ExportFlaggedEntries(BackgroundWorker worker)
	       {
	           if (!global::Branches.StartupChecks.IsUpgradeCandidate)
	           {
	               
	               global::App.AppConfig.UserRole = outputPath;
	           }
	           else
	           {
	               worker.ReportProgress(1);
	               if (cancelRequested)
	               {
	                   currentState = global::Reports2.ExportForm.ExportState.Active;
	               }
	               else
	               {
	                   App.Controls.ImportBase importer = global::Branches.StartupChecks.ActiveStore.OpenCopy();
	                   importer.CommandTimeout = 1500;
	                   App.Controls.SchemaNode node = new App.Controls.SchemaNode();
	                   node.Reset();
	                   node.Title = global::Branches.StartupChecks.DataSource;
	                   node.Description = global::Branches.StartupChecks.Scope;
	                   node.Note = Localization.StringTable.ListTable();
	                   node.Name = importer.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ListTable(), Localization.StringTable.ListKeyColumn());
	                   node.Destination = Localization.StringTable.ListOrder();
	                   DataTable branches = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
	                   if (branches.Rows.Count == 0)
	                   {
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	                   else
	                   {
	                       worker.ReportProgress(2);
	                       importer.BeginBatch();
	                       int last = branches.Rows.Count - 1;
	                       for (int i = 0; i <= last; i++)
	                       {
	                           // This call uses Level6 and the arguments 14 and 2, where the pair
	                           // exports use Level4, 1 and 0.
	                           importer.AddColumn(global::Branches.StartupChecks.DataSource, this.FormatPath(branches.Rows[i][Localization.StringTable.ListKeyColumn()].ToString()), Localization.StringTable.PairTypeTable(), Localization.StringTable.FlagField(), Localization.StringTable.FlagSourceField(), global::App.Controls.ImportBase.Level.Level6, 14, 2);
	                       }
	                       importer.WriteValue(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.Scope, Localization.StringTable.ResultName(), outputPath);
	                       importer.RunBatch(global::Branches.StartupChecks.DataSource);
	                       importer.Disconnect();
	                       global::App.AppConfig.UserRole = outputPath;
	                   }
	               }
	           }
	       }
	       
	   }
}
