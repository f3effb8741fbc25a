/*
 * A button that scales, repositions and translates itself once on request and lets callers hook
 * its focus message. The constructor registers the instance with DataStore. ApplyScaling then runs
 * only after DataStore reports initialized: it saves the original font size and bounds, scales
 * them through ScaleHelper and translates the caption and tooltip. The isScaled flag limits
 * scaling to one run and decides whether ToolTipText changes reach the tooltip control at once.
 * WndProc passes message 7 to subscribers kept in a delegate list that the add and remove methods
 * update without locks.
 */
using App;
using Localization;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace App.Controls
{
	public class ScalingButton : Button
	{
		public delegate void FocusHandler(object sender, WindowHandleEventArgs e);

		private ScalingButton.FocusHandler focusHandler;

		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scalingEnabled;

		private bool isScaled;

		private int heightOffset;

		private int leftOffset;

		private int widthOffset;

		private string controlName;

		private string toolTipText;

		/// <summary>
		/// Retries Combine until CompareExchange finds the field unchanged, so a concurrent add or
		/// remove is not lost.
		/// </summary>
		public void AddFocusHandler(ScalingButton.FocusHandler handler)
		{
			ScalingButton.FocusHandler current = this.focusHandler;
			ScalingButton.FocusHandler previous;
			do
			{
				previous = current;
				ScalingButton.FocusHandler combined = (ScalingButton.FocusHandler)Delegate.Combine(previous, handler);
				current = Interlocked.CompareExchange<ScalingButton.FocusHandler>(ref this.focusHandler, combined, previous);
			}
			while (current != previous);
		}

		/// <summary>
		/// Uses the same retry loop with Delegate.Remove. Removing a handler that is absent leaves
		/// the list as it was.
		/// </summary>
		public void RemoveFocusHandler(ScalingButton.FocusHandler handler)
		{
			ScalingButton.FocusHandler current = this.focusHandler;
			ScalingButton.FocusHandler previous;
			do
			{
				previous = current;
				ScalingButton.FocusHandler remaining = (ScalingButton.FocusHandler)Delegate.Remove(previous, handler);
				current = Interlocked.CompareExchange<ScalingButton.FocusHandler>(ref this.focusHandler, remaining, previous);
			}
			while (current != previous);
		}

		public ScalingButton()
		{
			this.scalingEnabled = true;
			this.isScaled = false;
			this.heightOffset = 0;
			this.leftOffset = 0;
			this.widthOffset = 0;
			this.controlName = StringTable.CachedString243();
			this.toolTipText = StringTable.GetText4();
			this.InitializeComponent();
			object target = this;
			DataStore.Enqueue(ref target, this.controlName);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoSize = false;
			this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
			this.Margin = new Padding(2);
			this.Name = StringTable.CachedString243();
			this.Size = new Size(96, 24);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Armed is only another name for Enabled and keeps no state of its own.
		/// </summary>
		public bool Armed
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}

		public bool ScalingEnabled
		{
			get
			{
				return this.scalingEnabled;
			}
			set
			{
				this.scalingEnabled = value;
			}
		}

		public int HeightOffset
		{
			get
			{
				return this.heightOffset;
			}
			set
			{
				this.heightOffset = value;
			}
		}

		public void ApplyScaling()
		{
			checked
			{
				if (DataStore.Initialized)
				{
					// Each original value is read from the current property, so this guard keeps a
					// second pass from scaling values that are already scaled.
					if (!this.isScaled)
					{
						string fontName = Translator.CodePrefix;
						this.originalFontSize = this.Font.Size;
						float fontSize = ScaleHelper.ScaleValue(this.originalFontSize, ScaleHelper.ScaleMode.Linear);
						this.Font = new Font(fontName, fontSize, this.Font.Style, this.Font.Unit);
						this.originalHeight = this.Height;
						this.Height = ScaleHelper.ScaleEdge(this.originalHeight, ScaleHelper.ScaleMode.Linear);
						this.originalWidth = this.Width;
						// While AppConfig.IsBusy, the offsets are taken off width and left before
						// scaling. For example, width 120 with offset 20 scales from 100.
						if (AppConfig.IsBusy)
						{
							this.originalWidth -= this.WidthOffset;
						}
						this.Width = ScaleHelper.ScaleEdge(this.originalWidth, ScaleHelper.ScaleMode.Linear);
						this.originalLeft = this.Left;
						if (AppConfig.IsBusy)
						{
							this.originalLeft -= this.LeftOffset;
						}
						this.Left = ScaleHelper.ScaleValue(this.originalLeft, ScaleHelper.ScaleMode.Linear);
						this.originalTop = this.Top;
						this.Top = ScaleHelper.ScaleValue(this.originalTop, ScaleHelper.ScaleMode.Linear);
						// The caption is translated only when ScalingEnabled is true. The tooltip
						// below is translated whenever it is non-empty.
						if (this.scalingEnabled && Strings.Len(this.Text) != 0)
						{
							this.Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), this.Text, AppConfig.LastFileName);
						}
						if (Strings.Len(this.toolTipText) != 0)
						{
							this.toolTipText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), this.toolTipText, AppConfig.LastFileName);
						}
						if (Strings.Len(this.toolTipText) != 0)
						{
							Utilities.ResolveTargetObject(this).GetToolTipControl().SetToolTip(this, this.toolTipText);
						}
						// Set last, so later ToolTipText changes go straight to the tooltip
						// control.
						this.isScaled = true;
					}
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			// A disabled button hands focus to the next tab stop in its parent, wrapping around.
			if (!this.Enabled)
			{
				this.Parent.SelectNextControl(this, true, true, true, true);
			}
			else
			{
				base.OnEnter(e);
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// Validating is raised only while AppConfig.IsLoaded is false.
			if (!AppConfig.IsLoaded)
			{
				base.OnValidating(e);
			}
		}

		public int LeftOffset
		{
			get
			{
				return this.leftOffset;
			}
			set
			{
				this.leftOffset = value;
			}
		}

		public int WidthOffset
		{
			get
			{
				return this.widthOffset;
			}
			set
			{
				this.widthOffset = value;
			}
		}

		/// <summary>
		/// Raises Click only if the button is visible and enabled and actually takes focus. A
		/// failed Focus call drops the click silently.
		/// </summary>
		public void TryClick()
		{
			EventArgs e = new EventArgs();
			if (this.Visible)
			{
				if (this.Enabled)
				{
					if (this.Armed)
					{
						if (this.Focus())
						{
							base.OnClick(e);
						}
					}
				}
			}
		}

		public string ToolTipText
		{
			get
			{
				return this.toolTipText;
			}
			set
			{
				this.toolTipText = value;
				// Before scaling, the text is only stored, and ApplyScaling translates and
				// attaches it later.
				if (this.isScaled)
				{
					Utilities.ResolveTargetObject(this).GetToolTipControl().SetToolTip(this, this.toolTipText);
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
			// Subscribers receive WParam in WindowHandleEventArgs, and setting Handled skips base
			// processing.
			case 7:
			{
				WindowHandleEventArgs args = new WindowHandleEventArgs(m.WParam);
				ScalingButton.FocusHandler handler = this.focusHandler;
				if (handler != null)
				{
					handler(this, args);
				}
				if (args.Handled)
				{
					return;
				}
				break;
			}
			// Message 10 is swallowed and never reaches the base button.
			case 10:
				return;
			}
			base.WndProc(ref m);
		}
	}
}
