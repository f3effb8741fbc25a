using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;

namespace Reports2
{
	/// <summary>
	/// The frame of FileBackupForm and ImportDialog: a file name box with a browse button that opens
	/// the dialog's file chooser in the backup folder. OK with a blank name puts the focus back in
	/// the box; otherwise the dialog's ProcessFile runs under the wait cursor and the dialog
	/// returns OK.
	/// </summary>
	public abstract class FileDialogForm : OkCancelDialog
	{
		private TextBox _FileTextBox;
		private ScalingButton _BrowseButton;

		protected FileDialogForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FileTextBox = new TextBox();
			BrowseButton = new ScalingButton();
			SuspendLayout();
			FileTextBox.Location = new Point(11, 11);
			FileTextBox.Size = new Size(332, 24);
			FileTextBox.TabIndex = 0;
			BrowseButton.Location = new Point(347, 11);
			BrowseButton.Size = new Size(32, 24);
			BrowseButton.TabIndex = 1;
			LayoutOkCancel(390, 86, 2, FileTextBox, BrowseButton);
			ResumeLayout(false);
		}

		internal virtual TextBox FileTextBox
		{
			get {
				return _FileTextBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_FileTextBox = value;
			}
		}

		internal virtual ScalingButton BrowseButton
		{
			get {
				return _BrowseButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = BrowseButton_Click;
				if (_BrowseButton != null) {
					_BrowseButton.Click -= handler;
				}
				_BrowseButton = value;
				if (_BrowseButton != null) {
					_BrowseButton.Click += handler;
				}
			}
		}

		/// <summary>The file chooser of the browse button (a save or an open dialog).</summary>
		protected abstract FileDialog CreateFileDialog();

		/// <summary>The work done on OK with the trimmed file name.</summary>
		protected abstract void ProcessFile(string fileName);

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (FileDialog dialog = CreateFileDialog()) {
				dialog.InitialDirectory = AppConfig.BackupFolder;
				dialog.FileName = FileTextBox.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					FileTextBox.Text = dialog.FileName;
				}
			}
		}

		protected override void OkButton_Click(object sender, EventArgs e)
		{
			if (FileTextBox.Text.Trim().Length == 0) {
				FileTextBox.Focus();
				return;
			}
			Cursor = Cursors.WaitCursor;
			try {
				ProcessFile(FileTextBox.Text.Trim());
			} finally {
				Cursor = Cursors.Default;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
