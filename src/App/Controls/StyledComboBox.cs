/*
 * A WinForms combo box that keeps separate back and fore colours for its enabled and disabled
 * states and applies them when it is enabled, disabled or shown. It is owner drawn: items whose
 * text equals a table separator string are measured at half height, drawn as a double line, and
 * bounced back from when selected, so SelectedIndexChanged never reports them. Typed letters
 * follow textCasing, and ApplyDpiScaling rescales the font, item height, bounds and drop-down size
 * once. The index on focus entry and a pending flag let RestoreSelectedIndex roll a selection
 * back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;

namespace App.Controls
{
	public class StyledComboBox : ComboBox
	{
		private float baseFontSize;

		private int baseDropDownHeight;

		private int baseDropDownWidth;

		private int baseItemHeight;

		private int baseHeight;

		private int baseLeft;

		private int baseTop;

		private int baseWidth;

		private Color normalBackColor;

		private Color disabledBackColor;

		private CharacterCasing textCasing;

		private bool scaled;

		private int lastValidIndex;

		private Color normalForeColor;

		private Color disabledForeColor;

		private bool ownerDrawEnabled;

		private bool selectionChangedPending;

		private int selectedIndexOnEnter;

		private int listOffset;

		private bool restoringIndex;

		private int leftOffset;

		private int widthOffset;

		private string controlKey;

		private string storedText;

		/// <summary>
		/// When disabled, Enabled is set true while base.CreateParams is read and false again
		/// afterwards, so the parameters are built as for an enabled control.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams result;
				if (!Enabled)
				{
					Enabled = true;
					result = base.CreateParams;
					Enabled = false;
				}
				else
				{
					result = base.CreateParams;
				}
				return result;
			}
		}

		public StyledComboBox()
		{
			normalBackColor = SystemColors.Window;
			// Default disabled background; ResetColors repeats these four defaults, so the two
			// places must stay in step.
			disabledBackColor = Color.FromArgb(255, 255, 208);
			textCasing = CharacterCasing.Upper;
			scaled = false;
			// -1 means no selection; OnSelectedIndexChanged falls back to this index when a
			// separator is picked.
			lastValidIndex = -1;
			normalForeColor = SystemColors.WindowText;
			disabledForeColor = SystemColors.WindowText;
			ownerDrawEnabled = false;
			selectionChangedPending = false;
			selectedIndexOnEnter = -1;
			listOffset = 0;
			restoringIndex = false;
			leftOffset = 0;
			widthOffset = 0;
			controlKey = Localization.StringTable.CachedString246();
			storedText = Localization.StringTable.GetText4();
			InitializeComponent();
			object obj = this;
			global::App.DataStore.Enqueue(ref obj, controlKey);
		}

		/// <summary>
		/// OwnerDrawVariable makes the control call OnMeasureItem and OnDrawItem for each item,
		/// which the separator handling depends on.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			DrawMode = DrawMode.OwnerDrawVariable;
			Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ItemHeight = 20;
			Margin = new Padding(2);
			Name = Localization.StringTable.CachedString246();
			Size = new Size(200, 26);
			ResumeLayout(false);
		}

		public bool GetEnabled()
		{
			return Enabled;
		}

		public void SetEnabled(bool value)
		{
			Enabled = value;
		}

		public Color GetNormalBackColor()
		{
			return normalBackColor;
		}

		/// <summary>
		/// The new colour shows at once only while enabled; otherwise it is stored until
		/// OnEnabledChanged or OnVisibleChanged applies it. The other three colour setters work the
		/// same way for their state.
		/// </summary>
		public void SetNormalBackColor(Color value)
		{
			normalBackColor = value;
			if (Enabled)
			{
				BackColor = normalBackColor;
			}
		}

		public CharacterCasing GetTextCasing()
		{
			return textCasing;
		}

		public void SetTextCasing(CharacterCasing value)
		{
			textCasing = value;
		}

		public Color GetDisabledBackColor()
		{
			return disabledBackColor;
		}

		public void SetDisabledBackColor(Color value)
		{
			disabledBackColor = value;
			if (!Enabled)
			{
				BackColor = disabledBackColor;
			}
		}

		/// <summary>
		/// Replaces every occurrence of one table string with another; a null argument throws a
		/// NullReferenceException.
		/// </summary>
		public string NormalizeText(string text)
		{
			text = text.Replace(Localization.StringTable.CachedString247(), Localization.StringTable.CachedString248());
			string result = text;
			return result;
		}

		public Color GetNormalForeColor()
		{
			return normalForeColor;
		}

		public void SetNormalForeColor(Color value)
		{
			normalForeColor = value;
			if (Enabled)
			{
				base.ForeColor = normalForeColor;
			}
		}

		public Color GetDisabledForeColor()
		{
			return disabledForeColor;
		}

		public void SetDisabledForeColor(Color value)
		{
			disabledForeColor = value;
			if (!Enabled)
			{
				base.ForeColor = disabledForeColor;
			}
		}

		/// <summary>
		/// Only stored and returned here; drawing does not consult it.
		/// </summary>
		public bool GetOwnerDrawEnabled()
		{
			return ownerDrawEnabled;
		}

		public void SetOwnerDrawEnabled(bool value)
		{
			ownerDrawEnabled = value;
		}

		public bool GetSelectionChangedPending()
		{
			return selectionChangedPending;
		}

		public int GetListOffset()
		{
			return listOffset;
		}

		public void SetListOffset(int value)
		{
			listOffset = value;
		}

		public int GetSelectedIndexOnEnter()
		{
			return selectedIndexOnEnter;
		}

		/// <summary>
		/// Runs once, after DataStore is initialized, like the check box's scaling. It also covers
		/// ItemHeight, DropDownHeight and DropDownWidth, uses GetLeftOffset for Left, and
		/// translates no text. ItemHeight is captured before Height, and baseItemHeight feeds
		/// OnMeasureItem.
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
			baseItemHeight = ItemHeight;
			ItemHeight = ScaleHelper.ScaleEdge(baseItemHeight, ScaleHelper.ScaleMode.Linear);
			baseHeight = Height;
			Height = ScaleHelper.ScaleEdge(baseHeight, ScaleHelper.ScaleMode.Linear);
			baseWidth = Width;
			if (global::App.AppConfig.IsBusy)
			{
				baseWidth = checked(baseWidth - GetWidthOffset());
			}
			Width = ScaleHelper.ScaleEdge(baseWidth, ScaleHelper.ScaleMode.Linear);
			baseLeft = Left;
			if (global::App.AppConfig.IsBusy)
			{
				baseLeft = checked(baseLeft - GetLeftOffset());
			}
			Left = ScaleHelper.ScaleValue(baseLeft, ScaleHelper.ScaleMode.Linear);
			baseTop = Top;
			Top = ScaleHelper.ScaleValue(baseTop, ScaleHelper.ScaleMode.Linear);
			baseDropDownHeight = DropDownHeight;
			DropDownHeight = ScaleHelper.ScaleEdge(baseDropDownHeight, ScaleHelper.ScaleMode.Linear);
			baseDropDownWidth = DropDownWidth;
			DropDownWidth = ScaleHelper.ScaleEdge(baseDropDownWidth, ScaleHelper.ScaleMode.Linear);
			scaled = true;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Index -1 means there is no item, so nothing is painted, not even the focus
			// rectangle.
			if (e.Index == -1)
			{
				return;
			}
			e.DrawBackground();
			string text = Items[e.Index].ToString();
			if (Operators.CompareString(text, Localization.StringTable.CachedString249(), false) == 0)
			{
				// A separator is a gray line with a light gray line one pixel below it, from X+3
				// to Bounds.Width-6, set down from the top by 4 * RetryLimit / BatchSize.
				float right = checked(e.Bounds.Width - 6);
				float lineY = e.Bounds.Y + 4f * global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize;
				Pen pen = new Pen(Color.Gray, 1f);
				e.Graphics.DrawLine(pen, checked(e.Bounds.X + 3), lineY, right, lineY);
				pen.Dispose();
				pen = new Pen(Color.LightGray, 1f);
				e.Graphics.DrawLine(pen, checked(e.Bounds.X + 3), lineY + 1f, right, lineY + 1f);
				pen.Dispose();
			}
			else
			{
				SolidBrush brush;
				Color color;
				// Selected items use the system highlight colours; others use the background for
				// the current enabled state and the current ForeColor.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					brush = new SolidBrush(SystemColors.Highlight);
					color = SystemColors.HighlightText;
				}
				else
				{
					if (Enabled)
					{
						brush = new SolidBrush(normalBackColor);
					}
					else
					{
						brush = new SolidBrush(disabledBackColor);
					}
					color = base.ForeColor;
				}
				e.Graphics.FillRectangle(brush, e.Bounds);
				brush.Dispose();
				TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, color);
			}
			e.DrawFocusRectangle();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (Enabled)
			{
				BackColor = normalBackColor;
				base.ForeColor = normalForeColor;
			}
			else
			{
				BackColor = disabledBackColor;
				base.ForeColor = disabledForeColor;
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			// Editable styles get the caret at the start with nothing selected; a DropDownList has
			// no text selection.
			if (base.DropDownStyle != ComboBoxStyle.DropDownList)
			{
				SelectionLength = 0;
				SelectionStart = 0;
			}
			// Both indexes start at the current selection; lastValidIndex then follows valid
			// choices, while selectedIndexOnEnter stays fixed for RestoreSelectedIndex.
			lastValidIndex = SelectedIndex;
			selectedIndexOnEnter = SelectedIndex;
			selectionChangedPending = false;
			base.OnEnter(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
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
				// Only letters are converted, and only for Upper or Lower; with Normal casing keys
				// pass unchanged.
				if (textCasing == CharacterCasing.Upper && char.IsLetter(e.KeyChar))
				{
					e.KeyChar = char.ToUpper(e.KeyChar);
				}
				else if (textCasing == CharacterCasing.Lower && char.IsLetter(e.KeyChar))
				{
					e.KeyChar = char.ToLower(e.KeyChar);
				}
				base.OnKeyPress(e);
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			// The enclosing CustomTabPage, if there is one, records this control along with
			// SelectionStart as Rank and SelectionLength as Level.
			CustomTabPage tabPage = global::App.Utilities.FindParentOfType(this);
			if (tabPage != null)
			{
				tabPage.ContextObject = this;
				tabPage.Rank = SelectionStart;
				tabPage.Level = SelectionLength;
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			if (Operators.CompareString(Items[e.Index].ToString(), Localization.StringTable.CachedString249(), false) == 0)
			{
				// Separators get half the unscaled item height, rounded half to even, so 20 gives
				// 10 and 21 also gives 10; baseItemHeight is 0 until ApplyDpiScaling runs. Other
				// items keep their default height.
				e.ItemHeight = checked((int)Math.Round(baseItemHeight / 2.0));
			}
		}

		/// <summary>
		/// Picking a separator sets restoringIndex and assigns lastValidIndex back. That assignment
		/// re-enters this method, which clears the flag and returns, so neither the separator nor
		/// the bounce back raises SelectedIndexChanged or sets the pending flag.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (restoringIndex)
			{
				restoringIndex = false;
			}
			else if (SelectedItem != null && Operators.CompareString(SelectedItem.ToString(), Localization.StringTable.CachedString249(), false) == 0)
			{
				restoringIndex = true;
				SelectedIndex = lastValidIndex;
			}
			else
			{
				lastValidIndex = SelectedIndex;
				selectionChangedPending = true;
				base.OnSelectedIndexChanged(e);
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (!global::App.AppConfig.IsLoaded)
			{
				base.OnValidating(e);
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible)
			{
				return;
			}
			// A disabled control is enabled and disabled again, passing through OnEnabledChanged
			// twice, before the colours for its state are applied.
			if (!Enabled)
			{
				Enabled = true;
				Enabled = false;
			}
			if (Enabled)
			{
				BackColor = normalBackColor;
				base.ForeColor = normalForeColor;
			}
			else
			{
				BackColor = disabledBackColor;
				base.ForeColor = disabledForeColor;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData must equal Keys.Down exactly, so a plain Down opens a closed list and is
			// consumed; Ctrl+Down is not intercepted here.
			if (keyData == Keys.Down && !DroppedDown)
			{
				DroppedDown = true;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void ResetColors()
		{
			SetNormalBackColor(SystemColors.Window);
			SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			SetNormalForeColor(SystemColors.WindowText);
			SetDisabledForeColor(SystemColors.WindowText);
		}

		public void RestoreSelectedIndex()
		{
			// When the index changes, the assignment goes through OnSelectedIndexChanged, which
			// sets selectionChangedPending, so the flag is cleared after it.
			SelectedIndex = selectedIndexOnEnter;
			selectionChangedPending = false;
		}

		public int GetLeftOffset()
		{
			return leftOffset;
		}

		public void SetLeftOffset(int value)
		{
			leftOffset = value;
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
			// Messages whose Msg is 10 are swallowed.
			if (m.Msg != 10)
			{
				base.WndProc(ref m);
			}
		}
	}
}
