/*
 * Holds one column's descriptor: a kind from ColumnKind and five text settings (name, type,
 * length, decimals, format), all stored as set with no checks. The constructor and Reset assign
 * the same starting values, so a reset instance matches a new one.
 */
using System;
using Localization;

namespace App.Controls;

public class ColumnDef {

/// <summary>
/// Unset is 0, so default(ColumnKind), a new instance and a reset one all read as Unset.
/// </summary>
public enum ColumnKind {
Unset, Alternate, Marked
}

protected ColumnKind kind;
protected string name;
protected string type;
/// <summary>
/// Length and decimals are kept as strings, so setting them does no numeric or range check.
/// </summary>
protected string length;
protected string decimals;
protected string format;

public ColumnDef() : base() {
   kind = ColumnKind.Unset;
   name = StringTable.GetText4();
   type = StringTable.GetText4();
   length = StringTable.GetText4();
   decimals = StringTable.GetText4();
   format = StringTable.GetText4();
} /* constructor New() */

public ColumnKind Kind {
   get {
      ColumnKind Copy;
      Copy = kind;
      return Copy;
   }
   set {
      kind = value;
   }
} /* property Kind */

public string Name {
   get {
      string Copy;
      Copy = name;
      return Copy;
   }
   set {
      name = value;
   }
} /* property Name */

public string Type {
   get {
      string Copy;
      Copy = type;
      return Copy;
   }
   set {
      type = value;
   }
} /* property Type */

public string Length {
   get {
      string Copy;
      Copy = length;
      return Copy;
   }
   set {
      length = value;
   }
} /* property Length */

public string Decimals {
   get {
      string Copy;
      Copy = decimals;
      return Copy;
   }
   set {
      decimals = value;
   }
} /* property Decimals */

public string Format {
   get {
      string Copy;
      Copy = format;
      return Copy;
   }
   set {
      format = value;
   }
} /* property Format */

/// <summary>
/// Mirrors the constructor field by field; a field added to one and not the other makes reset
/// instances differ from new ones.
/// </summary>
public void Reset() {
   kind = ColumnKind.Unset;
   name = StringTable.GetText4();
   type = StringTable.GetText4();
   length = StringTable.GetText4();
   decimals = StringTable.GetText4();
   format = StringTable.GetText4();
} /* procedure Reset */

} /* class ColumnDef */
