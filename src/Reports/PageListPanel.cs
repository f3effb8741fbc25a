/*
 * Builds and animates the stack of page groups. LoadItems rebuilds the stack from the rows of
 * App.AppConfig.PendingTable. It filters rows on their scope and process columns, starts a new
 * PageGroup with AddGroup whenever the group column changes, adds each shown row's page to the
 * current group, and then records every group's heights. AnimateGroups runs on a collapsed group's
 * header click. Over 250 ms it grows that group and shrinks the expanded one, shifting the groups
 * below by each height change so the stack stays contiguous.
 */
namespace Reports
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.CompilerServices;
	
	
	public class PageListPanel : App.Controls.LocalizedUserControl
	{
		private int nextTop;
		private int groupCount;
		/// <summary>
		/// Fixed at 16 slots; groupCount is how many are in use, starting at index 0.
		/// </summary>
		private PageGroup[] groups;
		public PageListPanel()
		{
			nextTop = 6;
			groupCount = 0;
			groups = new PageGroup[16];
			this.InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Name = Localization.StringTable.PageListPanelName();
			this.Size = new System.Drawing.Size(216, 656);
			this.ResumeLayout(false);
		}
		public void AddGroup(string caption)
		{
			groupCount = checked(groupCount + 1);
			this.groups[checked(groupCount - 1)] = new PageGroup();
			this.groups[checked(groupCount - 1)].Name = Localization.StringTable.GroupNamePrefix() + Conversions.ToString(groupCount);
			this.groups[checked(groupCount - 1)].Caption(caption);
			this.Controls.Add(this.groups[checked(groupCount - 1)]);
			this.groups[checked(groupCount - 1)].Left = 6;
			this.groups[checked(groupCount - 1)].Top = nextTop;
			// Groups start collapsed at 24 px, so each next group sits 36 px lower with a 12 px
			// gap: tops 6, 42, 78.
			nextTop = checked(nextTop + 36);
		}
		public void LoadItems()
		{
			// Holds the group value of the last group created. A shown row whose group value
			// differs from it starts a new group.
			string previousGroup = Localization.StringTable.GetText4();
			int lastIndex = checked(groupCount - 1);
			int index = 0;
			while (true)
			{
				int current = index;
				int limit = lastIndex;
				if (current > limit)
				{
					break;
				}
				// Clears the old groups; with groupCount 0 the bounds are 0 and -1, so this loop
				// does not run.
				this.Controls.Remove(this.groups[index]);
				this.groups[index] = null;
				index = checked(index + 1);
			}
			nextTop = 6;
			groupCount = 0;
			int lastRow = checked(unchecked(global::App.AppConfig.PendingTable.Rows.Count - 1));
			index = 0;
			while (true)
			{
				int currentRow = index;
				int rowLimit = lastRow;
				if (currentRow > rowLimit)
				{
					break;
				}
				bool allowedHere;
				checked
				{
					// Scope is compared upper-cased. For the scope matching CachedString405, the
					// row is allowed unless the upper-cased machines column contains
					// StartupChecks.MachineId.
					if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), Localization.StringTable.CachedString405(), false) == 0)
					{
						allowedHere = (unchecked(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnMachines()].ToString().ToUpper().IndexOf(global::Branches.StartupChecks.MachineId)) == -1);
					}
					else
					{
						allowedHere = false;
					}
				}
				bool visible;
				bool verboseMatch;
				if (allowedHere)
				{
					visible = true;
				}
				else
				{
					// The remaining checks are tried in turn until one holds: scope matches
					// CachedString406 with IsVerbose set, 407 with IsDebug, 408 with IsQuiet, or
					// 409 with IsHidden; failing those, the upper-cased scope must equal MachineId
					// exactly. A row that passes none of them is not shown.
					checked
					{
						bool verboseValue;
						if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), Localization.StringTable.CachedString406(), false) == 0)
						{
							verboseValue = global::App.AppConfig.IsVerbose;
						}
						else
						{
							verboseValue = false;
						}
						verboseMatch = verboseValue;
					}
					if (verboseMatch)
					{
						visible = true;
					}
					else
					{
						bool debugMatch;
						checked
						{
							if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), Localization.StringTable.CachedString407(), false) == 0)
							{
								debugMatch = global::App.AppConfig.IsDebug;
							}
							else
							{
								debugMatch = false;
							}
						}
						if (debugMatch)
						{
							visible = true;
						}
						else
						{
							bool quietMatch;
							checked
							{
								if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), Localization.StringTable.CachedString408(), false) == 0)
								{
									quietMatch = global::App.AppConfig.IsQuiet;
								}
								else
								{
									quietMatch = false;
								}
							}
							if (quietMatch)
							{
								visible = true;
							}
							else
							{
								bool hiddenMatch;
								checked
								{
									if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), Localization.StringTable.CachedString409(), false) == 0)
									{
										hiddenMatch = global::App.AppConfig.IsHidden;
									}
									else
									{
										hiddenMatch = false;
									}
								}
								bool machineMatch;
								if (hiddenMatch)
								{
									visible = true;
								}
								else
								{
									checked
									{
										machineMatch = (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnScope()].ToString().ToUpper(), global::Branches.StartupChecks.MachineId, false) == 0);
									}
									if (machineMatch)
									{
										visible = true;
									}
									else
									{
										visible = false;
									}
								}
							}
						}
					}
				}
				bool checkProcess;
				bool processExcluded;
				if (visible)
				{
					// When ProcessName equals GetText4, the process filter is skipped. Otherwise a
					// visible row is dropped if its upper-cased processes column does not contain
					// the upper-cased ProcessName.
					checkProcess = (Operators.CompareString(global::App.AppConfig.ProcessName, Localization.StringTable.GetText4(), false) != 0);
				}
				else
				{
					checkProcess = false;
				}
				if (checkProcess)
				{
					checked
					{
						if (unchecked(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnProcesses()].ToString().ToUpper().IndexOf(global::App.AppConfig.ProcessName.ToUpper())) == -1)
						{
							processExcluded = true;
						}
						else
						{
							processExcluded = false;
						}
					}
				}
				else
				{
					processExcluded = false;
				}
				bool show;
				if (processExcluded)
				{
					show = false;
				}
				else
				{
					show = visible;
				}
				checked
				{
					if (show)
					{
						// Only adjacent rows share a group. A group value that returns after a
						// different one starts a second group.
						if (Operators.CompareString(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnGroup()].ToString(), previousGroup, false) != 0)
						{
							string language = global::App.AppConfig.LastFileName;
							string captionColumn;
							// Picks the caption column with the same LastFileName comparisons that
							// PageGroup.AddPage uses to choose the link text.
							if (Operators.CompareString(language, Localization.StringTable.CachedString290(), false) == 0)
							{
								captionColumn = Localization.StringTable.ColumnCaptionFirst();
							}
							else if (Operators.CompareString(language, Localization.StringTable.CachedString291(), false) == 0)
							{
								captionColumn = Localization.StringTable.ColumnCaptionSecond();
							}
							else
							{
								captionColumn = Localization.StringTable.ColumnCaptionDefault();
							}
							string caption = global::App.AppConfig.PendingTable.Rows[index][captionColumn].ToString();
							this.AddGroup(caption);
							previousGroup = global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnGroup()].ToString();
						}
						App.Controls.TabTextInfo page = global::Branches.MainActions.FindRowEntry(global::App.AppConfig.PendingTable.Rows[index][Localization.StringTable.ColumnPageKey()].ToString());
						// The page goes into the most recent group. AddGroup and AddPage run for
						// the same row, so each group built here holds at least one link, which
						// RecordHeights relies on.
						this.groups[groupCount - 1].AddPage(page);
					}
					index++;
				}
			}
			global::App.DataStore.ProcessPending();
			// Heights are recorded only after every page is added, because the expanded height
			// depends on the last link.
			this.RecordGroupHeights();
		}
		public void RecordGroupHeights()
		{
			int lastIndex = checked(groupCount - 1);
			int index = 0;
			for (; ; )
			{
				int current = index;
				int limit = lastIndex;
				if (current > limit)
				{
					break;
				}
				this.groups[index].RecordHeights();
				index = checked(index + 1);
			}
		}
		public void AnimateGroups(ref PageGroup clicked)
		{
			// Both indexes are 1-based so that 0 means none. clickedIndex is set only when the
			// clicked group is collapsed.
			int expandedIndex = 0;
			int clickedIndex = 0;
			Stopwatch stopwatch = new Stopwatch();
			int lastIndex = checked(groupCount - 1);
			int i = 0;
			checked
			{
				for (; ; )
				{
					int current = i;
					int limit = lastIndex;
					if (current > limit)
					{
						break;
					}
					// IsCollapsed returns the collapsed flag, so a false value means this group is
					// expanded. Only one expanded group is expected; the last one found wins.
					if (!this.groups[i].IsCollapsed())
					{
						expandedIndex = i + 1;
					}
					else
					{
						if (this.groups[i] == clicked)
						{
							clickedIndex = i + 1;
						}
					}
					i++;
				}
				// Busy loop on the calling thread for about 250 ms. Each pass sets heights from
				// elapsed/250 and calls Refresh so the frame is painted.
				stopwatch.Start();
				int elapsed;
				while (true)
				{
					elapsed = Conversions.ToInteger(stopwatch.ElapsedMilliseconds);
					if (elapsed > 250)
					{
						break;
					}
					// No group is expanded, so only the clicked group grows. At 125 ms a fraction
					// of 0.5 takes it from 24 to 61 px, and each later group moves by the change
					// since the last frame, not by the total.
					if (expandedIndex == 0 && clickedIndex != 0)
					{
						int offset = this.groups[clickedIndex - 1].Animate(new decimal(unchecked(elapsed / 250.0)));
						int start = clickedIndex;
						int last = checked(groupCount - 1);
						for (i = start; i <= last; i++)
						{
							this.groups[i].Top += offset;
						}
					}
					else
					{
						// The expanded group is above the clicked one. It shrinks by (250 -
						// elapsed)/250 and the groups below move by that negative change. Once the
						// loop has moved the clicked group, its growth is added to the offset for
						// the groups after it.
						if (expandedIndex < clickedIndex)
						{
							int offset = this.groups[expandedIndex - 1].Animate(new decimal(unchecked((250 - elapsed) / 250.0)));
							int start = expandedIndex;
							int last = checked(groupCount - 1);
							for (i = start; i <= last; i++)
							{
								this.groups[i].Top += offset;
								bool atClicked = i == clickedIndex - 1;
								if (atClicked)
								{
									offset += this.groups[i].Animate(new decimal(unchecked(elapsed / 250.0)));
								}
							}
						}
						else
						{
							// The mirror case: the clicked group grows first, and the expanded
							// group's shrinking change is added once the loop reaches it.
							if (clickedIndex < expandedIndex)
							{
								int offset = this.groups[clickedIndex - 1].Animate(new decimal(unchecked(elapsed / 250.0)));
								int start = clickedIndex;
								int last = checked(groupCount - 1);
								for (i = start; i <= last; i++)
								{
									this.groups[i].Top += offset;
									bool atExpanded = i == expandedIndex - 1;
									if (atExpanded)
									{
										offset += this.groups[i].Animate(new decimal(unchecked((250 - elapsed) / 250.0)));
									}
								}
							}
						}
					}
					this.Refresh();
				}
				// The loop exits with elapsed just past 250, so a last pass with exactly 1 and 0
				// lands every group on its recorded heights; Animate returns only the remaining
				// difference.
				stopwatch.Stop();
				if (expandedIndex == 0 && clickedIndex != 0)
				{
					int offset = this.groups[clickedIndex - 1].Animate(decimal.One);
					int start = clickedIndex;
					int last = checked(groupCount - 1);
					for (i = start; i <= last; i++)
					{
						this.groups[i].Top += offset;
					}
					this.groups[clickedIndex - 1].SetCollapsed(false);
				}
				else
				{
					if (expandedIndex < clickedIndex)
					{
						int offset = this.groups[expandedIndex - 1].Animate(decimal.Zero);
						int start = expandedIndex;
						int last = checked(groupCount - 1);
						for (i = start; i <= last; i++)
						{
							this.groups[i].Top += offset;
							if (i == clickedIndex - 1)
							{
								offset += this.groups[i].Animate(decimal.One);
							}
						}
					}
					else
					{
						if (clickedIndex < expandedIndex)
						{
							int offset = this.groups[clickedIndex - 1].Animate(decimal.One);
							int start = clickedIndex;
							int last = checked(groupCount - 1);
							for (i = start; i <= last; i++)
							{
								this.groups[i].Top += offset;
								if (i == expandedIndex - 1)
								{
									offset += this.groups[i].Animate(decimal.Zero);
								}
							}
						}
					}
				}
				this.Refresh();
				// Flags change only after the animation, so the scan above saw the states from
				// before the click.
				this.groups[clickedIndex - 1].SetCollapsed(false);
				if (expandedIndex != 0)
				{
					this.groups[expandedIndex - 1].SetCollapsed(true);
				}
			}
		}
	}
}
