#pragma warning disable

namespace Localization
{

	internal partial class StringTable
	{

		/// <summary>
		/// Slot 4862 opens the region at 65660, the lowest offset in this file, and covers 25
		/// units. Its span therefore ends at 65685, which is exactly where slot 4863 begins.
		/// </summary>
		public static string LoadString4862()
		{
			// The slot number appears twice, as the Cache index and as the first DecodeAndCache
			// argument. Both must stay equal, or the lookup would test one slot while the string
			// is produced for another, and the hit check would never match that work.
			var strR = Cache[4862];
			// Only a null entry leads to DecodeAndCache, and the call's result replaces the local.
			// A non-null entry is returned unchanged, without its offset or length being checked
			// again.
			if (strR == null)
				strR = DecodeAndCache(4862, 65660, 25);
			// If DecodeAndCache itself returns null, that null reaches the caller, and the next
			// call finds the slot still null and runs DecodeAndCache again. No lock is taken, so
			// two threads that both read null can each call it for this slot.
			return strR;
		}

		/// <summary>
		/// The offset 65685 is derived as 65660 + 25 from slot 4862. Adding this slot's 28 gives
		/// 65713, the offset of slot 4864, and the same chaining rule holds for every accessor
		/// below.
		/// </summary>
		public static string LoadString4863()
		{
			// Each accessor reads only its own slot, so calls for different slot numbers never
			// touch the same Cache entry and can be made in any order.
			var strR = Cache[4863];
			if (strR == null)
				strR = DecodeAndCache(4863, 65685, 28);
			return strR;
		}

		public static string LoadString4864()
		{
			var strR = Cache[4864];
			if (strR == null)
				strR = DecodeAndCache(4864, 65713, 25);
			return strR;
		}

		public static string LoadString4865()
		{
			var strR = Cache[4865];
			if (strR == null)
				strR = DecodeAndCache(4865, 65738, 23);
			return strR;
		}

		/// <summary>
		/// This is a 14-unit span from 65761 to 65775. Because lengths vary from slot to slot, any
		/// offset in this file can only be confirmed by adding up every earlier length from 65660
		/// onward.
		/// </summary>
		public static string LoadString4866()
		{
			var strR = Cache[4866];
			if (strR == null)
				strR = DecodeAndCache(4866, 65761, 14);
			return strR;
		}

		public static string LoadString4867()
		{
			var strR = Cache[4867];
			if (strR == null)
				strR = DecodeAndCache(4867, 65775, 30);
			return strR;
		}

		public static string LoadString4868()
		{
			var strR = Cache[4868];
			if (strR == null)
				strR = DecodeAndCache(4868, 65805, 20);
			return strR;
		}

		public static string LoadString4869()
		{
			var strR = Cache[4869];
			if (strR == null)
				strR = DecodeAndCache(4869, 65825, 31);
			return strR;
		}

		public static string LoadString4870()
		{
			var strR = Cache[4870];
			if (strR == null)
				strR = DecodeAndCache(4870, 65856, 21);
			return strR;
		}

		public static string LoadString4871()
		{
			var strR = Cache[4871];
			if (strR == null)
				strR = DecodeAndCache(4871, 65877, 30);
			return strR;
		}

		public static string LoadString4872()
		{
			var strR = Cache[4872];
			if (strR == null)
				strR = DecodeAndCache(4872, 65907, 20);
			return strR;
		}

		/// <summary>
		/// Slot 4873 is among the longer ordinary spans at 32 units, running from 65927 to 65959,
		/// where slot 4874 starts with 24 units.
		/// </summary>
		public static string LoadString4873()
		{
			var strR = Cache[4873];
			if (strR == null)
				strR = DecodeAndCache(4873, 65927, 32);
			return strR;
		}

		public static string LoadString4874()
		{
			var strR = Cache[4874];
			if (strR == null)
				strR = DecodeAndCache(4874, 65959, 24);
			return strR;
		}

		public static string LoadString4875()
		{
			var strR = Cache[4875];
			if (strR == null)
				strR = DecodeAndCache(4875, 65983, 31);
			return strR;
		}

		public static string LoadString4876()
		{
			var strR = Cache[4876];
			if (strR == null)
				strR = DecodeAndCache(4876, 66014, 29);
			return strR;
		}

		public static string LoadString4877()
		{
			var strR = Cache[4877];
			if (strR == null)
				strR = DecodeAndCache(4877, 66043, 30);
			return strR;
		}

		public static string LoadString4878()
		{
			var strR = Cache[4878];
			if (strR == null)
				strR = DecodeAndCache(4878, 66073, 31);
			return strR;
		}

		public static string LoadString4879()
		{
			var strR = Cache[4879];
			if (strR == null)
				strR = DecodeAndCache(4879, 66104, 30);
			return strR;
		}

		public static string LoadString4880()
		{
			var strR = Cache[4880];
			if (strR == null)
				strR = DecodeAndCache(4880, 66134, 31);
			return strR;
		}

		public static string LoadString4881()
		{
			var strR = Cache[4881];
			if (strR == null)
				strR = DecodeAndCache(4881, 66165, 30);
			return strR;
		}

		/// <summary>
		/// Lengths fall from around 30 to 11 here. 66195 + 11 = 66206 is the start of slot 4883,
		/// which then takes 12 units up to 66218.
		/// </summary>
		public static string LoadString4882()
		{
			var strR = Cache[4882];
			if (strR == null)
				strR = DecodeAndCache(4882, 66195, 11);
			return strR;
		}

		public static string LoadString4883()
		{
			var strR = Cache[4883];
			if (strR == null)
				strR = DecodeAndCache(4883, 66206, 12);
			return strR;
		}

		public static string LoadString4884()
		{
			var strR = Cache[4884];
			if (strR == null)
				strR = DecodeAndCache(4884, 66218, 19);
			return strR;
		}

		public static string LoadString4885()
		{
			var strR = Cache[4885];
			if (strR == null)
				strR = DecodeAndCache(4885, 66237, 21);
			return strR;
		}

		public static string LoadString4886()
		{
			var strR = Cache[4886];
			if (strR == null)
				strR = DecodeAndCache(4886, 66258, 21);
			return strR;
		}

		public static string LoadString4887()
		{
			var strR = Cache[4887];
			if (strR == null)
				strR = DecodeAndCache(4887, 66279, 10);
			return strR;
		}

		public static string LoadString4888()
		{
			var strR = Cache[4888];
			if (strR == null)
				strR = DecodeAndCache(4888, 66289, 11);
			return strR;
		}

		/// <summary>
		/// This span is only 3 units, from 66300 to 66303. Changing any one length in this chain
		/// shifts the start of every later slot by the same amount, so all following offsets would
		/// have to change with it.
		/// </summary>
		public static string LoadString4889()
		{
			var strR = Cache[4889];
			if (strR == null)
				strR = DecodeAndCache(4889, 66300, 3);
			return strR;
		}

		public static string LoadString4890()
		{
			var strR = Cache[4890];
			if (strR == null)
				strR = DecodeAndCache(4890, 66303, 13);
			return strR;
		}

		public static string LoadString4891()
		{
			var strR = Cache[4891];
			if (strR == null)
				strR = DecodeAndCache(4891, 66316, 19);
			return strR;
		}

		public static string LoadString4892()
		{
			var strR = Cache[4892];
			if (strR == null)
				strR = DecodeAndCache(4892, 66335, 15);
			return strR;
		}

		/// <summary>
		/// At 57 units, from 66350 to 66407, this is the longest span in this file, about twice the
		/// 20 to 30 units typical of its neighbours. Slot 4894 starts right at its end.
		/// </summary>
		public static string LoadString4893()
		{
			var strR = Cache[4893];
			if (strR == null)
				strR = DecodeAndCache(4893, 66350, 57);
			return strR;
		}

		/// <summary>
		/// Slot 4894 resumes the usual sizes with 14 units, from 66407 to 66421. This confirms that
		/// the long span before it does not leave a gap.
		/// </summary>
		public static string LoadString4894()
		{
			var strR = Cache[4894];
			if (strR == null)
				strR = DecodeAndCache(4894, 66407, 14);
			return strR;
		}

		public static string LoadString4895()
		{
			var strR = Cache[4895];
			if (strR == null)
				strR = DecodeAndCache(4895, 66421, 23);
			return strR;
		}

		public static string LoadString4896()
		{
			var strR = Cache[4896];
			if (strR == null)
				strR = DecodeAndCache(4896, 66444, 22);
			return strR;
		}

		public static string LoadString4897()
		{
			var strR = Cache[4897];
			if (strR == null)
				strR = DecodeAndCache(4897, 66466, 12);
			return strR;
		}

		public static string LoadString4898()
		{
			var strR = Cache[4898];
			if (strR == null)
				strR = DecodeAndCache(4898, 66478, 25);
			return strR;
		}

		public static string LoadString4899()
		{
			var strR = Cache[4899];
			if (strR == null)
				strR = DecodeAndCache(4899, 66503, 15);
			return strR;
		}

		public static string LoadString4900()
		{
			var strR = Cache[4900];
			if (strR == null)
				strR = DecodeAndCache(4900, 66518, 26);
			return strR;
		}

		public static string LoadString4901()
		{
			var strR = Cache[4901];
			if (strR == null)
				strR = DecodeAndCache(4901, 66544, 15);
			return strR;
		}

		/// <summary>
		/// Slot 4902 has the shortest span, a single unit at 66559. Slot 4903 therefore starts at
		/// 66560, which is 66559 + 1.
		/// </summary>
		public static string LoadString4902()
		{
			var strR = Cache[4902];
			if (strR == null)
				strR = DecodeAndCache(4902, 66559, 1);
			return strR;
		}

		/// <summary>
		/// Here the span takes 4 units from 66560, and slot 4904 follows at 66564 with 7 units,
		/// ending at 66571.
		/// </summary>
		public static string LoadString4903()
		{
			var strR = Cache[4903];
			if (strR == null)
				strR = DecodeAndCache(4903, 66560, 4);
			return strR;
		}

		public static string LoadString4904()
		{
			var strR = Cache[4904];
			if (strR == null)
				strR = DecodeAndCache(4904, 66564, 7);
			return strR;
		}

		public static string LoadString4905()
		{
			var strR = Cache[4905];
			if (strR == null)
				strR = DecodeAndCache(4905, 66571, 12);
			return strR;
		}

		public static string LoadString4906()
		{
			var strR = Cache[4906];
			if (strR == null)
				strR = DecodeAndCache(4906, 66583, 13);
			return strR;
		}

		public static string LoadString4907()
		{
			var strR = Cache[4907];
			if (strR == null)
				strR = DecodeAndCache(4907, 66596, 16);
			return strR;
		}

		public static string LoadString4908()
		{
			var strR = Cache[4908];
			if (strR == null)
				strR = DecodeAndCache(4908, 66612, 13);
			return strR;
		}

		public static string LoadString4909()
		{
			var strR = Cache[4909];
			if (strR == null)
				strR = DecodeAndCache(4909, 66625, 24);
			return strR;
		}

		public static string LoadString4910()
		{
			var strR = Cache[4910];
			if (strR == null)
				strR = DecodeAndCache(4910, 66649, 20);
			return strR;
		}

		public static string LoadString4911()
		{
			var strR = Cache[4911];
			if (strR == null)
				strR = DecodeAndCache(4911, 66669, 20);
			return strR;
		}

		public static string LoadString4912()
		{
			var strR = Cache[4912];
			if (strR == null)
				strR = DecodeAndCache(4912, 66689, 16);
			return strR;
		}

		public static string LoadString4913()
		{
			var strR = Cache[4913];
			if (strR == null)
				strR = DecodeAndCache(4913, 66705, 26);
			return strR;
		}

		/// <summary>
		/// This is a 5-unit span from 66731 to 66736. It is followed by 9 units for slot 4915,
		/// ending at 66745.
		/// </summary>
		public static string LoadString4914()
		{
			var strR = Cache[4914];
			if (strR == null)
				strR = DecodeAndCache(4914, 66731, 5);
			return strR;
		}

		public static string LoadString4915()
		{
			var strR = Cache[4915];
			if (strR == null)
				strR = DecodeAndCache(4915, 66736, 9);
			return strR;
		}

		public static string LoadString4916()
		{
			var strR = Cache[4916];
			if (strR == null)
				strR = DecodeAndCache(4916, 66745, 13);
			return strR;
		}

		public static string LoadString4917()
		{
			var strR = Cache[4917];
			if (strR == null)
				strR = DecodeAndCache(4917, 66758, 10);
			return strR;
		}

		public static string LoadString4918()
		{
			var strR = Cache[4918];
			if (strR == null)
				strR = DecodeAndCache(4918, 66768, 4);
			return strR;
		}

		public static string LoadString4919()
		{
			var strR = Cache[4919];
			if (strR == null)
				strR = DecodeAndCache(4919, 66772, 11);
			return strR;
		}

		public static string LoadString4920()
		{
			var strR = Cache[4920];
			if (strR == null)
				strR = DecodeAndCache(4920, 66783, 14);
			return strR;
		}

		public static string LoadString4921()
		{
			var strR = Cache[4921];
			if (strR == null)
				strR = DecodeAndCache(4921, 66797, 15);
			return strR;
		}

		public static string LoadString4922()
		{
			var strR = Cache[4922];
			if (strR == null)
				strR = DecodeAndCache(4922, 66812, 11);
			return strR;
		}

		public static string LoadString4923()
		{
			var strR = Cache[4923];
			if (strR == null)
				strR = DecodeAndCache(4923, 66823, 12);
			return strR;
		}

		public static string LoadString4924()
		{
			var strR = Cache[4924];
			if (strR == null)
				strR = DecodeAndCache(4924, 66835, 14);
			return strR;
		}

		public static string LoadString4925()
		{
			var strR = Cache[4925];
			if (strR == null)
				strR = DecodeAndCache(4925, 66849, 30);
			return strR;
		}

		public static string LoadString4926()
		{
			var strR = Cache[4926];
			if (strR == null)
				strR = DecodeAndCache(4926, 66879, 23);
			return strR;
		}

		public static string LoadString4927()
		{
			var strR = Cache[4927];
			if (strR == null)
				strR = DecodeAndCache(4927, 66902, 21);
			return strR;
		}

		public static string LoadString4928()
		{
			var strR = Cache[4928];
			if (strR == null)
				strR = DecodeAndCache(4928, 66923, 16);
			return strR;
		}

		/// <summary>
		/// This opens a run of ten two-unit spans, slots 4929 to 4938. Their offsets step by 2,
		/// from 66939 through 66957, and the run ends at 66959.
		/// </summary>
		public static string LoadString4929()
		{
			var strR = Cache[4929];
			if (strR == null)
				strR = DecodeAndCache(4929, 66939, 2);
			return strR;
		}

		public static string LoadString4930()
		{
			var strR = Cache[4930];
			if (strR == null)
				strR = DecodeAndCache(4930, 66941, 2);
			return strR;
		}

		public static string LoadString4931()
		{
			var strR = Cache[4931];
			if (strR == null)
				strR = DecodeAndCache(4931, 66943, 2);
			return strR;
		}

		public static string LoadString4932()
		{
			var strR = Cache[4932];
			if (strR == null)
				strR = DecodeAndCache(4932, 66945, 2);
			return strR;
		}

		public static string LoadString4933()
		{
			var strR = Cache[4933];
			if (strR == null)
				strR = DecodeAndCache(4933, 66947, 2);
			return strR;
		}

		public static string LoadString4934()
		{
			var strR = Cache[4934];
			if (strR == null)
				strR = DecodeAndCache(4934, 66949, 2);
			return strR;
		}

		public static string LoadString4935()
		{
			var strR = Cache[4935];
			if (strR == null)
				strR = DecodeAndCache(4935, 66951, 2);
			return strR;
		}

		public static string LoadString4936()
		{
			var strR = Cache[4936];
			if (strR == null)
				strR = DecodeAndCache(4936, 66953, 2);
			return strR;
		}

		public static string LoadString4937()
		{
			var strR = Cache[4937];
			if (strR == null)
				strR = DecodeAndCache(4937, 66955, 2);
			return strR;
		}

		/// <summary>
		/// This is the last two-unit span of that run, 66957 to 66959. Slot 4939 then takes 5
		/// units, ending at 66964.
		/// </summary>
		public static string LoadString4938()
		{
			var strR = Cache[4938];
			if (strR == null)
				strR = DecodeAndCache(4938, 66957, 2);
			return strR;
		}

		public static string LoadString4939()
		{
			var strR = Cache[4939];
			if (strR == null)
				strR = DecodeAndCache(4939, 66959, 5);
			return strR;
		}

		public static string LoadString4940()
		{
			var strR = Cache[4940];
			if (strR == null)
				strR = DecodeAndCache(4940, 66964, 2);
			return strR;
		}

		public static string LoadString4941()
		{
			var strR = Cache[4941];
			if (strR == null)
				strR = DecodeAndCache(4941, 66966, 2);
			return strR;
		}

		public static string LoadString4942()
		{
			var strR = Cache[4942];
			if (strR == null)
				strR = DecodeAndCache(4942, 66968, 2);
			return strR;
		}

		public static string LoadString4943()
		{
			var strR = Cache[4943];
			if (strR == null)
				strR = DecodeAndCache(4943, 66970, 5);
			return strR;
		}

		/// <summary>
		/// A 3-unit span at 66975 is followed by 4 units for slot 4945 at 66978. Two-unit slots
		/// 4946 and 4947 then bring the offset to 66986.
		/// </summary>
		public static string LoadString4944()
		{
			var strR = Cache[4944];
			if (strR == null)
				strR = DecodeAndCache(4944, 66975, 3);
			return strR;
		}

		public static string LoadString4945()
		{
			var strR = Cache[4945];
			if (strR == null)
				strR = DecodeAndCache(4945, 66978, 4);
			return strR;
		}

		public static string LoadString4946()
		{
			var strR = Cache[4946];
			if (strR == null)
				strR = DecodeAndCache(4946, 66982, 2);
			return strR;
		}

		public static string LoadString4947()
		{
			var strR = Cache[4947];
			if (strR == null)
				strR = DecodeAndCache(4947, 66984, 2);
			return strR;
		}

		/// <summary>
		/// This 17-unit span, from 66986 to 67003, sits between the short entries before it and a
		/// 3-unit span for slot 4949.
		/// </summary>
		public static string LoadString4948()
		{
			var strR = Cache[4948];
			if (strR == null)
				strR = DecodeAndCache(4948, 66986, 17);
			return strR;
		}

		public static string LoadString4949()
		{
			var strR = Cache[4949];
			if (strR == null)
				strR = DecodeAndCache(4949, 67003, 3);
			return strR;
		}

		/// <summary>
		/// This starts a run of six six-unit spans, slots 4950 to 4955. Their offsets are 67006,
		/// 67012, 67018, 67024, 67030 and 67036, and together they cover 36 units up to 67042.
		/// </summary>
		public static string LoadString4950()
		{
			var strR = Cache[4950];
			if (strR == null)
				strR = DecodeAndCache(4950, 67006, 6);
			return strR;
		}

		public static string LoadString4951()
		{
			var strR = Cache[4951];
			if (strR == null)
				strR = DecodeAndCache(4951, 67012, 6);
			return strR;
		}

		public static string LoadString4952()
		{
			var strR = Cache[4952];
			if (strR == null)
				strR = DecodeAndCache(4952, 67018, 6);
			return strR;
		}

		public static string LoadString4953()
		{
			var strR = Cache[4953];
			if (strR == null)
				strR = DecodeAndCache(4953, 67024, 6);
			return strR;
		}

		public static string LoadString4954()
		{
			var strR = Cache[4954];
			if (strR == null)
				strR = DecodeAndCache(4954, 67030, 6);
			return strR;
		}

		/// <summary>
		/// This is the last of the six-unit run, 67036 to 67042. Slot 4956 then takes 4 units,
		/// reaching 67046.
		/// </summary>
		public static string LoadString4955()
		{
			var strR = Cache[4955];
			if (strR == null)
				strR = DecodeAndCache(4955, 67036, 6);
			return strR;
		}

		public static string LoadString4956()
		{
			var strR = Cache[4956];
			if (strR == null)
				strR = DecodeAndCache(4956, 67042, 4);
			return strR;
		}

		public static string LoadString4957()
		{
			var strR = Cache[4957];
			if (strR == null)
				strR = DecodeAndCache(4957, 67046, 24);
			return strR;
		}

		public static string LoadString4958()
		{
			var strR = Cache[4958];
			if (strR == null)
				strR = DecodeAndCache(4958, 67070, 24);
			return strR;
		}

		public static string LoadString4959()
		{
			var strR = Cache[4959];
			if (strR == null)
				strR = DecodeAndCache(4959, 67094, 20);
			return strR;
		}

		/// <summary>
		/// This 30-unit span runs from 67114 to 67144. Slot 4961 follows with 14 units.
		/// </summary>
		public static string LoadString4960()
		{
			var strR = Cache[4960];
			if (strR == null)
				strR = DecodeAndCache(4960, 67114, 30);
			return strR;
		}

		public static string LoadString4961()
		{
			var strR = Cache[4961];
			if (strR == null)
				strR = DecodeAndCache(4961, 67144, 14);
			return strR;
		}

		public static string LoadString4962()
		{
			var strR = Cache[4962];
			if (strR == null)
				strR = DecodeAndCache(4962, 67158, 15);
			return strR;
		}

		public static string LoadString4963()
		{
			var strR = Cache[4963];
			if (strR == null)
				strR = DecodeAndCache(4963, 67173, 15);
			return strR;
		}

		public static string LoadString4964()
		{
			var strR = Cache[4964];
			if (strR == null)
				strR = DecodeAndCache(4964, 67188, 20);
			return strR;
		}

		/// <summary>
		/// Slots 4965 and 4966 each take 28 units, at 67208 and 67236. Equal lengths still give
		/// different offsets, because each start is the previous start plus 28.
		/// </summary>
		public static string LoadString4965()
		{
			var strR = Cache[4965];
			if (strR == null)
				strR = DecodeAndCache(4965, 67208, 28);
			return strR;
		}

		public static string LoadString4966()
		{
			var strR = Cache[4966];
			if (strR == null)
				strR = DecodeAndCache(4966, 67236, 28);
			return strR;
		}

		public static string LoadString4967()
		{
			var strR = Cache[4967];
			if (strR == null)
				strR = DecodeAndCache(4967, 67264, 13);
			return strR;
		}

		public static string LoadString4968()
		{
			var strR = Cache[4968];
			if (strR == null)
				strR = DecodeAndCache(4968, 67277, 21);
			return strR;
		}

		public static string LoadString4969()
		{
			var strR = Cache[4969];
			if (strR == null)
				strR = DecodeAndCache(4969, 67298, 21);
			return strR;
		}

		/// <summary>
		/// A two-unit span, from 67319 to 67321, is set between the 21-unit slot 4969 and the
		/// 16-unit slot 4971.
		/// </summary>
		public static string LoadString4970()
		{
			var strR = Cache[4970];
			if (strR == null)
				strR = DecodeAndCache(4970, 67319, 2);
			return strR;
		}

		/// <summary>
		/// This opens three 16-unit spans, slots 4971 to 4973, at 67321, 67337 and 67353. The last
		/// of them ends at 67369.
		/// </summary>
		public static string LoadString4971()
		{
			var strR = Cache[4971];
			if (strR == null)
				strR = DecodeAndCache(4971, 67321, 16);
			return strR;
		}

		public static string LoadString4972()
		{
			var strR = Cache[4972];
			if (strR == null)
				strR = DecodeAndCache(4972, 67337, 16);
			return strR;
		}

		public static string LoadString4973()
		{
			var strR = Cache[4973];
			if (strR == null)
				strR = DecodeAndCache(4973, 67353, 16);
			return strR;
		}

		public static string LoadString4974()
		{
			var strR = Cache[4974];
			if (strR == null)
				strR = DecodeAndCache(4974, 67369, 27);
			return strR;
		}

		public static string LoadString4975()
		{
			var strR = Cache[4975];
			if (strR == null)
				strR = DecodeAndCache(4975, 67396, 27);
			return strR;
		}

		public static string LoadString4976()
		{
			var strR = Cache[4976];
			if (strR == null)
				strR = DecodeAndCache(4976, 67423, 23);
			return strR;
		}

		public static string LoadString4977()
		{
			var strR = Cache[4977];
			if (strR == null)
				strR = DecodeAndCache(4977, 67446, 33);
			return strR;
		}

		public static string LoadString4978()
		{
			var strR = Cache[4978];
			if (strR == null)
				strR = DecodeAndCache(4978, 67479, 21);
			return strR;
		}

		/// <summary>
		/// At 38 units, from 67500 to 67538, this is the second-longest span in this file. Slot
		/// 4980 follows with 31.
		/// </summary>
		public static string LoadString4979()
		{
			var strR = Cache[4979];
			if (strR == null)
				strR = DecodeAndCache(4979, 67500, 38);
			return strR;
		}

		public static string LoadString4980()
		{
			var strR = Cache[4980];
			if (strR == null)
				strR = DecodeAndCache(4980, 67538, 31);
			return strR;
		}

		/// <summary>
		/// A two-unit span, from 67569 to 67571, falls between the longer slots 4980 and 4982.
		/// </summary>
		public static string LoadString4981()
		{
			var strR = Cache[4981];
			if (strR == null)
				strR = DecodeAndCache(4981, 67569, 2);
			return strR;
		}

		public static string LoadString4982()
		{
			var strR = Cache[4982];
			if (strR == null)
				strR = DecodeAndCache(4982, 67571, 15);
			return strR;
		}

		public static string LoadString4983()
		{
			var strR = Cache[4983];
			if (strR == null)
				strR = DecodeAndCache(4983, 67586, 17);
			return strR;
		}

		public static string LoadString4984()
		{
			var strR = Cache[4984];
			if (strR == null)
				strR = DecodeAndCache(4984, 67603, 14);
			return strR;
		}

		public static string LoadString4985()
		{
			var strR = Cache[4985];
			if (strR == null)
				strR = DecodeAndCache(4985, 67617, 31);
			return strR;
		}

		public static string LoadString4986()
		{
			var strR = Cache[4986];
			if (strR == null)
				strR = DecodeAndCache(4986, 67648, 31);
			return strR;
		}

		public static string LoadString4987()
		{
			var strR = Cache[4987];
			if (strR == null)
				strR = DecodeAndCache(4987, 67679, 27);
			return strR;
		}

		/// <summary>
		/// This 37-unit span runs from 67706 to 67743 and is the third-longest here, after 57 and
		/// 38.
		/// </summary>
		public static string LoadString4988()
		{
			var strR = Cache[4988];
			if (strR == null)
				strR = DecodeAndCache(4988, 67706, 37);
			return strR;
		}

		public static string LoadString4989()
		{
			var strR = Cache[4989];
			if (strR == null)
				strR = DecodeAndCache(4989, 67743, 21);
			return strR;
		}

		public static string LoadString4990()
		{
			var strR = Cache[4990];
			if (strR == null)
				strR = DecodeAndCache(4990, 67764, 22);
			return strR;
		}

		public static string LoadString4991()
		{
			var strR = Cache[4991];
			if (strR == null)
				strR = DecodeAndCache(4991, 67786, 22);
			return strR;
		}

		public static string LoadString4992()
		{
			var strR = Cache[4992];
			if (strR == null)
				strR = DecodeAndCache(4992, 67808, 28);
			return strR;
		}

		/// <summary>
		/// Slots 4993 and 4994 both take 36 units, at 67836 and 67872, and together end at 67908.
		/// </summary>
		public static string LoadString4993()
		{
			var strR = Cache[4993];
			if (strR == null)
				strR = DecodeAndCache(4993, 67836, 36);
			return strR;
		}

		public static string LoadString4994()
		{
			var strR = Cache[4994];
			if (strR == null)
				strR = DecodeAndCache(4994, 67872, 36);
			return strR;
		}

		public static string LoadString4995()
		{
			var strR = Cache[4995];
			if (strR == null)
				strR = DecodeAndCache(4995, 67908, 21);
			return strR;
		}

		public static string LoadString4996()
		{
			var strR = Cache[4996];
			if (strR == null)
				strR = DecodeAndCache(4996, 67929, 29);
			return strR;
		}

		public static string LoadString4997()
		{
			var strR = Cache[4997];
			if (strR == null)
				strR = DecodeAndCache(4997, 67958, 29);
			return strR;
		}

		public static string LoadString4998()
		{
			var strR = Cache[4998];
			if (strR == null)
				strR = DecodeAndCache(4998, 67987, 31);
			return strR;
		}

		public static string LoadString4999()
		{
			var strR = Cache[4999];
			if (strR == null)
				strR = DecodeAndCache(4999, 68018, 33);
			return strR;
		}

		/// <summary>
		/// This 13-unit span runs from 68051 to 68064. The slot number grows by one per accessor
		/// while the offset grows by the previous length, so the two sequences are unrelated in
		/// step size.
		/// </summary>
		public static string LoadString5000()
		{
			var strR = Cache[5000];
			if (strR == null)
				strR = DecodeAndCache(5000, 68051, 13);
			return strR;
		}

		public static string LoadString5001()
		{
			var strR = Cache[5001];
			if (strR == null)
				strR = DecodeAndCache(5001, 68064, 23);
			return strR;
		}

		public static string LoadString5002()
		{
			var strR = Cache[5002];
			if (strR == null)
				strR = DecodeAndCache(5002, 68087, 23);
			return strR;
		}

		public static string LoadString5003()
		{
			var strR = Cache[5003];
			if (strR == null)
				strR = DecodeAndCache(5003, 68110, 25);
			return strR;
		}

		public static string LoadString5004()
		{
			var strR = Cache[5004];
			if (strR == null)
				strR = DecodeAndCache(5004, 68135, 25);
			return strR;
		}

		public static string LoadString5005()
		{
			var strR = Cache[5005];
			if (strR == null)
				strR = DecodeAndCache(5005, 68160, 21);
			return strR;
		}

		public static string LoadString5006()
		{
			var strR = Cache[5006];
			if (strR == null)
				strR = DecodeAndCache(5006, 68181, 31);
			return strR;
		}

		/// <summary>
		/// This 19-unit span runs from 68212 to 68231. Slot 5008 follows with 28 units, ending at
		/// 68259.
		/// </summary>
		public static string LoadString5007()
		{
			var strR = Cache[5007];
			if (strR == null)
				strR = DecodeAndCache(5007, 68212, 19);
			return strR;
		}

		public static string LoadString5008()
		{
			var strR = Cache[5008];
			if (strR == null)
				strR = DecodeAndCache(5008, 68231, 28);
			return strR;
		}

		public static string LoadString5009()
		{
			var strR = Cache[5009];
			if (strR == null)
				strR = DecodeAndCache(5009, 68259, 21);
			return strR;
		}

		/// <summary>
		/// Slots 5010 and 5011 each take 18 units, at 68280 and 68298, ending at 68316.
		/// </summary>
		public static string LoadString5010()
		{
			var strR = Cache[5010];
			if (strR == null)
				strR = DecodeAndCache(5010, 68280, 18);
			return strR;
		}

		public static string LoadString5011()
		{
			var strR = Cache[5011];
			if (strR == null)
				strR = DecodeAndCache(5011, 68298, 18);
			return strR;
		}

		public static string LoadString5012()
		{
			var strR = Cache[5012];
			if (strR == null)
				strR = DecodeAndCache(5012, 68316, 12);
			return strR;
		}

		public static string LoadString5013()
		{
			var strR = Cache[5013];
			if (strR == null)
				strR = DecodeAndCache(5013, 68328, 20);
			return strR;
		}

		public static string LoadString5014()
		{
			var strR = Cache[5014];
			if (strR == null)
				strR = DecodeAndCache(5014, 68348, 13);
			return strR;
		}

		/// <summary>
		/// Slots 5015 and 5016 are two units each, at 68361 and 68363. Slot 5017 therefore starts
		/// at 68365.
		/// </summary>
		public static string LoadString5015()
		{
			var strR = Cache[5015];
			if (strR == null)
				strR = DecodeAndCache(5015, 68361, 2);
			return strR;
		}

		public static string LoadString5016()
		{
			var strR = Cache[5016];
			if (strR == null)
				strR = DecodeAndCache(5016, 68363, 2);
			return strR;
		}

		/// <summary>
		/// Slots 5017 and 5018 each take 5 units, at 68365 and 68370. Slot 5019 follows with 4
		/// units and reaches 68379.
		/// </summary>
		public static string LoadString5017()
		{
			var strR = Cache[5017];
			if (strR == null)
				strR = DecodeAndCache(5017, 68365, 5);
			return strR;
		}

		public static string LoadString5018()
		{
			var strR = Cache[5018];
			if (strR == null)
				strR = DecodeAndCache(5018, 68370, 5);
			return strR;
		}

		public static string LoadString5019()
		{
			var strR = Cache[5019];
			if (strR == null)
				strR = DecodeAndCache(5019, 68375, 4);
			return strR;
		}

		public static string LoadString5020()
		{
			var strR = Cache[5020];
			if (strR == null)
				strR = DecodeAndCache(5020, 68379, 2);
			return strR;
		}

		public static string LoadString5021()
		{
			var strR = Cache[5021];
			if (strR == null)
				strR = DecodeAndCache(5021, 68381, 2);
			return strR;
		}

		/// <summary>
		/// This opens five 15-unit spans, slots 5022 to 5026, at 68383, 68398, 68413, 68428 and
		/// 68443. Together they cover 75 units and end at 68458.
		/// </summary>
		public static string LoadString5022()
		{
			var strR = Cache[5022];
			if (strR == null)
				strR = DecodeAndCache(5022, 68383, 15);
			return strR;
		}

		public static string LoadString5023()
		{
			var strR = Cache[5023];
			if (strR == null)
				strR = DecodeAndCache(5023, 68398, 15);
			return strR;
		}

		public static string LoadString5024()
		{
			var strR = Cache[5024];
			if (strR == null)
				strR = DecodeAndCache(5024, 68413, 15);
			return strR;
		}

		public static string LoadString5025()
		{
			var strR = Cache[5025];
			if (strR == null)
				strR = DecodeAndCache(5025, 68428, 15);
			return strR;
		}

		public static string LoadString5026()
		{
			var strR = Cache[5026];
			if (strR == null)
				strR = DecodeAndCache(5026, 68443, 15);
			return strR;
		}

		/// <summary>
		/// A 4-unit span, from 68458 to 68462, follows the 15-unit run. It precedes the 21-unit
		/// slot 5028.
		/// </summary>
		public static string LoadString5027()
		{
			var strR = Cache[5027];
			if (strR == null)
				strR = DecodeAndCache(5027, 68458, 4);
			return strR;
		}

		public static string LoadString5028()
		{
			var strR = Cache[5028];
			if (strR == null)
				strR = DecodeAndCache(5028, 68462, 21);
			return strR;
		}

		/// <summary>
		/// Another 4-unit span, from 68483 to 68487, comes just before slot 5030, which takes 16
		/// units.
		/// </summary>
		public static string LoadString5029()
		{
			var strR = Cache[5029];
			if (strR == null)
				strR = DecodeAndCache(5029, 68483, 4);
			return strR;
		}

		public static string LoadString5030()
		{
			var strR = Cache[5030];
			if (strR == null)
				strR = DecodeAndCache(5030, 68487, 16);
			return strR;
		}

		/// <summary>
		/// This 8-unit span runs from 68503 to 68511. Slot 5032 follows with 17 units.
		/// </summary>
		public static string LoadString5031()
		{
			var strR = Cache[5031];
			if (strR == null)
				strR = DecodeAndCache(5031, 68503, 8);
			return strR;
		}

		public static string LoadString5032()
		{
			var strR = Cache[5032];
			if (strR == null)
				strR = DecodeAndCache(5032, 68511, 17);
			return strR;
		}

		public static string LoadString5033()
		{
			var strR = Cache[5033];
			if (strR == null)
				strR = DecodeAndCache(5033, 68528, 15);
			return strR;
		}

		public static string LoadString5034()
		{
			var strR = Cache[5034];
			if (strR == null)
				strR = DecodeAndCache(5034, 68543, 25);
			return strR;
		}

		public static string LoadString5035()
		{
			var strR = Cache[5035];
			if (strR == null)
				strR = DecodeAndCache(5035, 68568, 15);
			return strR;
		}

		public static string LoadString5036()
		{
			var strR = Cache[5036];
			if (strR == null)
				strR = DecodeAndCache(5036, 68583, 13);
			return strR;
		}

		public static string LoadString5037()
		{
			var strR = Cache[5037];
			if (strR == null)
				strR = DecodeAndCache(5037, 68596, 21);
			return strR;
		}

		public static string LoadString5038()
		{
			var strR = Cache[5038];
			if (strR == null)
				strR = DecodeAndCache(5038, 68617, 20);
			return strR;
		}

		public static string LoadString5039()
		{
			var strR = Cache[5039];
			if (strR == null)
				strR = DecodeAndCache(5039, 68637, 18);
			return strR;
		}

		/// <summary>
		/// This 24-unit span runs from 68655 to 68679. Slot 5041 then takes 18 units, reaching
		/// 68697.
		/// </summary>
		public static string LoadString5040()
		{
			var strR = Cache[5040];
			if (strR == null)
				strR = DecodeAndCache(5040, 68655, 24);
			return strR;
		}

		public static string LoadString5041()
		{
			var strR = Cache[5041];
			if (strR == null)
				strR = DecodeAndCache(5041, 68679, 18);
			return strR;
		}

		public static string LoadString5042()
		{
			var strR = Cache[5042];
			if (strR == null)
				strR = DecodeAndCache(5042, 68697, 16);
			return strR;
		}

		public static string LoadString5043()
		{
			var strR = Cache[5043];
			if (strR == null)
				strR = DecodeAndCache(5043, 68713, 20);
			return strR;
		}

		public static string LoadString5044()
		{
			var strR = Cache[5044];
			if (strR == null)
				strR = DecodeAndCache(5044, 68733, 20);
			return strR;
		}

		/// <summary>
		/// This 17-unit span runs from 68753 to 68770. Slot 5046 follows with 14 units.
		/// </summary>
		public static string LoadString5045()
		{
			var strR = Cache[5045];
			if (strR == null)
				strR = DecodeAndCache(5045, 68753, 17);
			return strR;
		}

		public static string LoadString5046()
		{
			var strR = Cache[5046];
			if (strR == null)
				strR = DecodeAndCache(5046, 68770, 14);
			return strR;
		}

		public static string LoadString5047()
		{
			var strR = Cache[5047];
			if (strR == null)
				strR = DecodeAndCache(5047, 68784, 23);
			return strR;
		}

		public static string LoadString5048()
		{
			var strR = Cache[5048];
			if (strR == null)
				strR = DecodeAndCache(5048, 68807, 15);
			return strR;
		}

		public static string LoadString5049()
		{
			var strR = Cache[5049];
			if (strR == null)
				strR = DecodeAndCache(5049, 68822, 18);
			return strR;
		}

		public static string LoadString5050()
		{
			var strR = Cache[5050];
			if (strR == null)
				strR = DecodeAndCache(5050, 68840, 18);
			return strR;
		}

		public static string LoadString5051()
		{
			var strR = Cache[5051];
			if (strR == null)
				strR = DecodeAndCache(5051, 68858, 13);
			return strR;
		}

		/// <summary>
		/// This 9-unit span runs from 68871 to 68880. The 12-unit slot 5053 follows, ending at
		/// 68892.
		/// </summary>
		public static string LoadString5052()
		{
			var strR = Cache[5052];
			if (strR == null)
				strR = DecodeAndCache(5052, 68871, 9);
			return strR;
		}

		public static string LoadString5053()
		{
			var strR = Cache[5053];
			if (strR == null)
				strR = DecodeAndCache(5053, 68880, 12);
			return strR;
		}

		public static string LoadString5054()
		{
			var strR = Cache[5054];
			if (strR == null)
				strR = DecodeAndCache(5054, 68892, 9);
			return strR;
		}

		/// <summary>
		/// This 27-unit span runs from 68901 to 68928 and is the longest among the last dozen
		/// slots.
		/// </summary>
		public static string LoadString5055()
		{
			var strR = Cache[5055];
			if (strR == null)
				strR = DecodeAndCache(5055, 68901, 27);
			return strR;
		}

		public static string LoadString5056()
		{
			var strR = Cache[5056];
			if (strR == null)
				strR = DecodeAndCache(5056, 68928, 16);
			return strR;
		}

		public static string LoadString5057()
		{
			var strR = Cache[5057];
			if (strR == null)
				strR = DecodeAndCache(5057, 68944, 18);
			return strR;
		}

		/// <summary>
		/// This 4-unit span runs from 68962 to 68966 and is followed by 29 units for slot 5059.
		/// </summary>
		public static string LoadString5058()
		{
			var strR = Cache[5058];
			if (strR == null)
				strR = DecodeAndCache(5058, 68962, 4);
			return strR;
		}

		/// <summary>
		/// This 29-unit span runs from 68966 to 68995, and slot 5060 then takes 18 units.
		/// </summary>
		public static string LoadString5059()
		{
			var strR = Cache[5059];
			if (strR == null)
				strR = DecodeAndCache(5059, 68966, 29);
			return strR;
		}

		public static string LoadString5060()
		{
			var strR = Cache[5060];
			if (strR == null)
				strR = DecodeAndCache(5060, 68995, 18);
			return strR;
		}

		/// <summary>
		/// This 8-unit span runs from 69013 to 69021, which is where the final slot in this file
		/// begins.
		/// </summary>
		public static string LoadString5061()
		{
			var strR = Cache[5061];
			if (strR == null)
				strR = DecodeAndCache(5061, 69013, 8);
			return strR;
		}

		/// <summary>
		/// Slot 5062 is the last accessor in this file. It takes 14 units from 69021, so the spans
		/// here end at 69035, which is 3375 units after 65660.
		/// </summary>
		public static string LoadString5062()
		{
			// The index and the first DecodeAndCache argument are both 5062. The slot number is
			// the only value the three constants in an accessor share.
			var strR = Cache[5062];
			if (strR == null)
				strR = DecodeAndCache(5062, 69021, 14);
			// As in every accessor here, the value returned is either the one already in the slot
			// or the one DecodeAndCache just produced. Nothing else is done to it on the way out.
			return strR;
		}

	} // StringTable

} // Localization
