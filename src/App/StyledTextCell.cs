/*
 * Keeps two colour sets for a grid text cell, an active one and an inactive one, and
 * UseDefaultColors picks which set is written into the cell's Style. Each colour setter stores its
 * value and copies it to Style only when its set is in use. Switching through UseDefaultColors
 * reapplies the stored back and fore colours but not the selection colours. PadValue,
 * ApplyValueFormat and the NumericValue setter shape the value using Precision and AllowEmpty,
 * read from the owning column cast to NumericTextColumn. Editing goes through
 * NumericEditingControl.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public class StyledTextCell : System.Windows.Forms.DataGridViewTextBoxCell
	{
		private bool useDefaultColors;
		private Color activeBackColor;
		private Color inactiveBackColor;
		private Color activeForeColor;
		private Color inactiveForeColor;
		private Color activeSelectionBackColor;
		private Color inactiveSelectionBackColor;
		private Color activeSelectionForeColor;
		private Color inactiveSelectionForeColor;
		private bool isLocked;

		public override object DefaultNewRowValue
		{
			get
			{
				return Localization.StringTable.GetText4();
			}
		}

		public override Type EditType
		{
			get
			{
				return typeof(NumericEditingControl);
			}
		}

		/// <summary>
		/// Fills only the fields; Style is not touched until a colour property is set.
		/// </summary>
		public StyledTextCell()
		{
			this.useDefaultColors = true;
			this.activeBackColor = SystemColors.Window;
			this.inactiveBackColor = Color.FromArgb(255, 255, 208);
			this.activeForeColor = SystemColors.WindowText;
			this.inactiveForeColor = SystemColors.WindowText;
			this.activeSelectionBackColor = SystemColors.Highlight;
			this.inactiveSelectionBackColor = SystemColors.Highlight;
			this.activeSelectionForeColor = SystemColors.HighlightText;
			this.inactiveSelectionForeColor = SystemColors.HighlightText;
			this.isLocked = false;
		}

		public bool UseDefaultColors
		{
			get
			{
				return this.useDefaultColors;
			}
			set
			{
				this.useDefaultColors = value;
				if (this.useDefaultColors)
				{
					this.Style.BackColor = this.activeBackColor;
					this.Style.ForeColor = this.activeForeColor;
				}
				else
				{
					this.Style.BackColor = this.inactiveBackColor;
					this.Style.ForeColor = this.inactiveForeColor;
				}
			}
		}

		public Color ActiveBackColor
		{
			get
			{
				return this.activeBackColor;
			}
			set
			{
				this.activeBackColor = value;
				if (this.useDefaultColors)
				{
					this.Style.BackColor = this.activeBackColor;
				}
			}
		}

		public Color InactiveBackColor
		{
			get
			{
				return this.inactiveBackColor;
			}
			set
			{
				this.inactiveBackColor = value;
				if (!this.useDefaultColors)
				{
					this.Style.BackColor = this.inactiveBackColor;
				}
			}
		}

		public void ApplyValueFormat()
		{
			// Both settings come from the owning column, which must be a NumericTextColumn or the
			// cast throws.
			bool allowEmpty = ((NumericTextColumn)base.DataGridView.Columns[this.ColumnIndex]).AllowEmpty;
			int precision = ((NumericTextColumn)base.DataGridView.Columns[this.ColumnIndex]).Precision;
			// With AllowEmpty, a value that trims to GetText4 or equals zero is stored as
			// GetText4. The zero test runs only when the text test fails, and it throws for a
			// value that cannot convert to a decimal.
			if (allowEmpty && (Operators.CompareString(this.Value.ToString().Trim(), Localization.StringTable.GetText4(), false) == 0 || Decimal.Compare(Conversions.ToDecimal(this.Value), 0m) == 0))
			{
				this.Value = Localization.StringTable.GetText4();
				return;
			}
			// Any other value is reformatted to the column's precision.
			this.Value = Utilities.FormatNumberDigits(this.Value.ToString(), precision);
		}

		public Color ActiveForeColor
		{
			get
			{
				return this.activeForeColor;
			}
			set
			{
				this.activeForeColor = value;
				if (this.useDefaultColors)
				{
					this.Style.ForeColor = this.activeForeColor;
				}
			}
		}

		public Color InactiveForeColor
		{
			get
			{
				return this.inactiveForeColor;
			}
			set
			{
				this.inactiveForeColor = value;
				if (!this.useDefaultColors)
				{
					this.Style.ForeColor = this.inactiveForeColor;
				}
			}
		}

		public void PadValue()
		{
			int precision = ((NumericTextColumn)base.DataGridView.Columns[this.ColumnIndex]).Precision;
			string text;
			// A null value starts as CachedString272.
			if (this.Value == null)
			{
				text = Localization.StringTable.CachedString272();
			}
			else
			{
				text = Conversions.ToString(this.Value);
			}
			// Every CachedString270 is removed, and text left empty becomes CachedString272.
			text = text.Replace(Localization.StringTable.CachedString270(), Localization.StringTable.GetText4());
			if (text.Length == 0)
			{
				text = Localization.StringTable.CachedString272();
			}
			// Adds the CachedString271 marker when decimals are wanted but the text has no marker.
			if (precision > 0 && text.IndexOf(Localization.StringTable.CachedString271()) == -1)
			{
				text += Localization.StringTable.CachedString271();
			}
			// Subtracts the count of characters after the marker from Precision. With the marker
			// at index 3 of a 5-character text, one character follows it, so precision 2 gives 1
			// and one CachedString272 is appended. With precision 0 and no marker, IndexOf gives
			// -1, the result is minus the text length, and nothing is appended.
			int missingDigits = checked(precision - (text.Length - text.IndexOf(Localization.StringTable.CachedString271()) - 1));
			while (missingDigits > 0)
			{
				text += Localization.StringTable.CachedString272();
				missingDigits = checked(missingDigits - 1);
			}
			// When the column allows empty values, a padded text equal to zero is stored as
			// GetText4.
			if (((NumericTextColumn)base.DataGridView.Columns[this.ColumnIndex]).AllowEmpty)
			{
				if (Decimal.Compare(Conversions.ToDecimal(text), 0m) == 0)
				{
					text = Localization.StringTable.GetText4();
				}
			}
			this.Value = text;
		}

		public decimal NumericValue
		{
			get
			{
				// A value that is not numeric reads as 0.
				if (Versioned.IsNumeric(this.Value))
				{
					return Conversions.ToDecimal(this.Value);
				}
				return 0m;
			}
			set
			{
				// Stores the decimal as a string and formats it at once, so Value afterwards holds
				// the formatted text.
				this.Value = Conversions.ToString(value);
				this.ApplyValueFormat();
			}
		}

		public void ResetColors()
		{
			// Goes through the property setters, so the restored colours also reach Style for the
			// set in use; UseDefaultColors itself is not changed.
			this.ActiveBackColor = SystemColors.Window;
			this.InactiveBackColor = Color.FromArgb(255, 255, 208);
			this.ActiveForeColor = SystemColors.WindowText;
			this.InactiveForeColor = SystemColors.WindowText;
			this.ActiveSelectionBackColor = SystemColors.Highlight;
			this.InactiveSelectionBackColor = SystemColors.Highlight;
			this.ActiveSelectionForeColor = SystemColors.HighlightText;
			this.InactiveSelectionForeColor = SystemColors.HighlightText;
		}

		public Color ActiveSelectionBackColor
		{
			get
			{
				return this.activeSelectionBackColor;
			}
			set
			{
				this.activeSelectionBackColor = value;
				if (this.useDefaultColors)
				{
					this.Style.SelectionBackColor = this.activeSelectionBackColor;
				}
			}
		}

		public Color InactiveSelectionBackColor
		{
			get
			{
				return this.inactiveSelectionBackColor;
			}
			set
			{
				this.inactiveSelectionBackColor = value;
				if (!this.useDefaultColors)
				{
					this.Style.SelectionBackColor = this.inactiveSelectionBackColor;
				}
			}
		}

		public Color ActiveSelectionForeColor
		{
			get
			{
				return this.activeSelectionForeColor;
			}
			set
			{
				this.activeSelectionForeColor = value;
				if (this.useDefaultColors)
				{
					this.Style.SelectionForeColor = this.activeSelectionForeColor;
				}
			}
		}

		public Color InactiveSelectionForeColor
		{
			get
			{
				return this.inactiveSelectionForeColor;
			}
			set
			{
				this.inactiveSelectionForeColor = value;
				if (!this.useDefaultColors)
				{
					this.Style.SelectionForeColor = this.inactiveSelectionForeColor;
				}
			}
		}

		public bool IsLocked
		{
			get
			{
				return this.isLocked;
			}
			set
			{
				this.isLocked = value;
			}
		}
	}
}
