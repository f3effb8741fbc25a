/*
 * Edits a date in a grid cell as ten characters: day at positions 0-1, month at 3-4 and year at
 * 6-9, with CachedString254 between the parts. OnKeyPress overwrites one digit at a time and steps
 * the caret over the separators. OnEnter, OnKeyPress and ValidateDateText fill a blank field with
 * today's date. OnLeave clamps the parts into a real date. OnEnter, OnLeave, ValidateDateText and
 * the Delete handling read ShowHint from the current column through CurrentColumn; when ShowHint
 * is set, a blank field can stay blank. DateValue converts between this layout and an
 * eight-character year-month-day string.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Timers;

namespace App
{
	public class DateEditingControl : System.Windows.Forms.DataGridViewTextBoxEditingControl
	{
		public DateEditingControl()
		{
		}

		private StyledTextColumn CurrentColumn
		{
			get
			{
				// Casts the grid's current column to StyledTextColumn, so a column of any other
				// type makes this getter throw InvalidCastException.
				return (StyledTextColumn)base.EditingControlDataGridView.Columns[this.CurrentColumnIndex];
			}
		}

		private int CurrentColumnIndex
		{
			get
			{
				return base.EditingControlDataGridView.CurrentCell.ColumnIndex;
			}
		}

		public void ValidateDateText()
		{
			// Skipped entirely when the column shows a hint and the field is blank.
			if (!(this.CurrentColumn.ShowHint && this.Text.Trim().Length == 0))
			{
				if (this.Text.Trim().Length == 0)
				{
					// A blank field becomes today's date, built from three format strings joined
					// by CachedString254, so the fixed-position parsing below has text to read.
					this.Text = DateAndTime.Today.ToString(Localization.StringTable.CachedString255()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString256()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString257());
				}
				// Fixed positions assume the ten-character layout; a part that is not a number
				// makes Conversions.ToInteger throw.
				int year = Conversions.ToInteger(this.Text.Substring(6, 4));
				int month = Conversions.ToInteger(this.Text.Substring(3, 2));
				int day = Conversions.ToInteger(this.Text.Substring(0, 2));
				int daysInMonth;
				// Cases are month minus one, so case 1 is February, and any value outside 0-11
				// (month 0 or 13) also takes the February rule. Leap test: 2024 gives 29, 1900
				// (divisible by 100 but not 400) gives 28, and 2000 gives 29.
				switch (month - 1)
				{
				case 0:
				case 2:
				case 4:
				case 6:
				case 7:
				case 9:
				case 11:
					daysInMonth = 31;
					break;
				case 3:
				case 5:
				case 8:
				case 10:
					daysInMonth = 30;
					break;
				default:
					daysInMonth = ((year % 4 != 0 || (year % 100 == 0 && year % 400 != 0)) ? 28 : 29);
					break;
				}
				if (day < 1)
				{
					// Rebuilds the text with CachedString253 in the day position. The month is
					// padded by adding 100 and dropping the first digit, so 3 becomes 103 and then
					// 03.
					this.Text = Localization.StringTable.CachedString253() + Conversions.ToString(checked(month + 100)).Substring(1) + Localization.StringTable.CachedString254() + Conversions.ToString(year);
				}
				if (day > daysInMonth)
				{
					// A day past the month's end is cut to the month's last day, e.g. day 31 in
					// month 4 becomes 30.
					this.Text = Conversions.ToString(checked(daysInMonth + 100)).Substring(1) + Localization.StringTable.CachedString254() + Conversions.ToString(checked(month + 100)).Substring(1) + Localization.StringTable.CachedString254() + Conversions.ToString(year);
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Fills today's date only when the column has no hint and the field is blank; with
			// ShowHint on, an empty field stays empty on entry.
			if ((this.CurrentColumn.ShowHint ? 0 : ((this.Text.Trim().Length == 0) ? 1 : 0)) != 0)
			{
				this.Text = DateAndTime.Today.ToString(Localization.StringTable.CachedString255()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString256()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString257());
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Caret position in the displayed text, taken before Text is changed.
			int position = this.SelectionStart;
			// Backspace (8) only moves the caret one place left and deletes nothing, so the
			// ten-character layout is kept.
			if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 8)
			{
				if (this.SelectionStart > 0)
				{
					this.SelectionStart = checked(this.SelectionStart - 1);
					this.SelectionLength = 0;
				}
				e.Handled = true;
				return;
			}
			if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 13)
			{
				// Enter (13) is replaced by the keys in CachedString245 and swallowed.
				SendKeys.Send(Localization.StringTable.CachedString245());
				e.Handled = true;
				return;
			}
			if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 27)
			{
				// Escape (27) goes to the base handling unchanged.
				base.OnKeyPress(e);
				return;
			}
			// Any other key outside the digits 0-9 (codes 48-57) is swallowed.
			if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) < 48 || Microsoft.VisualBasic.Strings.Asc(e.KeyChar) > 57)
			{
				e.Handled = true;
				return;
			}
			this.SelectionLength = 0;
			// A caret just before a separator (position 2 or 5) is moved past it, so the digit
			// lands in the next part.
			switch (position)
			{
			case 2:
				position = 3;
				break;
			case 5:
				position = 6;
				break;
			}
			if (this.Text.Trim().Length == 0)
			{
				this.Text = DateAndTime.Today.ToString(Localization.StringTable.CachedString255()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString256()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString257());
			}
			// Removes the separators; the index mapping below assumes eight digits remain, with
			// day at 0-1, month at 2-3 and year at 4-7.
			string text = this.Text.Replace(Localization.StringTable.CachedString254(), Localization.StringTable.GetText4());
			// Converts the display position to a digit index by subtracting one for each separator
			// before it, e.g. display 7 gives 6 and then 5.
			if (position >= 6)
			{
				position = checked(position - 1);
			}
			if (position >= 3)
			{
				position = checked(position - 1);
			}
			int index = position;
			// Overwrites the digit at the index. Index 7 keeps the first seven digits and replaces
			// the last one. An index of 8 (caret at the end) leaves the digits unchanged.
			if (index == 0)
			{
				text = Conversions.ToString(e.KeyChar) + text.Substring(1);
			}
			else if (1 <= index && index <= 6)
			{
				text = text.Substring(0, position) + Conversions.ToString(e.KeyChar) + text.Substring(checked(position + 1));
			}
			else if (index == 7)
			{
				text = text.Substring(0, 7) + Conversions.ToString(e.KeyChar);
			}
			// Reinserts CachedString254 between day, month and year.
			this.Text = text.Substring(0, 2) + Localization.StringTable.CachedString254() + text.Substring(2, 2) + Localization.StringTable.CachedString254() + text.Substring(4, 4);
			// Advances one digit unless the caret was on the last digit, then maps back to a
			// display position by adding one per separator passed. Index 1 gives 2 and then 3,
			// skipping the first separator. Index 7 gives 8 and then 9, so the caret stays on the
			// last digit.
			if (position <= 6)
			{
				position = checked(position + 1);
			}
			if (position >= 4)
			{
				position = checked(position + 1);
			}
			if (position >= 2)
			{
				position = checked(position + 1);
			}
			this.SelectionStart = position;
			this.SelectionLength = 0;
			e.Handled = true;
		}

		protected override void OnLeave(EventArgs e)
		{
			// Clamps the year to 1900-2499 and the month to 1-12, then clamps the day to that
			// month's length. A day of 0 is raised to 1, and a part that is not a number gives
			// today's date.
			if (this.CurrentColumn.ShowHint && this.Text.Trim().Length == 0)
			{
				base.OnLeave(e);
				return;
			}
			// Removes the separators, so day, month and year sit at 0-1, 2-3 and 4-7.
			string text = this.Text.Replace(Localization.StringTable.CachedString254(), Localization.StringTable.GetText4());
			int parsed;
			// Tests year, month and day in turn and stops at the first that fails; parsed is only
			// a scratch value.
			if (!int.TryParse(text.Substring(4, 4), out parsed) || !int.TryParse(text.Substring(2, 2), out parsed) || !int.TryParse(text.Substring(0, 2), out parsed))
			{
				this.Text = DateAndTime.Today.ToString(Localization.StringTable.CachedString255()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString256()) + Localization.StringTable.CachedString254() + DateAndTime.Today.ToString(Localization.StringTable.CachedString257());
				base.OnLeave(e);
				return;
			}
			int year = Conversions.ToInteger(text.Substring(4, 4));
			if (year < 1900)
			{
				year = 1900;
			}
			else if (year > 2499)
			{
				year = 2499;
			}
			int month = Conversions.ToInteger(text.Substring(2, 2));
			if (month < 1)
			{
				month = 1;
			}
			if (month > 12)
			{
				month = 12;
			}
			int day = Conversions.ToInteger(text.Substring(0, 2));
			int daysInMonth;
			// Runs after year and month are clamped, so the leap test uses the clamped year and
			// the month always matches one of the twelve cases.
			switch (month - 1)
			{
			case 0:
			case 2:
			case 4:
			case 6:
			case 7:
			case 9:
			case 11:
				daysInMonth = 31;
				break;
			case 3:
			case 5:
			case 8:
			case 10:
				daysInMonth = 30;
				break;
			default:
				daysInMonth = ((year % 4 != 0 || (year % 100 == 0 && year % 400 != 0)) ? 28 : 29);
				break;
			}
			// Upper bound first, then lower: day 31 in February 2023 becomes 28, and day 0 becomes
			// 1.
			if (day > daysInMonth)
			{
				day = daysInMonth;
			}
			if (day < 1)
			{
				day = 1;
			}
			// Pads day and month to two digits by adding 100 and dropping the first character;
			// after clamping, the year always has four digits.
			this.Text = Conversions.ToString(checked(100 + day)).Substring(1) + Localization.StringTable.CachedString254() + Conversions.ToString(checked(100 + month)).Substring(1) + Localization.StringTable.CachedString254() + Conversions.ToString(year);
			base.OnLeave(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// While AppConfig.IsLoaded is true, base validation is skipped, so this control raises
			// no Validating event.
			if (AppConfig.IsLoaded)
			{
				return;
			}
			base.OnValidating(e);
		}

		public override void PrepareEditingControlForEdit(bool selectAll)
		{
			// Ignores selectAll and always passes false, then puts the caret before the first day
			// digit so typing overwrites from the start.
			base.PrepareEditingControlForEdit(false);
			this.SelectionLength = 0;
			this.SelectionStart = 0;
			this.CharacterCasing = CharacterCasing.Normal;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Delete is always consumed, so it never removes characters or shifts the layout. Only
			// under a ShowHint column with the caret at 0 does it set the field to ten spaces,
			// which the other methods treat as blank through Trim.
			if (keyData == Keys.Delete)
			{
				if ((this.CurrentColumn.ShowHint && this.SelectionStart == 0) ? true : false)
				{
					this.Text = Strings.Space(10);
				}
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public string DateValue
		{
			get
			{
				// Reorders a ten-character display into year, month and day, e.g. day 15, month 03
				// and year 2024 give 20240315; any other length returns GetText4.
				if (this.Text != null && this.Text.Length == 10)
				{
					return this.Text.Substring(6, 4) + this.Text.Substring(3, 2) + this.Text.Substring(0, 2);
				}
				return Localization.StringTable.GetText4();
			}
			set
			{
				// Expects eight characters in year-month-day order and writes them in display
				// order with CachedString254 between the parts; any other length sets Text to
				// GetText4.
				if (value.Length == 8)
				{
					this.Text = value.Substring(6, 2) + Localization.StringTable.CachedString254() + value.Substring(4, 2) + Localization.StringTable.CachedString254() + value.Substring(0, 4);
					return;
				}
				this.Text = Localization.StringTable.GetText4();
			}
		}
	}
}
