/*
 * Loads three static DataTables (clientData, fieldData, keyData) from XML strings held in
 * application resources, then builds ClientTable and FieldTable objects from them. LoadAll must
 * run before BuildClientList or BuildSchema, because both read the static tables directly and
 * those stay null until loaded; calling LoadAll again replaces all three. All three loaders share
 * one positional parsing scheme. BuildSchema joins fieldData and keyData on a lowercased file
 * name, while BuildSchemaFromGrid builds the same FieldTable shape from a caller's string grid.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Xml;
using System.IO;
using App.Controls;
namespace App
{
	[StandardModule]
	internal sealed class DataTableLoader
	{
		
		/// <summary>
		/// Four columns: a uint, lowercased text later used as the serial id, a byte that
		/// BuildClientList reads as a boolean, and text matched against run flags and the machine
		/// id.
		/// </summary>
		private static DataTable clientData;
		
		/// <summary>
		/// Six columns: a uint, two lowercased text columns, one uppercased text column and two
		/// ints.
		/// </summary>
		private static DataTable fieldData;
		
		/// <summary>
		/// Three columns: a uint and two lowercased text columns.
		/// </summary>
		private static DataTable keyData;
		
		private const string ClientSerialIdKey = "serialid";
		
		private const string ClientFileNameKey = "filename";
		
		private const string ClientIsMasterKey = "ismaster";
		
		private const string ClientKey = "client";
		
		private const string FieldSerialIdKey = "serialid";
		
		private const string FieldFileNameKey = "filename";
		
		private const string FieldNameKey = "fieldname";
		
		private const string FieldTypeKey = "fieldtype";
		
		private const string FieldLengthKey = "fieldlen";
		
		private const string FieldDecimalsKey = "fielddec";
		
		private const string FieldIndexedKey = "indexed";
		
		private const string KeySerialIdKey = "serialid";
		
		private const string KeyFileNameKey = "filename";
		
		private const string KeyFieldKey = "key";
		
		/// <summary>
		/// The order among the three loads does not matter, since each fills only its own table.
		/// </summary>
		public static void LoadAll()
		{
			DataTableLoader.LoadClientData();
			DataTableLoader.LoadFieldData();
			DataTableLoader.LoadKeyData();
		}
		
		/// <summary>
		/// Walks the XML node by node: a row element adds a row, each column element moves a
		/// counter forward, and text nodes are written into the current row at the counter's
		/// position.
		/// </summary>
		private static void LoadClientData()
		{
			// num counts column elements seen in the current row; num2 counts rows added, so num2
			// - 1 always indexes the newest row.
			int num = 0;
			int num2 = 0;
			DataTableLoader.clientData = new DataTable();
			DataTableLoader.clientData.Columns.Add(Localization.StringTable.CachedString305(), typeof(uint));
			DataTableLoader.clientData.Columns.Add(Localization.StringTable.CachedString297(), typeof(string));
			DataTableLoader.clientData.Columns.Add(Localization.StringTable.CachedString298(), typeof(byte));
			DataTableLoader.clientData.Columns.Add(Localization.StringTable.CachedString299(), typeof(string));
			XmlReader xmlReader = XmlReader.Create(new StringReader(AppResources.GetString3()));
			while (xmlReader.Read())
			{
				if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString374(), false) == 0)
				{
					// Every new row gets default values first, so a column whose element is absent
					// still holds a value.
					DataTableLoader.clientData.Rows.Add(new object[0]);
					num2++;
					num = 0;
					DataTableLoader.clientData.Rows[num2 - 1][0] = 0;
					DataTableLoader.clientData.Rows[num2 - 1][1] = Localization.StringTable.GetText4();
					DataTableLoader.clientData.Rows[num2 - 1][2] = false;
					DataTableLoader.clientData.Rows[num2 - 1][3] = Localization.StringTable.GetText4();
				}
				else if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString375(), false) == 0)
				{
					// All column elements share one name, so only their position decides the
					// target: the third column element in a row fills column 2. Ending elements
					// are never counted.
					num++;
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 1)
				{
					// Text read while the counter is 1 goes to column 0. Text before the first
					// column element (counter 0) or after the fourth is ignored. A column element
					// that comes before any row element would index row -1 and throw.
					DataTableLoader.clientData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsInt();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 2)
				{
					DataTableLoader.clientData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToLower();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 3)
				{
					// ReadContentAsInt throws on non-integer text, so one bad value stops the
					// whole load.
					DataTableLoader.clientData.Rows[num2 - 1][num - 1] = (byte)xmlReader.ReadContentAsInt();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 4)
				{
					// Kept in its original case, because BuildClientList compares this column
					// case-sensitively.
					DataTableLoader.clientData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString();
				}
			}
		}
		
		/// <summary>
		/// Same scheme as LoadClientData over six columns: counters 1, 5 and 6 read integers, 2 and
		/// 3 are lowercased and 4 is uppercased.
		/// </summary>
		private static void LoadFieldData()
		{
			int num = 0;
			int num2 = 0;
			DataTableLoader.fieldData = new DataTable();
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString305(), typeof(uint));
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString297(), typeof(string));
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString300(), typeof(string));
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString301(), typeof(string));
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString302(), typeof(int));
			DataTableLoader.fieldData.Columns.Add(Localization.StringTable.CachedString303(), typeof(int));
			XmlReader xmlReader = XmlReader.Create(new StringReader(AppResources.GetString4()));
			while (xmlReader.Read())
			{
				if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString374(), false) == 0)
				{
					DataTableLoader.fieldData.Rows.Add(new object[0]);
					num2++;
					num = 0;
					DataTableLoader.fieldData.Rows[num2 - 1][0] = 0;
					DataTableLoader.fieldData.Rows[num2 - 1][1] = Localization.StringTable.GetText4();
					DataTableLoader.fieldData.Rows[num2 - 1][2] = Localization.StringTable.GetText4();
					DataTableLoader.fieldData.Rows[num2 - 1][3] = Localization.StringTable.GetText4();
					DataTableLoader.fieldData.Rows[num2 - 1][4] = 0;
					DataTableLoader.fieldData.Rows[num2 - 1][5] = 0;
				}
				else if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString375(), false) == 0)
				{
					num++;
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 1)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsInt();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 2)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToLower();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 3)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToLower();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 4)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToUpper();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 5)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsInt();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 6)
				{
					DataTableLoader.fieldData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsInt();
				}
			}
		}
		
		/// <summary>
		/// Same scheme over three columns. The key text is lowercased so BuildSchema can match it
		/// against field names, which are also lowercased.
		/// </summary>
		private static void LoadKeyData()
		{
			int num = 0;
			int num2 = 0;
			DataTableLoader.keyData = new DataTable();
			DataTableLoader.keyData.Columns.Add(Localization.StringTable.CachedString305(), typeof(uint));
			DataTableLoader.keyData.Columns.Add(Localization.StringTable.CachedString297(), typeof(string));
			DataTableLoader.keyData.Columns.Add(Localization.StringTable.CachedString404(), typeof(string));
			XmlReader xmlReader = XmlReader.Create(new StringReader(AppResources.GetString5()));
			while (xmlReader.Read())
			{
				if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString374(), false) == 0)
				{
					DataTableLoader.keyData.Rows.Add(new object[0]);
					num2++;
					num = 0;
					DataTableLoader.keyData.Rows[num2 - 1][0] = 0;
					DataTableLoader.keyData.Rows[num2 - 1][1] = Localization.StringTable.GetText4();
					DataTableLoader.keyData.Rows[num2 - 1][2] = Localization.StringTable.GetText4();
				}
				else if (xmlReader.NodeType == XmlNodeType.Element & Operators.CompareString(xmlReader.Name.ToUpper(), Localization.StringTable.CachedString375(), false) == 0)
				{
					num++;
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 1)
				{
					DataTableLoader.keyData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsInt();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 2)
				{
					DataTableLoader.keyData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToLower();
				}
				else if (Operators.CompareString(xmlReader.NodeType.ToString().ToUpper(), Localization.StringTable.CachedString376(), false) == 0 & num == 3)
				{
					DataTableLoader.keyData.Rows[num2 - 1][num - 1] = xmlReader.ReadContentAsString().ToLower();
				}
			}
		}
		
		/// <summary>
		/// Scans every loaded client row and copies only the rows whose last-column text passes the
		/// checks below into a new ClientTable, in catalogue order.
		/// </summary>
		public static ClientTable BuildClientList()
		{
			ClientTable result = new ClientTable();
			int num = DataTableLoader.clientData.Rows.Count - 1;
			for (int i = 0; i <= num; i++)
			{
				bool flag;
				// A row qualifies if its text equals one fixed value, or equals one of four other
				// values while the matching AppConfig flag is set, or equals the machine id. The
				// comparison is binary, so case matters.
				if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Localization.StringTable.CachedString405(), false) == 0)
				{
					flag = true;
				}
				else if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Localization.StringTable.CachedString406(), false) == 0 & AppConfig.IsVerbose)
				{
					flag = true;
				}
				else if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Localization.StringTable.CachedString407(), false) == 0 & AppConfig.IsDebug)
				{
					flag = true;
				}
				else if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Localization.StringTable.CachedString408(), false) == 0 & AppConfig.IsQuiet)
				{
					flag = true;
				}
				else if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Localization.StringTable.CachedString409(), false) == 0 & AppConfig.IsHidden)
				{
					flag = true;
				}
				else if (Operators.CompareString(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString(), Branches.StartupChecks.MachineId, false) == 0)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
				// Each rejected row is skipped without a gap in the result, so result row numbers
				// differ from catalogue row numbers.
				if (flag)
				{
					result.AddRow();
					// The serial id is the catalogue's name text, lowercased; callers use it as a
					// table and file name.
					result.SetSerialId(result.GetRowCount() - 1, DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString297()].ToString().ToLower());
					// Any non-zero byte becomes true.
					result.SetIsMaster(result.GetRowCount() - 1, Conversions.ToBoolean(DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString298()]));
					result.SetFileName(result.GetRowCount() - 1, DataTableLoader.clientData.Rows[i][Localization.StringTable.CachedString299()].ToString());
				}
			}
			return result;
		}
		
		/// <summary>
		/// Collects the field rows for one file, sorted by the first column, and then flags as
		/// indexed every field that is named in a key row for the same file.
		/// </summary>
		public static FieldTable BuildSchema(string fileName)
		{
			FieldTable result = new FieldTable();
			// The name is lowercased and placed between two table strings to form a
			// DataTable.Select filter. A null fileName throws here.
			string filterExpression = Localization.StringTable.CachedString410() + fileName.ToLower() + Localization.StringTable.CachedString216();
			// Sorting by the first column fixes the order of the fields in the result.
			DataRow[] array = DataTableLoader.fieldData.Select(filterExpression, Localization.StringTable.CachedString305());
			// The key rows use the same filter, sorted by their key text.
			DataRow[] array2 = DataTableLoader.keyData.Select(filterExpression, Localization.StringTable.CachedString404());
			int num = array.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				result.AddRow();
				result.SetName(result.GetRowCount() - 1, array[i][Localization.StringTable.CachedString300()].ToString().ToLower());
				result.SetFieldType(result.GetRowCount() - 1, array[i][Localization.StringTable.CachedString301()].ToString());
				result.SetDecimals(result.GetRowCount() - 1, Conversions.ToInteger(array[i][Localization.StringTable.CachedString302()]));
				result.SetLength(result.GetRowCount() - 1, Conversions.ToInteger(array[i][Localization.StringTable.CachedString303()]));
			}
			if (array2.Length != 0)
			{
				int num2 = array2.Length - 1;
				for (int i = 0; i <= num2; i++)
				{
					// Key rows whose key text equals the first column's name are skipped and flag
					// nothing.
					if (Operators.CompareString(array2[i][Localization.StringTable.CachedString404()].ToString(), Localization.StringTable.CachedString305(), false) != 0)
					{
						int num3 = result.GetRowCount() - 1;
						for (int j = 0; j <= num3; j++)
						{
							// Every field with a matching name is flagged, so duplicate field
							// names are all marked. A key that names no field is ignored.
							if (Operators.CompareString(array2[i][Localization.StringTable.CachedString404()].ToString().ToLower(), result.GetName(j), false) == 0)
							{
								result.SetIndexed(j, true);
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reads one field per grid row, with columns for name, type, decimals, length and an
		/// indexed marker.
		/// </summary>
		public static FieldTable BuildSchemaFromGrid(string[,] grid)
		{
			FieldTable result = new FieldTable();
			// grid.Length counts every cell, so dividing by five gives the row count for a
			// five-column grid: a 3x5 grid has 15 cells, 15 / 5 = 3, and the last index is 2.
			int num = (int)Math.Round(grid.Length / 5d) - 1;
			for (int i = 0; i <= num; i++)
			{
				result.AddRow();
				result.SetName(i, grid[i, 0].ToLower());
				result.SetFieldType(i, grid[i, 1]);
				// Conversions.ToInteger throws on text that is not numeric, so every row needs
				// numbers in columns 2 and 3.
				result.SetDecimals(i, Conversions.ToInteger(grid[i, 2]));
				result.SetLength(i, Conversions.ToInteger(grid[i, 3]));
				// Only an exact, case-sensitive match with the marker sets indexed; any other
				// text, including empty, clears it.
				if (Operators.CompareString(grid[i, 4], Localization.StringTable.CachedString411(), false) == 0)
				{
					result.SetIndexed(i, true);
				}
				else
				{
					result.SetIndexed(i, false);
				}
			}
			return result;
		}
	}
}
