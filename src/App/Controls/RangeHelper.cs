/*
 * Converts between Excel column letters and numbers and formats worksheet ranges through Excel
 * interop. ParseRange splits a two-corner address into column and row numbers using ColumnNumber.
 * The border routine uses those numbers only to decide whether inside borders apply. It draws
 * borders by selecting the range and editing Application.Selection, so each call changes the
 * active selection. CellReference goes the other way, building an address string from a row and
 * column number.
 */
using Localization;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Reflection;

namespace App.Controls
{
	[StandardModule]
	internal sealed class RangeHelper
	{
		/// <summary>
		/// Selects what CellReference emits: column letters and row number together, letters only,
		/// or the row number only.
		/// </summary>
		public enum AddressPart
		{
			Both,
			Column,
			Row
		}

		/// <summary>
		/// Sets the range's font name and formula to fixed strings from the string table.
		/// </summary>
		public static void ApplyCellDefaults(Range range)
		{
			range.Font.Name = StringTable.CachedString235();
			range.Formula = StringTable.CachedString236();
		}

		/// <summary>
		/// Reads upper-cased letters as base 26 with A as 1 and Z as 26, so "AB" gives 1 * 26 + 2 =
		/// 28. An empty string gives 0, and checked arithmetic throws OverflowException on very
		/// long input.
		/// </summary>
		private static int ColumnNumber(string letters)
		{
			checked
			{
				int number = 0;
				letters = letters.ToUpper();
				int last = letters.Length - 1;
				for (int index = 0; index <= last; index++)
				{
					number = number * 26 + (Strings.Asc(letters.Substring(index, 1)) - 64);
				}
				return number;
			}
		}

		/// <summary>
		/// Returns {first column, first row, second column, second row} for two corners joined by
		/// the separator string. Characters inside the string-table bounds become letters, and
		/// every other character is read with Val as one decimal digit of the row. The address must
		/// contain the separator, because IndexOf returning -1 makes the first Substring throw.
		/// </summary>
		private static int[] ParseRange(string address)
		{
			checked
			{
				string first = address.Substring(0, address.IndexOf(StringTable.CachedString237())).ToUpper();
				string firstLetters = StringTable.GetText4();
				int firstRow = 0;
				int firstLast = first.Length - 1;
				for (int index = 0; index <= firstLast; index++)
				{
					string character = first.Substring(index, 1);
					if (Operators.CompareString(character, StringTable.CachedString238(), false) >= 0 && Operators.CompareString(character, StringTable.CachedString239(), false) <= 0)
					{
						firstLetters = firstLetters + character;
					}
					else
					{
						firstRow = firstRow * 10 + (int)Math.Round(Conversion.Val(character));
					}
				}
				// Only the first separator counts, and everything after it forms the second
				// corner.
				string second = address.Substring(address.IndexOf(StringTable.CachedString237()) + 1).ToUpper();
				string secondLetters = StringTable.GetText4();
				int secondRow = 0;
				int secondLast = second.Length - 1;
				for (int index = 0; index <= secondLast; index++)
				{
					string character = second.Substring(index, 1);
					if (Operators.CompareString(character, StringTable.CachedString238(), false) >= 0 && Operators.CompareString(character, StringTable.CachedString239(), false) <= 0)
					{
						secondLetters = secondLetters + character;
					}
					else
					{
						secondRow = secondRow * 10 + (int)Math.Round(Conversion.Val(character));
					}
				}
				return new int[]
				{
					ColumnNumber(firstLetters),
					firstRow,
					ColumnNumber(secondLetters),
					secondRow
				};
			}
		}

		/// <summary>
		/// Picks the weight from the style: xlDouble is drawn thick, and every other style,
		/// continuous included, is drawn thin.
		/// </summary>
		public static void ApplyBorders(Application application, Worksheet worksheet, string address, XlLineStyle lineStyle, bool top, bool bottom, bool left, bool right, bool insideVertical, bool insideHorizontal)
		{
			if (lineStyle != XlLineStyle.xlDouble)
			{
				if (lineStyle != XlLineStyle.xlContinuous)
				{
					ApplyBorders(application, worksheet, address, lineStyle, XlBorderWeight.xlThin, top, bottom, left, right, insideVertical, insideHorizontal);
				}
				else
				{
					ApplyBorders(application, worksheet, address, lineStyle, XlBorderWeight.xlThin, top, bottom, left, right, insideVertical, insideHorizontal);
				}
			}
			else
			{
				ApplyBorders(application, worksheet, address, lineStyle, XlBorderWeight.xlThick, top, bottom, left, right, insideVertical, insideHorizontal);
			}
		}

		public static void ApplyBorders(Application application, Worksheet worksheet, string address, XlLineStyle lineStyle, XlBorderWeight weight, bool top, bool bottom, bool left, bool right, bool insideVertical, bool insideHorizontal)
		{
			int[] bounds = ParseRange(address);
			((_Worksheet)worksheet).get_Range(address, Missing.Value).Select();
			// Each requested edge gets the style. The weight is skipped for xlLineStyleNone, so
			// clearing a border sets only its style.
			if (top)
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlEdgeTop].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlEdgeTop].Weight = weight;
				}
			}
			if (bottom)
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlEdgeBottom].Weight = weight;
				}
			}
			if (left)
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlEdgeLeft].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlEdgeLeft].Weight = weight;
				}
			}
			if (right)
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlEdgeRight].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlEdgeRight].Weight = weight;
				}
			}
			// Inside vertical borders are set only when the corners' columns differ, for example 1
			// and 3. For a single column such as 2 and 2 they are left untouched.
			if (insideVertical && bounds[0] != bounds[2])
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlInsideVertical].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlInsideVertical].Weight = weight;
				}
			}
			// Likewise, inside horizontal borders need corners on different rows.
			if (insideHorizontal && bounds[1] != bounds[3])
			{
				((Range)application.Selection).Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = lineStyle;
				if (lineStyle != XlLineStyle.xlLineStyleNone)
				{
					((Range)application.Selection).Borders[XlBordersIndex.xlInsideHorizontal].Weight = weight;
				}
			}
		}

		public static string CellReference(int row, int column)
		{
			return CellReference(row, column, AddressPart.Both);
		}

		/// <summary>
		/// Builds letters, then digits. For row 5, column 28: floor(27 / 26) = 1 gives A, the
		/// column drops to 28 - 26 = 2 giving B, and the result is AB5. Column 52 gives A, then 26,
		/// which is Z. At most two letters are produced.
		/// </summary>
		public static string CellReference(int row, int column, AddressPart part)
		{
			checked
			{
				string text = StringTable.GetText4();
				if (part == AddressPart.Both || part == AddressPart.Column)
				{
					if (column > 26)
					{
						text = text + Conversions.ToString(Strings.Chr((int)(64.0 + Math.Floor((double)(column - 1) / 26.0))));
						column -= 26 * (int)Math.Floor((double)(column - 1) / 26.0);
					}
					text += Conversions.ToString(Strings.Chr((int)(64.0 + (double)column)));
				}
				if (part == AddressPart.Both || part == AddressPart.Row)
				{
					text += Conversions.ToString(row);
				}
				return text;
			}
		}
	}
}
