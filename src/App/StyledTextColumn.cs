/*
 * Date column holding settings read elsewhere: DateEditingControl reads ShowHint to decide whether
 * a blank field stays blank on entry, on leaving and on Delete. As in StyledTextCell, it keeps an
 * active and an inactive colour pair, and UseDefaultColors picks which pair goes into
 * DefaultCellStyle. Each colour setter writes through only when its pair is in use. New cells are
 * built from a DateTextBoxCell template, and the column starts at width 100.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace App
{
	public class StyledTextColumn : System.Windows.Forms.DataGridViewTextBoxColumn
	{
		private bool showHint;
		private DataGridViewContentAlignment alignment;
		private bool useDefaultColors;
		private bool isHighlighted;
		private Color activeBackColor;
		private Color inactiveBackColor;
		private string defaultText;
		private Color activeForeColor;
		private Color inactiveForeColor;
		private bool canCopy;
		private int maxLength;

		public StyledTextColumn()
		{
			this.showHint = false;
			this.alignment = DataGridViewContentAlignment.MiddleLeft;
			this.useDefaultColors = true;
			this.isHighlighted = false;
			this.activeBackColor = SystemColors.Window;
			this.inactiveBackColor = Color.FromArgb(255, 255, 208);
			// Also the value DefaultText falls back to when it rejects an input.
			this.defaultText = Localization.StringTable.CachedString320();
			this.activeForeColor = SystemColors.WindowText;
			this.inactiveForeColor = SystemColors.WindowText;
			this.canCopy = false;
			this.maxLength = 0;
			this.CellTemplate = new DateTextBoxCell();
			this.Width = 100;
		}

		public bool ShowHint
		{
			get
			{
				return this.showHint;
			}
			set
			{
				this.showHint = value;
			}
		}

		public DataGridViewContentAlignment Alignment
		{
			get
			{
				return this.alignment;
			}
			set
			{
				this.alignment = value;
			}
		}

		public bool UseDefaultColors
		{
			get
			{
				return this.useDefaultColors;
			}
			set
			{
				// Switching pairs copies the chosen pair's stored back and fore colours into
				// DefaultCellStyle.
				this.useDefaultColors = value;
				if (this.useDefaultColors)
				{
					this.DefaultCellStyle.BackColor = this.activeBackColor;
					this.DefaultCellStyle.ForeColor = this.activeForeColor;
				}
				else
				{
					this.DefaultCellStyle.BackColor = this.inactiveBackColor;
					this.DefaultCellStyle.ForeColor = this.inactiveForeColor;
				}
			}
		}

		public bool IsHighlighted
		{
			get
			{
				return this.isHighlighted;
			}
			set
			{
				this.isHighlighted = value;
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
					this.DefaultCellStyle.BackColor = this.activeBackColor;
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
					this.DefaultCellStyle.BackColor = this.inactiveBackColor;
				}
			}
		}

		public string DefaultText
		{
			get
			{
				return this.defaultText;
			}
			set
			{
				// Accepts only a value whose upper-case form matches CachedString290 or
				// CachedString291 in a case-sensitive compare, and stores that upper-case form.
				// Anything else resets defaultText to CachedString320. A null value throws on
				// ToUpper.
				string text = value.ToUpper();
				if (Operators.CompareString(text, Localization.StringTable.CachedString290(), false) == 0 || Operators.CompareString(text, Localization.StringTable.CachedString291(), false) == 0)
				{
					this.defaultText = value.ToUpper();
				}
				else
				{
					this.defaultText = Localization.StringTable.CachedString320();
				}
			}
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
					this.DefaultCellStyle.ForeColor = this.activeForeColor;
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
					this.DefaultCellStyle.ForeColor = this.inactiveForeColor;
				}
			}
		}

		public bool CanCopy
		{
			get
			{
				return this.canCopy;
			}
			set
			{
				this.canCopy = value;
			}
		}

		public int MaxLength
		{
			get
			{
				return this.maxLength;
			}
			set
			{
				this.maxLength = value;
			}
		}

		public void ResetColors()
		{
			// Resets only back and fore colours, through the setters so DefaultCellStyle follows
			// the pair in use; UseDefaultColors is unchanged.
			this.ActiveBackColor = SystemColors.Window;
			this.InactiveBackColor = Color.FromArgb(255, 255, 208);
			this.ActiveForeColor = SystemColors.WindowText;
			this.InactiveForeColor = SystemColors.WindowText;
		}
	}
}
