using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Controls
{
	// Some callers reach these controls' properties through their accessor names
	// (btn.set_Armed(true), box.get_IsoDate()), which C# does not allow on the property itself.
	// Each control derives from one of the classes below, whose methods of those names pass
	// straight on to the property, so both forms reach the one implementation.

	public class ScalingButtonAccessors : Button
	{
		public void set_Armed(bool value) { ((ScalingButton)this).Armed = value; }

		public void set_HeightOffset(int value) { ((ScalingButton)this).HeightOffset = value; }

		public void set_LeftOffset(int value) { ((ScalingButton)this).LeftOffset = value; }

		public void set_ScalingEnabled(bool value) { ((ScalingButton)this).ScalingEnabled = value; }

		public void set_ToolTipText(string value) { ((ScalingButton)this).ToolTipText = value; }

		public void set_WidthOffset(int value) { ((ScalingButton)this).WidthOffset = value; }
	}

	public class DateTextBoxAccessors : TextBox
	{
		public string get_IsoDate() { return ((DateTextBox)this).IsoDate; }

		public void set_CompactDate(string value) { ((DateTextBox)this).CompactDate = value; }

		public void set_ControlEnabled(bool value) { ((DateTextBox)this).ControlEnabled = value; }

		public void set_DateValue(DateTime value) { ((DateTextBox)this).DateValue = value; }

		public void set_DisabledBackColor(Color value) { ((DateTextBox)this).DisabledBackColor = value; }

		public void set_DisabledForeColor(Color value) { ((DateTextBox)this).DisabledForeColor = value; }

		public void set_EnabledBackColor(Color value) { ((DateTextBox)this).EnabledBackColor = value; }

		public void set_EnabledForeColor(Color value) { ((DateTextBox)this).EnabledForeColor = value; }

		public void set_FillMode(DateTextBox.DatePreset value) { ((DateTextBox)this).FillMode = value; }

		public void set_LeftInset(int value) { ((DateTextBox)this).LeftInset = value; }

		public void set_PlaceholderText(string value) { ((DateTextBox)this).PlaceholderText = value; }

		public void set_PresetText(string value) { ((DateTextBox)this).PresetText = value; }

		public void set_SelectOnEnter(bool value) { ((DateTextBox)this).SelectOnEnter = value; }

		public void set_UseDateMask(bool value) { ((DateTextBox)this).UseDateMask = value; }

		public void set_WidthInset(int value) { ((DateTextBox)this).WidthInset = value; }
	}

	public class OverwriteTextBoxAccessors : TextBox
	{
		public string get_Text() { return ((OverwriteTextBox)this).Text; }
	}

	public class StyledTextColumnAccessors : DataGridViewTextBoxColumn
	{
		public void set_ActiveBackColor(Color value) { ((StyledTextColumn)this).ActiveBackColor = value; }

		public void set_ActiveForeColor(Color value) { ((StyledTextColumn)this).ActiveForeColor = value; }

		public void set_Alignment(DataGridViewContentAlignment value) { ((StyledTextColumn)this).Alignment = value; }

		public void set_CanCopy(bool value) { ((StyledTextColumn)this).CanCopy = value; }

		public void set_DefaultText(string value) { ((StyledTextColumn)this).DefaultText = value; }

		public void set_InactiveBackColor(Color value) { ((StyledTextColumn)this).InactiveBackColor = value; }

		public void set_InactiveForeColor(Color value) { ((StyledTextColumn)this).InactiveForeColor = value; }

		public void set_IsHighlighted(bool value) { ((StyledTextColumn)this).IsHighlighted = value; }

		public void set_MaxLength(int value) { ((StyledTextColumn)this).MaxLength = value; }

		public void set_ShowHint(bool value) { ((StyledTextColumn)this).ShowHint = value; }

		public void set_UseDefaultColors(bool value) { ((StyledTextColumn)this).UseDefaultColors = value; }
	}

	public class StyledTextCellAccessors : DataGridViewTextBoxCell
	{
		public void set_NumericValue(decimal value) { ((StyledTextCell)this).NumericValue = value; }
	}
}
