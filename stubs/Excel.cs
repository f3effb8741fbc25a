// Stand-in for Microsoft.Office.Interop.Excel. Excel is a host program that these machines lack,
// and no package is served for its interop types. This plain stand-in holds only the members the
// program calls, enough for its code to run: workbooks, sheets and selections are kept in memory;
// nothing is read from or written to files, drawn or printed.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDouble = -4119,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlThick = 4
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlColumnDataType
    {
        xlGeneralFormat = 1,
        xlTextFormat = 2
    }

    public enum XlTextParsingType
    {
        xlDelimited = 1
    }

    public enum XlTextQualifier
    {
        xlTextQualifierNone = -4142
    }

    public enum XlPasteType
    {
        xlPasteValues = -4163
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone = -4142
    }

    public enum XlVAlign
    {
        xlVAlignCenter = -4108
    }

    public enum Constants
    {
        xlLeft = -4131,
        xlRight = -4152
    }

    public class Application
    {
        private readonly Workbooks workbooks;
        private object selection;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return workbooks; } }

        public Workbook ActiveWorkbook { get; internal set; }

        public object ActiveSheet { get; internal set; }

        /// <summary>The range last selected on the active sheet, else the active sheet's cells.</summary>
        public object Selection
        {
            get
            {
                Range range = selection as Range;
                if (range != null && range.Sheet == ActiveSheet) return range;
                _Worksheet sheet = ActiveSheet as _Worksheet;
                return sheet == null ? null : sheet.Range;
            }
            internal set { selection = value; }
        }

        public Window ActiveWindow { get { return new Window(this); } }

        public bool DisplayAlerts { get; set; }

        public bool Visible { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook workbook = new Workbook(application);
            workbook.Activate();
            return workbook;
        }

        public void OpenText(string Filename, object Origin = null, object StartRow = null, object DataType = null, XlTextQualifier TextQualifier = XlTextQualifier.xlTextQualifierNone, object ConsecutiveDelimiter = null, object Tab = null, object Semicolon = null, object Comma = null, object Space = null, object Other = null, object OtherChar = null, object FieldInfo = null, object TextVisualLayout = null, object DecimalSeparator = null, object ThousandsSeparator = null, object TrailingMinusNumbers = null, object Local = null)
        {
            new Workbook(application).Activate();
        }
    }

    public class _Workbook
    {
        private readonly Application application;
        private readonly Sheets sheets;

        internal _Workbook(Application application)
        {
            this.application = application;
            sheets = new Sheets(this);
            sheets.Items.Add(new Worksheet(this));
        }

        internal Application Application { get { return application; } }

        public Sheets Sheets { get { return sheets; } }

        public Sheets Worksheets { get { return sheets; } }

        public void Activate()
        {
            application.ActiveWorkbook = (Workbook)this;
            application.ActiveSheet = sheets.Items.Count > 0 ? sheets.Items[0] : null;
        }

        public void Save()
        {
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }

        public void PrintOut(object From = null, object To = null, object Copies = null, object Preview = null, object ActivePrinter = null, object PrintToFile = null, object Collate = null, object PrToFileName = null)
        {
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application application) : base(application)
        {
        }
    }

    /// <summary>
    /// The sheets of a workbook. An index is a 1-based position or a sheet name; a name not yet
    /// held adds a sheet of that name.
    /// </summary>
    public class Sheets
    {
        private readonly _Workbook workbook;
        private readonly List<Worksheet> items = new List<Worksheet>();

        internal Sheets(_Workbook workbook)
        {
            this.workbook = workbook;
        }

        internal List<Worksheet> Items { get { return items; } }

        public int Count { get { return items.Count; } }

        public object this[object Index]
        {
            get
            {
                if (Index is int) return items[(int)Index - 1];
                string name = Convert.ToString(Index);
                Worksheet sheet = items.Find(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
                if (sheet == null)
                {
                    sheet = new Worksheet(workbook);
                    sheet.Name = name;
                    items.Add(sheet);
                }
                return sheet;
            }
        }

        public void Delete(object Replace = null)
        {
            foreach (Worksheet sheet in items.ToArray())
                sheet.Delete();
        }
    }

    public class Window
    {
        private readonly Application application;

        internal Window(Application application)
        {
            this.application = application;
        }

        /// <summary>The active sheet alone.</summary>
        public Sheets SelectedSheets
        {
            get
            {
                Sheets selected = new Sheets(application.ActiveWorkbook);
                Worksheet sheet = application.ActiveSheet as Worksheet;
                if (sheet != null) selected.Items.Add(sheet);
                return selected;
            }
        }
    }

    public class _Worksheet
    {
        private readonly _Workbook workbook;
        private readonly HPageBreaks pageBreaks = new HPageBreaks();

        internal _Worksheet(_Workbook workbook)
        {
            this.workbook = workbook;
        }

        internal Application Application { get { return workbook.Application; } }

        public string Name { get; set; }

        /// <summary>All cells of the sheet; index it with an address for part of it.</summary>
        public Range Range { get { return new Range(this); } }

        public Range Rows { get { return new Range(this); } }

        public Range Columns { get { return new Range(this); } }

        public HPageBreaks HPageBreaks { get { return pageBreaks; } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return new Range(this);
        }

        public void Activate()
        {
            Application.ActiveWorkbook = (Workbook)workbook;
            Application.ActiveSheet = this;
        }

        public void Select(object Replace = null)
        {
            Activate();
        }

        /// <summary>
        /// Puts a copy of the sheet before or after the given sheet (in that sheet's workbook), or
        /// at the end of its own workbook, and makes the copy active.
        /// </summary>
        public void Copy(object Before = null, object After = null)
        {
            _Worksheet before = Before as _Worksheet;
            _Worksheet after = After as _Worksheet;
            _Workbook target = before != null ? before.workbook : after != null ? after.workbook : workbook;
            Worksheet copy = new Worksheet(target);
            copy.Name = Name;
            List<Worksheet> items = target.Sheets.Items;
            int at = before != null ? items.IndexOf((Worksheet)before) : after != null ? items.IndexOf((Worksheet)after) + 1 : items.Count;
            items.Insert(at, copy);
            copy.Activate();
        }

        public void Paste(object Destination = null, object Link = null)
        {
        }

        public void Delete()
        {
            workbook.Sheets.Items.Remove((Worksheet)this);
            if (Application.ActiveSheet == this)
                Application.ActiveSheet = workbook.Sheets.Items.Count > 0 ? workbook.Sheets.Items[0] : null;
        }

        public void PrintOut(object From = null, object To = null, object Copies = null, object Preview = null, object ActivePrinter = null, object PrintToFile = null, object Collate = null, object PrToFileName = null)
        {
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook workbook) : base(workbook)
        {
        }
    }

    /// <summary>A block of cells; its settings are held but show nowhere.</summary>
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly Borders borders = new Borders();
        private readonly Font font = new Font();

        internal Range(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        internal _Worksheet Sheet { get { return sheet; } }

        public Range this[object RowIndex]
        {
            get { return new Range(sheet); }
        }

        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet); }
        }

        public Borders Borders { get { return borders; } }

        public Font Font { get { return font; } }

        public object Formula { get; set; }

        public object RowHeight { get; set; }

        public object ColumnWidth { get; set; }

        public object HorizontalAlignment { get; set; }

        public object VerticalAlignment { get; set; }

        public object Select()
        {
            sheet.Activate();
            sheet.Application.Selection = this;
            return true;
        }

        public object Copy(object Destination = null)
        {
            return true;
        }

        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks = null, object Transpose = null)
        {
            return true;
        }

        public object Delete(object Shift = null)
        {
            return true;
        }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> items = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border border;
                if (!items.TryGetValue(Index, out border))
                {
                    border = new Border();
                    items.Add(Index, border);
                }
                return border;
            }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }

        public object Weight { get; set; }
    }

    public class Font
    {
        public object Name { get; set; }

        public object Bold { get; set; }

        public object Underline { get; set; }
    }

    public class HPageBreaks
    {
        public object Add(object Before)
        {
            return Before;
        }
    }
}
