/*
 * Provides a DataGridView column, an editing text box and a cell for numeric entry. The column
 * keeps per-column limits and two color pairs, system and custom, and writes whichever pair is
 * active into its DefaultCellStyle; the cell does the same with its own Style and adds selection
 * colors. When the editing control gains focus it copies the current column's settings into its
 * public fields and pads the text to the configured number of decimals. Each key press is then
 * rebuilt by hand: the text is split at the separator string into integer and fraction parts, the
 * digit is placed by caret position and width limits, and the text and caret are written back.
 * Locked cells skip editing, invoke the registered click handlers and tab onward.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
	/// <summary>
	/// Column read by NumericEditingControl.LoadColumnSettings on focus entry; color setters store
	/// both pairs but push only the active pair into DefaultCellStyle.
	/// </summary>
	public class NumericTextColumn : DataGridViewTextBoxColumn
	{
		private bool isLocked;

		private DataGridViewContentAlignment alignment;

		private bool useSystemColors;

		private bool showBorder;

		private Color systemBackColor;

		private Color customBackColor;

		private bool allowEmpty;

		private string format;

		private Color systemForeColor;

		private Color customForeColor;

		private DataGridViewContentAlignment secondaryAlignment;

		private int precision;

		private bool allowDecimal;

		private int scale;

		public NumericTextColumn()
		{
			// Fields are set directly, not through the properties, so DefaultCellStyle colors are
			// untouched here and change only once UseSystemColors or a color property is assigned.
			isLocked = false;
			alignment = DataGridViewContentAlignment.MiddleRight;
			useSystemColors = true;
			showBorder = false;
			systemBackColor = SystemColors.Window;
			customBackColor = Color.FromArgb(255, 255, 208);
			allowEmpty = true;
			format = Localization.StringTable.CachedString320();
			systemForeColor = SystemColors.WindowText;
			customForeColor = SystemColors.WindowText;
			secondaryAlignment = DataGridViewContentAlignment.MiddleRight;
			precision = 0;
			allowDecimal = false;
			scale = 0;
			// NumericEditingControl casts the current cell to StyledTextCell in its click, key and
			// mouse handlers, so those casts depend on this template type.
			CellTemplate = new StyledTextCell();
			base.Width = 100;
		}

		public bool IsLocked
		{
			get
			{
				return isLocked;
			}
			set
			{
				isLocked = value;
			}
		}

		public DataGridViewContentAlignment Alignment
		{
			get
			{
				return alignment;
			}
			set
			{
				alignment = value;
			}
		}

		public bool UseSystemColors
		{
			get
			{
				return useSystemColors;
			}
			set
			{
				useSystemColors = value;
				// Switching copies the whole chosen pair into DefaultCellStyle; the other pair
				// stays stored and is applied on the next switch.
				if (useSystemColors)
				{
					base.DefaultCellStyle.BackColor = systemBackColor;
					base.DefaultCellStyle.ForeColor = systemForeColor;
				}
				else
				{
					base.DefaultCellStyle.BackColor = customBackColor;
					base.DefaultCellStyle.ForeColor = customForeColor;
				}
			}
		}

		public bool ShowBorder
		{
			get
			{
				return showBorder;
			}
			set
			{
				showBorder = value;
			}
		}

		public Color SystemBackColor
		{
			get
			{
				return systemBackColor;
			}
			set
			{
				systemBackColor = value;
				// Always stored, but written to DefaultCellStyle only while the system pair is
				// active; otherwise it waits until UseSystemColors is set true.
				if (useSystemColors)
				{
					base.DefaultCellStyle.BackColor = systemBackColor;
				}
			}
		}

		public Color CustomBackColor
		{
			get
			{
				return customBackColor;
			}
			set
			{
				customBackColor = value;
				if (!useSystemColors)
				{
					base.DefaultCellStyle.BackColor = customBackColor;
				}
			}
		}

		public bool AllowEmpty
		{
			get
			{
				return allowEmpty;
			}
			set
			{
				allowEmpty = value;
			}
		}

		public string Format
		{
			get
			{
				return format;
			}
			set
			{
				// Accepted only when the upper-cased value equals CachedString290 or
				// CachedString291 by binary comparison; anything else resets to the constructor
				// default CachedString320, and a null value throws at ToUpper.
				string text = value.ToUpper();
				if (Operators.CompareString(text, Localization.StringTable.CachedString290(), false) == 0 || Operators.CompareString(text, Localization.StringTable.CachedString291(), false) == 0)
				{
					format = value.ToUpper();
				}
				else
				{
					format = Localization.StringTable.CachedString320();
				}
			}
		}

		public Color SystemForeColor
		{
			get
			{
				return systemForeColor;
			}
			set
			{
				systemForeColor = value;
				if (useSystemColors)
				{
					base.DefaultCellStyle.ForeColor = systemForeColor;
				}
			}
		}

		public Color CustomForeColor
		{
			get
			{
				return customForeColor;
			}
			set
			{
				customForeColor = value;
				if (!useSystemColors)
				{
					base.DefaultCellStyle.ForeColor = customForeColor;
				}
			}
		}

		public DataGridViewContentAlignment SecondaryAlignment
		{
			get
			{
				return secondaryAlignment;
			}
			set
			{
				secondaryAlignment = value;
			}
		}

		public int Precision
		{
			get
			{
				return precision;
			}
			set
			{
				precision = value;
			}
		}

		public bool AllowDecimal
		{
			get
			{
				return allowDecimal;
			}
			set
			{
				allowDecimal = value;
			}
		}

		/// <summary>
		/// Goes through the property setters, so whichever pair is active is also written into
		/// DefaultCellStyle.
		/// </summary>
		public void ResetColors()
		{
			SystemBackColor = SystemColors.Window;
			CustomBackColor = Color.FromArgb(255, 255, 208);
			SystemForeColor = SystemColors.WindowText;
			CustomForeColor = SystemColors.WindowText;
		}

		public int Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;
			}
		}
	}
}
namespace App
{
	public class NumericEditingControl : DataGridViewTextBoxEditingControl
	{
		public delegate void ClickHandler();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ClickHandler clickHandler;

		/// <summary>
		/// These four fields are overwritten by LoadColumnSettings on every OnEnter, so values
		/// assigned from outside last only until the control next gains focus.
		/// </summary>
		public bool NegativeAllowed;

		public bool DecimalAllowed;

		/// <summary>
		/// Hides TextBoxBase.MaxLength without setting it, so the text box itself is not limited;
		/// only OnKeyPress reads this field to compute the integer width.
		/// </summary>
		public new int MaxLength;

		public int DecimalPlaces;

		/// <summary>
		/// Lock-free add: combines the handler with a snapshot and retries CompareExchange until no
		/// other thread replaced the delegate between the read and the write.
		/// </summary>
		public void AddClickHandler(ClickHandler handler)
		{
			ClickHandler current = clickHandler;
			ClickHandler previous;
			do
			{
				previous = current;
				ClickHandler combined = (ClickHandler)Delegate.Combine(previous, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref clickHandler, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Same retry loop with Delegate.Remove; removing a handler that was never added leaves the
		/// delegate unchanged.
		/// </summary>
		public void RemoveClickHandler(ClickHandler handler)
		{
			ClickHandler current = clickHandler;
			ClickHandler previous;
			do
			{
				previous = current;
				ClickHandler remaining = (ClickHandler)Delegate.Remove(previous, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref clickHandler, remaining, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Throws InvalidCastException if the current cell's column is not a NumericTextColumn.
		/// </summary>
		private NumericTextColumn GetColumn()
		{
			return (NumericTextColumn)base.EditingControlDataGridView.Columns[GetColumnIndex()];
		}

		private int GetColumnIndex()
		{
			return base.EditingControlDataGridView.CurrentCell.ColumnIndex;
		}

		public void FillEmptyText()
		{
			if (Text.Trim().Length == 0)
			{
				// PadDecimals already assigns Text, so this writes the same string a second time.
				Text = PadDecimals(Localization.StringTable.CachedString272());
			}
		}

		private void LoadColumnSettings()
		{
			NegativeAllowed = GetColumn().IsLocked;
			DecimalAllowed = GetColumn().AllowEmpty;
			MaxLength = GetColumn().MaxInputLength;
			DecimalPlaces = GetColumn().Precision;
		}

		private string PadDecimals(string text)
		{
			// Every CachedString270 occurrence is first replaced with GetText4 before the length
			// checks.
			text = text.Replace(Localization.StringTable.CachedString270(), Localization.StringTable.GetText4());
			int missing = DecimalPlaces;
			if (text.Length == 0)
			{
				text = Localization.StringTable.CachedString272();
			}
			// The separator is appended only when decimals are wanted; with DecimalPlaces 0 and no
			// separator, IndexOf gives -1, the count below becomes 0 minus the length, negative,
			// and nothing is padded.
			if (DecimalPlaces > 0 && text.IndexOf(Localization.StringTable.CachedString271()) == -1)
			{
				text += Localization.StringTable.CachedString271();
			}
			// Counts characters after the separator: DecimalPlaces 2 with one character after it
			// gives 2 - 1 = 1, so one CachedString272 is appended. More fraction characters than
			// DecimalPlaces make this negative and nothing is trimmed.
			missing = checked(DecimalPlaces - (text.Length - text.IndexOf(Localization.StringTable.CachedString271()) - 1));
			while (missing > 0)
			{
				text += Localization.StringTable.CachedString272();
				missing--;
			}
			Text = text;
			return text;
		}

		protected override void OnClick(EventArgs e)
		{
			// On a locked cell base.OnClick is not raised; handlers run, then Tab moves focus on.
			if (((StyledTextCell)base.EditingControlDataGridView.CurrentCell).IsLocked)
			{
				clickHandler?.Invoke();
				ProcessDialogKey(Keys.Tab);
			}
			else
			{
				base.OnClick(e);
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// Settings must load before padding because PadDecimals reads DecimalPlaces.
			LoadColumnSettings();
			Text = PadDecimals(Text);
		}

		/// <summary>
		/// Each accepted key is applied by rewriting Text and setting e.Handled so the TextBox does
		/// not insert the character itself; only backspace on text longer than one character falls
		/// through to default handling.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			bool inIntegerPart = false;
			bool inFractionPart = false;
			if (((StyledTextCell)base.EditingControlDataGridView.CurrentCell).IsLocked)
			{
				clickHandler?.Invoke();
				ProcessDialogKey(Keys.Tab);
				e.Handled = true;
				return;
			}
			char keyChar = e.KeyChar;
			if (keyChar >= '0' && keyChar <= '9')
			{
				// A full selection is replaced by the typed digit; a partial one is cut out first,
				// and in the middle case the caret is saved and restored around the Text
				// assignment.
				if (SelectionLength != 0)
				{
					if (SelectionLength == Text.Length)
					{
						Text = Conversions.ToString(e.KeyChar);
						e.Handled = true;
						return;
					}
					if (SelectionStart == 0)
					{
						Text = Text.Substring(SelectionLength);
					}
					else
					{
						int selectionStart = SelectionStart;
						if (checked(selectionStart + SelectionLength) == Text.Length)
						{
							Text = Text.Substring(0, SelectionStart);
						}
						else
						{
							Text = Text.Substring(0, SelectionStart) + Text.Substring(checked(SelectionStart + SelectionLength));
						}
						SelectionStart = selectionStart;
					}
				}
				// No digit may go before the leading sign string CachedString249, which is the
				// string the '-' branch prepends.
				if (Text.Length > 0 && SelectionStart == 0 && Operators.CompareString(Text.Substring(0, 1), Localization.StringTable.CachedString249(), false) == 0)
				{
					e.Handled = true;
					return;
				}
				string value = Text;
				int caret = SelectionStart;
				// Unsigned text gets a one-position placeholder CachedString275 so the integer
				// part always starts with one prefix character; the caret shifts by one to match
				// and both are undone after reassembly.
				if (value.Length == 0 || Operators.CompareString(value.Substring(0, 1), Localization.StringTable.CachedString249(), false) != 0)
				{
					value = Localization.StringTable.CachedString275() + value;
					caret = checked(caret + 1);
				}
				// The limit includes the prefix: MaxLength 10, NegativeAllowed false,
				// DecimalPlaces 2 gives 10 + 1 - 2 - 1 = 8 characters, the placeholder plus 7
				// digits.
				int maxIntegerDigits = MaxLength;
				if (!NegativeAllowed)
				{
					maxIntegerDigits = checked(maxIntegerDigits + 1);
				}
				int decimals = DecimalPlaces;
				if (decimals != 0)
				{
					maxIntegerDigits = checked(maxIntegerDigits - decimals - 1);
				}
				// Splits at the first separator; without one the whole value is the integer part
				// and the fraction is GetText4.
				string integerPart = ((value.IndexOf(Localization.StringTable.CachedString271()) != -1) ? value.Substring(0, value.IndexOf(Localization.StringTable.CachedString271())) : value);
				string fractionPart = ((value.IndexOf(Localization.StringTable.CachedString271()) != -1 && value.Length > value.IndexOf(Localization.StringTable.CachedString271())) ? value.Substring(checked(value.IndexOf(Localization.StringTable.CachedString271()) + 1)) : Localization.StringTable.GetText4());
				// A caret at the end of the integer part still counts as integer; past the
				// separator it becomes an index within the fraction, e.g. integer length 4 and
				// caret 6 give 6 - 4 - 1 = 1.
				if (caret <= integerPart.Length)
				{
					inIntegerPart = true;
				}
				else
				{
					inFractionPart = true;
					caret = checked(caret - integerPart.Length - 1);
				}
				if (inIntegerPart)
				{
					// Two specific two-character integer parts are replaced rather than extended:
					// the digit takes the second position after the placeholder (CachedString276
					// case) or the sign (CachedString277 case), caret 2.
					if (integerPart.Length == 2 && Operators.CompareString(integerPart, Localization.StringTable.CachedString276(), false) == 0)
					{
						integerPart = Localization.StringTable.CachedString275() + Conversions.ToString(e.KeyChar);
						caret = 2;
					}
					else if (integerPart.Length == 2 && Operators.CompareString(integerPart, Localization.StringTable.CachedString277(), false) == 0)
					{
						integerPart = Localization.StringTable.CachedString249() + Conversions.ToString(e.KeyChar);
						caret = 2;
					}
					else if (integerPart.Length < maxIntegerDigits)
					{
						if (caret == integerPart.Length)
						{
							integerPart = integerPart + Conversions.ToString(e.KeyChar);
							caret = checked(caret + 1);
						}
						else
						{
							integerPart = integerPart.Substring(0, caret) + Conversions.ToString(e.KeyChar) + integerPart.Substring(caret);
							caret = checked(caret + 1);
						}
					}
					else if (caret == integerPart.Length)
					{
						integerPart = integerPart.Substring(0, checked(caret - 1)) + Conversions.ToString(e.KeyChar);
					}
				}
				// The fraction is held to DecimalPlaces characters: below that width digits are
				// inserted, at that width they overtype and the length stays the same.
				if (inFractionPart)
				{
					if (fractionPart.Length < decimals)
					{
						if (caret == 0 && fractionPart.Length == 0)
						{
							fractionPart = Conversions.ToString(e.KeyChar);
							caret = 1;
						}
						else if (caret == 0 && decimals == 1)
						{
							fractionPart = Conversions.ToString(e.KeyChar);
							caret = 1;
						}
						else if (caret == 0 && decimals > 1)
						{
							fractionPart = Conversions.ToString(e.KeyChar) + fractionPart;
							caret = 1;
						}
						else if (caret == fractionPart.Length)
						{
							fractionPart = fractionPart + Conversions.ToString(e.KeyChar);
							caret = checked(caret + 1);
						}
						else
						{
							fractionPart = fractionPart.Substring(0, caret) + Conversions.ToString(e.KeyChar) + fractionPart.Substring(caret);
							caret = checked(caret + 1);
						}
					}
					else if (caret == 0 && decimals == 1)
					{
						fractionPart = Conversions.ToString(e.KeyChar);
						caret = 1;
					}
					else if (caret == 0 && decimals > 1)
					{
						fractionPart = Conversions.ToString(e.KeyChar) + fractionPart.Substring(0, checked(fractionPart.Length - 1));
						caret = 1;
					}
					else if (caret == fractionPart.Length)
					{
						fractionPart = fractionPart.Substring(0, checked(caret - 1)) + Conversions.ToString(e.KeyChar);
					}
					else
					{
						fractionPart = fractionPart.Substring(0, caret) + Conversions.ToString(e.KeyChar) + fractionPart.Substring(caret, checked(fractionPart.Length - caret - 1));
						caret = checked(caret + 1);
					}
				}
				value = integerPart;
				// The separator is written back only with a non-empty fraction, so a separator
				// with nothing after it disappears once a digit is typed.
				if (fractionPart.Length != 0)
				{
					value = value + Localization.StringTable.CachedString271() + fractionPart;
				}
				if (inFractionPart)
				{
					// Converts the fraction-relative caret back to a position in the whole string.
					caret = checked(caret + integerPart.Length + 1);
				}
				// Removes the placeholder added earlier; a real sign prefix is kept.
				if (Operators.CompareString(value.Substring(0, 1), Localization.StringTable.CachedString275(), false) == 0)
				{
					value = value.Substring(1);
					caret = checked(caret - 1);
				}
				if (value.Length == 0)
				{
					value = Localization.StringTable.CachedString272();
				}
				Text = value;
				SelectionStart = caret;
				e.Handled = true;
			}
			else if (keyChar == '-')
			{
				// The selection is cut out as in the digit branch, but the caret is not restored
				// afterwards.
				if (SelectionLength != 0)
				{
					if (SelectionLength == Text.Length)
					{
						Text = Localization.StringTable.GetText4();
					}
					else if (SelectionStart == 0)
					{
						Text = Text.Substring(SelectionLength);
					}
					else
					{
						int selectionStart2 = SelectionStart;
						if (checked(selectionStart2 + SelectionLength) == Text.Length)
						{
							Text = Text.Substring(0, SelectionStart);
						}
						else
						{
							Text = Text.Substring(0, SelectionStart) + Text.Substring(checked(SelectionStart + SelectionLength));
						}
					}
				}
				// A sign is accepted only when NegativeAllowed is true, the caret is at position 0
				// and no sign string is already anywhere in the text.
				if (!NegativeAllowed)
				{
					e.Handled = true;
				}
				else if (SelectionStart > 0)
				{
					e.Handled = true;
				}
				else
				{
					if (Text.IndexOf(Localization.StringTable.CachedString249()) != -1)
					{
						e.Handled = true;
						return;
					}
					Text = Localization.StringTable.CachedString249() + Text;
					SelectionStart = 1;
					e.Handled = true;
				}
			}
			else if (keyChar == '.')
			{
				if (SelectionLength != 0)
				{
					if (SelectionLength == Text.Length)
					{
						Text = Localization.StringTable.GetText4();
					}
					else if (SelectionStart == 0)
					{
						Text = Text.Substring(SelectionLength);
					}
					else
					{
						int selectionStart3 = SelectionStart;
						if (checked(selectionStart3 + SelectionLength) == Text.Length)
						{
							Text = Text.Substring(0, SelectionStart);
						}
						else
						{
							Text = Text.Substring(0, SelectionStart) + Text.Substring(checked(SelectionStart + SelectionLength));
						}
					}
				}
				checked
				{
					int decimals2 = DecimalPlaces;
					// With no decimals the key is rejected; an existing separator only moves the
					// caret just past it; otherwise one is appended at the end whatever the caret
					// position.
					if (decimals2 == 0)
					{
						e.Handled = true;
						return;
					}
					if (Text.IndexOf(Localization.StringTable.CachedString271()) != -1)
					{
						SelectionStart = Text.IndexOf(Localization.StringTable.CachedString271()) + 1;
						e.Handled = true;
					}
					else
					{
						Text += Localization.StringTable.CachedString271();
						SelectionStart = Text.Length;
						e.Handled = true;
					}
				}
			}
			else if (keyChar == '\b')
			{
				// A single remaining character is replaced by CachedString272 instead of leaving
				// the box empty; longer text is left unhandled so the TextBox deletes normally.
				if (Text.Length == 1)
				{
					Text = Localization.StringTable.CachedString272();
					e.Handled = true;
				}
			}
			else
			{
				// All other characters are swallowed, including letters and control characters
				// other than backspace.
				e.Handled = true;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Clearing the selection before base handling keeps mouse clicks and drags from
			// selecting text in locked cells.
			if (((StyledTextCell)base.EditingControlDataGridView.CurrentCell).IsLocked)
			{
				SelectionLength = 0;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (((StyledTextCell)base.EditingControlDataGridView.CurrentCell).IsLocked)
			{
				SelectionLength = 0;
			}
			base.OnMouseMove(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// While AppConfig.IsLoaded is true base.OnValidating is not called, so this control's
			// Validating event is not raised to its handlers.
			if (!AppConfig.IsLoaded)
			{
				base.OnValidating(e);
			}
		}

		public override void PrepareEditingControlForEdit(bool selectAll)
		{
			// The selectAll argument is ignored: editing always starts with nothing selected and
			// the caret at position 0.
			base.PrepareEditingControlForEdit(false);
			SelectionLength = 0;
			SelectionStart = 0;
			CharacterCasing = CharacterCasing.Normal;
		}

		public void SetValue(decimal value)
		{
			// decimal.ToString() formats with the current culture before padding; PadDecimals sets
			// Text itself, so the same string is assigned twice.
			Text = PadDecimals(value.ToString());
		}
	}
}
namespace App
{
	/// <summary>
	/// Per-cell colors go into Style, which takes precedence over the column's DefaultCellStyle,
	/// using the same active/stored pair scheme plus selection colors.
	/// </summary>
	public class NumericTextCell : DataGridViewTextBoxCell
	{
		private bool useDefaultStyle;

		private Color systemBackColor;

		private Color customBackColor;

		private Color systemForeColor;

		private Color customForeColor;

		private Color selectionBackColor;

		private Color customSelectionBackColor;

		private Color selectionForeColor;

		private Color customSelectionForeColor;

		private bool showSelection;

		public override object DefaultNewRowValue => Localization.StringTable.GetText4();

		/// <summary>
		/// Tells the grid which editing control type to host when this cell is edited.
		/// </summary>
		public override Type EditType => typeof(StyledEditingControl);

		/// <summary>
		/// Fields are set directly, so Style keeps its inherited colors until a property is
		/// assigned.
		/// </summary>
		public NumericTextCell()
		{
			useDefaultStyle = true;
			systemBackColor = SystemColors.Window;
			customBackColor = Color.FromArgb(255, 255, 208);
			systemForeColor = SystemColors.WindowText;
			customForeColor = SystemColors.WindowText;
			selectionBackColor = SystemColors.Highlight;
			customSelectionBackColor = SystemColors.Highlight;
			selectionForeColor = SystemColors.HighlightText;
			customSelectionForeColor = SystemColors.HighlightText;
			showSelection = false;
		}

		public bool UseDefaultStyle
		{
			get
			{
				return useDefaultStyle;
			}
			set
			{
				useDefaultStyle = value;
				// Only back and fore colors are reapplied on a switch; selection colors reach
				// Style only through their own setters.
				if (useDefaultStyle)
				{
					base.Style.BackColor = systemBackColor;
					base.Style.ForeColor = systemForeColor;
				}
				else
				{
					base.Style.BackColor = customBackColor;
					base.Style.ForeColor = customForeColor;
				}
			}
		}

		public Color SystemBackColor
		{
			get
			{
				return systemBackColor;
			}
			set
			{
				systemBackColor = value;
				if (useDefaultStyle)
				{
					base.Style.BackColor = systemBackColor;
				}
			}
		}

		public Color CustomBackColor
		{
			get
			{
				return customBackColor;
			}
			set
			{
				customBackColor = value;
				if (!useDefaultStyle)
				{
					base.Style.BackColor = customBackColor;
				}
			}
		}

		public Color SystemForeColor
		{
			get
			{
				return systemForeColor;
			}
			set
			{
				systemForeColor = value;
				if (useDefaultStyle)
				{
					base.Style.ForeColor = systemForeColor;
				}
			}
		}

		public Color CustomForeColor
		{
			get
			{
				return customForeColor;
			}
			set
			{
				customForeColor = value;
				if (!useDefaultStyle)
				{
					base.Style.ForeColor = customForeColor;
				}
			}
		}

		public void ResetStyle()
		{
			SystemBackColor = SystemColors.Window;
			CustomBackColor = Color.FromArgb(255, 255, 208);
			SystemForeColor = SystemColors.WindowText;
			CustomForeColor = SystemColors.WindowText;
			// Assigned through the setters so the values for the active mode also reach Style.
			SelectionBackColor = SystemColors.Highlight;
			CustomSelectionBackColor = SystemColors.Highlight;
			SelectionForeColor = SystemColors.HighlightText;
			CustomSelectionForeColor = SystemColors.HighlightText;
		}

		public Color SelectionBackColor
		{
			get
			{
				return selectionBackColor;
			}
			set
			{
				selectionBackColor = value;
				if (useDefaultStyle)
				{
					base.Style.SelectionBackColor = selectionBackColor;
				}
			}
		}

		public Color CustomSelectionBackColor
		{
			get
			{
				return customSelectionBackColor;
			}
			set
			{
				customSelectionBackColor = value;
				if (!useDefaultStyle)
				{
					base.Style.SelectionBackColor = customSelectionBackColor;
				}
			}
		}

		public Color SelectionForeColor
		{
			get
			{
				return selectionForeColor;
			}
			set
			{
				selectionForeColor = value;
				if (useDefaultStyle)
				{
					base.Style.SelectionForeColor = selectionForeColor;
				}
			}
		}

		public Color CustomSelectionForeColor
		{
			get
			{
				return customSelectionForeColor;
			}
			set
			{
				customSelectionForeColor = value;
				if (!useDefaultStyle)
				{
					base.Style.SelectionForeColor = customSelectionForeColor;
				}
			}
		}

		/// <summary>
		/// Only stored; nothing here reads it.
		/// </summary>
		public bool ShowSelection
		{
			get
			{
				return showSelection;
			}
			set
			{
				showSelection = value;
			}
		}
	}
}
