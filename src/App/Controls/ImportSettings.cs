/*
 * Holds one import's file settings: directory, path, filter, a Level used as mode, and a start row
 * and a row step, all stored as set with no checks. The constructor calls Reset, so a new instance
 * and a reset one hold the same values, and ImportBase.AddColumns takes these objects in an array
 * or a list.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Localization;

namespace App.Controls;

public class ImportSettings {

protected string directory;
protected string filePath;
protected string filter;
protected ImportBase.Level mode;
protected int rowStep;
protected int startRow;

public ImportSettings() : base() {
   this.Reset();
} /* constructor New() */

public String FilePath {
   get {
      String Copy;
      Copy = filePath;
      return Copy;
   }
   set {
      filePath = value;
   }
} /* property FilePath */

public String Directory {
   get {
      String Copy;
      Copy = directory;
      return Copy;
   }
   set {
      directory = value;
   }
} /* property Directory */

public int StartRow {
   get {
      int Copy;
      Copy = startRow;
      return Copy;
   }
   set {
      startRow = value;
   }
} /* property StartRow */

public int RowStep {
   get {
      int Copy;
      Copy = rowStep;
      return Copy;
   }
   set {
      rowStep = value;
   }
} /* property RowStep */

public ImportBase.Level Mode {
   get {
      ImportBase.Level Copy;
      Copy = mode;
      return Copy;
   }
   set {
      mode = value;
   }
} /* property Mode */

public String Filter {
   get {
      String Copy;
      Copy = filter;
      return Copy;
   }
   set {
      filter = value;
   }
} /* property Filter */

/// <summary>
/// Mode starts at Level1, the member also named Varchar, because 0 is not a Level member; row step
/// 1 and start row 0 follow.
/// </summary>
public void Reset() {
   directory = StringTable.GetText4();
   filePath = StringTable.GetText4();
   filter = StringTable.GetText4();
   mode = ImportBase.Level.Level1;
   rowStep = 1;
   startRow = 0;
} /* procedure Reset */

} /* class ImportSettings */
