/*
 * A ListBox that keeps separate back and fore colors for its enabled and disabled states, supplies
 * owner-draw item painting, and treats any item whose text equals one fixed table string as a
 * separator that cannot stay selected. The color fields are pushed to BackColor and ForeColor by
 * the matching setter, OnEnabledChanged and OnVisibleChanged. OnMeasureItem, OnDrawItem and
 * OnSelectedIndexChanged share the same separator test, so a separator gets its own height, is
 * drawn as two lines, and a selection landing on it is reverted to lastValidIndex. ApplyScaling
 * resizes font and bounds once, after DataStore reports it is initialized.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace App.Controls;

public class ColorListBox : System.Windows.Forms.ListBox
{
    /// <summary>
    /// Per-state colors; a setter applies its value at once only when the control is already in
    /// that state, otherwise it waits for the next Enabled or Visible change.
    /// </summary>
    private System.Drawing.Color enabledBackColor;
    private System.Drawing.Color disabledBackColor;
    private System.Drawing.Color enabledForeColor;
    private System.Drawing.Color disabledForeColor;
    /// <summary>
    /// Pre-scaling font size and bounds, captured by ApplyScaling just before each value is
    /// replaced.
    /// </summary>
    private float originalFontSize;
    private int originalHeight;
    private int originalLeft;
    private int originalTop;
    private int originalWidth;
    /// <summary>
    /// Last selected index that was not a separator; -1 means none yet, so picking a separator
    /// first clears the selection.
    /// </summary>
    private int lastValidIndex;
    /// <summary>
    /// Set by ApplyScaling so a second call does nothing and sizes are never scaled twice.
    /// </summary>
    private bool scaled;
    private bool ignoreSelection;
    /// <summary>
    /// Set by every accepted selection change and cleared by RestoreSelection.
    /// </summary>
    private bool pendingSelection;
    private int restoreIndex;
    private int anchorIndex;
    /// <summary>
    /// Marks that the next SelectedIndexChanged is the one caused by reverting a separator pick, so
    /// that event is swallowed.
    /// </summary>
    private bool revertingSelection;
    /// <summary>
    /// Subtracted from Left and Width before scaling, but only while AppConfig.IsBusy is true.
    /// </summary>
    private int leftInset;
    private int widthInset;
    private string controlName;
    private string displayText;

    public ColorListBox()
    {
        enabledBackColor = System.Drawing.SystemColors.Window;
        disabledBackColor = System.Drawing.Color.FromArgb(255,255,208);
        lastValidIndex = -1;
        scaled = false;
        enabledForeColor = System.Drawing.SystemColors.WindowText;
        disabledForeColor = System.Drawing.SystemColors.WindowText;
        ignoreSelection = false;
        pendingSelection = false;
        restoreIndex = -1;
        anchorIndex = 0;
        revertingSelection = false;
        leftInset = 0;
        widthInset = 0;
        controlName = global::Localization.StringTable.CachedString268();
        displayText = global::Localization.StringTable.GetText4();
        this.InitializeComponent();
        {
            object control;
            control = this;
            // Enqueue takes a ref object parameter, so the control is passed through a local of
            // exactly that type; this runs after InitializeComponent, so Font and Name are already
            // set.
            global::App.DataStore.Enqueue(ref control, controlName);
        }
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        AutoSize = false;
        Font = new System.Drawing.Font(global::Localization.StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
        Margin = new System.Windows.Forms.Padding(2);
        Name = global::Localization.StringTable.CachedString246();
        Size = new System.Drawing.Size(200, 22);
        ResumeLayout(false);
    }

    /// <summary>
    /// Hides the base Available and maps it to Enabled, so writing false disables the control and
    /// switches it to the disabled colors instead of hiding it.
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
    /// Returns the parameters the base builds while Enabled is true; toggling Enabled raises
    /// OnEnabledChanged twice, ending with the disabled colors applied again.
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

    protected override void OnEnabledChanged(System.EventArgs e)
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
    /// On focus loss, hands this control to the nearest parent found by FindParentOfType as its
    /// ContextObject; with no such parent nothing happens.
    /// </summary>
    protected override void OnLostFocus(System.EventArgs e)
    {
        base.OnLostFocus(e);
        {
            var withBlock = global::App.Utilities.FindParentOfType(this);
            if (withBlock is not null)
            {
                withBlock.ContextObject = this;
            }
        }
    }

    /// <summary>
    /// Only separator items get a height, Math.Round(11 * RetryLimit / BatchSize); with values 3
    /// and 2 that is 16.5, which rounds to even, giving 16. Other items keep the default height,
    /// and MeasureItem subscribers are not notified because the base method is not called.
    /// </summary>
    protected override void OnMeasureItem(System.Windows.Forms.MeasureItemEventArgs e)
    {
        if (0 == Operators.CompareString(Items[e.Index].ToString().ToString(), global::Localization.StringTable.CachedString249(), false))
        {
            e.ItemHeight = Conversions.ToInteger(System.Math.Round(11.0 * global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize));
        }
    }

    /// <summary>
    /// While AppConfig.IsLoaded is true the base is skipped, so Validating handlers are not raised
    /// and e.Cancel stays unchanged.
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
    /// Reapplies the state colors each time the control becomes visible; the Enabled toggle for a
    /// disabled control re-runs OnEnabledChanged before the colors are set explicitly.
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
                ForeColor = enabledForeColor;
            }
            else
            {
                BackColor = disabledBackColor;
                ForeColor = disabledForeColor;
            }
        }
    }

    public System.Drawing.Color EnabledForeColor
    {
        get
        {
            System.Drawing.Color result = default;
            result = enabledForeColor;
            return result;
        }
        set
        {
            enabledForeColor = value;
            if (Enabled)
            {
                ForeColor = enabledForeColor;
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
                ForeColor = disabledForeColor;
            }
        }
    }

    public bool IgnoreSelection
    {
        get
        {
            bool result = default;
            result = ignoreSelection;
            return result;
        }
        set
        {
            ignoreSelection = value;
        }
    }

    public bool PendingSelection
    {
        get
        {
            bool result = default;
            result = pendingSelection;
            return result;
        }
    }

    /// <summary>
    /// Until DataStore.Initialized is true this does nothing and leaves scaled false, so a later
    /// call can still scale. Font and Height/Width go through ScaleHelper, Left and Top through
    /// ScaleValue, all in Linear mode.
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
            originalFontSize = Font.Size;
            Font = new System.Drawing.Font(FontFaceName, (float)ScaleHelper.ScaleValue(originalFontSize, ScaleHelper.ScaleMode.Linear), Font.Style, Font.Unit);
            originalHeight = Height;
            Height = ScaleHelper.ScaleEdge(originalHeight, ScaleHelper.ScaleMode.Linear);
            originalWidth = Width;
            // The subtraction is checked, so an overflow throws instead of wrapping; for example
            // Width 200 with WidthInset 20 is scaled from 180.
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

    /// <summary>
    /// Index -1 arrives when there is no item to paint, and nothing is drawn.
    /// </summary>
    protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
    {
        if (e.Index == -1)
        {
        }
        else
        {
            string sItem = Items[e.Index].ToString().ToString();
            if (0 == Operators.CompareString(sItem, global::Localization.StringTable.CachedString249(), false))
            {
                // A separator is a gray line with a light gray line one pixel below it, from
                // Bounds.X + 3 to Bounds.Width - 6; with RetryLimit 3 and BatchSize 2 the offset
                // is 4 * 3 / 2 = 6, so y = Bounds.Y + 6.
                float x = checked(e.Bounds.Width - 6);
                float y = e.Bounds.Y + 4f * global::App.DataStore.RetryLimit / global::App.DataStore.BatchSize;
                var myPen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1f);
                e.Graphics.DrawLine(myPen, checked(e.Bounds.X + 3), y, x, y);
                myPen.Dispose();
                myPen = new System.Drawing.Pen(System.Drawing.Color.LightGray, 1f);
                e.Graphics.DrawLine(myPen, checked(e.Bounds.X + 3), y + 1f, x, y + 1f);
                myPen.Dispose();
            }
            else
            {
                System.Drawing.SolidBrush brush;
                System.Drawing.Color textColor;
                // Selected items use the system highlight pair; unselected items fill with the
                // back color of the current state and draw in the current ForeColor.
                if ((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected)
                {
                    brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight);
                    textColor = System.Drawing.SystemColors.HighlightText;
                }
                else if (Enabled)
                {
                    brush = new System.Drawing.SolidBrush(enabledBackColor);
                    textColor = ForeColor;
                }
                else
                {
                    brush = new System.Drawing.SolidBrush(disabledBackColor);
                    textColor = ForeColor;
                }
                e.Graphics.FillRectangle(brush, e.Bounds);
                brush.Dispose();
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, sItem, Font, e.Bounds, textColor, System.Windows.Forms.TextFormatFlags.Default);
            }
        }
    }

    /// <summary>
    /// Setting SelectedIndex can re-enter OnSelectedIndexChanged and set pendingSelection again,
    /// which is why the flag is cleared after it; restoreIndex starts at -1, which clears the
    /// selection.
    /// </summary>
    public void RestoreSelection()
    {
        SelectedIndex = restoreIndex;
        pendingSelection = false;
    }

    /// <summary>
    /// Three cases: the echo of a revert only resets the flag; a separator pick sets the flag and
    /// jumps back to lastValidIndex, raising this handler again; any other change is recorded and
    /// passed to the base, which raises SelectedIndexChanged. Handlers therefore never see a
    /// separator selected.
    /// </summary>
    protected override void OnSelectedIndexChanged(System.EventArgs e)
    {
        if (revertingSelection)
        {
            revertingSelection = false;
        }
        else if (SelectedItem != null && 0 == Operators.CompareString(SelectedItem.ToString().ToString(), global::Localization.StringTable.CachedString249(), false))
        {
            revertingSelection = true;
            SelectedIndex = lastValidIndex;
        }
        else
        {
            lastValidIndex = SelectedIndex;
            pendingSelection = true;
            base.OnSelectedIndexChanged(e);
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

    /// <summary>
    /// Window message 10 is dropped here and never reaches the base; every other message is passed
    /// on.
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

    public int RestoreIndex
    {
        get
        {
            var result = default(int);
            result = restoreIndex;
            return result;
        }
    }

    public int AnchorIndex
    {
        get
        {
            int result = default;
            result = anchorIndex;
            return result;
        }
        set
        {
            anchorIndex = value;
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
}
