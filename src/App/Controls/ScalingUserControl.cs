/*
 * A user control that scales its font, size and position and translates its caption once, with the
 * same steps as the scaling button but without tooltip or focus handling. The constructor
 * registers the instance with DataStore. ApplyScaling does nothing until DataStore reports
 * initialized, and nothing after its first full run.
 */
using App;
using Localization;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Controls
{
	public class ScalingUserControl : UserControl
	{
		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scalingEnabled;

		private bool isScaled;

		private int leftOffset;

		private int widthOffset;

		private string controlName;

		public ScalingUserControl()
		{
			this.scalingEnabled = true;
			this.isScaled = false;
			this.leftOffset = 0;
			this.widthOffset = 0;
			this.controlName = StringTable.CachedString240();
			this.InitializeComponent();
			object target = this;
			DataStore.Enqueue(ref target, this.controlName);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.BorderStyle = BorderStyle.Fixed3D;
			this.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.Margin = new Padding(2);
			this.Name = StringTable.CachedString240();
			this.Size = new Size(200, 200);
			this.ResumeLayout(false);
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

		public void ApplyScaling()
		{
			checked
			{
				if (DataStore.Initialized)
				{
					if (!this.isScaled)
					{
						// Layout stays suspended across all changes and is resumed with one layout
						// pass once they are done.
						this.SuspendLayout();
						string fontName = Translator.CodePrefix;
						this.originalFontSize = this.Font.Size;
						float fontSize = ScaleHelper.ScaleValue(this.originalFontSize, ScaleHelper.ScaleMode.Linear);
						this.Font = new Font(fontName, fontSize, this.Font.Style, this.Font.Unit);
						this.originalHeight = this.Height;
						this.Height = ScaleHelper.ScaleEdge(this.originalHeight, ScaleHelper.ScaleMode.Linear);
						this.originalWidth = this.Width;
						// Offsets are removed before scaling only while AppConfig.IsBusy. This
						// control has no height offset.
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
						if (this.scalingEnabled && Strings.Len(this.Text) != 0)
						{
							this.Text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString242(), this.Text, AppConfig.LastFileName);
						}
						this.ResumeLayout(true);
						this.isScaled = true;
					}
				}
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
	}
}
