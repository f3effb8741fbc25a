/*
 * Resets the disclosure report inputs to defaults and turns them into a ReportRequest.
 * BuildRequest copies the date, level, status, language and printer choices into the request, then
 * walks month by month from the start date's month. For each month up to the end date it fills one
 * pair of slot bounds, clipped to the chosen range. ReportRequest holds these bounds in two
 * parallel arrays sized by SlotCount, with Count giving how many entries were filled.
 */
using App.Controls;

namespace Reports2
{
	public partial class DisclosureReportForm : FileDropControl
	{

		private void ResetControls()
		{
            StartDateBox().ApplyFillMode();
            EndDateBox().ApplyFillMode();
			GetComboFromFiscalDate().SelectedIndex = 0;
			GetNumericDisclosureLevel().Value = 1;
			GetComboConfirmStatus().SelectedIndex = 0;
			LanguageComboBox().SelectedIndex = 0;
			global::Branches.AppHelpers.SelectDefaultPrinter(PrinterComboBox());
            // Focus is set last so the cursor lands on the start date once every other control has
            // been reset.
            StartDateBox().Focus();
		}

		public ReportRequest BuildRequest()
		{
			ReportRequest request = new ReportRequest();
            request.StartValue = StartDateBox().IsoDate;
            request.EndValue = EndDateBox().IsoDate;
			// Index 0 captions the report with the formatted start date; any other entry uses the
			// combo's text with its date parts reversed.
			if (GetComboFromFiscalDate().SelectedIndex == 0) {
				request.Caption = global::Branches.AppHelpers.GetFormattedDate(StartDateBox().IsoDate);
			} else {
				request.Caption = global::App.DateHelper.ReverseDateParts(GetComboFromFiscalDate().Text);
			}
			request.Amount = GetNumericDisclosureLevel().Value;
			// An index outside 0 to 2 leaves Category at the constructor's default, which comes
			// from the same call as case 0.
			switch (GetComboConfirmStatus().SelectedIndex)
			{
				case 0:
					request.Category = global::Localization.StringTable.CachedString238();
					break;
				case 1:
					request.Category = global::Localization.StringTable.CachedString306();
					break;
				case 2:
					request.Category = global::Localization.StringTable.CachedString310();
					break;
			}
			request.Mode = global::Branches.AppHelpers.GetModeLabelFor(LanguageComboBox().SelectedIndex, true);
			request.Notes = PrinterComboBox().Text;
			// Month-walk starts at the start date's year and month; StartDateBox().IsoDate is read as
			// a string whose first four characters are the year and next two the month.
			int years = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(StartDateBox().IsoDate.Substring(0, 4));
			int months = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(StartDateBox().IsoDate.Substring(4, 2));
			// The loop always runs SlotCount times, so a range longer than that many months is cut
			// off there.
			var loopTo = checked(request.SlotCount - 1);
			for (int i = 0; i <= loopTo; i++)
			{
				// The month key is year, two-digit month and a fixed string-table suffix; for
				// example months = 3 gives "103", then "03". Months after the end date fail this
				// test, so their slots stay null.
				if (string.CompareOrdinal(years.ToString() + (100 + months).ToString().Substring(1) + global::Localization.StringTable.CachedString396(), EndDateBox().IsoDate) <= 0)
				{
					// Count ends as one more than the index of the last month not after the end
					// date; it stays 0 if even the first month is after it.
					request.Count = i + 1;
					if (string.CompareOrdinal(years.ToString() + (100 + months).ToString().Substring(1) + global::Localization.StringTable.CachedString396(), StartDateBox().IsoDate) < 0)
					{
						// A month that begins before the start date is clipped to the start date.
						request.SetFirstSlot(i, StartDateBox().IsoDate);
					}
					else
					{
						request.SetFirstSlot(i, years.ToString() + (100 + months).ToString().Substring(1) + global::Localization.StringTable.CachedString396());
					}
					// The month's last day is clipped to the end date when it falls after it.
					if (string.CompareOrdinal(global::App.DateHelper.GetLastDayOfMonth(years.ToString() + (100 + months).ToString().Substring(1) + global::Localization.StringTable.CachedString396()), EndDateBox().IsoDate) > 0)
					{
						request.SetSecondSlot(i, EndDateBox().IsoDate);
					}
					else
					{
						request.SetSecondSlot(i, global::App.DateHelper.GetLastDayOfMonth(years.ToString() + (100 + months).ToString().Substring(1) + global::Localization.StringTable.CachedString396()));
					}
				}
				// Month 12 rolls over to month 1 of the next year, so 2024/12 is followed by
				// 2025/01.
				if (months < 12)
				{
					months++;
				}
				else
				{
					years++;
					months = 1;
				}
			}
			return request;
		}
		public class ReportRequest
		{
			public ReportRequest()
			{
                slotCount = 120;
                startValue = global::Localization.StringTable.GetText4();
                endValue = global::Localization.StringTable.GetText4();
                caption = global::Localization.StringTable.GetText4();
                amount = 1;
                category = global::Localization.StringTable.CachedString238();
                mode = global::Localization.StringTable.CachedString320();
                notes = global::Localization.StringTable.GetText4();
                count = 0;
                // Both arrays get SlotCount entries, 120, addressed by indexes 0 to 119, and they
                // start with every entry null.
                firstSlots = new string[(slotCount - 1) + 1];
                secondSlots = new string[(slotCount - 1) + 1];
            }
			private int slotCount;
			public int SlotCount
			{
				get { return slotCount; }
			}
			private string startValue;
			public string StartValue
			{
				get { return startValue; }
				set { startValue = value; }
			}
			private string endValue;
			public string EndValue
			{
				get { return endValue; }
				set { endValue = value; }
			}
			private string caption;
			public string Caption
			{
				get { return caption; }
				set { caption = value; }
			}
			private decimal amount;
			public decimal Amount
			{
				get { return amount; }
				set { amount = value; }
			}
			private string category;
			public string Category
			{
				get { return category; }
				set { category = value; }
			}
			private string mode;
			public string Mode
			{
				get { return mode; }
				set { mode = value; }
			}
			private string notes;
			public string Notes
			{
				get { return notes; }
				set { notes = value; }
			}
			private ProgressDialog.TaskKind profile;
			public ProgressDialog.TaskKind Profile
			{
				get { return profile; }
				set { profile = value; }
			}
			private int count;
			public int Count
			{
				get { return count; }
				set { count = value; }
			}
			private string[] firstSlots;
			/// <summary>
			/// Returns the array itself, so a caller that changes its entries changes the request.
			/// </summary>
			public string[] FirstSlots
			{
				get { return firstSlots; }
			}
			/// <summary>
			/// An index outside 0 to SlotCount - 1 throws IndexOutOfRangeException; entries at
			/// Count or above may be null.
			/// </summary>
			public string GetFirstSlot(int index)
			{
				string slot = firstSlots[index];
				return slot;
			}
			public void SetFirstSlot(int index, string value)
			{
				firstSlots[index] = value;
			}
			private string[] secondSlots;
			public string[] SecondSlots
			{
				get { return secondSlots; }
			}
			public string GetSecondSlot(int index)
			{
				string slot = secondSlots[index];
				return slot;
			}
			public void SetSecondSlot(int index, string value)
			{
				secondSlots[index] = value;
			}
		}
	}
}
