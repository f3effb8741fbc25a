using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Controls
{
	/// <summary>
	/// Text box with the same one-time scaling as the other scaling controls, separate colours
	/// for the enabled and disabled states, and an optional action run when it is entered (used
	/// to pass focus on to another control).
	/// </summary>
	public class ScalableTextBox : TextBox
	{
		public delegate void EnterAction();

		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scaled;

		private Color enabledBackColor;

		private Color disabledBackColor;

		private Color enabledForeColor;

		private Color disabledForeColor;

		private int leftInset;

		private int widthInset;

		private string stateKey;

		private string controlKey;

		private EnterAction enterHandler;

		public ScalableTextBox()
		{
			scaled = false;
			enabledBackColor = SystemColors.Window;
			disabledBackColor = Color.FromArgb(255, 255, 208);
			enabledForeColor = SystemColors.WindowText;
			disabledForeColor = SystemColors.WindowText;
			leftInset = 0;
			widthInset = 0;
			stateKey = StringTable.GetText4();
			enterHandler = null;
			// The key is the name DataStore.ProcessPending matches for this class.
			controlKey = StringTable.CachedString357();
			object self = this;
			DataStore.Enqueue(ref self, controlKey);
		}

		public void SetControlEnabled(bool value)
		{
			Enabled = value;
		}

		public void SetEnabledBackColor(Color value)
		{
			enabledBackColor = value;
			if (Enabled)
			{
				BackColor = enabledBackColor;
			}
		}

		public void SetDisabledBackColor(Color value)
		{
			disabledBackColor = value;
			if (!Enabled)
			{
				BackColor = disabledBackColor;
			}
		}

		public void SetEnabledForeColor(Color value)
		{
			enabledForeColor = value;
			if (Enabled)
			{
				ForeColor = enabledForeColor;
			}
		}

		public void SetDisabledForeColor(Color value)
		{
			disabledForeColor = value;
			if (!Enabled)
			{
				ForeColor = disabledForeColor;
			}
		}

		public void SetLeftInset(int value)
		{
			leftInset = value;
		}

		public void SetWidthInset(int value)
		{
			widthInset = value;
		}

		public void SetStateKey(string value)
		{
			stateKey = value;
		}

		/// <summary>
		/// Sets the action run on entering the box; null removes it.
		/// </summary>
		public void SetEnterHandler(EnterAction handler)
		{
			enterHandler = handler;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			EnterAction handler = enterHandler;
			if (handler != null)
			{
				handler();
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (Enabled)
			{
				BackColor = enabledBackColor;
				ForeColor = enabledForeColor;
			}
			else
			{
				BackColor = disabledBackColor;
				ForeColor = disabledForeColor;
			}
		}

		/// <summary>
		/// Runs once, and only after DataStore is initialized. While AppConfig.IsBusy the insets
		/// are taken off before scaling.
		/// </summary>
		public void ApplyScaling()
		{
			if (!DataStore.Initialized)
			{
				return;
			}
			if (scaled)
			{
				return;
			}
			ScaleHelper.ScaleFontAndBounds(this, widthInset, leftInset, out originalFontSize, out originalHeight, out originalWidth, out originalLeft, out originalTop);
			scaled = true;
		}
	}
}
