using System;
using Localization;

namespace App.Controls;

/// <summary>
/// Holds a column description. Length and decimals are kept as text, not numbers, so callers parse
/// them when needed.
/// </summary>
public class ColumnDef {

public enum ColumnKind {
Unset, Alternate, Marked
}

protected ColumnKind kind;
protected string name;
protected string type;
protected string length;
protected string decimals;
protected string format;

/// <summary>
/// This sets the same values as Reset. Both places must change together if a default changes.
/// </summary>
public ColumnDef() : base() {
   kind = ColumnKind.Unset;
   name = StringTable.GetText4();
   type = StringTable.GetText4();
   length = StringTable.GetText4();
   decimals = StringTable.GetText4();
   format = StringTable.GetText4();
} /* constructor New() */

public ColumnKind Kind() {
      ColumnKind Copy;
      Copy = kind;
      return Copy;
   }

public void Kind(ColumnKind value) {
      kind = value;
   } /* property Kind */

public string Name() {
      string Copy;
      Copy = name;
      return Copy;
   }

public void Name(string value) {
      name = value;
   } /* property Name */

public string Type() {
      string Copy;
      Copy = type;
      return Copy;
   }

public void Type(string value) {
      type = value;
   } /* property Type */

public string Length() {
      string Copy;
      Copy = length;
      return Copy;
   }

public void Length(string value) {
      length = value;
   } /* property Length */

public string Decimals() {
      string Copy;
      Copy = decimals;
      return Copy;
   }

public void Decimals(string value) {
      decimals = value;
   } /* property Decimals */

public string Format() {
      string Copy;
      Copy = format;
      return Copy;
   }

public void Format(string value) {
      format = value;
   } /* property Format */

/// <summary>
/// Returns every field to its constructed state, with the kind set back to Unset.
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
