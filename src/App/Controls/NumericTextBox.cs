/*
 * Provides a WinForms text box for numbers with a fixed count of fractional digits, built on
 * TextBox. OnKeyPress takes every keystroke and rebuilds the text itself: it splits the text at
 * the CachedString271 marker into an integer part and a fractional part, edits one part, then
 * joins them again. OnEnter pads the fraction and takes a snapshot into committedText, which
 * RestoreCommittedText and GetCommittedValue use later, while isDirty follows TextChanged and is
 * cleared on entry, validation and restore. Colours switch between the enabled and disabled pairs
 * whenever Enabled or visibility changes. The constructor registers each instance with DataStore,
 * and ApplyScaling resizes it only once.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;
using App;
using Localization;

namespace App.Controls
{
	public class NumericTextBox : TextBox
	{
		/// <summary>
		/// Recorded by ApplyScaling just before the font is replaced, so it holds the size from
		/// before scaling.
		/// </summary>
		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		/// <summary>
		/// When false, OnKeyPress drops '-' keystrokes and lets the integer part use one more
		/// character within MaxLength.
		/// </summary>
		private bool allowNegative;

		/// <summary>
		/// The enabled/disabled colour pairs are applied by OnEnabledChanged and OnVisibleChanged,
		/// and each setter applies its colour at once only if the current Enabled state matches.
		/// </summary>
		private Color enabledBackColor;

		private Color disabledBackColor;

		private bool autoFormat;

		/// <summary>
		/// Guards ApplyScaling so that sizes are scaled only once; nothing in this class sets it
		/// back to false.
		/// </summary>
		private bool isScaled;

		private Color enabledForeColor;

		private Color disabledForeColor;

		private bool isLocked;

		/// <summary>
		/// Set by every TextChanged, programmatic ones included; cleared in OnEnter, OnValidated
		/// and RestoreCommittedText.
		/// </summary>
		private bool isDirty;

		/// <summary>
		/// Snapshot taken in OnEnter after padding; RestoreCommittedText writes it back and
		/// GetCommittedValue parses it.
		/// </summary>
		private string committedText;

		private int pendingCount;

		/// <summary>
		/// Defaults to 2. It drives the padding in PadDecimals, FormatText output and the
		/// fractional-digit limit in OnKeyPress; changing it does not reformat the current text.
		/// </summary>
		private int decimalPlaces;

		/// <summary>
		/// Both offsets are subtracted from the recorded left and width in ApplyScaling, only while
		/// AppConfig.IsBusy.
		/// </summary>
		private int leftOffset;

		private int widthOffset;

		private string storeKey;

		private string userTag;

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetAllowNegative()
		{
			bool result = this.allowNegative;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAllowNegative(bool value)
		{
			this.allowNegative = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetActive()
		{
			bool result = base.Enabled;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetActive(bool value)
		{
			// Changing Enabled raises OnEnabledChanged, which switches to the matching colour
			// pair.
			base.Enabled = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Color GetEnabledBackColor()
		{
			Color result = this.enabledBackColor;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetEnabledBackColor(Color value)
		{
			this.enabledBackColor = value;
			// While disabled, the value is only stored; OnEnabledChanged applies it once the
			// control is enabled.
			bool enabled = base.Enabled;
			if (enabled)
			{
				this.BackColor = this.enabledBackColor;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Color GetDisabledBackColor()
		{
			Color result = this.disabledBackColor;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetDisabledBackColor(Color value)
		{
			this.disabledBackColor = value;
			bool flag = !base.Enabled;
			if (flag)
			{
				this.BackColor = this.disabledBackColor;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetAutoFormat()
		{
			bool result = this.autoFormat;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAutoFormat(bool value)
		{
			this.autoFormat = value;
			// Reformats the current text right away under the new setting.
			this.FormatText();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// While disabled, the base parameters are read with Enabled briefly set to true,
				// so the returned parameters are those computed for an enabled control. Each
				// toggle raises OnEnabledChanged.
				bool flag = !base.Enabled;
				CreateParams result;
				if (flag)
				{
					base.Enabled = true;
					result = base.CreateParams;
					base.Enabled = false;
				}
				else
				{
					result = base.CreateParams;
				}
				return result;
			}
		}

		/// <summary>
		/// With autoFormat on, text equal to GetText4 or with a value of zero is replaced by
		/// GetText4. Otherwise the text is reformatted to decimalPlaces digits. Non-numeric text
		/// is also replaced by GetText4.
		/// </summary>
		private void FormatText()
		{
			bool flag;
			if (this.autoFormat)
			{
				if (Operators.CompareString(base.Text.Trim(), StringTable.GetText4(), false) != 0)
				{
					// IsNumeric is checked first, so ToDecimal only runs on numeric text; for
					// example, a zero value written with padded decimals compares equal to zero
					// and is replaced.
					flag = (!Versioned.IsNumeric(base.Text) || decimal.Compare(Conversions.ToDecimal(base.Text), decimal.Zero) == 0);
				}
				else
				{
					flag = true;
				}
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			if (flag2)
			{
				base.Text = StringTable.GetText4();
			}
			else
			{
				// Reached for nonzero numeric text when autoFormat is on, and for any text,
				// numeric or not, when autoFormat is off.
				base.Text = Utilities.FormatNumberDigits(base.Text, this.decimalPlaces);
			}
		}

		/// <summary>
		/// Pads only text that is empty or all whitespace; OnKeyPress calls it on Enter before
		/// sending CachedString245.
		/// </summary>
		public void FillIfEmpty()
		{
			bool flag = base.Text.Trim().Length == 0;
			if (flag)
			{
				this.PadDecimals();
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Color GetEnabledForeColor()
		{
			Color result = this.enabledForeColor;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetEnabledForeColor(Color value)
		{
			this.enabledForeColor = value;
			bool enabled = base.Enabled;
			if (enabled)
			{
				this.ForeColor = this.enabledForeColor;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Color GetDisabledForeColor()
		{
			Color result = this.disabledForeColor;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetDisabledForeColor(Color value)
		{
			this.disabledForeColor = value;
			bool flag = !base.Enabled;
			if (flag)
			{
				this.ForeColor = this.disabledForeColor;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetIsLocked()
		{
			bool result = this.isLocked;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetIsLocked(bool value)
		{
			this.isLocked = value;
		}

		/// <summary>
		/// Makes sure at least decimalPlaces characters follow the CachedString271 marker. It
		/// appends the marker if it is missing and then pads with CachedString272; a fraction that
		/// is already longer is left as is.
		/// </summary>
		private void PadDecimals()
		{
			string text = base.Text;
			// CachedString270 occurrences are replaced by GetText4 before any counting, so they
			// don't affect the lengths used below.
			text = text.Replace(StringTable.CachedString270(), StringTable.GetText4());
			int num = this.decimalPlaces;
			bool flag = text.Length == 0;
			if (flag)
			{
				// Empty text starts from CachedString272, so there is an integer part to attach
				// the marker to.
				text = StringTable.CachedString272();
			}
			bool flag2;
			if (this.decimalPlaces > 0)
			{
				flag2 = (text.IndexOf(StringTable.CachedString271()) == -1);
			}
			else
			{
				flag2 = false;
			}
			bool flag3 = flag2;
			if (flag3)
			{
				text += StringTable.CachedString271();
			}
			// Count of missing fractional characters. Example: decimalPlaces 2 and a one-character
			// integer part plus the marker give length 2 and index 1, so 2-(2-1-1)=2 pads. With
			// decimalPlaces 0 and no marker, IndexOf is -1 and the result is -length, so the loop
			// does not run.
			num = this.decimalPlaces - (text.Length - text.IndexOf(StringTable.CachedString271()) - 1);
			while (num > 0)
			{
				text += StringTable.CachedString272();
				num--;
			}
			base.Text = text;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetIsDirty()
		{
			bool result = this.isDirty;
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetCommittedText()
		{
			string result = this.committedText;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public decimal GetCommittedValue()
		{
			bool flag = Versioned.IsNumeric(this.committedText);
			decimal result;
			if (flag)
			{
				result = Conversions.ToDecimal(this.committedText);
			}
			else
			{
				result = default(decimal);
			}
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetPendingCount()
		{
			int result = this.pendingCount;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetPendingCount(int value)
		{
			this.pendingCount = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetDecimalPlaces()
		{
			int result = this.decimalPlaces;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetDecimalPlaces(int value)
		{
			this.decimalPlaces = value;
		}

		/// <summary>
		/// Does nothing until DataStore.Initialized. After that it scales the font, height, width,
		/// left and top once through ScaleHelper, recording each original first. The font face
		/// comes from Translator.CodePrefix, while size style and unit are kept.
		/// </summary>
		public void ApplyScaling()
		{
			bool flag = !DataStore.Initialized;
			if (flag)
			{
			}
			else
			{
				bool scaled = this.isScaled;
				if (!scaled)
				{
					string fieldFontName = Translator.CodePrefix;
					originalFontSize = Font.Size;
					float emSize = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
					Font = new Font(fieldFontName, emSize, Font.Style, Font.Unit);
					originalHeight = Height;
					Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
					originalWidth = Width;
					// Offsets are removed before scaling, so the result is ScaleEdge(Width -
					// widthOffset), not a scaled width minus the offset.
					if (AppConfig.IsBusy)
					{
						originalWidth -= GetWidthOffset();
					}
					Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
					originalLeft = Left;
					if (AppConfig.IsBusy)
					{
						originalLeft -= GetLeftOffset();
					}
					Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
					originalTop = Top;
					Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
					// Set only after every size is written, so any later call is a no-op.
					this.isScaled = true;
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			bool enabled = base.Enabled;
			if (enabled)
			{
				this.BackColor = this.enabledBackColor;
				this.ForeColor = this.enabledForeColor;
			}
			else
			{
				this.BackColor = this.disabledBackColor;
				this.ForeColor = this.disabledForeColor;
			}
		}

		/// <summary>
		/// Padding runs before the snapshot, so committedText holds the padded text. isDirty is
		/// cleared afterwards because the Text assignment in PadDecimals raises TextChanged, which
		/// sets it. The caret is put at the start.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			this.PadDecimals();
			base.SelectionLength = 0;
			base.SelectionStart = 0;
			this.committedText = base.Text;
			this.isDirty = false;
			base.OnEnter(e);
		}

		/// <summary>
		/// Ctrl+Up moves focus to the previous control and Ctrl+Down to the next one, through
		/// Parent.SelectNextControl with tab stops only, nested controls and wrapping. Both are
		/// marked handled, so the base handler does not see them.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			bool flag;
			if (e.KeyCode == Keys.Up)
			{
				flag = e.Control;
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			if (flag2)
			{
				base.Parent.SelectNextControl(this, false, true, true, true);
				e.Handled = true;
			}
			else
			{
				bool flag3;
				if (e.KeyCode == Keys.Down)
				{
					flag3 = e.Control;
				}
				else
				{
					flag3 = false;
				}
				bool flag4 = flag3;
				if (flag4)
				{
					base.Parent.SelectNextControl(this, true, true, true, true);
					e.Handled = true;
				}
				else
				{
					base.OnKeyDown(e);
				}
			}
		}

		/// <summary>
		/// Every key press is handled here and the base handler only edits the text on backspace. Digits, '-',
		/// '.', backspace and Enter each have their own branch, and any other character is dropped.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string text = Clipboard.GetText();
			bool flag = false;
			bool flag2 = false;
			char keyChar = e.KeyChar;
			// Enter pads empty text, sends CachedString245 through SendKeys and is swallowed.
			bool flag3 = keyChar == '\r';
			if (flag3)
			{
				this.FillIfEmpty();
				SendKeys.Send(StringTable.CachedString245());
				e.Handled = true;
			}
			else
			{
				bool flag4;
				if (keyChar >= '0')
				{
					flag4 = (keyChar <= '9');
				}
				else
				{
					flag4 = false;
				}
				flag3 = flag4;
				if (flag3)
				{
					// A digit first deletes any selection. If the whole text is selected, the
					// digit becomes the new text and the rest of the logic is skipped.
					if (this.SelectionLength != 0)
					{
						if (this.SelectionLength == base.Text.Length)
						{
							base.Text = Conversions.ToString(e.KeyChar);
							e.Handled = true;
							return;
						}
						else
						{
							if (this.SelectionStart == 0)
							{
								base.Text = base.Text.Substring(this.SelectionLength);
							}
							else
							{
								int selectionStart = this.SelectionStart;
								if (this.SelectionStart + this.SelectionLength == base.Text.Length)
								{
									base.Text = base.Text.Substring(0, this.SelectionStart);
								}
								else
								{
									base.Text = base.Text.Substring(0, this.SelectionStart) + base.Text.Substring(this.SelectionStart + this.SelectionLength);
								}
								// The caret is restored to where the selection began, because
								// assigning Text moves it.
								this.SelectionStart = selectionStart;
							}
						}
					}
					bool flag9;
					// A digit typed at caret 0 in front of a leading CachedString249 is rejected,
					// so nothing can go before it.
					if (base.Text.Length > 0 && this.SelectionStart == 0)
					{
						flag9 = (Operators.CompareString(base.Text.Substring(0, 1), StringTable.CachedString249(), false) == 0);
					}
					else
					{
						flag9 = false;
					}
					if (flag9)
					{
						e.Handled = true;
					}
					else
					{
						string text2 = base.Text;
						int num = this.SelectionStart;
						bool flag11;
						if (text2.Length != 0)
						{
							flag11 = (Operators.CompareString(text2.Substring(0, 1), StringTable.CachedString249(), false) != 0);
						}
						else
						{
							flag11 = true;
						}
						bool flag12 = flag11;
						// Unsigned text gets a CachedString275 placeholder in front and the caret
						// shifts by one, so signed and unsigned text are indexed the same way; the
						// placeholder is stripped again before the text is written back.
						if (flag12)
						{
							text2 = StringTable.CachedString275() + text2;
							num++;
						}
						// Capacity of the integer part, including its leading character. Example:
						// MaxLength 14, negatives not allowed, 2 places gives 14+1-(2+1)=12.
						int num2 = this.MaxLength;
						if (!this.allowNegative)
						{
							num2++;
						}
						int places = this.decimalPlaces;
						if (places != 0)
						{
							num2 -= places + 1;
						}
						// text3 is the part before the marker; text4 is the part after it, or
						// GetText4 when there is no marker.
						bool flag15 = text2.IndexOf(StringTable.CachedString271()) == -1;
						string text3;
						if (flag15)
						{
							text3 = text2;
						}
						else
						{
							text3 = text2.Substring(0, text2.IndexOf(StringTable.CachedString271()));
						}
						bool flag16 = !(text2.IndexOf(StringTable.CachedString271()) == -1) && text2.Length > text2.IndexOf(StringTable.CachedString271());
						string text4;
						if (flag16)
						{
							text4 = text2.Substring(text2.IndexOf(StringTable.CachedString271()) + 1);
						}
						else
						{
							text4 = StringTable.GetText4();
						}
						// A caret at or before the end of text3 edits the integer part; otherwise
						// num becomes an offset within text4. Example: prefix+"12"+marker+"3" with
						// caret 5 gives 5-(3+1)=1.
						if (num <= text3.Length)
						{
							flag = true;
						}
						else
						{
							flag2 = true;
							num -= text3.Length + 1;
						}
						bool flag18 = flag;
						bool flag19;
						if (flag18)
						{
							bool flag20;
							// An integer part equal to CachedString276 or CachedString277 is
							// replaced by its first character plus the digit, instead of having
							// the digit inserted; the caret goes to 2.
							if (text3.Length == 2)
							{
								flag20 = (Operators.CompareString(text3, StringTable.CachedString276(), false) == 0);
							}
							else
							{
								flag20 = false;
							}
							flag19 = flag20;
							if (flag19)
							{
								text3 = StringTable.CachedString275() + Conversions.ToString(e.KeyChar);
								num = 2;
							}
							else
							{
								bool flag21;
								if (text3.Length == 2)
								{
									flag21 = (Operators.CompareString(text3, StringTable.CachedString277(), false) == 0);
								}
								else
								{
									flag21 = false;
								}
								flag19 = flag21;
								if (flag19)
								{
									text3 = StringTable.CachedString249() + Conversions.ToString(e.KeyChar);
									num = 2;
								}
								else
								{
									// If there is room, the digit is inserted at the caret. If the
									// part is full, it only overwrites the last character when the
									// caret is at the end, without moving the caret; otherwise the
									// digit is dropped but still marked handled.
									if (text3.Length < num2)
									{
										if (num == text3.Length)
										{
											text3 += Conversions.ToString(e.KeyChar);
											num++;
										}
										else
										{
											text3 = text3.Substring(0, num) + Conversions.ToString(e.KeyChar) + text3.Substring(num);
											num++;
										}
									}
									else
									{
										if (num == text3.Length)
										{
											text3 = text3.Substring(0, num - 1) + Conversions.ToString(e.KeyChar);
										}
									}
								}
							}
						}
						bool flag25 = flag2;
						bool flag26;
						if (flag25)
						{
							// The fraction still has room. At caret 0 the digit replaces an empty
							// or single-place fraction, or is put in front when places > 1;
							// anywhere else it is inserted at the caret.
							flag26 = (text4.Length < places);
							if (flag26)
							{
								flag19 = (num == 0 && text4.Length == 0);
								if (flag19)
								{
									text4 = Conversions.ToString(e.KeyChar);
									num = 1;
								}
								else
								{
									flag19 = (num == 0 && places == 1);
									if (flag19)
									{
										text4 = Conversions.ToString(e.KeyChar);
										num = 1;
									}
									else
									{
										flag19 = (num == 0 && places > 1);
										if (flag19)
										{
											text4 = Conversions.ToString(e.KeyChar) + text4;
											num = 1;
										}
										else
										{
											flag26 = (num == text4.Length);
											if (flag26)
											{
												text4 += Conversions.ToString(e.KeyChar);
												num++;
											}
											else
											{
												text4 = text4.Substring(0, num) + Conversions.ToString(e.KeyChar) + text4.Substring(num);
												num++;
											}
										}
									}
								}
							}
							else
							{
								// The fraction is full, so each branch keeps its length by
								// dropping a character. Example: places 2, fraction "45", caret 1,
								// key 7 gives "4"+"7"+Substring(1,0), which is "47", and the caret
								// moves to 2.
								flag26 = (num == 0 && places == 1);
								if (flag26)
								{
									text4 = Conversions.ToString(e.KeyChar);
									num = 1;
								}
								else
								{
									flag26 = (num == 0 && places > 1);
									if (flag26)
									{
										text4 = Conversions.ToString(e.KeyChar) + text4.Substring(0, text4.Length - 1);
										num = 1;
									}
									else
									{
										flag26 = (num == text4.Length);
										if (flag26)
										{
											text4 = text4.Substring(0, num - 1) + Conversions.ToString(e.KeyChar);
										}
										else
										{
											text4 = text4.Substring(0, num) + Conversions.ToString(e.KeyChar) + text4.Substring(num, text4.Length - num - 1);
											num++;
										}
									}
								}
							}
						}
						// The parts are joined again; the marker is added back only when text4 has
						// characters.
						text2 = text3;
						if (text4.Length != 0)
						{
							text2 = text2 + StringTable.CachedString271() + text4;
						}
						// The caret is turned back from an offset within the fraction into a
						// position in the whole text.
						if (flag2)
						{
							num = num + text3.Length + 1;
						}
						// The CachedString275 placeholder is removed together with one caret step,
						// whether it was added above or was already there.
						if (Operators.CompareString(text2.Substring(0, 1), StringTable.CachedString275(), false) == 0)
						{
							text2 = text2.Substring(1);
							num--;
						}
						// Text that ends up empty becomes CachedString272.
						if (text2.Length == 0)
						{
							text2 = StringTable.CachedString272();
						}
						base.Text = text2;
						this.SelectionStart = num;
						e.Handled = true;
					}
				}
				else
				{
					flag3 = (keyChar == '-');
					if (flag3)
					{
						// Any selection is deleted before the sign is checked, so even a rejected
						// '-' removes selected text; a full selection becomes GetText4.
						if (this.SelectionLength != 0)
						{
							if (this.SelectionLength == base.Text.Length)
							{
								base.Text = StringTable.GetText4();
							}
							else
							{
								if (this.SelectionStart == 0)
								{
									base.Text = base.Text.Substring(this.SelectionLength);
								}
								else
								{
									if (this.SelectionStart + this.SelectionLength == base.Text.Length)
									{
										base.Text = base.Text.Substring(0, this.SelectionStart);
									}
									else
									{
										base.Text = base.Text.Substring(0, this.SelectionStart) + base.Text.Substring(this.SelectionStart + this.SelectionLength);
									}
								}
							}
						}
						if (!this.allowNegative)
						{
							e.Handled = true;
						}
						else
						{
							// A sign is added only at caret 0 and only when CachedString249 is not
							// already anywhere in the text; it goes in front and the caret moves
							// past it.
							if (this.SelectionStart > 0)
							{
								e.Handled = true;
							}
							else
							{
								if (!(base.Text.IndexOf(StringTable.CachedString249()) == -1))
								{
									e.Handled = true;
								}
								else
								{
									base.Text = StringTable.CachedString249() + base.Text;
									base.SelectionStart = 1;
									e.Handled = true;
								}
							}
						}
					}
					else
					{
						flag3 = (keyChar == '.');
						if (flag3)
						{
							if (this.SelectionLength != 0)
							{
								if (this.SelectionLength == base.Text.Length)
								{
									base.Text = StringTable.GetText4();
								}
								else
								{
									if (this.SelectionStart == 0)
									{
										base.Text = base.Text.Substring(this.SelectionLength);
									}
									else
									{
										if (this.SelectionStart + this.SelectionLength == base.Text.Length)
										{
											base.Text = base.Text.Substring(0, this.SelectionStart);
										}
										else
										{
											base.Text = base.Text.Substring(0, this.SelectionStart) + base.Text.Substring(this.SelectionStart + this.SelectionLength);
										}
									}
								}
							}
							int places = this.decimalPlaces;
							// With no fractional places the key is dropped. If a marker exists,
							// the caret jumps just past it instead of adding a second one;
							// otherwise the marker is appended and the caret goes to the end.
							if (places == 0)
							{
								e.Handled = true;
							}
							else
							{
								if (!(base.Text.IndexOf(StringTable.CachedString271()) == -1))
								{
									this.SelectionStart = base.Text.IndexOf(StringTable.CachedString271()) + 1;
									e.Handled = true;
								}
								else
								{
									base.Text = base.Text + StringTable.CachedString271();
									this.SelectionStart = base.Text.Length;
									e.Handled = true;
								}
							}
						}
						else
						{
							flag3 = (keyChar == '\b');
							if (flag3)
							{
								// Backspace on a single character resets the text to
								// CachedString272 instead of leaving it empty. Otherwise the key
								// is passed on, so the default handling deletes a character.
								if (base.Text.Length == 1)
								{
									base.Text = StringTable.CachedString272();
									e.Handled = true;
									return;
								}
							}
							else
							{
								e.Handled = true;
								return;
							}
							e.Handled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Formats before the base call, so Leave subscribers see the formatted text.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			this.FormatText();
			base.OnLeave(e);
		}

		/// <summary>
		/// Stores this control and its selection start and length on the nearest CustomTabPage
		/// found by Utilities.FindParentOfType; nothing is stored when none is found.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			CustomTabPage page = Utilities.FindParentOfType(this);
			bool flag = page != null;
			if (flag)
			{
				page.ContextObject = this;
				page.Rank = this.SelectionStart;
				page.Level = this.SelectionLength;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.isDirty = true;
			base.OnTextChanged(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			this.isDirty = false;
			base.OnValidated(e);
		}

		/// <summary>
		/// While AppConfig.IsLoaded, base.OnValidating is skipped, so Validating subscribers are
		/// not called and cannot cancel.
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			if (AppConfig.IsLoaded)
			{
			}
			else
			{
				base.OnValidating(e);
			}
		}

		/// <summary>
		/// On becoming visible while disabled, Enabled is set to true and back to false, which
		/// raises EnabledChanged twice; the colours for the final state are then applied here
		/// directly.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (base.Visible)
			{
				bool flag = !base.Enabled;
				if (flag)
				{
					base.Enabled = true;
					base.Enabled = false;
				}
				if (base.Enabled)
				{
					this.BackColor = this.enabledBackColor;
					this.ForeColor = this.enabledForeColor;
				}
				else
				{
					this.BackColor = this.disabledBackColor;
					this.ForeColor = this.disabledForeColor;
				}
			}
		}

		/// <summary>
		/// Restores the constructor's colour defaults through the setters, so the pair matching the
		/// current state takes effect at once.
		/// </summary>
		public void ResetColors()
		{
			this.SetEnabledBackColor(SystemColors.Window);
			this.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			this.SetEnabledForeColor(SystemColors.WindowText);
			this.SetDisabledForeColor(SystemColors.WindowText);
		}

		/// <summary>
		/// The Text assignment raises TextChanged, which sets isDirty, so isDirty is cleared
		/// afterwards.
		/// </summary>
		public void RestoreCommittedText()
		{
			base.Text = this.committedText;
			this.isDirty = false;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetLeftOffset()
		{
			int result = this.leftOffset;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetLeftOffset(int value)
		{
			this.leftOffset = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetWidthOffset()
		{
			int result = this.widthOffset;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetWidthOffset(int value)
		{
			this.widthOffset = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string GetUserTag()
		{
			string result = this.userTag;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetUserTag(string value)
		{
			this.userTag = value;
		}

		/// <summary>
		/// Non-numeric text, including padding-only text, reads as zero; GetCommittedValue applies
		/// the same rule to the snapshot.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public decimal GetValue()
		{
			bool flag = Versioned.IsNumeric(base.Text);
			decimal result;
			if (flag)
			{
				result = Conversions.ToDecimal(base.Text);
			}
			else
			{
				result = default(decimal);
			}
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(decimal value)
		{
			// decimal.ToString uses the current culture. FormatText then runs, so with autoFormat
			// on a zero value is shown as GetText4.
			base.Text = value.ToString();
			this.FormatText();
		}

		/// <summary>
		/// Messages with Msg 10 are swallowed and never reach the base TextBox; every other message
		/// is passed on.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			if (msg != 10)
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Fields get their defaults before InitializeComponent. The instance is registered with
		/// DataStore under storeKey last, passed by reference through an object local.
		/// </summary>
		public NumericTextBox()
		{
			this.allowNegative = false;
			this.enabledBackColor = SystemColors.Window;
			this.disabledBackColor = Color.FromArgb(255, 255, 208);
			this.autoFormat = true;
			this.isScaled = false;
			this.enabledForeColor = SystemColors.WindowText;
			this.disabledForeColor = SystemColors.WindowText;
			this.isLocked = false;
			this.isDirty = false;
			this.committedText = StringTable.GetText4();
			this.pendingCount = 0;
			this.decimalPlaces = 2;
			this.leftOffset = 0;
			this.widthOffset = 0;
			this.storeKey = StringTable.CachedString274();
			this.userTag = StringTable.GetText4();
			this.InitializeComponent();
			object obj = this;
			DataStore.Enqueue(ref obj, this.storeKey);
		}

		/// <summary>
		/// MaxLength 14 is the base for the integer-part capacity computed in OnKeyPress; the text
		/// is right-aligned and does not wrap.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoSize = false;
			this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Margin = new Padding(2);
			this.MaxLength = 14;
			this.Size = new Size(200, 25);
			base.TextAlign = HorizontalAlignment.Right;
			base.WordWrap = false;
			this.ResumeLayout(false);
		}
	}
}
