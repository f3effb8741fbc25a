/*
 * Represents one tab page holding several values: a context object, a data source, level and rank
 * numbers, a title, an identifier, a TabTextInfo for text and icon state, and eighteen boolean
 * slots. OwnerDrawTabControl calls MarkActivated when the page is selected and CloseSession when
 * it is deselected. It reads Title, AccentBrush and TextInfo when it draws the tab. The accent
 * colour comes from the parent control's brush cycle through ApplyAccentBrush. Each page registers
 * itself with DataStore under its control name when it is constructed.
 */
namespace App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class CustomTabPage : TabPage
    {
        private object contextObject;
        private object dataSource;
        private int level;
        private int rank;
        /// <summary>
        /// Starts as white and is replaced at most once by ApplyAccentBrush; OnDrawItem uses its
        /// colour as the top of the tab's background gradient.
        /// </summary>
        private Brush accentBrush;
        /// <summary>
        /// Optional; MarkActivated and CloseSession do nothing while it is null.
        /// </summary>
        private FileDropControl session;
        /// <summary>
        /// Set by ApplyAccentBrush so the page takes a brush from its parent's cycle at most once.
        /// </summary>
        private bool accentApplied;
        /// <summary>
        /// Sized 0x12, that is 18, one entry per TabPageFlag member, so each enum member is a valid
        /// index.
        /// </summary>
        private bool[] flags;
        /// <summary>
        /// DateTime.Now.Ticks of the latest MarkActivated call, in 100-nanosecond units of local
        /// time; zero until the page is first activated.
        /// </summary>
        private long lastActivatedTicks;
        private string title;
        private string controlName;
        /// <summary>
        /// Left null by the constructor; OwnerDrawTabControl reads it without a null check when
        /// drawing, clicking and dragging, so it must be assigned before the page is shown.
        /// </summary>
        private TabTextInfo textInfo;
        private string identifier;

        public CustomTabPage(string fontName, float fontSize)
        {
            this.contextObject = null;
            this.dataSource = null;
            this.level = 0;
            this.rank = 0;
            this.accentBrush = Brushes.White;
            this.session = null;
            this.accentApplied = false;
            this.flags = new bool[0x12];
            this.lastActivatedTicks = 0L;
            this.title = Localization.StringTable.GetText4();
            this.controlName = Localization.StringTable.CachedString289();
            this.textInfo = null;
            this.identifier = Localization.StringTable.GetText4();
            this.InitializeComponent();
            // The size is measured in pixels rather than points.
            base.Font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            // DataStore.Enqueue takes its first argument by reference, so the page is passed
            // through a local object variable.
            object self = this;
            DataStore.Enqueue(ref self, this.controlName);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.Margin = new Padding(2);
            base.Name = Localization.StringTable.CachedString289();
            base.ResumeLayout(false);
        }

        public void MarkActivated()
        {
            // Called from OwnerDrawTabControl.OnSelected; the timestamp is taken before the
            // session's layout hooks run.
            this.lastActivatedTicks = DateTime.Now.Ticks;
            if (this.session != null)
            {
                this.session.InvokeLayoutHooks();
            }
        }

        public object ContextObject
        {
            get
            {
                return this.contextObject;
            }
            set
            {
                this.contextObject = RuntimeHelpers.GetObjectValue(value);
            }
        }

        public object DataSource
        {
            get
            {
                return this.dataSource;
            }
            set
            {
                this.dataSource = RuntimeHelpers.GetObjectValue(value);
            }
        }

        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public int Rank
        {
            get
            {
                return this.rank;
            }
            set
            {
                this.rank = value;
            }
        }

        public Brush AccentBrush
        {
            get
            {
                return this.accentBrush;
            }
        }

        public FileDropControl Session
        {
            get
            {
                return this.session;
            }
            set
            {
                this.session = value;
            }
        }

        /// <summary>
        /// Called from OwnerDrawTabControl.OnDeselected when the page loses the selection; a page
        /// without a session is left as is.
        /// </summary>
        public void CloseSession()
        {
            if (this.session != null)
            {
                this.session.ClearMenus();
            }
        }

        /// <summary>
        /// The flag's numeric value is the array index; a value cast from outside Slot0 to Slot17
        /// throws IndexOutOfRangeException, here and in SetFlag.
        /// </summary>
        public bool GetFlag(TabPageFlag flag)
        {
            return this.flags[(int) flag];
        }

        public void SetFlag(TabPageFlag flag, bool value)
        {
            this.flags[(int) flag] = value;
        }

        public long LastActivatedTicks
        {
            get
            {
                return this.lastActivatedTicks;
            }
        }

        /// <summary>
        /// Runs only once DataStore.Initialized is true and at most once per page; an earlier call
        /// keeps the white default and leaves a later call free to apply. Parent is cast to
        /// OwnerDrawTabControl, so the page must sit in one, and each successful call advances that
        /// control's shared brush cycle.
        /// </summary>
        public void ApplyAccentBrush()
        {
            if (!DataStore.Initialized || this.accentApplied)
            {
                return;
            }
            this.accentBrush = ((OwnerDrawTabControl) base.Parent).NextBrush();
            this.accentApplied = true;
        }

        /// <summary>
        /// Skips the base handler, and so the Validating event, while AppConfig.IsLoaded is true.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!AppConfig.IsLoaded)
            {
                base.OnValidating(e);
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public TabTextInfo TextInfo
        {
            get
            {
                return this.textInfo;
            }
            set
            {
                this.textInfo = value;
            }
        }

        public string Identifier
        {
            get
            {
                return this.identifier;
            }
            set
            {
                this.identifier = value;
            }
        }

        /// <summary>
        /// Names the 18 positions of the flags array: Slot0 is index 0 and Slot17 is index 17.
        /// </summary>
        public enum TabPageFlag
        {
            Slot0,
            Slot1,
            Slot2,
            Slot3,
            Slot4,
            Slot5,
            Slot6,
            Slot7,
            Slot8,
            Slot9,
            Slot10,
            Slot11,
            Slot12,
            Slot13,
            Slot14,
            Slot15,
            Slot16,
            Slot17
        }
    }
}
