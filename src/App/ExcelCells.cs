using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace App
{
	public class ExcelCells
	{
		public enum ReferenceStyle
		{
			Both,
			Letters,
			Digits
		}

		public ExcelCells()
		{
		}

		/// <summary>
		/// Converts column letters to a 1-based index in base 26 with A=1. For example, "AB" gives
		/// 1*26 + 2 = 28. Only the letters A to Z give meaningful values, because each character is
		/// mapped as its code minus 64.
		/// </summary>
		public static int ColumnToIndex(string column)
		{
			int num = 0;
			column = column.ToUpper();
			int num2 = checked(column.Length - 1);
			int i = 0;
			while (i <= num2)
			{
				num = checked(num * 26 + (Strings.Asc(column.Substring(i, 1)) - 64));
				i = checked(i + 1);
			}
			int result = num;
			return result;
		}

		public static void ApplyDefaultStyle(ExcelRange range)
		{
			range.Style.Font.Name = Localization.StringTable.CachedString235();
			range.Value = Localization.StringTable.CachedString236();
		}

		/// <summary>
		/// Splits the range at the first occurrence of the separator string. It returns {left
		/// column, left row, right column, right row}. Characters inside the compared letter range
		/// build the column; every other character is added as a decimal digit of the row. If the
		/// separator is missing, IndexOf returns -1 and Substring throws.
		/// </summary>
		public static int[] ParseRange(string range)
		{
			string left = range.Substring(0, range.IndexOf(Localization.StringTable.CachedString237())).ToUpper();
			string right = Localization.StringTable.GetText4();
			int num = 0;
			int num2 = checked(left.Length - 1);
			int num3 = 0;
			bool flag;
			while (num3 <= num2)
			{
				flag = (Operators.CompareString(left.Substring(num3, 1), Localization.StringTable.CachedString238(), false) >= 0 && Operators.CompareString(left.Substring(num3, 1), Localization.StringTable.CachedString239(), false) <= 0);
				if (flag)
				{
					right += left.Substring(num3, 1);
				}
				else
				{
					num = checked(num * 10 + (int)Math.Round(Conversion.Val(left.Substring(num3, 1))));
				}
				num3 = checked(num3 + 1);
			}
			string left2 = range.Substring(checked(range.IndexOf(Localization.StringTable.CachedString237()) + 1)).ToUpper();
			string right2 = Localization.StringTable.GetText4();
			int num4 = 0;
			int num5 = checked(left2.Length - 1);
			num3 = 0;
			bool flag3;
			while (num3 <= num5)
			{
				flag3 = (Operators.CompareString(left2.Substring(num3, 1), Localization.StringTable.CachedString238(), false) >= 0 && Operators.CompareString(left2.Substring(num3, 1), Localization.StringTable.CachedString239(), false) <= 0);
				if (flag3)
				{
					right2 += left2.Substring(num3, 1);
				}
				else
				{
					num4 = checked(num4 * 10 + (int)Math.Round(Conversion.Val(left2.Substring(num3, 1))));
				}
				num3 = checked(num3 + 1);
			}
			int[] result = new int[]
			{
				ExcelCells.ColumnToIndex(right),
				num,
				ExcelCells.ColumnToIndex(right2),
				num4
			};
			return result;
		}

		/// <summary>
		/// Borders are also set on the neighbouring cells outside the range. In Excel, a shared
		/// edge belongs to both cells, and this keeps the two sides consistent.
		/// </summary>
		public static void ApplyBorders(ExcelWorksheet worksheet, string range, ExcelBorderStyle style, bool top, bool bottom, bool left, bool right, bool insideVertical, bool insideHorizontal)
		{
			int[] array = ExcelCells.ParseRange(range);
			if (top)
			{
				// Row 1 has no row above it, so only the range's own top edge is set there.
				if (array[1] != 1)
				{
					worksheet.Cells[checked(ExcelCells.ToCellReference(array[1] - 1, array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[1] - 1, array[2], ExcelCells.ReferenceStyle.Both))].Style.Border.Bottom.Style = style;
				}
				worksheet.Cells[ExcelCells.ToCellReference(array[1], array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[1], array[2], ExcelCells.ReferenceStyle.Both)].Style.Border.Top.Style = style;
			}
			if (bottom)
			{
				worksheet.Cells[ExcelCells.ToCellReference(array[3], array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], array[2], ExcelCells.ReferenceStyle.Both)].Style.Border.Bottom.Style = style;
				worksheet.Cells[checked(ExcelCells.ToCellReference(array[3] + 1, array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3] + 1, array[2], ExcelCells.ReferenceStyle.Both))].Style.Border.Top.Style = style;
			}
			if (left)
			{
				// Column 1 has no column to its left, so only the range's own left edge is set
				// there.
				if (array[0] != 1)
				{
					worksheet.Cells[checked(ExcelCells.ToCellReference(array[1], array[0] - 1, ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], array[0] - 1, ExcelCells.ReferenceStyle.Both))].Style.Border.Right.Style = style;
				}
				worksheet.Cells[ExcelCells.ToCellReference(array[1], array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], array[0], ExcelCells.ReferenceStyle.Both)].Style.Border.Left.Style = style;
			}
			if (right)
			{
				worksheet.Cells[ExcelCells.ToCellReference(array[1], array[2], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], array[2], ExcelCells.ReferenceStyle.Both)].Style.Border.Right.Style = style;
				worksheet.Cells[checked(ExcelCells.ToCellReference(array[1], array[2] + 1, ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], array[2] + 1, ExcelCells.ReferenceStyle.Both))].Style.Border.Left.Style = style;
			}
			// Inner lines are drawn on both sides of each interior edge. The outer columns are
			// skipped so the outside border is left as chosen.
			if (insideVertical && array[0] != array[2])
			{
				int num = array[0];
				int num2 = array[2];
				for (int num3 = num; num3 <= num2; num3 = checked(num3 + 1))
				{
					bool flag = num3 != array[0];
					if (flag)
					{
						worksheet.Cells[ExcelCells.ToCellReference(array[1], num3, ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], num3, ExcelCells.ReferenceStyle.Both)].Style.Border.Left.Style = style;
					}
					bool flag2 = num3 != array[2];
					if (flag2)
					{
						worksheet.Cells[ExcelCells.ToCellReference(array[1], num3, ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(array[3], num3, ExcelCells.ReferenceStyle.Both)].Style.Border.Right.Style = style;
					}
				}
			}
			// Same as the vertical case, applied to rows. The first and last rows keep their outer
			// edges.
			if (insideHorizontal && array[1] != array[3])
			{
				int num4 = array[1];
				int num5 = array[3];
				for (int row = num4; row <= num5; row = checked(row + 1))
				{
					bool flag3 = row != array[1];
					if (flag3)
					{
						worksheet.Cells[ExcelCells.ToCellReference(row, array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(row, array[2], ExcelCells.ReferenceStyle.Both)].Style.Border.Top.Style = style;
					}
					if (row != array[3])
					{
						worksheet.Cells[ExcelCells.ToCellReference(row, array[0], ExcelCells.ReferenceStyle.Both) + Localization.StringTable.CachedString237() + ExcelCells.ToCellReference(row, array[2], ExcelCells.ReferenceStyle.Both)].Style.Border.Bottom.Style = style;
					}
				}
			}
		}

		public static string ToCellAddress(int row, int column)
		{
			string result = ExcelCells.ToCellReference(row, column, ExcelCells.ReferenceStyle.Both);
			return result;
		}

		/// <summary>
		/// Handles at most two column letters. For column 28, Int(27/26) = 1 gives "A", then 28 -
		/// 26 = 2 gives "B", so the result is "AB". Column 52 gives "AZ".
		/// </summary>
		public static string ToCellReference(int row, int column, ExcelCells.ReferenceStyle style)
		{
			string text = Localization.StringTable.GetText4();
			if (style == ExcelCells.ReferenceStyle.Both || style == ExcelCells.ReferenceStyle.Letters)
			{
				if (column > 26)
				{
					text += Conversions.ToString(Strings.Chr(checked(64 + (int)Conversion.Int((column - 1) / 26.0))));
					column = checked(column - 26 * (int)Conversion.Int((column - 1) / 26.0));
				}
				text += Conversions.ToString(Strings.Chr(checked(64 + column)));
			}
			if (style == ExcelCells.ReferenceStyle.Both || style == ExcelCells.ReferenceStyle.Digits)
			{
				text += row.ToString();
			}
			string result = text;
			return result;
		}
	}
}
