/*
 * Generates six-number lottery tickets from 1 to 49. It first walks every ascending six-number
 * combination and keeps only those that pass spread rules and rules limiting overlap with past
 * draws. The constructor fills per-number lookup arrays indexed 1 to 49 (slot 0 unused) and loads
 * draw history through a query, and only then builds the combination table, so that order matters.
 * Each kept combination gets three random keys whose product is the sort key of a DataView.
 * GenerateTickets picks rows from that view at random while capping how often each number appears,
 * using ticketUsage.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
using Localization;

namespace Branches
{
	/// <summary>
	/// All state lives in instance fields. ticketUsage is zeroed only once, when the object is
	/// constructed, so later GenerateTickets calls on the same instance inherit the counts from
	/// earlier calls.
	/// </summary>
	public class LottoGenerator
	{
		/// <summary>
		/// Holds one row per combination that passes every filter in BuildCombinations, with the
		/// ten int columns defined by CreateTable.
		/// </summary>
		private DataTable combinations;

		/// <summary>
		/// View over combinations, sorted on the sort-key column; GenerateTickets picks rows from
		/// it by position.
		/// </summary>
		private DataView combinationView;

		/// <summary>
		/// Holds 1 when the number is in InitSlipGroupA's fixed member list and 0 otherwise, so
		/// adding six entries counts how many chosen numbers fall in the group.
		/// </summary>
		private int[] slipGroupA;

		private int[] slipGroupB;

		private int[] slipGroupC;

		/// <summary>
		/// The divisibility flags hold 1 or 0 per number, filled by the matching Init method;
		/// summing six entries gives a count for the filter.
		/// </summary>
		private int[] isEven;

		private int[] isMultipleOf3;

		private int[] isMultipleOf5;

		private int[] isMultipleOf7;

		private int[] isMultipleOf11;

		/// <summary>
		/// The last-digit flags hold 1 when number % 10 equals the digit in the field name;
		/// BuildCombinations allows at most two numbers per digit.
		/// </summary>
		private int[] endsIn0;

		private int[] endsIn1;

		private int[] endsIn2;

		private int[] endsIn3;

		private int[] endsIn4;

		private int[] endsIn5;

		private int[] endsIn6;

		private int[] endsIn7;

		private int[] endsIn8;

		private int[] endsIn9;

		/// <summary>
		/// The tens-band flags hold 1 when number / 10 picks that band, for example 37 / 10 = 3 for
		/// the 30 to 39 band.
		/// </summary>
		private int[] inRange1To9;

		private int[] inRange10To19;

		private int[] inRange20To29;

		private int[] inRange30To39;

		private int[] inRange40To49;

		/// <summary>
		/// Counts how many of cursor rows 1 to 5 contain each number, bonus included, so a value
		/// can reach 5.
		/// </summary>
		private int[] recentHits;

		/// <summary>
		/// The inDrawN flags mark with 1 the numbers, bonus included, found in cursor row N of
		/// LoadRecentDraws.
		/// </summary>
		private int[] inDraw1;

		private int[] inDraw2;

		private int[] inDraw3;

		private int[] inDraw4;

		private int[] inDraw5;

		private int[] inDraw6;

		private int[] inDraw7;

		private int[] inDraw8;

		private int[] inDraw9;

		private int[] inDraw10;

		/// <summary>
		/// Counts how many accepted tickets each number has been used in. GenerateTickets compares
		/// it against the cap, and InitTicketUsage sets its starting values.
		/// </summary>
		private int[] ticketUsage;

		/// <summary>
		/// Weights numbers from cursor row 0: 2 for each main number, 1 for the bonus, 0 otherwise.
		/// BuildCombinations only tallies these and never filters on them.
		/// </summary>
		private int[] lastDraw;

		private string lastOutput;

		/// <summary>
		/// Every array has 50 slots so a drawn number can be used directly as its index. LoadData
		/// creates the table and fills the lookups that BuildCombinations reads, which is why it
		/// must run first.
		/// </summary>
		public LottoGenerator(string drawFilter)
		{
			slipGroupA = new int[50];
			slipGroupB = new int[50];
			slipGroupC = new int[50];
			isEven = new int[50];
			isMultipleOf3 = new int[50];
			isMultipleOf5 = new int[50];
			isMultipleOf7 = new int[50];
			isMultipleOf11 = new int[50];
			endsIn0 = new int[50];
			endsIn1 = new int[50];
			endsIn2 = new int[50];
			endsIn3 = new int[50];
			endsIn4 = new int[50];
			endsIn5 = new int[50];
			endsIn6 = new int[50];
			endsIn7 = new int[50];
			endsIn8 = new int[50];
			endsIn9 = new int[50];
			inRange1To9 = new int[50];
			inRange10To19 = new int[50];
			inRange20To29 = new int[50];
			inRange30To39 = new int[50];
			inRange40To49 = new int[50];
			recentHits = new int[50];
			inDraw1 = new int[50];
			inDraw2 = new int[50];
			inDraw3 = new int[50];
			inDraw4 = new int[50];
			inDraw5 = new int[50];
			inDraw6 = new int[50];
			inDraw7 = new int[50];
			inDraw8 = new int[50];
			inDraw9 = new int[50];
			inDraw10 = new int[50];
			ticketUsage = new int[50];
			lastDraw = new int[50];
			lastOutput = null;
			LoadData(drawFilter);
			BuildCombinations();
		}

		/// <summary>
		/// Enumerates all ascending six-number combinations, adds the survivors of the filters to
		/// combinations, and assigns the random sort keys. It then reports the row count and
		/// last-draw overlap tallies on the clipboard.
		/// </summary>
		private void BuildCombinations()
		{
			Random random = new Random();
			// These tallies count kept combinations by their lastDraw weight sum, from 12 down to
			// 6; they are only reported, never used to filter.
			int sum12Count = 0;
			int sum11Count = 0;
			int sum10Count = 0;
			int sum9Count = 0;
			int sum8Count = 0;
			int sum7Count = 0;
			int sum6Count = 0;
			// The upper bounds 44 to 49 keep n1 < n2 < ... < n6 within 1 to 49, so each of the
			// C(49,6) = 13,983,816 sets is visited exactly once in ascending form.
			int n1 = 1;
			do
			{
				for (int n2 = n1 + 1; n2 <= 45; n2++)
				{
					for (int n3 = n2 + 1; n3 <= 46; n3++)
					{
						for (int n4 = n3 + 1; n4 <= 47; n4++)
						{
							for (int n5 = n4 + 1; n5 <= 48; n5++)
							{
								for (int n6 = n5 + 1; n6 <= 49; n6++)
								{
									// A group sum of 5 or 6 means almost the whole ticket sits in
									// one slip group, so the combination is rejected.
									if (slipGroupA[n1] + slipGroupA[n2] + slipGroupA[n3] + slipGroupA[n4] + slipGroupA[n5] + slipGroupA[n6] >= 5)
									{
										continue;
									}
									if (slipGroupB[n1] + slipGroupB[n2] + slipGroupB[n3] + slipGroupB[n4] + slipGroupB[n5] + slipGroupB[n6] >= 5)
									{
										continue;
									}
									if (slipGroupC[n1] + slipGroupC[n2] + slipGroupC[n3] + slipGroupC[n4] + slipGroupC[n5] + slipGroupC[n6] >= 5)
									{
										continue;
									}
									// Together with the next test, this keeps the even count
									// between 2 and 4; for example, 2, 4, 6, 8, 10, 11 has five
									// even numbers and is dropped.
									if (isEven[n1] + isEven[n2] + isEven[n3] + isEven[n4] + isEven[n5] + isEven[n6] <= 1)
									{
										continue;
									}
									if (isEven[n1] + isEven[n2] + isEven[n3] + isEven[n4] + isEven[n5] + isEven[n6] >= 5)
									{
										continue;
									}
									// The caps differ by divisor: fewer than 5 multiples of 3,
									// fewer than 4 of 5 or 7, and fewer than 3 of 11.
									if (isMultipleOf3[n1] + isMultipleOf3[n2] + isMultipleOf3[n3] + isMultipleOf3[n4] + isMultipleOf3[n5] + isMultipleOf3[n6] >= 5)
									{
										continue;
									}
									if (isMultipleOf5[n1] + isMultipleOf5[n2] + isMultipleOf5[n3] + isMultipleOf5[n4] + isMultipleOf5[n5] + isMultipleOf5[n6] >= 4)
									{
										continue;
									}
									if (isMultipleOf7[n1] + isMultipleOf7[n2] + isMultipleOf7[n3] + isMultipleOf7[n4] + isMultipleOf7[n5] + isMultipleOf7[n6] >= 4)
									{
										continue;
									}
									if (isMultipleOf11[n1] + isMultipleOf11[n2] + isMultipleOf11[n3] + isMultipleOf11[n4] + isMultipleOf11[n5] + isMultipleOf11[n6] >= 3)
									{
										continue;
									}
									// The ten last-digit tests each reject three or more numbers
									// sharing a final digit; for example, 1, 11, 21 all end in 1.
									if (endsIn0[n1] + endsIn0[n2] + endsIn0[n3] + endsIn0[n4] + endsIn0[n5] + endsIn0[n6] >= 3)
									{
										continue;
									}
									if (endsIn1[n1] + endsIn1[n2] + endsIn1[n3] + endsIn1[n4] + endsIn1[n5] + endsIn1[n6] >= 3)
									{
										continue;
									}
									if (endsIn2[n1] + endsIn2[n2] + endsIn2[n3] + endsIn2[n4] + endsIn2[n5] + endsIn2[n6] >= 3)
									{
										continue;
									}
									if (endsIn3[n1] + endsIn3[n2] + endsIn3[n3] + endsIn3[n4] + endsIn3[n5] + endsIn3[n6] >= 3)
									{
										continue;
									}
									if (endsIn4[n1] + endsIn4[n2] + endsIn4[n3] + endsIn4[n4] + endsIn4[n5] + endsIn4[n6] >= 3)
									{
										continue;
									}
									if (endsIn5[n1] + endsIn5[n2] + endsIn5[n3] + endsIn5[n4] + endsIn5[n5] + endsIn5[n6] >= 3)
									{
										continue;
									}
									if (endsIn6[n1] + endsIn6[n2] + endsIn6[n3] + endsIn6[n4] + endsIn6[n5] + endsIn6[n6] >= 3)
									{
										continue;
									}
									if (endsIn7[n1] + endsIn7[n2] + endsIn7[n3] + endsIn7[n4] + endsIn7[n5] + endsIn7[n6] >= 3)
									{
										continue;
									}
									if (endsIn8[n1] + endsIn8[n2] + endsIn8[n3] + endsIn8[n4] + endsIn8[n5] + endsIn8[n6] >= 3)
									{
										continue;
									}
									if (endsIn9[n1] + endsIn9[n2] + endsIn9[n3] + endsIn9[n4] + endsIn9[n5] + endsIn9[n6] >= 3)
									{
										continue;
									}
									// At most three numbers may share a tens band; 1, 2, 3, 4 puts
									// four in the 1 to 9 band and is rejected.
									if (inRange1To9[n1] + inRange1To9[n2] + inRange1To9[n3] + inRange1To9[n4] + inRange1To9[n5] + inRange1To9[n6] >= 4)
									{
										continue;
									}
									if (inRange10To19[n1] + inRange10To19[n2] + inRange10To19[n3] + inRange10To19[n4] + inRange10To19[n5] + inRange10To19[n6] >= 4)
									{
										continue;
									}
									if (inRange20To29[n1] + inRange20To29[n2] + inRange20To29[n3] + inRange20To29[n4] + inRange20To29[n5] + inRange20To29[n6] >= 4)
									{
										continue;
									}
									if (inRange30To39[n1] + inRange30To39[n2] + inRange30To39[n3] + inRange30To39[n4] + inRange30To39[n5] + inRange30To39[n6] >= 4)
									{
										continue;
									}
									if (inRange40To49[n1] + inRange40To49[n2] + inRange40To49[n3] + inRange40To49[n4] + inRange40To49[n5] + inRange40To49[n6] >= 4)
									{
										continue;
									}
									// These three tests are spacing rules: any three consecutive
									// picks must span at least 5, any four at least 7, and any
									// five at least 9. For example, 1, 4, 8, 12, 16, 20 passes:
									// 8-1=7, 12-1=11, 16-1=15.
									if (n3 - n1 < 5 || n4 - n2 < 5 || n5 - n3 < 5 || n6 - n4 < 5)
									{
										continue;
									}
									if (n4 - n1 < 7 || n5 - n2 < 7 || n6 - n3 < 7)
									{
										continue;
									}
									if (n5 - n1 < 9 || n6 - n2 < 9)
									{
										continue;
									}
									// Rejects a combination if any of its numbers appeared in more
									// than two of cursor rows 1 to 5.
									if (recentHits[n1] > 2 || recentHits[n2] > 2 || recentHits[n3] > 2 || recentHits[n4] > 2 || recentHits[n5] > 2 || recentHits[n6] > 2)
									{
										continue;
									}
									// For each of cursor rows 1 to 5, at most one number may be
									// shared with that row, bonus included. Rows 6 to 10 are not
									// checked here.
									if (inDraw1[n1] + inDraw1[n2] + inDraw1[n3] + inDraw1[n4] + inDraw1[n5] + inDraw1[n6] >= 2)
									{
										continue;
									}
									if (inDraw2[n1] + inDraw2[n2] + inDraw2[n3] + inDraw2[n4] + inDraw2[n5] + inDraw2[n6] >= 2)
									{
										continue;
									}
									if (inDraw3[n1] + inDraw3[n2] + inDraw3[n3] + inDraw3[n4] + inDraw3[n5] + inDraw3[n6] >= 2)
									{
										continue;
									}
									if (inDraw4[n1] + inDraw4[n2] + inDraw4[n3] + inDraw4[n4] + inDraw4[n5] + inDraw4[n6] >= 2)
									{
										continue;
									}
									if (inDraw5[n1] + inDraw5[n2] + inDraw5[n3] + inDraw5[n4] + inDraw5[n5] + inDraw5[n6] >= 2)
									{
										continue;
									}
									// Adds 2 per shared main number of cursor row 0 and 1 for its
									// bonus. For example, three shared mains plus the bonus gives
									// 7 and bumps sum7Count. Sums below 6 match no case and are
									// not tallied, but the row is still added.
									int lastDrawSum = lastDraw[n1] + lastDraw[n2] + lastDraw[n3] + lastDraw[n4] + lastDraw[n5] + lastDraw[n6];
									switch (lastDrawSum - 6)
									{
										case 0:
											{
												sum6Count++;
												break;
											}
										case 1:
											{
												sum7Count++;
												break;
											}
										case 2:
											{
												sum8Count++;
												break;
											}
										case 3:
											{
												sum9Count++;
												break;
											}
										case 4:
											{
												sum10Count++;
												break;
											}
										case 5:
											{
												sum11Count++;
												break;
											}
										case 6:
											{
												sum12Count++;
												break;
											}
									}
									// Only the six number columns are filled here; the key columns
									// keep their default 0 until the loops below.
									combinations.Rows.Add(new object[]
									{
										n1,
										n2,
										n3,
										n4,
										n5,
										n6
									});
								}
							}
						}
					}
				}
				n1++;
			}
			while (n1 <= 44);
			// Random.Next(1, 1000) excludes its upper bound, so each of the three keys is between
			// 1 and 999.
			int count = combinations.Rows.Count - 1;
			for (int i = 0; i <= count; i++)
			{
				combinations.Rows[i][StringTable.RandomKey1()] = random.Next(1, 1000);
			}
			int count2 = combinations.Rows.Count - 1;
			for (int j = 0; j <= count2; j++)
			{
				combinations.Rows[j][StringTable.RandomKey2()] = random.Next(1, 1000);
			}
			int count3 = combinations.Rows.Count - 1;
			for (int k = 0; k <= count3; k++)
			{
				combinations.Rows[k][StringTable.RandomKey3()] = random.Next(1, 1000);
			}
			// The product of the three keys is at most 999^3 = 997,002,999, which fits in an int.
			// Because the view sorts on this column, writing it reorders combinationView.
			int count4 = combinations.Rows.Count - 1;
			for (int l = 0; l <= count4; l++)
			{
				combinations.Rows[l][StringTable.SortKey()] = Conversions.ToInteger(combinations.Rows[l][StringTable.RandomKey1()]) * Conversions.ToInteger(combinations.Rows[l][StringTable.RandomKey2()]) * Conversions.ToInteger(combinations.Rows[l][StringTable.RandomKey3()]);
			}
			// Appends to whatever text is already on the clipboard: a label, the kept row count,
			// then the tallies for sums 12 down to 6, each after a CachedString217 separator.
			// WinForms clipboard access needs an STA thread.
			Clipboard.SetText(Clipboard.GetText() + StringTable.GetText1() + combinations.Rows.Count + StringTable.CachedString217() + sum12Count + StringTable.CachedString217() + sum11Count + StringTable.CachedString217() + sum10Count + StringTable.CachedString217() + sum9Count + StringTable.CachedString217() + sum8Count + StringTable.CachedString217() + sum7Count + StringTable.CachedString217() + sum6Count);
		}

		/// <summary>
		/// Derives the per-number cap from the ticket count: count * 6 / 49 * 2, rounded up. For
		/// count = 10 that is 2.449..., so each number may appear in at most 3 tickets.
		/// </summary>
		private string GenerateTickets(int count)
		{
			int maxUsage = (int)System.Math.Ceiling((double)count * 6.0 / 49.0 * 2.0);
			string tickets = GenerateTickets(count, maxUsage);
			return tickets;
		}

		/// <summary>
		/// Picks random rows from combinationView until count tickets are accepted and returns them
		/// as one string. A rejected pick does not advance generated, so the loop keeps drawing
		/// until the caps allow enough tickets.
		/// </summary>
		private string GenerateTickets(int count, int maxUsage)
		{
			Random random = new Random();
			// The returned text starts with the GetText4 value, and each accepted ticket is
			// appended after it.
			string text = StringTable.GetText4();
			int generated = 0;
			while (generated < count)
			{
				// Spins until at least 100 ms have passed, once per pick, rejected picks included,
				// so a batch takes at least count * 100 ms.
				DateTime now = DateAndTime.Now;
				while (DateTime.Compare(DateAndTime.Now, now.AddMilliseconds(100.0)) <= 0)
				{
				}
				// Next(0, Count) excludes its upper bound, so index always addresses an existing
				// position in the sorted view.
				int index = random.Next(0, combinationView.Count);
				int number1 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number1()]);
				int number2 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number2()]);
				int number3 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number3()]);
				int number4 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number4()]);
				int number5 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number5()]);
				int number6 = Conversions.ToInteger(combinationView[index].Row[StringTable.Number6()]);
				// The ticket is accepted only if every one of its numbers is still below maxUsage.
				// On acceptance all six usage counts rise together, so one pick can push several
				// numbers to the cap at once.
				if (ticketUsage[number1] < maxUsage && ticketUsage[number2] < maxUsage && ticketUsage[number3] < maxUsage && ticketUsage[number4] < maxUsage && ticketUsage[number5] < maxUsage && ticketUsage[number6] < maxUsage)
				{
					ticketUsage[number1]++;
					ticketUsage[number2]++;
					ticketUsage[number3]++;
					ticketUsage[number4]++;
					ticketUsage[number5]++;
					ticketUsage[number6]++;
					// Each ticket is its six numbers joined by CachedString217 and ended by
					// CachedString325.
					text = text + number1 + StringTable.CachedString217() + number2 + StringTable.CachedString217() + number3 + StringTable.CachedString217() + number4 + StringTable.CachedString217() + number5 + StringTable.CachedString217() + number6 + StringTable.CachedString325();
					generated++;
				}
			}
			return text;
		}

		/// <summary>
		/// Builds the table schema: ten int columns with default 0, six for the numbers and four
		/// for the random and sort keys, in that order. The order matters because BuildCombinations
		/// adds rows positionally.
		/// </summary>
		private DataTable CreateTable()
		{
			DataTable dataTable = new DataTable();
			string[] captions = new string[]
			{
				StringTable.Number1(),
				StringTable.Number2(),
				StringTable.Number3(),
				StringTable.Number4(),
				StringTable.Number5(),
				StringTable.Number6(),
				StringTable.RandomKey1(),
				StringTable.RandomKey2(),
				StringTable.RandomKey3(),
				StringTable.SortKey()
			};
			foreach (string caption in captions)
			{
				DataColumn dataColumn = new DataColumn();
				dataColumn.Caption = caption;
				// The column name is the lowercased caption, and it may differ in case from the
				// StringTable value used for lookups elsewhere.
				dataColumn.ColumnName = dataColumn.Caption.ToLower();
				dataColumn.DataType = typeof(int);
				dataColumn.DefaultValue = 0;
				dataTable.Columns.Add(dataColumn);
			}
			dataTable.CaseSensitive = true;
			return dataTable;
		}

		/// <summary>
		/// Creates the table and its sorted view, fills every per-number lookup, loads draw
		/// history, and resets ticket usage. All of it must be ready before BuildCombinations
		/// filters.
		/// </summary>
		private void LoadData(string drawFilter)
		{
			combinations = CreateTable();
			combinationView = new DataView(combinations);
			// The sort is set while the table is still empty; the DataView keeps its order as rows
			// are added and key values change later.
			combinationView.Sort = StringTable.SortKey();
			InitSlipGroupA();
			InitSlipGroupB();
			InitSlipGroupC();
			InitEven();
			InitMultiplesOf3();
			InitMultiplesOf5();
			InitMultiplesOf7();
			InitMultiplesOf11();
			InitEndsIn0();
			InitEndsIn1();
			InitEndsIn2();
			InitEndsIn3();
			InitEndsIn4();
			InitEndsIn5();
			InitEndsIn6();
			InitEndsIn7();
			InitEndsIn8();
			InitEndsIn9();
			InitRange1To9();
			InitRange10To19();
			InitRange20To29();
			InitRange30To39();
			InitRange40To49();
			LoadRecentDraws(drawFilter);
			InitTicketUsage();
		}

		/// <summary>
		/// Membership comes from a fixed list checked by Array.IndexOf, so a number absent from the
		/// list gets 0.
		/// </summary>
		private void InitSlipGroupA()
		{
			int[] members = { 1, 2, 7, 8, 12, 13, 18, 19, 23, 24, 29, 30, 34, 35, 40, 45, 46 };
			for (int number = 1; number <= 49; number++)
			{
				slipGroupA[number] = Array.IndexOf(members, number) >= 0 ? 1 : 0;
			}
		}

		private void InitSlipGroupB()
		{
			int[] members = { 3, 4, 9, 10, 14, 15, 20, 25, 26, 30, 36, 37, 41, 42, 47, 48 };
			for (int number = 1; number <= 49; number++)
			{
				slipGroupB[number] = Array.IndexOf(members, number) >= 0 ? 1 : 0;
			}
		}

		private void InitSlipGroupC()
		{
			int[] members = { 5, 6, 11, 16, 17, 21, 22, 27, 28, 32, 33, 38, 39, 43, 44, 49 };
			for (int number = 1; number <= 49; number++)
			{
				slipGroupC[number] = Array.IndexOf(members, number) >= 0 ? 1 : 0;
			}
		}

		/// <summary>
		/// The remaining Init methods apply the same pattern: loop over 1 to 49 and store 1 where
		/// the arithmetic test holds, 0 elsewhere.
		/// </summary>
		private void InitEven()
		{
			for (int number = 1; number <= 49; number++)
			{
				isEven[number] = number % 2 == 0 ? 1 : 0;
			}
		}

		private void InitMultiplesOf3()
		{
			for (int number = 1; number <= 49; number++)
			{
				isMultipleOf3[number] = number % 3 == 0 ? 1 : 0;
			}
		}

		private void InitMultiplesOf5()
		{
			for (int number = 1; number <= 49; number++)
			{
				isMultipleOf5[number] = number % 5 == 0 ? 1 : 0;
			}
		}

		private void InitMultiplesOf7()
		{
			for (int number = 1; number <= 49; number++)
			{
				isMultipleOf7[number] = number % 7 == 0 ? 1 : 0;
			}
		}

		private void InitMultiplesOf11()
		{
			for (int number = 1; number <= 49; number++)
			{
				isMultipleOf11[number] = number % 11 == 0 ? 1 : 0;
			}
		}

		private void InitEndsIn0()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn0[number] = number % 10 == 0 ? 1 : 0;
			}
		}

		private void InitEndsIn1()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn1[number] = number % 10 == 1 ? 1 : 0;
			}
		}

		private void InitEndsIn2()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn2[number] = number % 10 == 2 ? 1 : 0;
			}
		}

		private void InitEndsIn3()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn3[number] = number % 10 == 3 ? 1 : 0;
			}
		}

		private void InitEndsIn4()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn4[number] = number % 10 == 4 ? 1 : 0;
			}
		}

		private void InitEndsIn5()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn5[number] = number % 10 == 5 ? 1 : 0;
			}
		}

		private void InitEndsIn6()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn6[number] = number % 10 == 6 ? 1 : 0;
			}
		}

		private void InitEndsIn7()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn7[number] = number % 10 == 7 ? 1 : 0;
			}
		}

		private void InitEndsIn8()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn8[number] = number % 10 == 8 ? 1 : 0;
			}
		}

		private void InitEndsIn9()
		{
			for (int number = 1; number <= 49; number++)
			{
				endsIn9[number] = number % 10 == 9 ? 1 : 0;
			}
		}

		/// <summary>
		/// Integer division drops the units digit, so 1 to 9 give 0 and land in this band.
		/// </summary>
		private void InitRange1To9()
		{
			for (int number = 1; number <= 49; number++)
			{
				inRange1To9[number] = number / 10 == 0 ? 1 : 0;
			}
		}

		private void InitRange10To19()
		{
			for (int number = 1; number <= 49; number++)
			{
				inRange10To19[number] = number / 10 == 1 ? 1 : 0;
			}
		}

		private void InitRange20To29()
		{
			for (int number = 1; number <= 49; number++)
			{
				inRange20To29[number] = number / 10 == 2 ? 1 : 0;
			}
		}

		private void InitRange30To39()
		{
			for (int number = 1; number <= 49; number++)
			{
				inRange30To39[number] = number / 10 == 3 ? 1 : 0;
			}
		}

		private void InitRange40To49()
		{
			for (int number = 1; number <= 49; number++)
			{
				inRange40To49[number] = number / 10 == 4 ? 1 : 0;
			}
		}

		/// <summary>
		/// Reads past draws via a query whose filter includes drawFilter, then fills lastDraw,
		/// recentHits and inDraw1 to inDraw10 from the result rows by their position.
		/// </summary>
		private void LoadRecentDraws(string drawFilter)
		{
			App.Controls.ImportBase query = new Reports.RetryLimitedScalarQuery();
			App.Controls.SchemaNode node = new App.Controls.SchemaNode();
			int num = 1;
			// Clears every history array for 1 to 49 first, so numbers missing from the results
			// keep 0.
			do
			{
				recentHits[num] = 0;
				inDraw1[num] = 0;
				inDraw2[num] = 0;
				inDraw3[num] = 0;
				inDraw4[num] = 0;
				inDraw5[num] = 0;
				inDraw6[num] = 0;
				inDraw7[num] = 0;
				inDraw8[num] = 0;
				inDraw9[num] = 0;
				inDraw10[num] = 0;
				lastDraw[num] = 0;
				num++;
			}
			while (num <= 49);
			// Connection properties are set from StringTable values before Connect(false) is
			// called.
			query.ServerHost = StringTable.QuerySuffix();
			query.ServerPort = StringTable.QueryPrefix();
			query.UserName = StringTable.QueryTerminator();
			query.UserPassword = StringTable.QuerySeparator();
			query.ConvertToSimplifiedChinese = false;
			query.Connect(false);
			// Reset runs before the node's fields are set for this query. Mapping sets the row
			// order, which decides which draw lands in row 0.
			node.Reset();
			node.Title = StringTable.DrawsTitle();
			node.Description = StringTable.GetText4();
			node.Note = StringTable.DrawsNote();
			node.Label = StringTable.CachedString846();
			node.Name = query.AllColumns();
			// drawFilter is passed through query.EscapeValue before it is joined into the alias text.
			node.Alias = query.TableColumn(StringTable.CachedString846(), StringTable.DrawIdColumn()) + StringTable.CachedString859() + query.EscapeValue(drawFilter) + StringTable.CachedString216();
			node.Mapping = query.TableColumn(StringTable.CachedString846(), StringTable.DrawIdColumn()) + StringTable.CachedString217() + query.DescendingKeyword();
			node.Width = 0;
			node.Precision = 11;
			App.RowCursor cursor = new App.RowCursor(query.QueryTable(node));
			cursor.MoveFirst();
			// Count() - 1 is the last row index, so every returned row is visited; with no rows
			// the loop does not run and all arrays stay 0.
			int lastIndex = cursor.Count() - 1;
			for (num = 0; num <= lastIndex; num++)
			{
				// Only rows 1 to 5 feed recentHits; row 0 does not. A number in three of those
				// rows reaches 3, and BuildCombinations then excludes it.
				if (num >= 1 && num <= 5)
				{
					recentHits[cursor.GetInt32(StringTable.Number1())] = recentHits[cursor.GetInt32(StringTable.Number1())] + 1;
					recentHits[cursor.GetInt32(StringTable.Number2())] = recentHits[cursor.GetInt32(StringTable.Number2())] + 1;
					recentHits[cursor.GetInt32(StringTable.Number3())] = recentHits[cursor.GetInt32(StringTable.Number3())] + 1;
					recentHits[cursor.GetInt32(StringTable.Number4())] = recentHits[cursor.GetInt32(StringTable.Number4())] + 1;
					recentHits[cursor.GetInt32(StringTable.Number5())] = recentHits[cursor.GetInt32(StringTable.Number5())] + 1;
					recentHits[cursor.GetInt32(StringTable.Number6())] = recentHits[cursor.GetInt32(StringTable.Number6())] + 1;
					recentHits[cursor.GetInt32(StringTable.BonusNumber())] = recentHits[cursor.GetInt32(StringTable.BonusNumber())] + 1;
				}
				// Row index picks the target array: row 0 sets lastDraw, and rows 1 to 10 set
				// inDraw1 to inDraw10. Rows after 10 change nothing here.
				switch (num)
				{
					case 0:
						{
							// Main numbers weigh 2 and the bonus 1, which gives the sums tallied
							// in BuildCombinations.
							lastDraw[cursor.GetInt32(StringTable.Number1())] = 2;
							lastDraw[cursor.GetInt32(StringTable.Number2())] = 2;
							lastDraw[cursor.GetInt32(StringTable.Number3())] = 2;
							lastDraw[cursor.GetInt32(StringTable.Number4())] = 2;
							lastDraw[cursor.GetInt32(StringTable.Number5())] = 2;
							lastDraw[cursor.GetInt32(StringTable.Number6())] = 2;
							lastDraw[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 1:
						{
							inDraw1[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw1[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw1[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw1[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw1[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw1[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw1[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 2:
						{
							inDraw2[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw2[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw2[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw2[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw2[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw2[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw2[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 3:
						{
							inDraw3[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw3[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw3[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw3[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw3[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw3[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw3[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 4:
						{
							inDraw4[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw4[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw4[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw4[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw4[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw4[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw4[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 5:
						{
							inDraw5[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw5[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw5[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw5[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw5[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw5[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw5[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 6:
						{
							inDraw6[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw6[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw6[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw6[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw6[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw6[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw6[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 7:
						{
							inDraw7[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw7[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw7[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw7[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw7[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw7[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw7[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 8:
						{
							inDraw8[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw8[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw8[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw8[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw8[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw8[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw8[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 9:
						{
							inDraw9[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw9[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw9[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw9[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw9[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw9[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw9[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
					case 10:
						{
							inDraw10[cursor.GetInt32(StringTable.Number1())] = 1;
							inDraw10[cursor.GetInt32(StringTable.Number2())] = 1;
							inDraw10[cursor.GetInt32(StringTable.Number3())] = 1;
							inDraw10[cursor.GetInt32(StringTable.Number4())] = 1;
							inDraw10[cursor.GetInt32(StringTable.Number5())] = 1;
							inDraw10[cursor.GetInt32(StringTable.Number6())] = 1;
							inDraw10[cursor.GetInt32(StringTable.BonusNumber())] = 1;
							break;
						}
				}
				// Advances once per loop step, keeping the cursor position in step with num.
				cursor.MoveNext();
			}
		}

		/// <summary>
		/// Resets per-number ticket counts; numbers 20 and 22 start at 2, so they reach the cap
		/// sooner. With maxUsage 3 each can appear in only one ticket, and with maxUsage 2 or less
		/// in none.
		/// </summary>
		private void InitTicketUsage()
		{
			for (int number = 1; number <= 49; number++)
			{
				ticketUsage[number] = 0;
			}
			ticketUsage[20] = 2;
			ticketUsage[22] = 2;
		}
	}
}
