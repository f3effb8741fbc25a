using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.Controls
{
	// Callers use these classes' properties both as properties (node.Title = x) and as methods
	// (node.Title(x), node.Title()). C# does not allow a property and a method of one name in one
	// class, so each class derives from one of the classes below, whose methods of those names pass
	// straight on to the property; both forms reach the one implementation.

	public class SchemaNodeAccessors
	{
		public string Alias() { return ((SchemaNode)this).Alias; }

		public void Alias(string value) { ((SchemaNode)this).Alias = value; }

		public string Description() { return ((SchemaNode)this).Description; }

		public void Description(string value) { ((SchemaNode)this).Description = value; }

		public string Destination() { return ((SchemaNode)this).Destination; }

		public void Destination(string value) { ((SchemaNode)this).Destination = value; }

		public bool Flagged() { return ((SchemaNode)this).Flagged; }

		public void Flagged(bool value) { ((SchemaNode)this).Flagged = value; }

		public string Format() { return ((SchemaNode)this).Format; }

		public void Format(string value) { ((SchemaNode)this).Format = value; }

		public string Label() { return ((SchemaNode)this).Label; }

		public void Label(string value) { ((SchemaNode)this).Label = value; }

		public string Mapping() { return ((SchemaNode)this).Mapping; }

		public void Mapping(string value) { ((SchemaNode)this).Mapping = value; }

		public string Name() { return ((SchemaNode)this).Name; }

		public void Name(string value) { ((SchemaNode)this).Name = value; }

		public string Note() { return ((SchemaNode)this).Note; }

		public void Note(string value) { ((SchemaNode)this).Note = value; }

		public int Offset() { return ((SchemaNode)this).Offset; }

		public void Offset(int value) { ((SchemaNode)this).Offset = value; }

		public int Order() { return ((SchemaNode)this).Order; }

		public void Order(int value) { ((SchemaNode)this).Order = value; }

		public SchemaNode Parent() { return ((SchemaNode)this).Parent; }

		public string Pattern() { return ((SchemaNode)this).Pattern; }

		public int Precision() { return ((SchemaNode)this).Precision; }

		public void Precision(int value) { ((SchemaNode)this).Precision = value; }

		public string Source() { return ((SchemaNode)this).Source; }

		public void Source(string value) { ((SchemaNode)this).Source = value; }

		public string Target() { return ((SchemaNode)this).Target; }

		public void Target(string value) { ((SchemaNode)this).Target = value; }

		public string Title() { return ((SchemaNode)this).Title; }

		public void Title(string value) { ((SchemaNode)this).Title = value; }

		public int Width() { return ((SchemaNode)this).Width; }

		public void Width(int value) { ((SchemaNode)this).Width = value; }

		public StreamWriter Writer() { return ((SchemaNode)this).Writer; }

	}

	public class SectionDefAccessors
	{
		public String Code() { return ((SectionDef)this).Code; }

		public void Code(String value) { ((SectionDef)this).Code = value; }

		public String Footer() { return ((SectionDef)this).Footer; }

		public void Footer(String value) { ((SectionDef)this).Footer = value; }

		public String Group() { return ((SectionDef)this).Group; }

		public void Group(String value) { ((SectionDef)this).Group = value; }

		public String Header() { return ((SectionDef)this).Header; }

		public void Header(String value) { ((SectionDef)this).Header = value; }

		public String Key() { return ((SectionDef)this).Key; }

		public void Key(String value) { ((SectionDef)this).Key = value; }

		public string[] Lines() { return ((SectionDef)this).Lines; }

		public void Lines(string[] value) { ((SectionDef)this).Lines = value; }

		public string[] Tokens() { return ((SectionDef)this).Tokens; }

		public void Tokens(string[] value) { ((SectionDef)this).Tokens = value; }
	}

	public class ImportSettingsAccessors
	{
		public String Directory() { return ((ImportSettings)this).Directory; }

		public void Directory(String value) { ((ImportSettings)this).Directory = value; }

		public String FilePath() { return ((ImportSettings)this).FilePath; }

		public void FilePath(String value) { ((ImportSettings)this).FilePath = value; }

		public ImportBase.Level Mode() { return ((ImportSettings)this).Mode; }

		public void Mode(ImportBase.Level value) { ((ImportSettings)this).Mode = value; }

		public int RowStep() { return ((ImportSettings)this).RowStep; }

		public void RowStep(int value) { ((ImportSettings)this).RowStep = value; }

		public int StartRow() { return ((ImportSettings)this).StartRow; }

		public void StartRow(int value) { ((ImportSettings)this).StartRow = value; }
	}

	public class ImportBaseAccessors
	{
		public void BufferSize(int value) { ((ImportBase)this).BufferSize = value; }

		public string Prefix() { return ((ImportBase)this).Prefix; }

		public void Prefix(string value) { ((ImportBase)this).Prefix = value; }

		public string Separator() { return ((ImportBase)this).Separator; }

		public void Separator(string value) { ((ImportBase)this).Separator = value; }

		public bool SkipHeader() { return ((ImportBase)this).SkipHeader; }

		public void SkipHeader(bool value) { ((ImportBase)this).SkipHeader = value; }

		public string Suffix() { return ((ImportBase)this).Suffix; }

		public void Suffix(string value) { ((ImportBase)this).Suffix = value; }

		public string Template() { return ((ImportBase)this).Template; }

		public void Template(string value) { ((ImportBase)this).Template = value; }

		public string Terminator() { return ((ImportBase)this).Terminator; }

		public void Terminator(string value) { ((ImportBase)this).Terminator = value; }
	}

	public class ColumnDefAccessors
	{
		public string Decimals() { return ((ColumnDef)this).Decimals; }

		public void Decimals(string value) { ((ColumnDef)this).Decimals = value; }

		public string Format() { return ((ColumnDef)this).Format; }

		public void Format(string value) { ((ColumnDef)this).Format = value; }

		public ColumnDef.ColumnKind Kind() { return ((ColumnDef)this).Kind; }

		public void Kind(ColumnDef.ColumnKind value) { ((ColumnDef)this).Kind = value; }

		public string Length() { return ((ColumnDef)this).Length; }

		public void Length(string value) { ((ColumnDef)this).Length = value; }

		public string Name() { return ((ColumnDef)this).Name; }

		public void Name(string value) { ((ColumnDef)this).Name = value; }

		public string Type() { return ((ColumnDef)this).Type; }

		public void Type(string value) { ((ColumnDef)this).Type = value; }
	}

	public class CustomTabPageAccessors : TabPage
	{
		public void ContextObject(object value) { ((CustomTabPage)this).ContextObject = value; }

		public void Level(int value) { ((CustomTabPage)this).Level = value; }

		public void Rank(int value) { ((CustomTabPage)this).Rank = value; }

		public void Session(FileDropControl value) { ((CustomTabPage)this).Session = value; }

		public string Title() { return ((CustomTabPage)this).Title; }

		public void Title(string value) { ((CustomTabPage)this).Title = value; }
	}

	public class TabTextInfoAccessors
	{
		public string FullText() { return ((TabTextInfo)this).FullText; }

		public string LineOne() { return ((TabTextInfo)this).LineOne; }

		public string LineTwo() { return ((TabTextInfo)this).LineTwo; }

	}
}

namespace App
{
	public class StyledTextColumn2Accessors : DataGridViewTextBoxColumn
	{
		public void AllowEditing(bool value) { ((StyledTextColumn2)this).AllowEditing = value; }

		public void CellAlignment(DataGridViewContentAlignment value) { ((StyledTextColumn2)this).CellAlignment = value; }

		public void FormatName(string value) { ((StyledTextColumn2)this).FormatName = value; }

		public void HighlightBackColor(Color value) { ((StyledTextColumn2)this).HighlightBackColor = value; }

		public void HighlightForeColor(Color value) { ((StyledTextColumn2)this).HighlightForeColor = value; }

		public void InputCasing(CharacterCasing value) { ((StyledTextColumn2)this).InputCasing = value; }

		public void IsReadOnly(bool value) { ((StyledTextColumn2)this).IsReadOnly = value; }

		public void MaxInputLength(int value) { ((StyledTextColumn2)this).MaxInputLength = value; }

		public void NormalBackColor(Color value) { ((StyledTextColumn2)this).NormalBackColor = value; }

		public void NormalForeColor(Color value) { ((StyledTextColumn2)this).NormalForeColor = value; }

		public void UseSystemColors(bool value) { ((StyledTextColumn2)this).UseSystemColors = value; }
	}
}
