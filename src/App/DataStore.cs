/*
 * Keeps the application's shared in-memory state in static fields and builds it at startup.
 * Initialize records whether a debugger is attached, loads translations, fills RecordTable from an
 * embedded XML string through LoadRecords, runs DataTableLoader.LoadAll, and only then sets
 * Initialized. LoadRecords also creates three DataViews over that one table, each with its own
 * sort and, for two of them, a filter. Separately, controls are queued with a name through Enqueue
 * and later handled in one pass by ProcessPending, which picks each control's scaling or
 * localization call from that name and then empties the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Timers;
using System.Transactions;
using System.Windows.Forms;
using App.Controls;

namespace App
{
    internal static class DataStore
    {

        /// <summary>
        /// Nine columns, eight strings followed by one byte column; replaced by a new table each
        /// time LoadRecords runs.
        /// </summary>
        internal static DataTable RecordTable;

        /// <summary>
        /// Sorted by RecordTable's first column; like the other two views it is recreated by
        /// LoadRecords, so a reference kept from an earlier call still points at the previous
        /// table.
        /// </summary>
        internal static DataView RecordsView;

        /// <summary>
        /// Filter and sort expressions come from the string table; as a DataView it follows later
        /// row changes in RecordTable.
        /// </summary>
        internal static DataView FilteredView;

        internal static DataView ActiveView;

        /// <summary>
        /// Set to true only as the last step of Initialize, so it stays false if any earlier step
        /// throws.
        /// </summary>
        internal static bool Initialized = false;

        /// <summary>
        /// Snapshot of Debugger.IsAttached taken once in Initialize; it is not refreshed if a
        /// debugger attaches afterwards.
        /// </summary>
        internal static bool DebuggerAttached = false;

        /// <summary>
        /// RetryLimit, BatchSize, Randomizer and SessionKey are set only by these initializers
        /// within this file.
        /// </summary>
        internal static int RetryLimit = 10;

        internal static int BatchSize = 10;

        internal static Random Randomizer = new Random();

        internal static string SessionKey = Localization.StringTable.CachedString335();

        /// <summary>
        /// Queue read by ProcessPending; each entry pairs a control in Value with a name that
        /// decides which method is called on it.
        /// </summary>
        internal static List<NamedValue> PendingActions = new List<NamedValue>();

        /// <summary>
        /// c is only read, never reassigned. Names are matched case-insensitively later because
        /// ProcessPending upper-cases them, and duplicates are not filtered, so a control queued
        /// twice is processed twice.
        /// </summary>
        internal static void Enqueue(ref object c, string d)
        {
            var e = new NamedValue();
            e.Value = c;
            e.Name = d;
            PendingActions.Add(e);
        }

        /// <summary>
        /// Runs the queued action of each entry in insertion order, then clears the queue. The
        /// upper-cased name is hashed with Fnv1aHasher and switched on; every case repeats a full
        /// string comparison so another name with the same hash falls through. A name matching no
        /// case is skipped. Value is cast to the type tied to its name, so a mismatched Value
        /// throws InvalidCastException.
        /// </summary>
        internal static void ProcessPending()
        {
            int c;
            int d;
            c = 0;
            // The upper bound is read once before the loop, so entries added while it runs are not
            // visited, yet Clear at the end removes them too. An empty queue gives d = -1 and the
            // body never runs.
            d = checked(PendingActions.Count - 1);
            for (c = 0; (c <= d); c = (c + 1))
            {
                object e = PendingActions[c].Value;
                string f = PendingActions[c].Name.ToUpper();
                switch (global::Branches.Fnv1aHasher.ComputeHash(f))
                {
                    case 1498423176U:
                        if ((f == Localization.StringTable.CachedString338()))
                        {
                            ((ScalingCheckBox)(e)).ApplyDpiScaling();
                        }
                        break;
                    case 1468148583U:
                        if ((f == Localization.StringTable.CachedString279()))
                        {
                            ((FileDropControl)(e)).ScaleControlLayout();
                        }
                        break;
                    case 1648691041U:
                        if ((f == Localization.StringTable.CachedString359()))
                        {
                            ((OwnerDrawTabControl)(e)).ApplyScaling();
                        }
                        break;
                    case 2638882694U:
                        if ((f == Localization.StringTable.CachedString341()))
                        {
                            ((DateTextBox)(e)).ApplyScaling();
                        }
                        break;
                    case 151445605U:
                        if ((f == Localization.StringTable.CachedString346()))
                        {
                            ((ScaledTabPage)(e)).ApplyTabPageScaling();
                        }
                        break;
                    case 3137994977U:
                        if ((f == Localization.StringTable.CachedString337()))
                        {
                            ((ScalingButton)(e)).ApplyScaling();
                        }
                        break;
                    case 3407782904U:
                        if ((f == Localization.StringTable.CachedString349()))
                        {
                            ((ColorMaskedTextBox)(e)).ApplyScaling();
                        }
                        break;
                    case 2931397765U:
                        if ((f == Localization.StringTable.CachedString336()))
                        {
                            ((ScalingUserControl)(e)).ApplyScaling();
                        }
                        break;
                    case 1582030839U:
                        if ((f == Localization.StringTable.CachedString343()))
                        {
                            ((ScaledForm)(e)).ApplyFormScaling();
                        }
                        break;
                    case 3045021462U:
                        if ((f == Localization.StringTable.CachedString354()))
                        {
                            ((ThemedPictureBox)(e)).ApplyScaling();
                        }
                        break;
                    case 2363431934U:
                        if ((f == Localization.StringTable.CachedString348()))
                        {
                            ((ColorListBox)(e)).ApplyScaling();
                        }
                        break;
                    case 616194795U:
                        if ((f == Localization.StringTable.CachedString361()))
                        {
                            ((OverwriteTextBox)(e)).ScaleToDisplay();
                        }
                        break;
                    case 744321745U:
                        if ((f == Localization.StringTable.CachedString351()))
                        {
                            ((NumericTextBox)(e)).ApplyScaling();
                        }
                        break;
                    case 2525249180U:
                        if ((f == Localization.StringTable.CachedString340()))
                        {
                            ((ExtendedDataGrid)(e)).ApplyScaling();
                        }
                        break;
                    case 2074120894U:
                        if ((f == Localization.StringTable.CachedString339()))
                        {
                            ((StyledComboBox)(e)).ApplyDpiScaling();
                        }
                        break;
                    case 4051584531U:
                        if ((f == Localization.StringTable.CachedString345()))
                        {
                            ((ScaledTabControl)(e)).ApplyTabScaling();
                        }
                        break;
                    case 1706399001U:
                        if ((f == Localization.StringTable.CachedString358()))
                        {
                            ((ScalableRichTextBox)(e)).ApplyScaling();
                        }
                        break;
                    case 3754760789U:
                        if ((f == Localization.StringTable.CachedString352()))
                        {
                            ((ThemedNumericUpDown)(e)).ApplyScaling();
                        }
                        break;
                    // This case calls ApplyAccentBrush instead of a scaling method.
                    case 2563031671U:
                        if ((f == Localization.StringTable.CachedString360()))
                        {
                            ((CustomTabPage)(e)).ApplyAccentBrush();
                        }
                        break;
                    // This case and the LocalizedUserControl and LocalizedMenuItem cases call
                    // Localize instead of a scaling method.
                    case 3440889706U:
                        if ((f == Localization.StringTable.CachedString363()))
                        {
                            ((SpacedSeparator)(e)).Localize();
                        }
                        break;
                    case 1500297367U:
                        if ((f == Localization.StringTable.CachedString364()))
                        {
                            ((LocalizedUserControl)(e)).Localize();
                        }
                        break;
                    case 204877645U:
                        if ((f == Localization.StringTable.CachedString347()))
                        {
                            ((ScaledLabel)(e)).ApplyLabelScaling();
                        }
                        break;
                    case 3224067620U:
                        if ((f == Localization.StringTable.CachedString357()))
                        {
                            ((ScalableTextBox)(e)).ApplyScaling();
                        }
                        break;
                    case 3606104187U:
                        if ((f == Localization.StringTable.CachedString342()))
                        {
                            ((ScaledDatePicker)(e)).ApplyScaling();
                        }
                        break;
                    case 3378069679U:
                        if ((f == Localization.StringTable.CachedString355()))
                        {
                            ((ThemedProgressBar)(e)).ApplyScaling();
                        }
                        break;
                    case 116577205U:
                        if ((f == Localization.StringTable.CachedString353()))
                        {
                            ((ThemedPanel)(e)).ApplyScaling();
                        }
                        break;
                    case 3389895887U:
                        if ((f == Localization.StringTable.CachedString362()))
                        {
                            ((LocalizedMenuItem)(e)).Localize();
                        }
                        break;
                    case 4043349028U:
                        if ((f == Localization.StringTable.CachedString350()))
                        {
                            ((ScaledMenuStrip)(e)).ApplyScaling();
                        }
                        break;
                    case 1168827587U:
                        if ((f == Localization.StringTable.CachedString344()))
                        {
                            ((ScaledPictureBox)(e)).ApplyPictureScaling();
                        }
                        break;
                    case 1688366912U:
                        if ((f == Localization.StringTable.CachedString356()))
                        {
                            ((ScalableRadioButton)(e)).ApplyScaling();
                        }
                        break;
                }
            }
            // Reached only after every entry has been handled; if a cast or call above throws, all
            // entries, including those already processed, stay queued and run again on the next
            // call.
            PendingActions.Clear();
        }

        /// <summary>
        /// Steps run in sequence on the calling thread; an exception from any of them propagates
        /// and leaves Initialized false.
        /// </summary>
        internal static void Initialize()
        {
            DebuggerAttached = Debugger.IsAttached;
            Translator.LoadTranslations();
            LoadRecords();
            DataTableLoader.LoadAll();
            Initialized = true;
        }

        /// <summary>
        /// Parses the XML with a small state machine: d counts rows created so far and c counts
        /// field elements seen in the current row. A row element adds a row filled with defaults;
        /// each field element advances c, and the next node whose type name matches the table entry
        /// stores its content in column c - 1. Fields are placed by position, not by name: the
        /// third field element of a row fills column 2.
        /// </summary>
        internal static void LoadRecords()
        {
            int c = 0;
            int d = 0;
            // Replacing the table discards any rows from an earlier call.
            RecordTable = new DataTable();
            RecordTable.Columns.Add(Localization.StringTable.CachedString365(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString366(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString367(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString368(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString369(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString370(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString371(), typeof(string));
            RecordTable.Columns.Add(Localization.StringTable.CachedString372(), typeof(string));
            // Byte column, filled only from the ninth field of a row.
            RecordTable.Columns.Add(Localization.StringTable.CachedString373(), typeof(byte));
            // The reader walks the string returned by AppResources.GetString1 node by node until
            // Read returns false at the end of the document.
            System.Xml.XmlReader e = System.Xml.XmlReader.Create(new StringReader(Controls.AppResources.GetString1()));
            while ((e.Read()))
            {
                bool s;
                if ((e.NodeType == System.Xml.XmlNodeType.Element))
                {
                    // The element name is upper-cased before the ordinal comparison, so the row
                    // element matches regardless of its case in the XML.
                    s = (string.CompareOrdinal(e.Name.ToUpper(), Localization.StringTable.CachedString374()) == 0);
                }
                else
                {
                    s = false;
                }
                if ((s))
                {
                    // Every string column starts as GetText4 and the byte column as false, so
                    // fields missing from the XML keep these defaults; resetting c makes the next
                    // field element map to column 0.
                    RecordTable.Rows.Add();
                    d = (d + 1);
                    c = 0;
                    RecordTable.Rows[(d - 1)][0] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][1] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][2] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][3] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][4] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][5] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][6] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][7] = Localization.StringTable.GetText4();
                    RecordTable.Rows[(d - 1)][8] = false;
                }
                else
                {
                    bool t;
                    if ((e.NodeType == System.Xml.XmlNodeType.Element))
                    {
                        t = (string.CompareOrdinal(e.Name.ToUpper(), Localization.StringTable.CachedString375()) == 0);
                    }
                    else
                    {
                        t = false;
                    }
                    if ((t))
                    {
                        // A field element that appears before any row element leaves d at 0, so
                        // the store below would index row -1 and throw.
                        c = (c + 1);
                    }
                    else
                    {
                        // Content is stored only while c is 1 to 9, always into the row added last
                        // (d - 1); content after a row's ninth field element is ignored.
                        if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 1)
                        {
                            checked
                            {
                                RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                            }
                        }
                        else
                        {
                            if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 2)
                            {
                                checked
                                {
                                    RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                }
                            }
                            else
                            {
                                if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 3)
                                {
                                    checked
                                    {
                                        RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                    }
                                }
                                else
                                {
                                    if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 4)
                                    {
                                        checked
                                        {
                                            RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                        }
                                    }
                                    else
                                    {
                                        if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 5)
                                        {
                                            checked
                                            {
                                                RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                            }
                                        }
                                        else
                                        {
                                            if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 6)
                                            {
                                                checked
                                                {
                                                    RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                                }
                                            }
                                            else
                                            {
                                                if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 7)
                                                {
                                                    checked
                                                    {
                                                        RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                                    }
                                                }
                                                else
                                                {
                                                    if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 8)
                                                    {
                                                        checked
                                                        {
                                                            RecordTable.Rows[(d - 1)][(c - 1)] = e.ReadContentAsString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (string.CompareOrdinal(e.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376()) == 0 && c == 9)
                                                        {
                                                            checked
                                                            {
                                                                // Only the ninth field is read as an integer and
                                                                // converted to byte; a value outside 0 to 255 throws
                                                                // OverflowException, and non-numeric content makes
                                                                // ReadContentAsInt throw.
                                                                RecordTable.Rows[(d - 1)][(c - 1)] = Convert.ChangeType(e.ReadContentAsInt(), typeof(byte));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The three views share RecordTable, so a row edited through any of them is seen by
            // all.
            RecordsView = new DataView(RecordTable);
            // The sort key is the name given to column 0 at the top of this method.
            RecordsView.Sort = Localization.StringTable.CachedString365();
            FilteredView = new DataView(RecordTable);
            FilteredView.RowFilter = Localization.StringTable.CachedString377();
            FilteredView.Sort = Localization.StringTable.CachedString378();
            // A third independent view with its own filter and sort, so one row can appear in
            // several views at once.
            ActiveView = new DataView(RecordTable);
            ActiveView.RowFilter = Localization.StringTable.CachedString379();
            ActiveView.Sort = Localization.StringTable.CachedString380();
        }
    }
}
