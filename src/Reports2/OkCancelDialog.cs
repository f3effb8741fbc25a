using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Localization;

namespace Reports2
{
	/// <summary>
	/// The common frame of the small fixed dialogs of this folder (FileDialogForm, FiscalYearEditorForm,
	/// CostCenterPicker): an OK and a Cancel button at the bottom right of a form without control box.
	/// Cancel returns Cancel; what OK does is the dialog's own OkButton_Click.
	/// </summary>
	public abstract class OkCancelDialog : ScaledForm
	{
		private ScalingButton _OkButton;
		private ScalingButton _CancelButton;

		/// <summary>
		/// Sizes the form, adds the dialog's own controls in the order given and then the OK and
		/// Cancel buttons, which take the tab indexes from okTabIndex on. The buttons sit 11 pixels
		/// from the right edge and from the bottom, 4 pixels apart.
		/// </summary>
		protected void LayoutOkCancel(int clientWidth, int clientHeight, int okTabIndex, params Control[] body)
		{
			OkButton = new ScalingButton();
			CancelButton = new ScalingButton();
			OkButton.Location = new Point(clientWidth - 207, clientHeight - 35);
			OkButton.Size = new Size(96, 24);
			OkButton.TabIndex = okTabIndex;
			OkButton.Text = StringTable.kL();
			CancelButton.Location = new Point(clientWidth - 107, clientHeight - 35);
			CancelButton.Size = new Size(96, 24);
			CancelButton.TabIndex = okTabIndex + 1;
			CancelButton.Text = StringTable.kl();
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(clientWidth, clientHeight);
			SetClientHeight(clientHeight);
			SetClientWidth(clientWidth);
			ControlBox = false;
			foreach (Control control in body) {
				Controls.Add(control);
			}
			Controls.Add(OkButton);
			Controls.Add(CancelButton);
			StartPosition = FormStartPosition.CenterScreen;
		}

		internal virtual ScalingButton OkButton
		{
			get {
				return _OkButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = OkButton_Click;
				if (_OkButton != null) {
					_OkButton.Click -= handler;
				}
				_OkButton = value;
				if (_OkButton != null) {
					_OkButton.Click += handler;
				}
			}
		}

		internal virtual new ScalingButton CancelButton
		{
			get {
				return _CancelButton;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = CancelButton_Click;
				if (_CancelButton != null) {
					_CancelButton.Click -= handler;
				}
				_CancelButton = value;
				if (_CancelButton != null) {
					_CancelButton.Click += handler;
				}
			}
		}

		protected abstract void OkButton_Click(object sender, EventArgs e);

		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
