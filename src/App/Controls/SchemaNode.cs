/*
 * Describes one node of a tree: text settings, 256 ColumnDef slots, 256 child slots each with a
 * matching flag, a parent link and an optional StreamWriter. The arrays are allocated once in the
 * constructor and Reset clears them in place, so one instance can be reused. ImportBase's scalar,
 * query, insert and create-table members take nodes of this type.
 */
using System.IO;
using Microsoft.VisualBasic;
using Localization;

namespace App.Controls;

public class SchemaNode {

protected bool flagged;
protected string name;
protected SchemaNode parent;
protected string title;
protected string description;
protected string note;
protected string label;
protected ColumnDef[] columns;
protected string alias;
protected string source;
protected string target;
protected string mapping;
protected int width;
protected int precision;
protected SchemaNode[] children;
protected bool[] flags;
protected string format;
protected int order;
protected int offset;
protected string pattern;
protected string destination;
protected StreamWriter writer;

public SchemaNode() : base() {
   // The arrays must exist before Reset runs, since Reset writes every slot; calling Reset first
   // would throw NullReferenceException.
   columns = new ColumnDef[256];
   children = new SchemaNode[256];
   flags = new bool[256];
   this.Reset();
} /* constructor New() */

public bool Flagged {
   get {
      bool Copy;
      Copy = flagged;
      return Copy;
   }
   set {
      flagged = value;
   }
} /* property Flagged */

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

/// <summary>
/// Not set by SetChildAt; linking a child to this node needs both SetChildAt here and Parent on the
/// child.
/// </summary>
public SchemaNode Parent {
   get {
      SchemaNode Copy;
      Copy = parent;
      return Copy;
   }
   set {
      parent = value;
   }
} /* property Parent */

public string Title {
   get {
      string Copy;
      Copy = title;
      return Copy;
   }
   set {
      title = value;
   }
} /* property Title */

public string Description {
   get {
      string Copy;
      Copy = description;
      return Copy;
   }
   set {
      description = value;
   }
} /* property Description */

public string Note {
   get {
      string Copy;
      Copy = note;
      return Copy;
   }
   set {
      note = value;
   }
} /* property Note */

public string Label {
   get {
      string Copy;
      Copy = label;
      return Copy;
   }
   set {
      label = value;
   }
} /* property Label */

/// <summary>
/// Slots run 0 to 255; any other n throws IndexOutOfRangeException, and an empty slot returns null.
/// </summary>
public ColumnDef ColumnAt(int n) {
   ColumnDef Copy;
   Copy = columns[n];
   return Copy;
} /* function ColumnAt */

/// <summary>
/// Stores the reference itself, so later changes to value show through this node.
/// </summary>
public void SetColumnAt(int n, ColumnDef value) {
   columns[n] = value;
} /* procedure SetColumnAt */

public string Alias {
   get {
      string Copy;
      Copy = alias;
      return Copy;
   }
   set {
      alias = value;
   }
} /* property Alias */

public string Source {
   get {
      string Copy;
      Copy = source;
      return Copy;
   }
   set {
      source = value;
   }
} /* property Source */

public string Target {
   get {
      string Copy;
      Copy = target;
      return Copy;
   }
   set {
      target = value;
   }
} /* property Target */

public string Mapping {
   get {
      string Copy;
      Copy = mapping;
      return Copy;
   }
   set {
      mapping = value;
   }
} /* property Mapping */

public int Width {
   get {
      int Copy;
      Copy = width;
      return Copy;
   }
   set {
      width = value;
   }
} /* property Width */

public int Precision {
   get {
      int Copy;
      Copy = precision;
      return Copy;
   }
   set {
      precision = value;
   }
} /* property Precision */

public SchemaNode ChildAt(int n) {
   SchemaNode Copy;
   Copy = children[n];
   return Copy;
} /* function ChildAt */

/// <summary>
/// Only the slot changes; the child's Parent is left as it was, and any node previously in the slot
/// is dropped without being reset.
/// </summary>
public void SetChildAt(int n, SchemaNode value) {
   children[n] = value;
} /* procedure SetChildAt */

/// <summary>
/// Flags are indexed like children but kept apart from them; after Reset every flag is true,
/// whether or not a child fills that slot.
/// </summary>
public bool FlagAt(int n) {
   bool Copy;
   Copy = flags[n];
   return Copy;
} /* function FlagAt */

public void SetFlagAt(int n, bool value) {
   flags[n] = value;
} /* procedure SetFlagAt */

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

public int Order {
   get {
      int Copy;
      Copy = order;
      return Copy;
   }
   set {
      order = value;
   }
} /* property Order */

public int Offset {
   get {
      int Copy;
      Copy = offset;
      return Copy;
   }
   set {
      offset = value;
   }
} /* property Offset */

public string Pattern {
   get {
      string Copy;
      Copy = pattern;
      return Copy;
   }
   set {
      pattern = value;
   }
} /* property Pattern */

public string Destination {
   get {
      string Copy;
      Copy = destination;
      return Copy;
   }
   set {
      destination = value;
   }
} /* property Destination */

/// <summary>
/// The node only holds the reference; Reset sets it to null without closing or disposing it, so
/// whoever opened the writer must close it.
/// </summary>
public StreamWriter Writer {
   get {
      StreamWriter Copy;
      Copy = writer;
      return Copy;
   }
   set {
      writer = value;
   }
} /* property Writer */

/// <summary>
/// Child nodes are unlinked, not reset, and the arrays are cleared in place rather than replaced.
/// </summary>
public void Reset() {
   flagged = false;
   name = StringTable.GetText4();
   parent = null;
   title = StringTable.GetText4();
   description = StringTable.GetText4();
   note = StringTable.GetText4();
   label = StringTable.GetText4();
   int i;
   i = 0;
   // The do-while runs for 0 through 255; the literal bound matches the 256-slot arrays from the
   // constructor, so a change to the array size needs a change here too.
   do {
      columns[i] = null;
      i = checked(i + 1);
   } while (i <= 255);
   alias = StringTable.GetText4();
   source = StringTable.GetText4();
   target = StringTable.GetText4();
   mapping = StringTable.GetText4();
   width = 0;
   precision = 0;
   i = 0;
   do {
      children[i] = null;
      // Flags become true, not false, so after Reset every FlagAt call returns true.
      flags[i] = true;
      i = checked(i + 1);
   } while (i <= 255);
   format = StringTable.GetText4();
   order = 0;
   offset = 0;
   pattern = StringTable.GetText4();
   destination = StringTable.GetText4();
   writer = null;
} /* procedure Reset */

} /* class SchemaNode */
