using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using App.Controls;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports
{
    /// <summary>
    /// Empty panel that registers itself as the Session of the tab page hosting it and accepts
    /// dropped files.
    /// </summary>
    [DesignerGenerated()]
    public class DocumentForm : FileDropControl
    {
        // Required by the Windows Form Designer
        private IContainer components;

        private CustomTabPage m_parent;

        // Component overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try { if (disposing && components is object) { components.Dispose(); } }
            finally { base.Dispose(disposing); }
        }

        /// <summary>
        /// PassedParent must not be null; line 643 dereferences it.
        /// </summary>
        public DocumentForm(CustomTabPage PassedParent) : base()
        {
            m_parent = null;

            // This call is required by the designer.
            InitializeComponent();
            // Set after InitializeComponent, so the parent tab only receives a fully built control
            // as its Session.
            this.m_parent = PassedParent;
            m_parent.Session = this;
            this.AllowDrop = true;
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // DocumentForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            Name = "DocumentForm";
            Padding = new Padding(9);
            Size = new Size(1232, 626);
            ResumeLayout(false);
        }

    }
}
