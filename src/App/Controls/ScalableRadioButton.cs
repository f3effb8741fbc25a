using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using Microsoft.VisualBasic;

namespace App.Controls
{
	/// <summary>
	/// Radio button with the same one-time scaling and caption translation as ScalingCheckBox,
	/// and separate background colours for the enabled and disabled states. Designer code sets
	/// its settings as properties; other callers use the properties or the Set* methods.
	/// </summary>
	public class ScalableRadioButton : ScalableRadioButtonBase
	{
		public bool ControlEnabled
		{
			get { return Enabled; }
			set { SetControlEnabled(value); }
		}

		public bool ScaleText
		{
			get { return GetScaleText(); }
			set { SetScaleText(value); }
		}

		public Color EnabledBackColor
		{
			get { return GetEnabledBackColor(); }
			set { SetEnabledBackColor(value); }
		}

		public Color DisabledBackColor
		{
			get { return GetDisabledBackColor(); }
			set { SetDisabledBackColor(value); }
		}

		public int LeftInset
		{
			get { return GetLeftInset(); }
			set { SetLeftInset(value); }
		}

		public int WidthInset
		{
			get { return GetWidthInset(); }
			set { SetWidthInset(value); }
		}

		public string StateKey
		{
			get { return GetStateKey(); }
			set { SetStateKey(value); }
		}
	}

	public class ScalableRadioButtonBase : RadioButton
	{
		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scaleText;

		private bool scaled;

		private Color enabledBackColor;

		private Color disabledBackColor;

		private int leftInset;

		private int widthInset;

		private string stateKey;

		private string controlKey;

		public ScalableRadioButtonBase()
		{
			scaleText = true;
			scaled = false;
			enabledBackColor = SystemColors.Window;
			disabledBackColor = Color.FromArgb(255, 255, 208);
			leftInset = 0;
			widthInset = 0;
			stateKey = StringTable.GetText4();
			// The key is the name DataStore.ProcessPending matches for this class.
			controlKey = StringTable.CachedString356();
			object self = this;
			DataStore.Enqueue(ref self, controlKey);
		}

		public void SetControlEnabled(bool value)
		{
			Enabled = value;
		}

		public bool GetScaleText()
		{
			return scaleText;
		}

		public void SetScaleText(bool value)
		{
			scaleText = value;
		}

		public Color GetEnabledBackColor()
		{
			return enabledBackColor;
		}

		public void SetEnabledBackColor(Color value)
		{
			enabledBackColor = value;
			if (Enabled)
			{
				BackColor = enabledBackColor;
			}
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

		public int GetLeftInset()
		{
			return leftInset;
		}

		public void SetLeftInset(int value)
		{
			leftInset = value;
		}

		public int GetWidthInset()
		{
			return widthInset;
		}

		public void SetWidthInset(int value)
		{
			widthInset = value;
		}

		public string GetStateKey()
		{
			return stateKey;
		}

		public void SetStateKey(string value)
		{
			stateKey = value;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			BackColor = Enabled ? enabledBackColor : disabledBackColor;
		}

		/// <summary>
		/// Runs once, and only after DataStore is initialized. While AppConfig.IsBusy the insets
		/// are taken off before scaling; the caption is translated last, as in ScalingCheckBox.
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
			if (scaleText && Strings.Len(Text) != 0)
			{
				Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), Text, AppConfig.LastFileName);
			}
			scaled = true;
		}
	}
}
