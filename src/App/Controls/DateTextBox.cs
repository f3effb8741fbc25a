/*
 * A text box for a day-month-year date in a fixed ten-character layout: two day digits, a
 * separator, two month digits, a separator and four year digits. Typing overwrites digits in place
 * and moves the caret past the separators. Enter and leaving the box repair out-of-range values,
 * and the FillMode preset supplies the text when the entry is empty or unusable. Code writes the
 * text through CompactDate, which takes an eight-character year-month-day string, and reads it
 * back through IsoDate, DateValue and the part properties, all indexing the same fixed positions.
 * Entering snapshots the text as the original value and clears the dirty flag, which any later
 * text change sets again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App.Controls
{
	public class DateTextBox : TextBox
	{
		/// <summary>
		/// Choices for ApplyFillMode; each member selects the value written when the box is filled
		/// automatically, and Custom uses PresetText.
		/// </summary>
		public enum DatePreset
		{
			Custom,
			Blank,
			FirstDayOfWeek,
			PreviousFirstDayOfWeek,
			FirstDayOfMonth,
			PreviousFirstDayOfMonth,
			LastDayOfMonth,
			PreviousLastDayOfMonth,
			LastDayOfYear,
			PreviousLastDayOfYear,
			Today,
			Yesterday
		}

		/// <summary>
		/// Font size and geometry captured by ApplyScaling before it rescales them.
		/// </summary>
		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool useDateMask;

		private Color enabledBackColor;

		private Color disabledBackColor;

		/// <summary>
		/// Set once ApplyScaling has run, so later calls leave the control unchanged.
		/// </summary>
		private bool scaled;

		private DatePreset fillMode;

		private string presetText;

		private Color enabledForeColor;

		private Color disabledForeColor;

		private bool selectOnEnter;

		/// <summary>
		/// Set by every text change and cleared on Enter, on Validated and by RestoreOriginalText.
		/// </summary>
		private bool isDirty;

		/// <summary>
		/// Text captured on Enter; the Original* properties slice it at the same positions as the
		/// live text.
		/// </summary>
		private string originalText;

		private int cursorState;

		/// <summary>
		/// Subtracted from Left and Width before scaling, but only when AppConfig.IsBusy is set.
		/// </summary>
		private int leftInset;

		private int widthInset;

		private string registrationKey;

		private string placeholderText;

		/// <summary>
		/// The control registers itself with DataStore under registrationKey only after
		/// InitializeComponent, so the stored object already has its font, size and name.
		/// </summary>
		public DateTextBox()
		{
			useDateMask = false;
			enabledBackColor = SystemColors.Window;
			disabledBackColor = Color.FromArgb(255, 255, 208);
			scaled = false;
			fillMode = DatePreset.Today;
			presetText = StringTable.CachedString251();
			enabledForeColor = SystemColors.WindowText;
			disabledForeColor = SystemColors.WindowText;
			selectOnEnter = false;
			isDirty = false;
			originalText = StringTable.GetText4();
			cursorState = 0;
			leftInset = 0;
			widthInset = 0;
			registrationKey = StringTable.CachedString252();
			placeholderText = StringTable.GetText4();
			InitializeComponent();
			object self = this;
			DataStore.Enqueue(ref self, registrationKey);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoSize = false;
			base.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.MaxLength = 10;
			base.Margin = new Padding(2);
			base.Name = StringTable.CachedString252();
			base.Size = new Size(200, 22);
			base.WordWrap = false;
			ResumeLayout(false);
		}

		public bool UseDateMask
		{
			get
			{
				return useDateMask;
			}
			set
			{
				useDateMask = value;
			}
		}

		public bool ControlEnabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		public Color EnabledBackColor
		{
			get
			{
				return enabledBackColor;
			}
			set
			{
				enabledBackColor = value;
				if (base.Enabled)
				{
					base.BackColor = enabledBackColor;
				}
			}
		}

		public Color DisabledBackColor
		{
			get
			{
				return disabledBackColor;
			}
			set
			{
				disabledBackColor = value;
				if (!base.Enabled)
				{
					base.BackColor = disabledBackColor;
				}
			}
		}

		/// <summary>
		/// The params are read with Enabled briefly set to true, so the returned styles are the
		/// enabled ones even for a disabled box; Enabled is restored afterwards.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams result;
				if (!base.Enabled)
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
		/// Day digits at positions 0-1; Text must hold at least two characters or Substring throws.
		/// </summary>
		public string DayPart
		{
			get
			{
				return this.Text.Substring(0, 2);
			}
		}

		public DatePreset FillMode
		{
			get
			{
				return fillMode;
			}
			set
			{
				fillMode = value;
			}
		}

		public string PresetText
		{
			set
			{
				presetText = value;
			}
		}

		/// <summary>
		/// Repairs the day without changing month or year. All three parts must parse as integers;
		/// then a day above the month's length becomes the last day, and a day below 1 is replaced
		/// by a fixed prefix before the month and year. Unparseable text becomes DateHelper output
		/// when UseDateMask is set and today's date otherwise.
		/// </summary>
		public void NormalizeDate()
		{
			bool invalid = false;
			int year;
			if (!int.TryParse(this.Text.Substring(6, 4), out year))
			{
				invalid = true;
			}
			int month;
			if (!invalid && !int.TryParse(this.Text.Substring(3, 2), out month))
			{
				invalid = true;
			}
			int dayOfMonth;
			if (!invalid && !int.TryParse(this.Text.Substring(0, 2), out dayOfMonth))
			{
				invalid = true;
			}
			if (!invalid)
			{
				year = Conversions.ToInteger(this.Text.Substring(6, 4));
				month = Conversions.ToInteger(this.Text.Substring(3, 2));
				dayOfMonth = Conversions.ToInteger(this.Text.Substring(0, 2));
				int num;
				// Months not listed, including 2, take the February length from the Gregorian leap
				// rule: 2024 gives 29, 1900 gives 28, 2000 gives 29.
				switch (month)
				{
				case 1:
				case 3:
				case 5:
				case 7:
				case 8:
				case 10:
				case 12:
					num = 31;
					break;
				case 4:
				case 6:
				case 9:
				case 11:
					num = 30;
					break;
				default:
					num = ((year % 4 == 0 && (year % 100 != 0 || year % 400 == 0)) ? 29 : 28);
					break;
				}
				if (dayOfMonth < 1)
				{
					// Adding 100 and dropping the first digit zero-pads: month 4 gives 104, then
					// 04.
					this.Text = StringTable.CachedString253() + checked(month + 100).ToString().Substring(1) + StringTable.CachedString254() + year.ToString();
				}
				if (dayOfMonth > num)
				{
					// Example: day 31 in month 4 of 2024 meets num 30, so the day becomes 30 while
					// month and year are written back unchanged.
					this.Text = checked(num + 100).ToString().Substring(1) + StringTable.CachedString254() + checked(month + 100).ToString().Substring(1) + StringTable.CachedString254() + year.ToString();
				}
			}
			else if (this.UseDateMask)
			{
				this.Text = DateHelper.ReverseDateParts(StringTable.GetText4());
			}
			else
			{
				// Builds today's date from three format strings joined by the separator.
				this.Text = DateAndTime.Today.ToString(StringTable.CachedString255()) + StringTable.CachedString254() + DateAndTime.Today.ToString(StringTable.CachedString256()) + StringTable.CachedString254() + DateAndTime.Today.ToString(StringTable.CachedString257());
			}
		}

		/// <summary>
		/// Reads through IsoDate, so only a ten-character trimmed Text yields a date; anything else
		/// returns DateTime.MinValue, which the setter maps back to the empty text.
		/// </summary>
		public DateTime DateValue
		{
			get
			{
				checked
				{
					DateTime result;
					if (this.Text.Trim().Length == 10)
					{
						// new DateTime throws if the three parts do not form a real calendar date.
						int year = Conversions.ToInteger(this.IsoDate.Substring(0, 4));
						int month = Conversions.ToInteger(this.IsoDate.Substring(4, 2));
						int day = Conversions.ToInteger(this.IsoDate.Substring(6, 2));
						result = new DateTime(year, month, day);
					}
					else
					{
						result = DateTime.MinValue;
					}
					return result;
				}
			}
			set
			{
				if (DateTime.Compare(value, DateTime.MinValue) != 0)
				{
					// The session format must produce at least eight characters; its first two,
					// next two and next four become day, month and year.
					this.Text = value.ToString(DataStore.SessionKey).Substring(0, 2) + StringTable.CachedString254() + value.ToString(DataStore.SessionKey).Substring(2, 2) + StringTable.CachedString254() + value.ToString(DataStore.SessionKey).Substring(4, 4);
				}
				else
				{
					this.Text = StringTable.GetText4();
				}
			}
		}

		public Color EnabledForeColor
		{
			get
			{
				return enabledForeColor;
			}
			set
			{
				enabledForeColor = value;
				if (base.Enabled)
				{
					base.ForeColor = enabledForeColor;
				}
			}
		}

		public Color DisabledForeColor
		{
			get
			{
				return disabledForeColor;
			}
			set
			{
				disabledForeColor = value;
				if (!base.Enabled)
				{
					base.ForeColor = disabledForeColor;
				}
			}
		}

		public bool SelectOnEnter
		{
			get
			{
				return selectOnEnter;
			}
			set
			{
				selectOnEnter = value;
			}
		}

		public bool IsDirty
		{
			get
			{
				return isDirty;
			}
		}

		public string OriginalDay
		{
			get
			{
				return originalText.Substring(0, 2);
			}
		}

		public string OriginalMonth
		{
			get
			{
				return originalText.Substring(3, 2);
			}
		}

		/// <summary>
		/// Same yyyyMMdd rearrangement as IsoDate, applied to the snapshot taken on Enter.
		/// </summary>
		public string OriginalIsoDate
		{
			get
			{
				string result;
				if (originalText.Trim().Length == 10)
				{
					result = originalText.Substring(6, 4) + originalText.Substring(3, 2) + originalText.Substring(0, 2);
				}
				else
				{
					result = StringTable.GetText4();
				}
				return result;
			}
		}

		public string OriginalText
		{
			get
			{
				return originalText;
			}
		}

		public string OriginalYear
		{
			get
			{
				return originalText.Substring(6, 4);
			}
		}

		public int CursorState
		{
			get
			{
				return cursorState;
			}
			set
			{
				cursorState = value;
			}
		}

		public string MonthPart
		{
			get
			{
				return this.Text.Substring(3, 2);
			}
		}

		/// <summary>
		/// Scales the control once, and only after DataStore is initialized; earlier calls do
		/// nothing and may be repeated. Each original value is recorded before it is replaced, and
		/// when AppConfig.IsBusy the insets come off width and left first. The final ApplyFillMode
		/// overwrites any text with the preset.
		/// </summary>
		public void ApplyScaling()
		{
			if (!DataStore.Initialized)
			{
				return;
			}
			if (!scaled)
			{
				// The font family comes from Translator.CodePrefix; only the size is scaled, while
				// style and unit are kept.
				string fontName = Translator.CodePrefix;
				originalFontSize = base.Font.Size;
				float num = ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear);
				base.Font = new Font(fontName, num, base.Font.Style, base.Font.Unit);
				originalHeight = base.Height;
				base.Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
				originalWidth = base.Width;
				if (AppConfig.IsBusy)
				{
					originalWidth -= this.WidthInset;
				}
				base.Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
				originalLeft = base.Left;
				if (AppConfig.IsBusy)
				{
					originalLeft -= this.LeftInset;
				}
				base.Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
				originalTop = base.Top;
				base.Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
				this.ApplyFillMode();
				scaled = true;
			}
		}

		/// <summary>
		/// Recolors on each Enabled change so the active color pair matches the new state.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (base.Enabled)
			{
				base.BackColor = enabledBackColor;
				base.ForeColor = enabledForeColor;
			}
			else
			{
				base.BackColor = disabledBackColor;
				base.ForeColor = disabledForeColor;
			}
		}

		/// <summary>
		/// Snapshots the text for RestoreOriginalText and the Original* properties, and puts the
		/// caret at the first digit so typing starts with the day.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.SelectionLength = 0;
			base.SelectionStart = 0;
			originalText = base.Text;
			isDirty = false;
			base.OnEnter(e);
		}

		/// <summary>
		/// Ctrl+Up and Ctrl+Down move focus to the previous or next tab-stop control in the parent,
		/// searching nested containers and wrapping; the key is marked handled so the box ignores
		/// it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up && e.Control)
			{
				base.Parent.SelectNextControl(this, false, true, true, true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down && e.Control)
			{
				base.Parent.SelectNextControl(this, true, true, true, true);
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		/// <summary>
		/// Overwrite entry: each digit replaces the one under the caret and the text keeps its
		/// length. Backspace only moves the caret left, Enter normalizes the date and sends a key
		/// string, Escape goes to the base handler, and any other non-digit is discarded.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int selectionStart = base.SelectionStart;
			checked
			{
				if (e.KeyChar == '\b')
				{
					if (base.SelectionStart > 0)
					{
						base.SelectionStart--;
						base.SelectionLength = 0;
					}
					e.Handled = true;
				}
				else if (e.KeyChar == '\r')
				{
					this.NormalizeDate();
					SendKeys.Send(StringTable.CachedString245());
					e.Handled = true;
				}
				else if (e.KeyChar == '\u001b')
				{
					base.OnKeyPress(e);
				}
				else if (e.KeyChar < '0' || e.KeyChar > '9')
				{
					e.Handled = true;
				}
				else
				{
					base.SelectionLength = 0;
					string text;
					// A caret resting on a separator, display index 2 or 5, is moved to the next
					// digit.
					if (selectionStart == 2)
					{
						selectionStart = 3;
					}
					else if (selectionStart == 5)
					{
						selectionStart = 6;
					}
					// From here on the code indexes eight digit positions: day 0-1, month 2-3,
					// year 4-7.
					text = this.Text.Replace(StringTable.CachedString254(), StringTable.GetText4());
					// Converts the display index to a digit index: display 3 gives 2, display 6
					// gives 4, display 9 gives 7; a caret at the end, display 10, gives 8, which
					// matches no case and leaves the digits unchanged.
					if (selectionStart >= 6)
					{
						selectionStart--;
					}
					if (selectionStart >= 3)
					{
						selectionStart--;
					}
					switch (selectionStart)
					{
					case 0:
						text = Conversions.ToString(e.KeyChar) + text.Substring(1);
						break;
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
						text = text.Substring(0, selectionStart) + Conversions.ToString(e.KeyChar) + text.Substring(selectionStart + 1);
						break;
					case 7:
						text = text.Substring(0, 7) + Conversions.ToString(e.KeyChar);
						break;
					}
					// The text is rebuilt from slices, so the separators are written back after
					// every keystroke.
					this.Text = text.Substring(0, 2) + StringTable.CachedString254() + text.Substring(2, 2) + StringTable.CachedString254() + text.Substring(4, 4);
					// Maps the next digit index back to a display index past any separator: digit
					// 1 becomes 3, the first month digit; digit 3 becomes 6, the first year digit.
					// Digit 7 is not advanced, so the caret stays on the last year digit and
					// further keys overwrite it.
					if (selectionStart <= 6)
					{
						selectionStart++;
					}
					if (selectionStart >= 4)
					{
						selectionStart++;
					}
					if (selectionStart >= 2)
					{
						selectionStart++;
					}
					base.SelectionStart = selectionStart;
					base.SelectionLength = 0;
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Empty text, text matching a fixed pattern after a replacement, and text whose parts do
		/// not parse are all refilled from FillMode; otherwise the parts are clamped and written
		/// back zero-padded. In every path base.OnLeave runs after the text is set, so Leave
		/// handlers see the final value.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			checked
			{
				if (Operators.CompareString(this.Text.Trim(), StringTable.GetText4(), false) == 0 || Operators.CompareString(this.Text.Replace(StringTable.CachedString217(), StringTable.GetText4()), StringTable.CachedString258(), false) == 0)
				{
					this.ApplyFillMode();
					base.OnLeave(e);
				}
				else
				{
					string text = this.Text.Replace(StringTable.CachedString254(), StringTable.GetText4());
					// The year is clamped to 1900-2499 and the month to 1-12 before the day is
					// clamped to that month's length. Example: 31/02/2023 becomes 28/02/2023. A
					// day of 0 is raised to 1.
					int parsed;
					// parsed is discarded; the three calls only test that year, month and day are
					// numeric.
					if (!int.TryParse(text.Substring(4, 4), out parsed) || !int.TryParse(text.Substring(2, 2), out parsed) || !int.TryParse(text.Substring(0, 2), out parsed))
					{
						this.ApplyFillMode();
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
					int dayOfMonth = Conversions.ToInteger(text.Substring(0, 2));
					int num;
					switch (month)
					{
					case 1:
					case 3:
					case 5:
					case 7:
					case 8:
					case 10:
					case 12:
						num = 31;
						break;
					case 4:
					case 6:
					case 9:
					case 11:
						num = 30;
						break;
					default:
						num = ((year % 4 == 0 && (year % 100 != 0 || year % 400 == 0)) ? 29 : 28);
						break;
					}
					if (dayOfMonth > num)
					{
						dayOfMonth = num;
					}
					if (dayOfMonth < 1)
					{
						dayOfMonth = 1;
					}
					// Example: day 5, month 3, year 2023 gives 105 and 103, written as 05, 03 and
					// 2023.
					this.Text = (100 + dayOfMonth).ToString().Substring(1) + StringTable.CachedString254() + (100 + month).ToString().Substring(1) + StringTable.CachedString254() + year.ToString();
					base.OnLeave(e);
				}
			}
		}

		/// <summary>
		/// Stores this box and its selection start and length on the nearest enclosing
		/// CustomTabPage, if one is found.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			CustomTabPage tabPage = Utilities.FindParentOfType(this);
			if (tabPage != null)
			{
				tabPage.ContextObject = this;
				tabPage.Rank = base.SelectionStart;
				tabPage.Level = base.SelectionLength;
			}
		}

		/// <summary>
		/// Programmatic changes such as ApplyFillMode or the OnLeave rewrite also mark the box
		/// dirty.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			isDirty = true;
			base.OnTextChanged(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			isDirty = false;
			base.OnValidated(e);
		}

		/// <summary>
		/// When AppConfig.IsLoaded or AppConfig.IsDirty is set the base method is skipped, so
		/// Validating handlers are not raised and cannot cancel the focus change.
		/// </summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (AppConfig.IsLoaded)
			{
				return;
			}
			if (AppConfig.IsDirty)
			{
				return;
			}
			base.OnValidating(e);
		}

		/// <summary>
		/// Toggling Enabled on a visible disabled box raises EnabledChanged twice and leaves it
		/// disabled; the colors are then set for the final state.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (base.Visible)
			{
				if (!base.Enabled)
				{
					base.Enabled = true;
					base.Enabled = false;
				}
				if (base.Enabled)
				{
					base.BackColor = enabledBackColor;
					base.ForeColor = enabledForeColor;
					return;
				}
				base.BackColor = disabledBackColor;
				base.ForeColor = disabledForeColor;
			}
		}

		/// <summary>
		/// Keys.Delete is matched without modifiers, so Shift+Delete and Ctrl+Delete fall through
		/// to the base. Plain Delete is consumed and removes no characters; with UseDateMask and
		/// the caret at the start it replaces the whole text through CompactDate.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool result;
			if (keyData == Keys.Delete)
			{
				if (this.UseDateMask && base.SelectionStart == 0)
				{
					this.CompactDate = StringTable.CachedString259();
				}
				result = true;
			}
			else
			{
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		/// <summary>
		/// Rearranges the ten-character text to yyyyMMdd; day 07, month 03, year 2024 gives
		/// 20240307, and shorter trimmed text yields GetText4(). Fixed-width digits sort like
		/// dates, which lets IncrementDate and DecrementDate compare these strings directly.
		/// </summary>
		public string IsoDate
		{
			get
			{
				string result;
				if (this.Text.Trim().Length == 10)
				{
					result = this.Text.Substring(6, 4) + this.Text.Substring(3, 2) + this.Text.Substring(0, 2);
				}
				else
				{
					result = StringTable.GetText4();
				}
				return result;
			}
		}

		/// <summary>
		/// Write-only entry point for most programmatic changes: an eight-character yyyyMMdd value
		/// is split and rejoined in day, month, year order; any other length writes a fixed
		/// fallback text.
		/// </summary>
		public string CompactDate
		{
			set
			{
				if (value.Length == 8)
				{
					this.Text = value.Substring(6, 2) + StringTable.CachedString254() + value.Substring(4, 2) + StringTable.CachedString254() + value.Substring(0, 4);
				}
				else
				{
					this.Text = StringTable.CachedString260();
				}
			}
		}

		/// <summary>
		/// Goes through the public setters, so the color for the current Enabled state is applied
		/// immediately.
		/// </summary>
		public void ResetColors()
		{
			EnabledBackColor = SystemColors.Window;
			DisabledBackColor = Color.FromArgb(255, 255, 208);
			EnabledForeColor = SystemColors.WindowText;
			DisabledForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Setting Text raises OnTextChanged, which marks the box dirty, so the flag must be
		/// cleared after the assignment, not before.
		/// </summary>
		public void RestoreOriginalText()
		{
			this.Text = originalText;
			isDirty = false;
		}

		public void SetDefaultDate()
		{
			this.CompactDate = DateHelper.GetTodayCompact();
		}

		public void SetDate(DateTime date)
		{
			this.CompactDate = DateHelper.FormatCompactDate(date);
		}

		public void ClearDate()
		{
			// Eight spaces pass the length check in CompactDate, so they are laid out like a date
			// with blank day, month and year parts.
			this.CompactDate = Strings.Space(8);
		}

		/// <summary>
		/// Writes the value for the current FillMode through CompactDate, so each DateHelper result
		/// must be an eight-character yyyyMMdd string to be laid out; Custom writes PresetText.
		/// Runs on leave with unusable text and at the end of ApplyScaling.
		/// </summary>
		public void ApplyFillMode()
		{
			switch (fillMode)
			{
			case DatePreset.Custom:
				this.CompactDate = presetText;
				break;
			case DatePreset.Blank:
				this.ClearDate();
				break;
			case DatePreset.FirstDayOfWeek:
				this.CompactDate = DateHelper.GetEndOfCurrentMonth();
				break;
			case DatePreset.PreviousFirstDayOfWeek:
				this.CompactDate = DateHelper.GetCurrentMonthStart();
				break;
			case DatePreset.FirstDayOfMonth:
				this.CompactDate = DateHelper.GetYesterday();
				break;
			case DatePreset.PreviousFirstDayOfMonth:
				this.CompactDate = DateHelper.GetCurrentYearMonth();
				break;
			case DatePreset.LastDayOfMonth:
				this.CompactDate = DateHelper.GetConfiguredStamp();
				break;
			case DatePreset.PreviousLastDayOfMonth:
				this.CompactDate = DateHelper.GetCurrentCode();
				break;
			case DatePreset.LastDayOfYear:
				this.CompactDate = DateHelper.GetEndOfNextMonth();
				break;
			case DatePreset.PreviousLastDayOfYear:
				this.CompactDate = DateHelper.GetTomorrow();
				break;
			case DatePreset.Today:
				this.CompactDate = DateHelper.FormatCompactDate(DateAndTime.Today);
				break;
			case DatePreset.Yesterday:
				this.CompactDate = DateHelper.FormatCompactDate(DateAndTime.Today.AddDays(-1.0));
				break;
			}
		}

		public int LeftInset
		{
			get
			{
				return leftInset;
			}
			set
			{
				leftInset = value;
			}
		}

		public int WidthInset
		{
			get
			{
				return widthInset;
			}
			set
			{
				widthInset = value;
			}
		}

		public string PlaceholderText
		{
			get
			{
				return placeholderText;
			}
			set
			{
				placeholderText = value;
			}
		}

		public string YearPart
		{
			get
			{
				return this.Text.Substring(6, 4);
			}
		}

		/// <summary>
		/// Moves to DateHelper.GetNextDayOf(IsoDate) only if that value does not sort after
		/// DateHelper.GetConfiguredStamp(); empty text or a value past that bound leaves the text
		/// unchanged. The comparison is binary, character by character.
		/// </summary>
		public void IncrementDate()
		{
			if (this.IsoDate.Trim().Length != 0 && Operators.CompareString(DateHelper.GetNextDayOf(this.IsoDate), DateHelper.GetConfiguredStamp(), false) <= 0)
			{
				this.CompactDate = DateHelper.GetNextDayOf(this.IsoDate);
			}
		}

		/// <summary>
		/// Mirror of IncrementDate: applies DateHelper.GetYearMonthOf(IsoDate) only when it sorts
		/// at or after DateHelper.GetCurrentCode().
		/// </summary>
		public void DecrementDate()
		{
			if (this.IsoDate.Trim().Length != 0 && Operators.CompareString(DateHelper.GetYearMonthOf(this.IsoDate), DateHelper.GetCurrentCode(), false) >= 0)
			{
				this.CompactDate = DateHelper.GetYearMonthOf(this.IsoDate);
			}
		}

		/// <summary>
		/// Messages with id 10 are dropped here and never reach the base TextBox.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 10)
			{
				return;
			}
			base.WndProc(ref m);
		}
	}
}
