/*
 * Holds one section's text settings, optional line and token arrays, and 256 indexed value slots.
 * The constructor allocates the value array before calling Reset, which clears the slots in place
 * and sets lines and tokens back to null. ImportBase's Update overloads take sections of this
 * type, singly or in an array.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Localization;

namespace App.Controls;

public class SectionDef {

protected string key;
protected string group;
protected string header;
protected string footer;
protected string[] lines;
protected string[] tokens;
protected string[] values;
protected string code;

public SectionDef() : base() {
   lines = null;
   tokens = null;
   values = new string[256];
   this.Reset();
} /* constructor New() */

public String Key {
   get {
      String Copy;
      Copy = key;
      return Copy;
   }
   set {
      key = value;
   }
} /* property Key */

public String Group {
   get {
      String Copy;
      Copy = group;
      return Copy;
   }
   set {
      group = value;
   }
} /* property Group */

public String Header {
   get {
      String Copy;
      Copy = header;
      return Copy;
   }
   set {
      header = value;
   }
} /* property Header */

public String Footer {
   get {
      String Copy;
      Copy = footer;
      return Copy;
   }
   set {
      footer = value;
   }
} /* property Footer */

/// <summary>
/// The getter returns the stored array itself, so changing its elements changes this section; it is
/// null until set.
/// </summary>
public string[] Lines {
   get {
      string[] Copy;
      Copy = lines;
      return Copy;
   }
   set {
      lines = value;
   }
} /* property Lines */

public string[] Tokens {
   get {
      string[] Copy;
      Copy = tokens;
      return Copy;
   }
   set {
      tokens = value;
   }
} /* property Tokens */

/// <summary>
/// n must be 0 to 255, or IndexOutOfRangeException is thrown; an unset slot returns null.
/// </summary>
public string ValueAt(int n) {
   string Copy;
   Copy = values[n];
   return Copy;
} /* function ValueAt */

public void SetValueAt(int n, string value) {
   values[n] = value;
} /* procedure SetValueAt */

public String Code {
   get {
      String Copy;
      Copy = code;
      return Copy;
   }
   set {
      code = value;
   }
} /* property Code */

public void Reset() {
   key = StringTable.GetText4();
   group = StringTable.GetText4();
   header = StringTable.GetText4();
   footer = StringTable.GetText4();
   lines = null;
   tokens = null;
   int i;
   i = 0;
   // The 255 bound matches the 256-slot array from the constructor; slots are set to null, and the
   // array itself is kept.
   do {
      values[i] = null;
      i = checked(i + 1);
   } while (i <= 255);
   code = StringTable.GetText4();
} /* procedure Reset */

} /* class SectionDef */
