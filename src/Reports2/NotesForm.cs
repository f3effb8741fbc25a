/*
 * Builds a fixed-size, centered window holding one multiline text box that upper-cases input,
 * scrolls both ways and never wraps; the constructor lays it out and disposal releases the
 * component container before the base form.
 */
namespace Reports2
{
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic.CompilerServices;

	[DesignerGenerated()]
	public class NotesForm : App.Controls.ScaledForm
	{
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private App.Controls.OverwriteTextBox notes;

		public NotesForm()
		{
			this.InitializeComponent();
		}

		internal virtual App.Controls.OverwriteTextBox GetNotes()
		{
			return notes;
		}

		/// <summary>
		/// Locks on the form instance, so concurrent calls replacing the text box field do not
		/// interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNotes(App.Controls.OverwriteTextBox value)
		{
			notes = value;
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool e)
		{
			try {
				if (e && (components != null)) {
					components.Dispose();
				}
			} finally {
				// Sits in finally so the base form is still released if disposing the components
				// throws.
				base.Dispose(e);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetNotes(new App.Controls.OverwriteTextBox());
			this.SuspendLayout();
			this.GetNotes().SetEditable(true);
			this.GetNotes().BackColor = SystemColors.Window;
			this.GetNotes().SetDefaultBackColor(SystemColors.Window);
			this.GetNotes().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.GetNotes().CharacterCasing = CharacterCasing.Upper;
			this.GetNotes().Font = new Font(Localization.StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.GetNotes().ForeColor = SystemColors.WindowText;
			this.GetNotes().SetDefaultForeColor(SystemColors.WindowText);
			this.GetNotes().SetReadOnlyForeColor(SystemColors.WindowText);
			this.GetNotes().SetChangedSinceEnter(false);
			this.GetNotes().Location = new Point(11, 22);
			this.GetNotes().Margin = new Padding(2);
			this.GetNotes().Multiline = true;
			this.GetNotes().Name = Localization.StringTable.apx();
			this.GetNotes().ScrollBars = ScrollBars.Both;
			this.GetNotes().SetLastSelectionStart(0);
			this.GetNotes().SetLastSelectionLength(200);
			this.GetNotes().Size = new Size(1178, 526);
			this.GetNotes().TabIndex = 1;
			this.GetNotes().SetStoredTag(Localization.StringTable.GetText4());
			this.GetNotes().WordWrap = false;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(1200, 570);
			this.SetClientHeight(570);
			this.SetClientWidth(1200);
			this.Controls.Add(this.GetNotes());
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Localization.StringTable.apY();
			this.SetExitCode(200);
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Localization.StringTable.apy();
			this.ResumeLayout(false);
		}
	}
}
