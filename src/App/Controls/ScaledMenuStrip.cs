/*
 * A MenuStrip that registers with DataStore on construction and, once DataStore is initialized,
 * scales its font and size a single time, in Interpolated mode for font and height and Linear mode
 * for width, and replaces non-empty Text with the result of Translator.Translate.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App.Controls;

public class ScaledMenuStrip : System.Windows.Forms.MenuStrip
{
    private float originalFontSize;
    private int originalHeight;
    private int originalWidth;
    private bool available;
    private bool scaled;
    private string controlName;

    public ScaledMenuStrip()
    {
        available = true;
        scaled = false;
        controlName = global::Localization.StringTable.CachedString273();
        this.InitializeComponent();
        {
            object control;
            control = this;
            global::App.DataStore.Enqueue(ref control, controlName);
        }
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        AutoSize = false;
        Font = new System.Drawing.Font(global::Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
        Name = global::Localization.StringTable.CachedString273();
        ResumeLayout(false);
    }

    /// <summary>
    /// Hides the base Available and only stores the flag; visibility of the strip is not changed.
    /// </summary>
    public new bool Available
    {
        get
        {
            bool result = default;
            result = available;
            return result;
        }
        set
        {
            available = value;
        }
    }

    public void ApplyScaling()
    {
        if (!global::App.DataStore.Initialized)
        {
        }
        else if (!scaled)
        {
            string FontFaceName = default;
            FontFaceName = global::App.Translator.CodePrefix;
            originalFontSize = Font.Size;
            Font = new System.Drawing.Font(FontFaceName, (float)ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Interpolated), Font.Style, Font.Unit);
            originalHeight = Height;
            Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Interpolated);
            checked
            {
                // Two pixels are added after scaling, so the final height is the scaled height
                // plus 2.
                Height += 2;
            }
            originalWidth = Width;
            Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            if (Strings.Len(Text) != 0)
            {
                // The lookup key is this control's object path from BuildObjectPath followed by a
                // fixed table string; an empty Text is left as is.
                Text = global::App.Translator.Translate(global::App.Utilities.BuildObjectPath(this) + global::Localization.StringTable.CachedString242(), Text, global::App.AppConfig.LastFileName);
            }
            scaled = true;
        }
    }

    /// <summary>
    /// While AppConfig.IsLoaded is true, Validating handlers are not raised.
    /// </summary>
    protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
    {
        if (global::App.AppConfig.IsLoaded)
        {
        }
        else
        {
            base.OnValidating(e);
        }
    }
}
