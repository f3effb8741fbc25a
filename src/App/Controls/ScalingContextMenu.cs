/*
 * A context menu strip that adds itself to DataStore when built and, once DataStore is
 * initialized, rescales itself a single time through ApplyDpiScaling. It scales only its font,
 * height and width, applies no offsets, and translates Text only when text scaling is on and Text
 * is non-empty. displayKey is only stored and returned here, and Validating is suppressed while
 * AppConfig.IsLoaded is true.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.ComponentModel;

namespace App.Controls
{
	public class ScalingContextMenu : ContextMenuStrip
	{
		private float baseFontSize;

		private int baseHeight;

		private int baseWidth;

		private bool scaleText;

		private string displayKey;

		private bool scaled;

		private string controlKey;

		public ScalingContextMenu()
		{
			scaleText = true;
			displayKey = Localization.StringTable.GetText4();
			scaled = false;
			controlKey = Localization.StringTable.CachedString250();
			InitializeComponent();
			object obj = this;
			global::App.DataStore.Enqueue(ref obj, controlKey);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoSize = false;
			Font = new System.Drawing.Font(Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Name = Localization.StringTable.CachedString250();
			ResumeLayout(false);
		}

		public bool GetScaleTextEnabled()
		{
			return scaleText;
		}

		public void SetScaleTextEnabled(bool value)
		{
			scaleText = value;
		}

		public string GetDisplayKey()
		{
			return displayKey;
		}

		public void SetDisplayKey(string value)
		{
			displayKey = value;
		}

		public void ApplyDpiScaling()
		{
			if (!global::App.DataStore.Initialized)
			{
				return;
			}
			// Returning early on later calls keeps the base fields at their unscaled values
			// instead of overwriting them with scaled ones.
			if (scaled)
			{
				return;
			}
			string text = global::App.Translator.CodePrefix;
			baseFontSize = Font.Size;
			float size = ScaleHelper.ScaleValue(baseFontSize, ScaleHelper.ScaleMode.Linear);
			Font = new System.Drawing.Font(text, size, Font.Style, Font.Unit);
			baseHeight = Height;
			Height = ScaleHelper.ScaleEdge(baseHeight, ScaleHelper.ScaleMode.Linear);
			baseWidth = Width;
			Width = ScaleHelper.ScaleEdge(baseWidth, ScaleHelper.ScaleMode.Linear);
			if (scaleText && Strings.Len(Text) != 0)
			{
				Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);
			}
			scaled = true;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (!global::App.AppConfig.IsLoaded)
			{
				base.OnValidating(e);
			}
		}
	}
}
