/*
 * A MaskedTextBox with the same enabled/disabled color scheme, one-shot scaling and DataStore
 * registration as the list box, plus edit tracking. OnEnter snapshots Text into textOnEnter and
 * clears textDirty; OnTextChanged sets textDirty and OnValidated clears it, so TextDirty reports
 * edits since entry or the last validation. SetDecimalValue pads a decimal's text to the shape of
 * the current Mask before assigning Text. A carriage return keypress is replaced by a SendKeys
 * sequence, and focus loss reports this control and its selection to a parent found by
 * FindParentOfType.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace App.Controls;

public class ColorMaskedTextBox : System.Windows.Forms.MaskedTextBox
{
    private System.Drawing.Color enabledBackColor;
    private System.Drawing.Color disabledBackColor;
    private System.Drawing.Color enabledForeColor;
    private System.Drawing.Color disabledForeColor;
    private float originalFontSize;
    private int originalHeight;
    private int originalLeft;
    private int originalTop;
    private int originalWidth;
    private bool scaled;
    /// <summary>
    /// Only stored and exposed through HasPendingChanges; nothing in this class changes it after
    /// construction.
    /// </summary>
    private bool hasPendingChanges;
    private bool textDirty;
    /// <summary>
    /// Text as it stood when the control last gained focus.
    /// </summary>
    private string textOnEnter;
    private int leftInset;
    private int widthInset;
    private string controlName;
    private string displayText;

    public ColorMaskedTextBox()
    {
        enabledBackColor = System.Drawing.SystemColors.Window;
        disabledBackColor = System.Drawing.Color.FromArgb(255,255,208);
        scaled = false;
        enabledForeColor = System.Drawing.SystemColors.WindowText;
        disabledForeColor = System.Drawing.SystemColors.WindowText;
        hasPendingChanges = false;
        textDirty = false;
        textOnEnter = global::Localization.StringTable.GetText4();
        leftInset = 0;
        widthInset = 0;
        controlName = global::Localization.StringTable.CachedString269();
        displayText = global::Localization.StringTable.GetText4();
        this.InitializeComponent();
        {
            object control;
            control = this;
            // Enqueue needs a ref object argument, so the control goes through a local of that
            // exact type.
            global::App.DataStore.Enqueue(ref control, controlName);
        }
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        AutoSize = false;
        Font = new System.Drawing.Font(global::Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
        HidePromptOnLeave = true;
        Margin = new System.Windows.Forms.Padding(2);
        Name = global::Localization.StringTable.CachedString269();
        PromptChar = ' ';
        Size = new System.Drawing.Size(200, 22);
        WordWrap = false;
        ResumeLayout(false);
    }

    /// <summary>
    /// Hides the base Available and forwards to Enabled, so it toggles the disabled colors rather
    /// than visibility.
    /// </summary>
    public new bool Available
    {
        get
        {
            bool result = default;
            result = Enabled;
            return result;
        }
        set
        {
            Enabled = value;
        }
    }

    public System.Drawing.Color EnabledBackColor
    {
        get
        {
            System.Drawing.Color result = default;
            result = enabledBackColor;
            return result;
        }
        set
        {
            enabledBackColor = value;
            if (Enabled)
            {
                BackColor = enabledBackColor;
            }
        }
    }

    public System.Drawing.Color DisabledBackColor
    {
        get
        {
            System.Drawing.Color result = default;
            result = disabledBackColor;
            return result;
        }
        set
        {
            disabledBackColor = value;
            if (!Enabled)
            {
                BackColor = disabledBackColor;
            }
        }
    }

    /// <summary>
    /// Builds the parameters while Enabled is temporarily true; each toggle raises
    /// OnEnabledChanged, which leaves the disabled colors applied.
    /// </summary>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams result;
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

    /// <summary>
    /// Uses DateTime.ToString() with the current culture, and the mask then decides which
    /// characters of that text are kept.
    /// </summary>
    public void SetDateValue(System.DateTime value)
    {
        var t = value;
        Text = t.ToString();
    }

    /// <summary>
    /// Removes every occurrence of one table string from Mask, then looks for a marker string in
    /// the result. If the marker sits after position 0, t gets the marker appended when absent, is
    /// prefixed until its marker reaches the mask's marker position, and suffixed until as many
    /// characters follow the marker as in the mask; otherwise t is prefixed until it is as long as
    /// the mask.
    /// </summary>
    public void SetDecimalValue(decimal value)
    {
        string t;
        string mask;
        bool GPDDSignificGauche = default;
        int Indice;
        int NNDigits = default;
        t = value.ToString().ToString();
        mask = Mask.Replace(global::Localization.StringTable.CachedString270().ToString(), global::Localization.StringTable.GetText4()).ToString();
        if (GPDDSignificGauche = 0 < mask.IndexOf(global::Localization.StringTable.CachedString271()))
        {
            Indice = mask.IndexOf(global::Localization.StringTable.CachedString271());
            checked
            {
                // For a reduced mask of length 8 with the marker at index 5, Indice is 5 and
                // NNDigits is 8 - 5 - 1 = 2.
                NNDigits = mask.Length - mask.IndexOf(global::Localization.StringTable.CachedString271()) - 1;
            }
            if (-1 == t.IndexOf(global::Localization.StringTable.CachedString271()))
            {
                t = t + global::Localization.StringTable.CachedString271();
            }
            while (t.IndexOf(global::Localization.StringTable.CachedString271()) < Indice)
            {
                t = global::Localization.StringTable.CachedString217() + t;
            }
            while (checked(t.Length - t.IndexOf(global::Localization.StringTable.CachedString271()) - 1) < NNDigits)
            {
                t = t + global::Localization.StringTable.CachedString272();
            }
        }
        else
        {
            Indice = mask.Length;
            while (t.Length < Indice)
            {
                t = global::Localization.StringTable.CachedString217() + t;
            }
        }
        // Assigning Text raises OnTextChanged, so a value set here marks the box dirty.
        Text = t;
    }

    public System.Drawing.Color EnabledForeColor
    {
        get
        {
            System.Drawing.Color result = default;
            result = enabledForeColor;
            return result;
        }
        // Unlike the other color setters, this one reapplies both back and fore color for the
        // current state.
        set
        {
            enabledForeColor = value;
            if (Enabled)
            {
                BackColor = enabledBackColor;
                this.ForeColor = enabledForeColor;
            }
            else
            {
                BackColor = disabledBackColor;
                this.ForeColor = disabledForeColor;
            }
        }
    }

    public System.Drawing.Color DisabledForeColor
    {
        get
        {
            System.Drawing.Color result = default;
            result = disabledForeColor;
            return result;
        }
        set
        {
            disabledForeColor = value;
            if (!Enabled)
            {
                this.ForeColor = disabledForeColor;
            }
        }
    }

    public bool HasPendingChanges
    {
        get
        {
            bool result = default;
            result = hasPendingChanges;
            return result;
        }
        set
        {
            hasPendingChanges = value;
        }
    }

    public string TextOnEnter
    {
        get
        {
            string result = default;
            result = textOnEnter;
            return result;
        }
    }

    protected override void OnEnabledChanged(System.EventArgs e)
    {
        base.OnEnabledChanged(e);
        if (Enabled)
        {
            BackColor = enabledBackColor;
            this.ForeColor = enabledForeColor;
        }
        else
        {
            BackColor = disabledBackColor;
            this.ForeColor = disabledForeColor;
        }
    }

    /// <summary>
    /// Cursor moves to the start and the entry snapshot is taken before the base raises Enter, so
    /// Enter handlers already see textDirty false.
    /// </summary>
    protected override void OnEnter(System.EventArgs e)
    {
        SelectionLength = 0;
        SelectionStart = 0;
        textOnEnter = Text;
        textDirty = false;
        base.OnEnter(e);
    }

    /// <summary>
    /// A carriage return is swallowed and replaced by the key sequence from CachedString245;
    /// Handled keeps the mask from receiving it.
    /// </summary>
    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        switch (e.KeyChar)
        {
            case '\r':
                {
                    global::System.Windows.Forms.SendKeys.Send(global::Localization.StringTable.CachedString245());
                    e.Handled = true;
                    break;
                }
            default:
                {
                    base.OnKeyPress(e);
                    break;
                }
        }
    }

    /// <summary>
    /// Besides making this control the parent's ContextObject, stores the caret position as Rank
    /// and the selection length as Level; with no such parent nothing is stored.
    /// </summary>
    protected override void OnLostFocus(System.EventArgs e)
    {
        base.OnLostFocus(e);
        {
            var withBlock = global::App.Utilities.FindParentOfType(this);
            if (withBlock is not null)
            {
                withBlock.ContextObject = this;
                withBlock.Rank = SelectionStart;
                withBlock.Level = SelectionLength;
            }
        }
    }

    /// <summary>
    /// Set before the base call so TextChanged handlers already see TextDirty as true.
    /// </summary>
    protected override void OnTextChanged(System.EventArgs e)
    {
        textDirty = true;
        base.OnTextChanged(e);
    }

    protected override void OnValidated(System.EventArgs e)
    {
        textDirty = false;
        base.OnValidated(e);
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

    /// <summary>
    /// Reapplies the state colors whenever the control becomes visible.
    /// </summary>
    protected override void OnVisibleChanged(System.EventArgs e)
    {
        base.OnVisibleChanged(e);
        if (Visible)
        {
            if (!Enabled)
            {
                Enabled = true;
                Enabled = false;
            }
            if (Enabled)
            {
                BackColor = enabledBackColor;
                this.ForeColor = enabledForeColor;
            }
            else
            {
                BackColor = disabledBackColor;
                this.ForeColor = disabledForeColor;
            }
        }
    }

    public bool TextDirty
    {
        get
        {
            bool result = default;
            result = textDirty;
            return result;
        }
    }

    /// <summary>
    /// Goes through the public setters, so the colors for the current state take effect
    /// immediately.
    /// </summary>
    public void ResetColors()
    {
        EnabledBackColor = System.Drawing.SystemColors.Window;
        DisabledBackColor = System.Drawing.Color.FromArgb(255, 255, 208);
        EnabledForeColor = System.Drawing.SystemColors.WindowText;
        DisabledForeColor = System.Drawing.SystemColors.WindowText;
    }

    /// <summary>
    /// Does nothing until DataStore.Initialized; then scales font, size and position once in Linear
    /// mode, subtracting the insets first while AppConfig.IsBusy, with checked arithmetic that
    /// throws on overflow.
    /// </summary>
    public void ApplyScaling()
    {
        if (!global::App.DataStore.Initialized)
        {
        }
        else if (!scaled)
        {
            string FontFaceName = default;
            FontFaceName = global::App.Translator.CodePrefix;
            originalFontSize = this.Font.Size;
            this.Font = new System.Drawing.Font(FontFaceName, (float)ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear), this.Font.Style, this.Font.Unit);
            originalHeight = Height;
            Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = Width;
            if (global::App.AppConfig.IsBusy)
            {
                checked
                {
                    originalWidth = originalWidth - WidthInset;
                }
            }
            Width = ScaleHelper.ScaleEdge(originalWidth, ScaleHelper.ScaleMode.Linear);
            originalLeft = Left;
            if (global::App.AppConfig.IsBusy)
            {
                checked
                {
                    originalLeft = originalLeft - LeftInset;
                }
            }
            Left = ScaleHelper.ScaleValue(originalLeft, ScaleHelper.ScaleMode.Linear);
            originalTop = Top;
            Top = ScaleHelper.ScaleValue(originalTop, ScaleHelper.ScaleMode.Linear);
            scaled = true;
        }
    }

    public int LeftInset
    {
        get
        {
            int result = default;
            result = leftInset;
            return result;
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
            int result = default;
            result = widthInset;
            return result;
        }
        set
        {
            widthInset = value;
        }
    }

    public string DisplayText
    {
        get
        {
            string result = default;
            result = displayText;
            return result;
        }
        set
        {
            displayText = value;
        }
    }

    /// <summary>
    /// Window message 10 is dropped; all others go to the base.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        switch (m.Msg)
        {
            case 10:
                {
                    break;
                }
            default:
                {
                    base.WndProc(ref m);
                    break;
                }
        }
    }
}
