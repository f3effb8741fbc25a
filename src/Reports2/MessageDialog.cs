using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;

namespace Reports2
{
	/// <summary>
	/// The program's own message box: a message and up to three buttons, numbered 1 to 3 from the
	/// left. The rightmost button (3) is always the last one shown, so a dialog with fewer buttons
	/// uses the right-hand ones. Result returns the number of the button pressed.
	/// </summary>
	public class MessageDialog : ScaledForm
	{
		private ScaledLabel _MessageLabel;
		private ScalingButton _Button1;
		private ScalingButton _Button2;
		private ScalingButton _Button3;
		private int buttonCount;
		private int chosenButton;

		public MessageDialog()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			MessageLabel = new ScaledLabel();
			Button1 = new ScalingButton();
			Button2 = new ScalingButton();
			Button3 = new ScalingButton();
			SuspendLayout();
			MessageLabel.AutoSize = true;
			MessageLabel.Location = new Point(12, 14);
			MessageLabel.MaximumSize = new Size(396, 0);
			MessageLabel.TabIndex = 0;
			Button1.Size = new Size(96, 24);
			Button1.Location = new Point(112, 64);
			Button1.TabIndex = 1;
			Button1.Visible = false;
			Button2.Size = new Size(96, 24);
			Button2.Location = new Point(212, 64);
			Button2.TabIndex = 2;
			Button2.Visible = false;
			Button3.Size = new Size(96, 24);
			Button3.Location = new Point(312, 64);
			Button3.TabIndex = 3;
			Button3.Visible = false;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(420, 100);
			base.SetClientHeight(100);
			SetClientWidth(420);
			Controls.Add(MessageLabel);
			Controls.Add(Button1);
			Controls.Add(Button2);
			Controls.Add(Button3);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			CancelButton = Button3;
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual ScaledLabel MessageLabel
		{
			get {
				return _MessageLabel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_MessageLabel = value;
			}
		}

		internal virtual ScalingButton Button1
		{
			get {
				return _Button1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = Button_Click;
				if (_Button1 != null) {
					_Button1.Click -= handler;
				}
				_Button1 = value;
				if (_Button1 != null) {
					_Button1.Click += handler;
				}
			}
		}

		internal virtual ScalingButton Button2
		{
			get {
				return _Button2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = Button_Click;
				if (_Button2 != null) {
					_Button2.Click -= handler;
				}
				_Button2 = value;
				if (_Button2 != null) {
					_Button2.Click += handler;
				}
			}
		}

		internal virtual ScalingButton Button3
		{
			get {
				return _Button3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = Button_Click;
				if (_Button3 != null) {
					_Button3.Click -= handler;
				}
				_Button3 = value;
				if (_Button3 != null) {
					_Button3.Click += handler;
				}
			}
		}

		/// <summary>Sets how many buttons are shown, counted from the right.</summary>
		public void SetButtonCount(int count)
		{
			buttonCount = count;
		}

		/// <summary>
		/// Makes the given button (first, second or third of those shown) the one that Enter
		/// presses and that has the focus when the dialog opens.
		/// </summary>
		public void DefaultButton(MessageBoxDefaultButton which)
		{
			int index = 0;
			if (which == MessageBoxDefaultButton.Button2) {
				index = 1;
			} else if (which == MessageBoxDefaultButton.Button3) {
				index = 2;
			}
			int number = 4 - Math.Max(buttonCount, 1) + index;
			ScalingButton button = number <= 1 ? Button1 : (number == 2 ? Button2 : Button3);
			AcceptButton = button;
			ActiveControl = button;
		}

		/// <summary>The number (1 to 3) of the button pressed, or 0 when none was.</summary>
		public int Result()
		{
			return chosenButton;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The buttons sit below the message, however many lines it takes.
			int top = Math.Max(MessageLabel.Bottom + 16, 52);
			Button1.Top = top;
			Button2.Top = top;
			Button3.Top = top;
			ClientSize = new Size(ClientSize.Width, top + Button3.Height + 12);
		}

		private void Button_Click(object sender, EventArgs e)
		{
			if (sender == Button1) {
				chosenButton = 1;
			} else if (sender == Button2) {
				chosenButton = 2;
			} else {
				chosenButton = 3;
			}
			Close();
		}
	}
}
