/*
 * Lays out a panel of branch check boxes, added one at a time in columns of 18. Select All and
 * Unselect All buttons are created on the first addition. The checked boxes can be turned into
 * display text, description and code pairs, or a query condition. AddCheckBox is the only way
 * boxes enter the fixed 1024-slot arrays, and checkBoxCount marks how many slots are filled; every
 * other method loops over just those slots. All positions are multiplied by DataStore.RetryLimit /
 * DataStore.BatchSize, which is read again on every addition.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;


namespace Branches
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class BranchCheckListForm : ThemedPanel
	{
		#region Control

		#region Class

		/// <summary>
		/// Check box that carries a branch code, a description and the slot index it was stored at;
		/// AddCheckBox fills all three, and the selection, list and query builders read code and
		/// description back.
		/// </summary>
		public class BranchCheckBox : ScalingCheckBox
		{
			private string code;
			private string description;
			private int savedIndex;

			public BranchCheckBox()
			{
				this.code = StringTable.GetText4();
				this.description = StringTable.GetText4();
				this.savedIndex = 0;
			}


			public string GetCode()
			{
				return code;
			}
			public void SetCode(string value)
			{
				code = value;
			}

			public string GetDescription()
			{
				return description;
			}
			public void SetDescription(string value)
			{
				description = value;
			}

			/// <summary>
			/// If the base type declares methods with these names, calls through a base-typed
			/// reference reach those instead of this field.
			/// </summary>
			public new int GetSavedIndex()
			{
				return savedIndex;
			}
			public new void SetSavedIndex(int value)
			{
				savedIndex = value;
			}
		}

		#endregion

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

		#region Button_SelectAll

		internal virtual ScalingButton GetSelectAllButton()
		{
			return selectAllButton;
		}
		/// <summary>
		/// Replacing the button moves the Click handler from the old button to the new one.
		/// Removing with a freshly built delegate works because delegates with the same target and
		/// method compare equal. Synchronized locks on this instance during the swap.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSelectAllButton(ScalingButton value)
		{
			EventHandler e = new EventHandler(SelectAllButton_Click);
			if (selectAllButton != null)
			{
				selectAllButton.Click -= e;
			}
			selectAllButton = value;
			if (selectAllButton != null)
			{
				selectAllButton.Click += e;
			}
		}
		private ScalingButton selectAllButton;

		#endregion

		#region Button_UnSelectAll

		internal virtual ScalingButton GetUnselectAllButton()
		{
			return unselectAllButton;
		}
		/// <summary>
		/// Same handler swap as SetSelectAllButton, for the unselect handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetUnselectAllButton(ScalingButton value)
		{
			EventHandler e = new EventHandler(UnselectAllButton_Click);
			if (unselectAllButton != null)
				unselectAllButton.Click -= e;
			unselectAllButton = value;
			if (unselectAllButton != null)
				unselectAllButton.Click += e;
		}
		private ScalingButton unselectAllButton;

		#endregion

		#endregion

		#region Key

		private IContainer components;

		#endregion

		#region Const

		/// <summary>
		/// Fixed at 1024 slots; only indices below checkBoxCount are filled, and a 1025th
		/// AddCheckBox call would index past the end.
		/// </summary>
		private BranchCheckBox[] checkBoxes;
		private string[] itemCodes;
		private int checkBoxCount;
		/// <summary>
		/// Guards the one-time creation of the two buttons inside AddCheckBox.
		/// </summary>
		private bool buttonsCreated;

		#endregion

		#region Method

		public BranchCheckListForm()
		{
			this.checkBoxes = new BranchCheckBox[1024];
			this.itemCodes = new string[1024];
			this.checkBoxCount = 0;
			this.buttonsCreated = false;
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates the next box in slot checkBoxCount, names it by its zero-padded slot and places
		/// it by slot in a grid of 18 rows per column; the first call also builds both buttons
		/// below the grid.
		/// </summary>
		public void AddCheckBox(string text, string description, string code)
		{
			int i = this.checkBoxCount;
			int j = this.Width;

			if (this.buttonsCreated == false)
			{
				this.SetSelectAllButton(new ScalingButton());
				this.GetSelectAllButton().Armed = true;
				this.GetSelectAllButton().ScalingEnabled = true;
				this.GetSelectAllButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.GetSelectAllButton().Location = new Point(0, 0);
				this.GetSelectAllButton().Margin = new Padding(2, 28, 2, 2);
				this.GetSelectAllButton().Name = StringTable.SelectAllButtonName();
				this.GetSelectAllButton().LeftOffset = 0;
				this.GetSelectAllButton().WidthOffset = 0;
				this.GetSelectAllButton().Size = new Size(110, 24);
				this.GetSelectAllButton().TabIndex = 59;
				this.GetSelectAllButton().TabStop = false;
				this.GetSelectAllButton().Text = StringTable.SelectAllButtonText();
				this.GetSelectAllButton().ToolTipText = StringTable.GetText4();
				this.GetSelectAllButton().UseVisualStyleBackColor = true;
				this.GetSelectAllButton().Visible = true;

				DataStore.ProcessPending();

				this.Controls.Add(this.GetSelectAllButton());

				// With a scale ratio of 1 the Select All button lands at (11, 500) and Unselect
				// All at (125, 500).
				int l = (int)Math.Round((11 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				int m = (int)Math.Round((500 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				this.GetSelectAllButton().Location = new Point(l, m);

				this.SetUnselectAllButton(new ScalingButton());
				this.GetUnselectAllButton().Armed = true;
				this.GetUnselectAllButton().ScalingEnabled = true;
				this.GetUnselectAllButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
				this.GetUnselectAllButton().Location = new Point(0, 0);
				this.GetUnselectAllButton().Margin = new Padding(2, 28, 2, 2);
				this.GetUnselectAllButton().Name = StringTable.UnselectAllButtonName();
				this.GetUnselectAllButton().LeftOffset = 0;
				this.GetUnselectAllButton().WidthOffset = 0;
				this.GetUnselectAllButton().Size = new Size(110, 24);
				this.GetUnselectAllButton().TabIndex = 58;
				this.GetUnselectAllButton().TabStop = false;
				this.GetUnselectAllButton().Text = StringTable.UnselectAllButtonText();
				this.GetUnselectAllButton().ToolTipText = StringTable.GetText4();
				this.GetUnselectAllButton().UseVisualStyleBackColor = true;
				this.GetUnselectAllButton().Visible = true;

				DataStore.ProcessPending();

				this.Controls.Add(this.GetUnselectAllButton());

				l = (int)Math.Round((125 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				m = (int)Math.Round((500 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				this.GetUnselectAllButton().Location = new Point(l, m);

				this.buttonsCreated = true;
			}

			this.checkBoxes[i] = new BranchCheckBox();
			this.checkBoxes[i].SetEnabled(true);
			this.checkBoxes[i].SetScaleTextEnabled(false);
			this.checkBoxes[i].AutoSize = true;
			this.checkBoxes[i].SetCode(code);
			this.itemCodes[i] = code;
			this.checkBoxes[i].SetDescription(description);
			this.checkBoxes[i].Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.checkBoxes[i].Location = new Point(0, 0);
			this.checkBoxes[i].Margin = new Padding(2);
			// Adding 10000 and dropping the first digit gives a four-digit padded slot: slot 7
			// gives 10007, so the suffix is 0007.
			this.checkBoxes[i].Name = StringTable.BranchCheckBoxNamePrefix() + (10000 + i).ToString().Substring(1);
			this.checkBoxes[i].SetSavedIndex(i);
			this.checkBoxes[i].SetParentOffset(0);
			this.checkBoxes[i].SetWidthOffset(0);
			this.checkBoxes[i].Size = new Size(180, 22);
			this.checkBoxes[i].TabIndex = this.checkBoxCount;
			this.checkBoxes[i].TabStop = false;
			this.checkBoxes[i].Text = text;
			this.checkBoxes[i].UseVisualStyleBackColor = true;
			this.checkBoxes[i].Visible = true;

			DataStore.ProcessPending();

			this.Controls.Add(this.checkBoxes[i]);

			// The column is i / 18 rounded down, each 200 units wide before scaling, plus a 4-unit
			// margin; slot 20 at ratio 1 is column 1, so x = 204.
			int x = (int)Math.Round((Math.Floor(i / 18d) * 200d) * DataStore.RetryLimit / DataStore.BatchSize) + 4;

			// i is reused as the row inside its column: slot 20 is row 2, so y = 25 * 2 + 4 = 54
			// at ratio 1.
			i = i - 18 * (int)Math.Floor(i / 18d);
			int y = (int)Math.Round((25 * i * DataStore.RetryLimit / (double)DataStore.BatchSize)) + 4;

			// checkBoxCount still equals the original slot here, since i now holds the row.
			this.checkBoxes[this.checkBoxCount].Location = new Point(x, y);

			this.checkBoxCount++;

			// Once a third column begins with the 37th box, both buttons move up from 500 to 479
			// before scaling.
			if (this.checkBoxCount > 36)
			{
				int l = (int)Math.Round((11 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				int m = (int)Math.Round((479 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				this.GetSelectAllButton().Location = new Point(l, m);

				l = (int)Math.Round((125 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				m = (int)Math.Round((479 * DataStore.RetryLimit / (double)DataStore.BatchSize));
				this.GetUnselectAllButton().Location = new Point(l, m);
			}
		}

		/// <summary>
		/// Only checked against the array length: an unfilled slot returns null, and 1024 or more
		/// throws.
		/// </summary>
		public string GetItemCode(int index)
		{
			return this.itemCodes[index];
		}

		private void Panel_Click(object sender, EventArgs e)
		{
			this.Focus();
		}

		private void SelectAllButton_Click(object sender, EventArgs e)
		{
			int i = 0;
			for (i = 0; i <= this.checkBoxCount - 1; i++)
			{
				this.checkBoxes[i].Checked = true;
			}
		}

		private void UnselectAllButton_Click(object sender, EventArgs e)
		{
			int i = 0;
			for (i = 0; i <= this.checkBoxCount - 1; i++)
			{
				this.checkBoxes[i].Checked = false;
			}
		}

		public int CountChecked()
		{
			int i = 0;
			int j = 0;
			for (j = 0; j <= this.checkBoxCount - 1; j++)
			{
				if (this.checkBoxes[j].Checked)
				{
					i++;
				}
			}
			return i;
		}

		public void UncheckAll()
		{
			int i = 0;
			for (i = 0; i <= this.checkBoxCount - 1; i++)
			{
				this.checkBoxes[i].Checked = false;
			}
		}

		/// <summary>
		/// Joins the trimmed codes of checked boxes, each followed by the GetText37 separator, then
		/// removes two characters from the end when the text is longer than two. If no box is
		/// unchecked, including when the panel has no boxes, it returns the translated all-branches
		/// text instead, looked up by this control's object path.
		/// </summary>
		public string GetSelectionText()
		{
			string result = StringTable.GetText4();
			int j = 0;
			int k = 0;
			for (k = 0; k <= this.checkBoxCount - 1; k++)
			{
				if (this.checkBoxes[k].Checked)
				{
					result = result + this.checkBoxes[k].GetCode().Trim() + StringTable.GetText37();
				}
				else
				{
					// j counts unchecked boxes; zero means every box is checked.
					j++;
				}
			}
			if (result.Length > 2)
			{
				result = result.Substring(0, result.Length - 2);
			}
			if (j == 0)
			{
				result = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AllBranchesKey(), StringTable.AllBranchesText(), AppConfig.LastFileName);
			}
			return result;
		}

		/// <summary>
		/// One entry per checked box, in box order, as trimmed description, CachedString270,
		/// trimmed code; the buffer is then shrunk to the count found, so none checked gives an
		/// empty array.
		/// </summary>
		public string[] GetCheckedItems()
		{
			string[] result = new string[1024];
			int i = 0;
			int j = 0;
			for (j = 0; j <= this.checkBoxCount - 1; j++)
			{
				if (this.checkBoxes[j].Checked)
				{
					result[i] = this.checkBoxes[j].GetDescription().Trim() + StringTable.CachedString270() + this.checkBoxes[j].GetCode().Trim();
					i++;
				}
			}
			Array.Resize(ref result, i);
			return result;
		}

		/// <summary>
		/// Opens with an AND-prefixed clause when withAnd is true, otherwise another opening. It
		/// adds one comparison per checked box, matching the column named by CachedString227
		/// against the escaped description rather than the code. Comparisons are separated by the
		/// OR keyword, and LoadString444 closes the clause. When no box is unchecked the whole
		/// result is replaced, so selecting everything applies no filter. If boxes exist but none
		/// are checked, only the opening and closing remain.
		/// </summary>
		public string BuildQuery(string tableName, bool withAnd)
		{
			string result = StringTable.GetText4();
			bool hasCondition = false;
			int j = 0;
			int k = 0;
			if (withAnd == true)
			{
				result = StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword() + StringTable.LoadString443();
			}
			else
			{
				result = StringTable.LoadString485();
			}
			for (k = 0; k <= this.checkBoxCount - 1; k++)
			{
				if (this.checkBoxes[k].Checked)
				{
					// hasCondition puts OR between comparisons, never before the first.
					if (hasCondition)
					{
						result = result + StringTable.CachedString217() + StartupChecks.DataAccess.OrKeyword() + StringTable.CachedString217();
					}
					result = result + StartupChecks.DataAccess.TableColumn(tableName, StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.checkBoxes[k].GetDescription().Trim()) + StringTable.CachedString216();
					hasCondition = true;
				}
				else
				{
					j++;
				}
			}
			if (j == 0)
			{
				result = StringTable.GetText4();
			}
			else
			{
				result = result + StringTable.LoadString444();
			}
			return result;
		}
		#endregion
	}
}
