using System.Windows.Forms;

namespace App.Controls
{
	/// <summary>
	/// Option check box that shows how many of its possible assignments are held: it keeps a
	/// count and a total, and SetWidthOffset (the total) sets the check state from them, Unchecked
	/// at 0, Checked when the count equals the total and Indeterminate otherwise. The option's key
	/// is the stored text; two flags and an indent level describe the option. Several members hide
	/// ScalingCheckBox members of the same name, which callers still reach through a cast.
	/// </summary>
	public class CountCheckBox : ScalingCheckBox
	{
		private bool marked;

		private bool flagged;

		private int level;

		private int total;

		public CountCheckBox()
		{
			marked = false;
			flagged = false;
			level = 0;
			total = 0;
		}

		/// <summary>
		/// Set for options added as marked.
		/// </summary>
		public new void SetEnabled(bool value)
		{
			marked = value;
		}

		public new bool GetPreviousCheckState()
		{
			return marked;
		}

		/// <summary>
		/// Set for options added as checked.
		/// </summary>
		public new void SetScaleTextEnabled(bool value)
		{
			flagged = value;
		}

		public new bool GetSavedIndex()
		{
			return flagged;
		}

		/// <summary>
		/// Indent level of the option in its list.
		/// </summary>
		public new void SetParentOffset(int value)
		{
			level = value;
		}

		public new int GetPreviousChecked()
		{
			return level;
		}

		/// <summary>
		/// The count is kept in ScalingCheckBox's saved index, set with SetSavedIndex.
		/// </summary>
		public new int GetEnabled()
		{
			return base.GetSavedIndex();
		}

		/// <summary>
		/// Counts one more assignment.
		/// </summary>
		public new void GetCheckedPending()
		{
			SetSavedIndex(checked(base.GetSavedIndex() + 1));
		}

		/// <summary>
		/// Counts one assignment less.
		/// </summary>
		public new void GetScaleTextEnabled()
		{
			SetSavedIndex(checked(base.GetSavedIndex() - 1));
		}

		/// <summary>
		/// Sets the total and shows the count against it. The state is set with the alternate
		/// handlers in effect, so the option's change handlers do not run for it.
		/// </summary>
		public new void SetWidthOffset(int value)
		{
			total = value;
			int count = base.GetSavedIndex();
			CheckState state;
			if (count == 0)
			{
				state = CheckState.Unchecked;
			}
			else if (count == total)
			{
				state = CheckState.Checked;
			}
			else
			{
				state = CheckState.Indeterminate;
			}
			SetUseAltHandlers(true);
			CheckState = state;
			SetUseAltHandlers(false);
		}
	}
}
