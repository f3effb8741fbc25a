/*
 * Merges other Word files into a main document as embedded chunks, fills bookmarks with styled
 * text, and sets table cell borders, all through the Open XML SDK. AttachmentItem names one file
 * to merge and whether a page break comes before it. ChunkRegistry maps bookmark names, matched
 * without regard to case, to ChunkEntry text and TextStyle formatting, which
 * ApplyBookmarkStylesWithProgress turns into run properties. The progress variants report a share
 * of a caller-given range to a BackgroundWorker after each step and return false once cancellation
 * is pending. A separate helper replaces one entry in a zip archive through Ionic.Zip.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using System.ComponentModel;

namespace App.Controls
{
   public class WordDocumentHelper
   {
      /// <summary>
      /// One file to merge into a document, with a flag saying whether a page break is placed
      /// before its content.
      /// </summary>
      public class AttachmentItem
      {
         string path;
         bool pageBreak;

         public AttachmentItem(string filePath, bool insertPageBreak)
         {
            path = Localization.StringTable.GetText4();
            pageBreak = false;

            path = filePath;
            pageBreak = insertPageBreak;
         }

         public string GetPath() { return path; }
         public void SetPath(string value) { path = value; }
         public bool GetPageBreak() { return pageBreak; }
         public void SetPageBreak(bool value) { pageBreak = value; }
      }

      /// <summary>
      /// Keeps two parallel lists: keys holds the upper-cased names and entries holds the matching
      /// ChunkEntry at the same index. Only RegisterEntry and Clear change the lists, and both
      /// change the two lists together, so they stay the same length. A duplicate name is added
      /// again, but lookups use the first match, so the earlier entry wins.
      /// </summary>
      public class ChunkRegistry
      {
         List<string> keys;
         List<ChunkEntry> entries;

         public ChunkRegistry()
         {
            keys = new List<string>();
            entries = new List<ChunkEntry>();
         }

         /// <summary>
         /// Entries registered here are disabled, so the bookmark's existing content is kept and
         /// the new run is inserted in front of it.
         /// </summary>
         public void Register(string name, string text, TextStyle style)
         {
            RegisterEntry(name, text, style, false);
         }

         public void RegisterEntry(string name, string text, TextStyle style, bool isEnabled)
         {
            // A null name throws NullReferenceException at ToUpper before either list is changed.
            keys.Add(name.ToUpper());
            entries.Add(new ChunkEntry(name, text, style, isEnabled));
         }

         public void Clear()
         {
            keys.Clear();
            entries.Clear();
         }

         /// <summary>
         /// Returns null for an unknown name. For example, after Register("Title", ...),
         /// Find("title") matches because both names become "TITLE".
         /// </summary>
         public ChunkEntry Find(string name)
         {
            if (keys.Contains(name.ToUpper()) == true)
            {
               return entries[keys.IndexOf(name.ToUpper())];
            }
            else
            {
               return null;
            }
         }

         /// <summary>
         /// Gives the zero-based registration position of the name, or -1 when it is absent.
         /// </summary>
         public int IndexOf(string name)
         {
            if (keys.Contains(name.ToUpper()) == true)
            {
               return keys.IndexOf(name.ToUpper());
            }
            else
            {
               return -1;
            }
         }
      }

      /// <summary>
      /// Text and formatting for one bookmark. The enabled flag decides whether whatever sits
      /// between the bookmark's start and end is deleted before the new text goes in.
      /// </summary>
      public class ChunkEntry
      {
         string name;
         string text;
         TextStyle style;
         bool isEnabled;

         public ChunkEntry(string entryName, string entryText, TextStyle entryStyle, bool enabled)
         {
            name = Localization.StringTable.GetText4();
            text = Localization.StringTable.GetText4();
            style = null;
            isEnabled = false;

            name = entryName;
            text = entryText;
            style = entryStyle;
            isEnabled = enabled;
         }

         public string GetName() { return name; }
         public void SetName(string value) { name = value; }
         public string GetText() { return text; }
         public void SetText(string value) { text = value; }
         public TextStyle GetStyle() { return style; }
         public void SetStyle(TextStyle value) { style = value; }
         public bool GetIsEnabled() { return isEnabled; }
         public void SetIsEnabled(bool value) { isEnabled = value; }
      }

      /// <summary>
      /// Run formatting for bookmark text. The font size is in points and is doubled into Word's
      /// half-point units when it is applied. The colour is a hex string written as-is into the run
      /// colour value, and it defaults to "000000".
      /// </summary>
      public class TextStyle
      {
         string fontName;
         decimal fontSize;
         string colorHex;
         bool bold;
         bool italic;
         UnderlineStyle underline;
         bool strike;

         public TextStyle(string font, decimal size, string color = "000000", bool isBold = false, bool isItalic = false, UnderlineStyle underlineStyle = UnderlineStyle.None, bool isStrike = false)
         {
            fontName = Localization.StringTable.GetText4();
            fontSize = 0;
            colorHex = Localization.StringTable.GetText4();
            bold = false;
            italic = false;
            strike = false;

            fontName = font;
            fontSize = size;
            colorHex = color;
            bold = isBold;
            italic = isItalic;
            underline = underlineStyle;
            strike = isStrike;
         }

         public string GetFontName() { return fontName; }
         public void SetFontName(string value) { fontName = value; }
         public decimal GetFontSize() { return fontSize; }
         public void SetFontSize(decimal value) { fontSize = value; }
         public string GetColorHex() { return colorHex; }
         public void SetColorHex(string value) { colorHex = value; }
         public bool GetBold() { return bold; }
         public void SetBold(bool value) { bold = value; }
         public bool GetItalic() { return italic; }
         public void SetItalic(bool value) { italic = value; }
         public UnderlineStyle GetUnderline() { return underline; }
         public void SetUnderline(UnderlineStyle value) { underline = value; }
         public bool GetStrike() { return strike; }
         public void SetStrike(bool value) { strike = value; }
      }

      /// <summary>
      /// Mapped case by case onto the SDK's UnderlineValues in ApplyBookmarkStylesWithProgress.
      /// </summary>
      public enum UnderlineStyle
      {
         None = 0,
         Single = 1,
         Double = 2
      }

      /// <summary>
      /// Opens the document once, adds every item, and saves once at the end, so nothing is written
      /// if any file fails to open. Each item becomes an AlternativeFormatImportPart filled with
      /// the file's bytes, plus an AltChunk in the body that points to that part by id.
      /// </summary>
      public static void AppendFilesToDocument(string documentPath, List<AttachmentItem> items)
      {
         using (WordprocessingDocument document =
             WordprocessingDocument.Open(documentPath, true))
         {
            MainDocumentPart mainPart = document.MainDocumentPart;

            // An empty list adds nothing, but the document is still saved.
            for (int index = 0; index <= items.Count - 1; index++)
            {
               if (items[index].GetPageBreak() == true)
               {
                  Break pageBreak = new Break();
                  pageBreak.Type = BreakValues.Page;

                  // The page break is appended to the body inside a run and paragraph, as in
                  // AppendFilesWithProgress.
                  mainPart.Document.Body.Append(new Paragraph(new Run(pageBreak)));

                  // An extra empty paragraph follows the break paragraph, so this method adds one
                  // more paragraph per break than AppendFilesWithProgress does.
                  Paragraph paragraph = new Paragraph();
                  mainPart.Document.Body.Append(paragraph);
               }

               // A fresh token per chunk keeps part ids distinct across calls on the same
               // document.
               string chunkId = Localization.StringTable.CachedString230() + Utilities.CreateToken();
               // The part is registered under chunkId, and AltChunk.Id is given the same string,
               // which is how the body element finds its content.
               AlternativeFormatImportPart chunkPart = mainPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, chunkId);
               // FileMode.Open throws when the file does not exist; the using blocks then dispose
               // the stream and the document without saving.
               using (FileStream stream = File.Open(items[index].GetPath(), FileMode.Open))
               {
                  chunkPart.FeedData(stream);
               }

               AltChunk altChunk = new AltChunk();
               altChunk.Id = chunkId;

               mainPart.Document.Body.Append(altChunk);
            }

            mainPart.Document.Save();
         }
      }

      /// <summary>
      /// Opens, changes, saves and closes the document once per item, so each merged file is
      /// written to disk before progress is reported. Cancellation is checked only after an item is
      /// saved, so the items already merged stay in the file when the method returns false.
      /// </summary>
      public static bool AppendFilesWithProgress(string documentPath, List<AttachmentItem> items, int progressStart, int progressRange, BackgroundWorker worker = null)
      {
         for (int index = 0; index <= items.Count - 1; index++)
         {
            // Each pass works on a freshly opened copy that includes the chunks saved by earlier
            // passes.
            WordprocessingDocument document = WordprocessingDocument.Open(documentPath, true);

            if (items[index].GetPageBreak() == true)
            {
               Break pageBreak = new Break();
               pageBreak.Type = BreakValues.Page;

               Paragraph paragraph = new Paragraph(new Run(pageBreak));

               // Places the break paragraph after the body's current last child. Last() throws
               // InvalidOperationException when the body has no children.
               document.MainDocumentPart.Document.Body.InsertAfter(paragraph, document.MainDocumentPart.Document.Body.Last());
            }

            // A fresh token per chunk keeps part ids distinct across calls on the same document.
            string chunkId = Localization.StringTable.CachedString231() + Utilities.CreateToken();
            AlternativeFormatImportPart chunkPart = document.MainDocumentPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, chunkId);
            // The stream is closed by hand after FeedData has copied its bytes into the part.
            FileStream stream = File.Open(items[index].GetPath(), FileMode.Open);

            chunkPart.FeedData(stream);
            stream.Close();

            AltChunk altChunk = new AltChunk();
            altChunk.Id = chunkId;

            document.MainDocumentPart.Document.Body.InsertAfter(altChunk, document.MainDocumentPart.Document.Body.Last());

            document.Save();
            document.Close();

            // Without a worker, the loop never checks for cancellation, reports nothing, and
            // always returns true.
            if (worker != null)
            {
               if (worker.CancellationPending == true)
               {
                  return false;
               }

               // Example: with start 10, range 40 and 4 items, the second item reports 10 +
               // round(0.5 * 40) = 30 and the last reports 50. Math.Round rounds halves to even by
               // default, so 2.5 becomes 2.
               worker.ReportProgress(progressStart + (int)Math.Round(((double)(index + 1) / (double)items.Count) * progressRange));
            }
         }

         return true;
      }

      /// <summary>
      /// Opens a fixed document path taken from the string table. It clears all four borders of the
      /// first cell in the first row of the body's third top-level table, then rewrites the first
      /// text of that cell and saves.
      /// </summary>
      public static void FormatHeaderCell()
      {
         string documentPath = Localization.StringTable.CachedString232();

         WordprocessingDocument document = WordprocessingDocument.Open(documentPath, true);
         MainDocumentPart mainPart = document.MainDocumentPart;
         // Index 2 is the third table directly under the body; tables nested inside other tables
         // are not counted. With fewer tables, table is null and the next line throws.
         Table table = mainPart.Document.Body.Elements<Table>().ElementAtOrDefault(2);
         TableRow row = table.Elements<TableRow>().ElementAt(0);
         TableCell cell = row.Elements<TableCell>().ElementAt(0);
         Paragraph paragraph = cell.Elements<Paragraph>().ElementAt(0);

         TableCellProperties cellProperties = new TableCellProperties();
         TableCellBorders borders = new TableCellBorders();
         TopBorder topBorder = new TopBorder();
         topBorder.Val = BorderValues.None;
         borders.Append(topBorder);
         BottomBorder bottomBorder = new BottomBorder();
         bottomBorder.Val = BorderValues.None;
         borders.Append(bottomBorder);
         LeftBorder leftBorder = new LeftBorder();
         leftBorder.Val = BorderValues.None;
         borders.Append(leftBorder);
         RightBorder rightBorder = new RightBorder();
         rightBorder.Val = BorderValues.None;
         borders.Append(rightBorder);
         cellProperties.Append(borders);
         // The borders go into the cell's existing properties when there are any; otherwise the
         // new properties are placed first in the cell.
         if (cell.TableCellProperties == null)
         {
            cell.PrependChild(cellProperties);
         }
         else
         {
            // An Open XML element can have only one parent, so borders is detached from the new,
            // unused properties before it is attached to the cell's existing ones. Assigning it
            // replaces any borders element already there.
            borders.Remove();
            cell.TableCellProperties.TableCellBorders = borders;
         }

         // Prepending the cell properties does not change which paragraph comes first, so this
         // finds the same paragraph again.
         paragraph = cell.Elements<Paragraph>().ElementAt(0);
         Run run = paragraph.Elements<Run>().ElementAt(0);
         Text text = run.Elements<Text>().ElementAt(0);
         // Only the first Text of the first run is replaced; any other runs in the paragraph keep
         // their text.
         text.Text = Localization.StringTable.CachedString233();

         document.Save();
         document.Close();
      }

      /// <summary>
      /// UpdateFile adds the file to the archive, or replaces an entry of the same name, under the
      /// directory path given by the string table. Save then writes the archive back to
      /// archivePath.
      /// </summary>
      public static void ReplaceZipEntry(string archivePath, string filePath)
      {
         ZipFile archive = ZipFile.Read(archivePath);
         archive.UpdateFile(filePath, Localization.StringTable.CachedString234());
         archive.Save();
      }

      /// <summary>
      /// Zero start and range with no worker, so nothing is reported and the always-true result is
      /// ignored.
      /// </summary>
      public static void ApplyBookmarkStyles(ChunkRegistry registry, WordprocessingDocument document)
      {
         ApplyBookmarkStylesWithProgress(registry, document, 0, 0);
      }

      /// <summary>
      /// Uses up every bookmark in the body. Each pass handles the first BookmarkStart still
      /// present, then removes it along with the first BookmarkEnd. Descendants is evaluated
      /// lazily, so each ElementAtOrDefault(0) walks the tree again and sees the current first
      /// element. total is counted before any removal and serves as the progress denominator.
      /// </summary>
      public static bool ApplyBookmarkStylesWithProgress(ChunkRegistry registry, WordprocessingDocument document, int progressStart, int progressRange, BackgroundWorker worker = null)
      {
         var bookmarkStarts = document.MainDocumentPart.Document.Body.Descendants<BookmarkStart>();
         var bookmarkEnds = document.MainDocumentPart.Document.Body.Descendants<BookmarkEnd>();

         int total = bookmarkStarts.Count();

         // index only counts passes for progress. The loop ends when no BookmarkStart remains.
         for (int index = 0; bookmarkStarts.Count() > 0; index++)
         {
            // A bookmark with no registered entry gets no text, but its markers are still removed
            // below.
            if (registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name) != null)
            {
               if (registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetIsEnabled() == true)
               {
                  // When the entry is enabled, every sibling between the start and the next
                  // BookmarkEnd is deleted, clearing the bookmark's old content before the new run
                  // goes in. If no BookmarkEnd follows among the siblings, the loop stops after
                  // the last sibling.
                  while (bookmarkStarts.ElementAtOrDefault(0).NextSibling() != null && bookmarkStarts.ElementAtOrDefault(0).NextSibling() as BookmarkEnd == null)
                  {
                     // Deletes the sibling right after the start each time, so the next sibling
                     // moves up until a BookmarkEnd or the end of the parent is reached.
                     bookmarkStarts.ElementAtOrDefault(0).NextSibling<DocumentFormat.OpenXml.OpenXmlElement>().Remove();
                  }
               }

               RunFonts runFonts = new RunFonts();
               // Only the Ascii font slot is set; the other font slots are left unspecified.
               runFonts.Ascii = registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetFontName();
               FontSize fontSize = new FontSize();
               // Conversion.Int rounds down, so 10.5 points becomes 21 half-points and 11.25
               // becomes floor(22.5) = 22.
               fontSize.Val = Microsoft.VisualBasic.Conversion.Int((registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetFontSize() * 2)).ToString();
               Color color = new Color();
               color.Val = registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetColorHex();
               Bold bold = new Bold();
               bold.Val = registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetBold();
               Italic italic = new Italic();
               italic.Val = registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetItalic();
               Underline underline = new Underline();

               // The switch only sets Val for the three enum members. Any other value leaves the
               // underline element without one.
               switch (registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetUnderline())
               {
                  case UnderlineStyle.None:
                     underline.Val = UnderlineValues.None;
                     break;

                  case UnderlineStyle.Single:
                     underline.Val = UnderlineValues.Single;
                     break;

                  case UnderlineStyle.Double:
                     underline.Val = UnderlineValues.Double;
                     break;
               }

               Strike strike = new Strike();
               strike.Val = registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetStyle().GetStrike();

               RunProperties runProperties = new RunProperties();
               runProperties.RunFonts = runFonts;
               runProperties.FontSize = fontSize;
               runProperties.Color = color;
               runProperties.Bold = bold;
               runProperties.Italic = italic;
               runProperties.Underline = underline;
               runProperties.Strike = strike;

               Text text = new Text(registry.Find(bookmarkStarts.ElementAtOrDefault(0).Name).GetText());
               Run run = new Run(text);
               // Run properties must be the run's first child, so they are prepended in front of
               // the text.
               run.PrependChild(runProperties);

               // The run sits directly after the start marker. For a disabled entry, the
               // bookmark's old content follows the new run.
               bookmarkStarts.ElementAtOrDefault(0).InsertAfterSelf(run);
            }

            // The markers are removed, so the bookmark names are gone afterwards and a second call
            // finds nothing to fill.
            bookmarkStarts.ElementAtOrDefault(0).Remove();
            bookmarkEnds.ElementAtOrDefault(0).Remove();

            if (worker != null)
            {
               if (worker.CancellationPending == true)
               {
                  return false;
               }

               // total is at least one here, because the loop body only runs while a BookmarkStart
               // exists.
               worker.ReportProgress(progressStart + (int)Math.Round(((double)(index + 1) / (double)total) * progressRange));
            }
         }

         return true;
      }

      /// <summary>
      /// Indexes are zero-based, and tableIndex counts only the body's top-level tables. Every side
      /// whose flag is set gets the same borderValue. When the cell already has properties, its
      /// whole borders element is replaced, so sides not flagged lose their earlier settings. The
      /// document is not saved here; the caller must save it.
      /// </summary>
      public static void SetTableCellBorders(WordprocessingDocument document, int tableIndex, int rowIndex, int cellIndex, BorderValues borderValue, bool top, bool bottom, bool left, bool right, bool insideVertical, bool insideHorizontal)
      {
         MainDocumentPart mainPart = document.MainDocumentPart;
         Table table = mainPart.Document.Body.Elements<Table>().ElementAtOrDefault(tableIndex);
         TableRow row = table.Elements<TableRow>().ElementAt(rowIndex);
         TableCell cell = row.Elements<TableCell>().ElementAt(cellIndex);
         TableCellProperties cellProperties = new TableCellProperties();
         TableCellBorders borders = new TableCellBorders();

         if (top == true)
         {
            TopBorder topBorder = new TopBorder();
            topBorder.Val = borderValue;
            borders.Append(topBorder);
         }
         if (bottom == true)
         {
            BottomBorder bottomBorder = new BottomBorder();
            bottomBorder.Val = borderValue;
            borders.Append(bottomBorder);
         }
         if (left == true)
         {
            LeftBorder leftBorder = new LeftBorder();
            leftBorder.Val = borderValue;
            borders.Append(leftBorder);
         }
         if (right == true)
         {
            RightBorder rightBorder = new RightBorder();
            rightBorder.Val = borderValue;
            borders.Append(rightBorder);
         }
         if (insideVertical == true)
         {
            InsideVerticalBorder verticalBorder = new InsideVerticalBorder();
            verticalBorder.Val = borderValue;
            borders.Append(verticalBorder);
         }
         if (insideHorizontal == true)
         {
            InsideHorizontalBorder horizontalBorder = new InsideHorizontalBorder();
            horizontalBorder.Val = borderValue;
            borders.Append(horizontalBorder);
         }

         // When no flag is set, an empty borders element is still attached to the cell.
         cellProperties.Append(borders);
         // The borders go into the cell's existing properties when there are any; otherwise the
         // new properties are placed first in the cell.
         if (cell.TableCellProperties == null)
         {
            cell.PrependChild(cellProperties);
         }
         else
         {
            borders.Remove();
            cell.TableCellProperties.TableCellBorders = borders;
         }
      }
   }
}
