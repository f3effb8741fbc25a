/*
 * A WinForms check box that adds itself to DataStore when built and, once DataStore is
 * initialized, rescales its font, size and position a single time through ApplyDpiScaling,
 * optionally translating its text. Its change overrides keep current and previous Checked and
 * CheckState values plus pending flags. OnEnter clears those flags, and RestorePreviousCheckState
 * rolls the box back to the previous state. Change notifications go to one of two parallel
 * delegate sets, normal or alt, chosen by useAltHandlers, and subscriptions to them are updated
 * with compare-exchange loops.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace App.Controls
{
	public class ScalingCheckBox : CheckBox
	{
		/// <summary>
		/// The four delegate types share one signature, but as distinct types they cannot be
		/// combined with each other, which keeps the normal and alt subscriber lists apart.
		/// </summary>
		public delegate void CheckedChangedHandler(object sender, EventArgs e);
		public delegate void CheckedChangedAltHandler(object sender, EventArgs e);
		public delegate void CheckStateChangedHandler(object sender, EventArgs e);
		public delegate void CheckStateChangedAltHandler(object sender, EventArgs e);

		/// <summary>
		/// Unscaled font size captured by ApplyDpiScaling; it stays 0 until that runs, and
		/// FitTextToWidth derives its starting size from it.
		/// </summary>
		private float baseFontSize;

		private int baseHeight;

		private int baseLeft;

		private int baseTop;

		private int baseWidth;

		private bool scaleText;

		/// <summary>
		/// Set at the end of ApplyDpiScaling so later calls return early; a second pass would store
		/// already scaled bounds as base values and scale them again.
		/// </summary>
		private bool scaled;

		private bool currentChecked;

		private CheckState currentCheckState;

		/// <summary>
		/// Set by every checked or check-state change and cleared by OnEnter and
		/// RestorePreviousCheckState, so true means a change happened since the box last took
		/// focus.
		/// </summary>
		private bool checkedPending;

		private bool checkStatePending;

		private bool previousChecked;

		private CheckState previousCheckState;

		private int savedIndex;

		private bool useAltHandlers;

		/// <summary>
		/// Subtracted from Left before scaling, as widthOffset is from Width, but only while
		/// AppConfig.IsBusy is true.
		/// </summary>
		private int parentOffset;

		private int widthOffset;

		private string controlKey;

		private string storedText;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CheckedChangedHandler checkedChangedHandlers;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CheckStateChangedHandler checkStateChangedHandlers;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CheckedChangedAltHandler checkedChangedAltHandlers;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CheckStateChangedAltHandler checkStateChangedAltHandlers;

		public ScalingCheckBox()
		{
			this.scaleText = true;
			scaled = false;
			currentChecked = false;
			currentCheckState = CheckState.Unchecked;
			checkedPending = false;
			checkStatePending = false;
			previousChecked = false;
			previousCheckState = CheckState.Unchecked;
			savedIndex = 0;
			useAltHandlers = false;
			parentOffset = 0;
			widthOffset = 0;
			controlKey = Localization.StringTable.CachedString244();
			storedText = Localization.StringTable.GetText4();
			InitializeComponent();
			// Enqueue takes its argument by ref, which needs a variable of type object, so this is
			// copied into a local; InitializeComponent runs first so the queued control already
			// has its name, font and size.
			object obj = this;
			global::App.DataStore.Enqueue(ref obj, controlKey);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoSize = false;
			Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Margin = new Padding(2);
			Name = Localization.StringTable.CachedString244();
			Size = new Size(200, 22);
			ResumeLayout(false);
		}

		public bool GetEnabled()
		{
			return base.Enabled;
		}

		public void SetEnabled(bool value)
		{
			base.Enabled = value;
		}

		public bool GetScaleTextEnabled()
		{
			return scaleText;
		}

		public void SetScaleTextEnabled(bool value)
		{
			scaleText = value;
		}

		/// <summary>
		/// Shrinks the font in 0.1-point steps until the trimmed text, measured and rounded, fits
		/// maxWidth or the size reaches a floor of max(6, 60% of the scaled base size); a scaled
		/// size of 12 gives a floor of 7.2, and 10 gives 6. If the text still does not fit, it is
		/// cut back at the last occurrence of a table separator string, repeatedly. The final size
		/// and text are assigned together at the end.
		/// </summary>
		public void FitTextToWidth(float maxWidth)
		{
			Graphics graphics = CreateGraphics();
			float scaledSize = ScaleHelper.ScaleValue(baseFontSize, ScaleHelper.ScaleMode.Linear);
			float fontSize = ScaleHelper.ScaleValue(baseFontSize, ScaleHelper.ScaleMode.Linear);
			string text = Text.Trim();
			while (true)
			{
				if (!(fontSize > Math.Max(6.0, scaledSize * 0.6)))
				{
					break;
				}
				SizeF sizeF = graphics.MeasureString(text, new Font(Font.Name, fontSize));
				if (checked((int)Math.Round(sizeF.Width)) <= maxWidth)
				{
					break;
				}
				fontSize = (float)(fontSize - 0.1);
			}
			while (true)
			{
				// A separator at index 0 does not count, so the text is never cut to empty; each
				// cut removes at least the separator, so the loop ends.
				if (!(text.IndexOf(Localization.StringTable.CachedString217()) > 0))
				{
					break;
				}
				SizeF sizeF2 = graphics.MeasureString(text, new Font(Font.Name, fontSize));
				if (checked((int)Math.Round(sizeF2.Width)) <= maxWidth)
				{
					break;
				}
				text = text.Substring(0, text.LastIndexOf(Localization.StringTable.CachedString217()));
			}
			Font = new Font(Font.Name, fontSize);
			Text = text;
		}

		public bool GetCheckedPending()
		{
			return checkedPending;
		}

		public bool GetCheckStatePending()
		{
			return checkStatePending;
		}

		public bool GetPreviousChecked()
		{
			return previousChecked;
		}

		public CheckState GetPreviousCheckState()
		{
			return previousCheckState;
		}

		public int GetSavedIndex()
		{
			return savedIndex;
		}

		public void SetSavedIndex(int value)
		{
			savedIndex = value;
		}

		/// <summary>
		/// Does nothing until DataStore is initialized, and then only once. The font family becomes
		/// Translator.CodePrefix with the original style and unit; Height and Width go through
		/// ScaleEdge, while Left and Top go through ScaleValue.
		/// </summary>
		public void ApplyDpiScaling()
		{
			if (!global::App.DataStore.Initialized)
			{
				return;
			}
			if (scaled)
			{
				return;
			}
			string text = global::App.Translator.CodePrefix;
			baseFontSize = Font.Size;
			float size = ScaleHelper.ScaleValue(baseFontSize, ScaleHelper.ScaleMode.Linear);
			Font = new Font(text, size, Font.Style, Font.Unit);
			baseHeight = Height;
			Height = ScaleHelper.ScaleEdge(baseHeight, ScaleHelper.ScaleMode.Linear);
			baseWidth = Width;
			// While AppConfig.IsBusy, the width offset is dropped rather than scaled: Width 220
			// with offset 20 gives a base of 200, and only 200 is scaled.
			if (global::App.AppConfig.IsBusy)
			{
				baseWidth = checked(baseWidth - GetWidthOffset());
			}
			Width = ScaleHelper.ScaleEdge(baseWidth, ScaleHelper.ScaleMode.Linear);
			baseLeft = Left;
			if (global::App.AppConfig.IsBusy)
			{
				baseLeft = checked(baseLeft - GetParentOffset());
			}
			Left = ScaleHelper.ScaleValue(baseLeft, ScaleHelper.ScaleMode.Linear);
			baseTop = Top;
			Top = ScaleHelper.ScaleValue(baseTop, ScaleHelper.ScaleMode.Linear);
			// Translation keys on this control's object path plus a table suffix and passes the
			// current text along; it is skipped when text scaling is off or Text is empty.
			if (scaleText && Strings.Len(Text) != 0)
			{
				Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);
			}
			scaled = true;
		}

		/// <summary>
		/// Both branches update the same shadow state and differ only in which delegate set they
		/// call. The delegate is copied to a local so a concurrent removal cannot null it between
		/// the check and the call. The base call runs last, so CheckedChanged event subscribers see
		/// the change after these handlers.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (useAltHandlers)
			{
				previousChecked = currentChecked;
				currentChecked = Checked;
				checkedPending = true;
				CheckedChangedAltHandler altHandler = checkedChangedAltHandlers;
				if (altHandler != null)
				{
					altHandler(this, e);
				}
			}
			else
			{
				previousChecked = currentChecked;
				currentChecked = Checked;
				checkedPending = true;
				CheckedChangedHandler handler = checkedChangedHandlers;
				if (handler != null)
				{
					handler(this, e);
				}
			}
			base.OnCheckedChanged(e);
		}

		protected override void OnCheckStateChanged(EventArgs e)
		{
			if (useAltHandlers)
			{
				previousCheckState = currentCheckState;
				currentCheckState = CheckState;
				checkStatePending = true;
				CheckStateChangedAltHandler altHandler = checkStateChangedAltHandlers;
				if (altHandler != null)
				{
					altHandler(this, e);
				}
			}
			else
			{
				previousCheckState = currentCheckState;
				currentCheckState = CheckState;
				checkStatePending = true;
				CheckStateChangedHandler handler = checkStateChangedHandlers;
				if (handler != null)
				{
					handler(this, e);
				}
			}
			base.OnCheckStateChanged(e);
		}

		/// <summary>
		/// A disabled box forwards focus to the next tab stop and skips base.OnEnter, so no Enter
		/// event is raised and the pending flags survive; otherwise the flags are reset to track
		/// only this visit.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if (!Enabled)
			{
				Parent.SelectNextControl(this, true, true, true, true);
				return;
			}
			checkedPending = false;
			checkStatePending = false;
			base.OnEnter(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl+Up selects the previous control and Ctrl+Down the next one in tab order,
			// wrapping around; other keys reach base handling.
			if (e.KeyCode == Keys.Up && e.Control)
			{
				Parent.SelectNextControl(this, false, true, true, true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Down && e.Control)
			{
				Parent.SelectNextControl(this, true, true, true, true);
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown(e);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send(Localization.StringTable.CachedString245());
				e.Handled = true;
			}
			else
			{
				base.OnKeyPress(e);
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			// When the box sits inside a CustomTabPage, that page records it as its ContextObject
			// once focus leaves.
			CustomTabPage tabPage = global::App.Utilities.FindParentOfType(this);
			if (tabPage != null)
			{
				tabPage.ContextObject = this;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// While AppConfig.IsLoaded is true, base.OnValidating is skipped, so the Validating
			// event is not raised.
			if (!global::App.AppConfig.IsLoaded)
			{
				base.OnValidating(e);
			}
		}

		public bool GetUseAltHandlers()
		{
			return useAltHandlers;
		}

		public void SetUseAltHandlers(bool value)
		{
			useAltHandlers = value;
		}

		/// <summary>
		/// Assigning CheckState re-enters OnCheckStateChanged, and OnCheckedChanged if Checked
		/// flips, which set the pending flags and shift the shadow values; the flags are cleared
		/// afterwards so the rollback is not itself reported as pending.
		/// </summary>
		public void RestorePreviousCheckState()
		{
			base.CheckState = previousCheckState;
			checkedPending = false;
			checkStatePending = false;
		}

		public int GetParentOffset()
		{
			return parentOffset;
		}

		public void SetParentOffset(int value)
		{
			parentOffset = value;
		}

		public int GetWidthOffset()
		{
			return widthOffset;
		}

		public void SetWidthOffset(int value)
		{
			widthOffset = value;
		}

		public string GetStoredText()
		{
			return storedText;
		}

		public void SetStoredText(string value)
		{
			storedText = value;
		}

		protected override void WndProc(ref Message m)
		{
			// Messages whose Msg is 10 are swallowed and never reach base.WndProc.
			if (m.Msg != 10)
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Lock-free subscribe: read the field, combine, and store with CompareExchange only if the
		/// field still holds the value read; if another thread changed it first, retry with the
		/// newer value. The other seven add and remove methods use the same loop.
		/// </summary>
		public void AddCheckedChangedHandler(CheckedChangedHandler handler)
		{
			CheckedChangedHandler current = checkedChangedHandlers;
			CheckedChangedHandler original;
			do
			{
				original = current;
				CheckedChangedHandler value = (CheckedChangedHandler)Delegate.Combine(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkedChangedHandlers, value, original);
			}
			while (current != original);
		}

		/// <summary>
		/// Delegate.Remove drops the last matching entry; removing an absent handler leaves the
		/// list unchanged, and removing the only one leaves the field null.
		/// </summary>
		public void RemoveCheckedChangedHandler(CheckedChangedHandler handler)
		{
			CheckedChangedHandler current = checkedChangedHandlers;
			CheckedChangedHandler original;
			do
			{
				original = current;
				CheckedChangedHandler value = (CheckedChangedHandler)Delegate.Remove(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkedChangedHandlers, value, original);
			}
			while (current != original);
		}

		public void AddCheckStateChangedHandler(CheckStateChangedHandler handler)
		{
			CheckStateChangedHandler current = checkStateChangedHandlers;
			CheckStateChangedHandler original;
			do
			{
				original = current;
				CheckStateChangedHandler value = (CheckStateChangedHandler)Delegate.Combine(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkStateChangedHandlers, value, original);
			}
			while (current != original);
		}

		public void RemoveCheckStateChangedHandler(CheckStateChangedHandler handler)
		{
			CheckStateChangedHandler current = checkStateChangedHandlers;
			CheckStateChangedHandler original;
			do
			{
				original = current;
				CheckStateChangedHandler value = (CheckStateChangedHandler)Delegate.Remove(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkStateChangedHandlers, value, original);
			}
			while (current != original);
		}

		public void AddCheckedChangedAltHandler(CheckedChangedAltHandler handler)
		{
			CheckedChangedAltHandler current = checkedChangedAltHandlers;
			CheckedChangedAltHandler original;
			do
			{
				original = current;
				CheckedChangedAltHandler value = (CheckedChangedAltHandler)Delegate.Combine(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkedChangedAltHandlers, value, original);
			}
			while (current != original);
		}

		public void RemoveCheckedChangedAltHandler(CheckedChangedAltHandler handler)
		{
			CheckedChangedAltHandler current = checkedChangedAltHandlers;
			CheckedChangedAltHandler original;
			do
			{
				original = current;
				CheckedChangedAltHandler value = (CheckedChangedAltHandler)Delegate.Remove(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkedChangedAltHandlers, value, original);
			}
			while (current != original);
		}

		public void AddCheckStateChangedAltHandler(CheckStateChangedAltHandler handler)
		{
			CheckStateChangedAltHandler current = checkStateChangedAltHandlers;
			CheckStateChangedAltHandler original;
			do
			{
				original = current;
				CheckStateChangedAltHandler value = (CheckStateChangedAltHandler)Delegate.Combine(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkStateChangedAltHandlers, value, original);
			}
			while (current != original);
		}

		public void RemoveCheckStateChangedAltHandler(CheckStateChangedAltHandler handler)
		{
			CheckStateChangedAltHandler current = checkStateChangedAltHandlers;
			CheckStateChangedAltHandler original;
			do
			{
				original = current;
				CheckStateChangedAltHandler value = (CheckStateChangedAltHandler)Delegate.Remove(original, handler);
				current = global::System.Threading.Interlocked.CompareExchange(ref checkStateChangedAltHandlers, value, original);
			}
			while (current != original);
		}
	}
}
