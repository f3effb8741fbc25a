/*
 * Provides 200 static accessors, GetLiteral5264 through GetLiteral5463, and each one returns the
 * string for the slot number in its own name. Each accessor first reads Cache at that slot and
 * returns the entry straight away when it is non-null. Only a null entry leads to a call to
 * DecodeAndCache, which gets the same slot plus a second and a third number, and that call's
 * result is returned. The second numbers run without gaps: each one equals the previous accessor's
 * second number plus that accessor's third number. The run starts at 72387 and ends at 75697 + 23
 * = 75720. The accessors share no locals with each other; Cache is the only state they all read.
 */
namespace Localization
{
	internal partial class StringTable
	{
		/// <summary>
		/// Serves slot 5264. It is the first accessor here, so its second number, 72387, is where
		/// the gapless run of second numbers begins.
		/// </summary>
		public static string GetLiteral5264()
		{
			// Reads the slot before anything else, so a value already present costs one index read
			// and no call. The index is the number in the method name, and the same number is
			// passed to DecodeAndCache below. Keeping the two equal is what ties this accessor to
			// its own entry.
			string bit = Cache[5264];
			// Only null counts as a miss. Any non-null entry is returned as it is, whatever it
			// contains, and DecodeAndCache is not called.
			if (bit == null)
			{
				// On a miss it passes slot 5264, then 72387, then 12. GetLiteral5265 passes 72399,
				// which is 72387 + 12. Changing this 12 without shifting every later second number
				// by the same amount would leave a gap or an overlap in the run.
				bit = DecodeAndCache(5264, 72387, 12);
			}
			// Returns either the cached entry or DecodeAndCache's result. This method never writes
			// to Cache itself, so whether a later call takes the fast path depends on
			// DecodeAndCache.
			return bit;
		}

		/// <summary>
		/// Slot 5265 passes 72399, the 72387 + 12 from slot 5264, and its third number 20 carries
		/// the run to 72419.
		/// </summary>
		public static string GetLiteral5265()
		{
			string bit = Cache[5265];
			if (bit == null)
			{
				bit = DecodeAndCache(5265, 72399, 20);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5266 starts at 72399 + 20 = 72419; its third number 15 brings GetLiteral5267 to
		/// 72434.
		/// </summary>
		public static string GetLiteral5266()
		{
			string bit = Cache[5266];
			if (bit == null)
			{
				bit = DecodeAndCache(5266, 72419, 15);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5267 starts at 72434, and 72434 + 19 = 72453 is the second number of slot 5268.
		/// </summary>
		public static string GetLiteral5267()
		{
			string bit = Cache[5267];
			if (bit == null)
			{
				bit = DecodeAndCache(5267, 72434, 19);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5268 starts at 72453 with a third number of 24, so slot 5269 begins at 72477.
		/// </summary>
		public static string GetLiteral5268()
		{
			string bit = Cache[5268];
			if (bit == null)
			{
				bit = DecodeAndCache(5268, 72453, 24);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5269 starts at 72477; adding 21 gives 72498 for slot 5270.
		/// </summary>
		public static string GetLiteral5269()
		{
			string bit = Cache[5269];
			if (bit == null)
			{
				bit = DecodeAndCache(5269, 72477, 21);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5270 starts at 72498 with 24, so the next second number is 72522.
		/// </summary>
		public static string GetLiteral5270()
		{
			string bit = Cache[5270];
			if (bit == null)
			{
				bit = DecodeAndCache(5270, 72498, 24);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5271 starts at 72522; 72522 + 16 = 72538 is where the alternating stretch below
		/// begins.
		/// </summary>
		public static string GetLiteral5271()
		{
			string bit = Cache[5271];
			if (bit == null)
			{
				bit = DecodeAndCache(5271, 72522, 16);
			}
			return bit;
		}

		/// <summary>
		/// From this slot through GetLiteral5333 the third numbers alternate 10 and 16. The second
		/// numbers therefore climb by 10 and 16 in turn: 72538, 72548, 72564, 72574, and so on.
		/// </summary>
		public static string GetLiteral5272()
		{
			string bit = Cache[5272];
			if (bit == null)
			{
				bit = DecodeAndCache(5272, 72538, 10);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5273 passes 72548, which is 72538 + 10 from slot 5272, with a third number of 16.
		/// </summary>
		public static string GetLiteral5273()
		{
			string bit = Cache[5273];
			if (bit == null)
			{
				bit = DecodeAndCache(5273, 72548, 16);
			}
			return bit;
		}

		public static string GetLiteral5274()
		{
			string bit = Cache[5274];
			if (bit == null)
			{
				bit = DecodeAndCache(5274, 72564, 10);
			}
			return bit;
		}

		public static string GetLiteral5275()
		{
			string bit = Cache[5275];
			if (bit == null)
			{
				bit = DecodeAndCache(5275, 72574, 16);
			}
			return bit;
		}

		public static string GetLiteral5276()
		{
			string bit = Cache[5276];
			if (bit == null)
			{
				bit = DecodeAndCache(5276, 72590, 10);
			}
			return bit;
		}

		public static string GetLiteral5277()
		{
			string bit = Cache[5277];
			if (bit == null)
			{
				bit = DecodeAndCache(5277, 72600, 16);
			}
			return bit;
		}

		public static string GetLiteral5278()
		{
			string bit = Cache[5278];
			if (bit == null)
			{
				bit = DecodeAndCache(5278, 72616, 10);
			}
			return bit;
		}

		public static string GetLiteral5279()
		{
			string bit = Cache[5279];
			if (bit == null)
			{
				bit = DecodeAndCache(5279, 72626, 16);
			}
			return bit;
		}

		public static string GetLiteral5280()
		{
			string bit = Cache[5280];
			if (bit == null)
			{
				bit = DecodeAndCache(5280, 72642, 10);
			}
			return bit;
		}

		public static string GetLiteral5281()
		{
			string bit = Cache[5281];
			if (bit == null)
			{
				bit = DecodeAndCache(5281, 72652, 16);
			}
			return bit;
		}

		public static string GetLiteral5282()
		{
			string bit = Cache[5282];
			if (bit == null)
			{
				bit = DecodeAndCache(5282, 72668, 10);
			}
			return bit;
		}

		public static string GetLiteral5283()
		{
			string bit = Cache[5283];
			if (bit == null)
			{
				bit = DecodeAndCache(5283, 72678, 16);
			}
			return bit;
		}

		public static string GetLiteral5284()
		{
			string bit = Cache[5284];
			if (bit == null)
			{
				bit = DecodeAndCache(5284, 72694, 10);
			}
			return bit;
		}

		public static string GetLiteral5285()
		{
			string bit = Cache[5285];
			if (bit == null)
			{
				bit = DecodeAndCache(5285, 72704, 16);
			}
			return bit;
		}

		public static string GetLiteral5286()
		{
			string bit = Cache[5286];
			if (bit == null)
			{
				bit = DecodeAndCache(5286, 72720, 10);
			}
			return bit;
		}

		public static string GetLiteral5287()
		{
			string bit = Cache[5287];
			if (bit == null)
			{
				bit = DecodeAndCache(5287, 72730, 16);
			}
			return bit;
		}

		public static string GetLiteral5288()
		{
			string bit = Cache[5288];
			if (bit == null)
			{
				bit = DecodeAndCache(5288, 72746, 10);
			}
			return bit;
		}

		public static string GetLiteral5289()
		{
			string bit = Cache[5289];
			if (bit == null)
			{
				bit = DecodeAndCache(5289, 72756, 16);
			}
			return bit;
		}

		public static string GetLiteral5290()
		{
			string bit = Cache[5290];
			if (bit == null)
			{
				bit = DecodeAndCache(5290, 72772, 10);
			}
			return bit;
		}

		public static string GetLiteral5291()
		{
			string bit = Cache[5291];
			if (bit == null)
			{
				bit = DecodeAndCache(5291, 72782, 16);
			}
			return bit;
		}

		public static string GetLiteral5292()
		{
			string bit = Cache[5292];
			if (bit == null)
			{
				bit = DecodeAndCache(5292, 72798, 10);
			}
			return bit;
		}

		public static string GetLiteral5293()
		{
			string bit = Cache[5293];
			if (bit == null)
			{
				bit = DecodeAndCache(5293, 72808, 16);
			}
			return bit;
		}

		public static string GetLiteral5294()
		{
			string bit = Cache[5294];
			if (bit == null)
			{
				bit = DecodeAndCache(5294, 72824, 10);
			}
			return bit;
		}

		public static string GetLiteral5295()
		{
			string bit = Cache[5295];
			if (bit == null)
			{
				bit = DecodeAndCache(5295, 72834, 16);
			}
			return bit;
		}

		public static string GetLiteral5296()
		{
			string bit = Cache[5296];
			if (bit == null)
			{
				bit = DecodeAndCache(5296, 72850, 10);
			}
			return bit;
		}

		public static string GetLiteral5297()
		{
			string bit = Cache[5297];
			if (bit == null)
			{
				bit = DecodeAndCache(5297, 72860, 16);
			}
			return bit;
		}

		public static string GetLiteral5298()
		{
			string bit = Cache[5298];
			if (bit == null)
			{
				bit = DecodeAndCache(5298, 72876, 10);
			}
			return bit;
		}

		public static string GetLiteral5299()
		{
			string bit = Cache[5299];
			if (bit == null)
			{
				bit = DecodeAndCache(5299, 72886, 16);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5300 sits inside the alternating stretch. It starts at 72902, and its 10 leads to
		/// 72912 for slot 5301.
		/// </summary>
		public static string GetLiteral5300()
		{
			string bit = Cache[5300];
			if (bit == null)
			{
				bit = DecodeAndCache(5300, 72902, 10);
			}
			return bit;
		}

		public static string GetLiteral5301()
		{
			string bit = Cache[5301];
			if (bit == null)
			{
				bit = DecodeAndCache(5301, 72912, 16);
			}
			return bit;
		}

		public static string GetLiteral5302()
		{
			string bit = Cache[5302];
			if (bit == null)
			{
				bit = DecodeAndCache(5302, 72928, 10);
			}
			return bit;
		}

		public static string GetLiteral5303()
		{
			string bit = Cache[5303];
			if (bit == null)
			{
				bit = DecodeAndCache(5303, 72938, 16);
			}
			return bit;
		}

		public static string GetLiteral5304()
		{
			string bit = Cache[5304];
			if (bit == null)
			{
				bit = DecodeAndCache(5304, 72954, 10);
			}
			return bit;
		}

		public static string GetLiteral5305()
		{
			string bit = Cache[5305];
			if (bit == null)
			{
				bit = DecodeAndCache(5305, 72964, 16);
			}
			return bit;
		}

		public static string GetLiteral5306()
		{
			string bit = Cache[5306];
			if (bit == null)
			{
				bit = DecodeAndCache(5306, 72980, 10);
			}
			return bit;
		}

		public static string GetLiteral5307()
		{
			string bit = Cache[5307];
			if (bit == null)
			{
				bit = DecodeAndCache(5307, 72990, 16);
			}
			return bit;
		}

		public static string GetLiteral5308()
		{
			string bit = Cache[5308];
			if (bit == null)
			{
				bit = DecodeAndCache(5308, 73006, 10);
			}
			return bit;
		}

		public static string GetLiteral5309()
		{
			string bit = Cache[5309];
			if (bit == null)
			{
				bit = DecodeAndCache(5309, 73016, 16);
			}
			return bit;
		}

		public static string GetLiteral5310()
		{
			string bit = Cache[5310];
			if (bit == null)
			{
				bit = DecodeAndCache(5310, 73032, 10);
			}
			return bit;
		}

		public static string GetLiteral5311()
		{
			string bit = Cache[5311];
			if (bit == null)
			{
				bit = DecodeAndCache(5311, 73042, 16);
			}
			return bit;
		}

		public static string GetLiteral5312()
		{
			string bit = Cache[5312];
			if (bit == null)
			{
				bit = DecodeAndCache(5312, 73058, 10);
			}
			return bit;
		}

		public static string GetLiteral5313()
		{
			string bit = Cache[5313];
			if (bit == null)
			{
				bit = DecodeAndCache(5313, 73068, 16);
			}
			return bit;
		}

		public static string GetLiteral5314()
		{
			string bit = Cache[5314];
			if (bit == null)
			{
				bit = DecodeAndCache(5314, 73084, 10);
			}
			return bit;
		}

		public static string GetLiteral5315()
		{
			string bit = Cache[5315];
			if (bit == null)
			{
				bit = DecodeAndCache(5315, 73094, 16);
			}
			return bit;
		}

		public static string GetLiteral5316()
		{
			string bit = Cache[5316];
			if (bit == null)
			{
				bit = DecodeAndCache(5316, 73110, 10);
			}
			return bit;
		}

		public static string GetLiteral5317()
		{
			string bit = Cache[5317];
			if (bit == null)
			{
				bit = DecodeAndCache(5317, 73120, 16);
			}
			return bit;
		}

		public static string GetLiteral5318()
		{
			string bit = Cache[5318];
			if (bit == null)
			{
				bit = DecodeAndCache(5318, 73136, 10);
			}
			return bit;
		}

		public static string GetLiteral5319()
		{
			string bit = Cache[5319];
			if (bit == null)
			{
				bit = DecodeAndCache(5319, 73146, 16);
			}
			return bit;
		}

		public static string GetLiteral5320()
		{
			string bit = Cache[5320];
			if (bit == null)
			{
				bit = DecodeAndCache(5320, 73162, 10);
			}
			return bit;
		}

		public static string GetLiteral5321()
		{
			string bit = Cache[5321];
			if (bit == null)
			{
				bit = DecodeAndCache(5321, 73172, 16);
			}
			return bit;
		}

		public static string GetLiteral5322()
		{
			string bit = Cache[5322];
			if (bit == null)
			{
				bit = DecodeAndCache(5322, 73188, 10);
			}
			return bit;
		}

		public static string GetLiteral5323()
		{
			string bit = Cache[5323];
			if (bit == null)
			{
				bit = DecodeAndCache(5323, 73198, 16);
			}
			return bit;
		}

		public static string GetLiteral5324()
		{
			string bit = Cache[5324];
			if (bit == null)
			{
				bit = DecodeAndCache(5324, 73214, 10);
			}
			return bit;
		}

		public static string GetLiteral5325()
		{
			string bit = Cache[5325];
			if (bit == null)
			{
				bit = DecodeAndCache(5325, 73224, 16);
			}
			return bit;
		}

		public static string GetLiteral5326()
		{
			string bit = Cache[5326];
			if (bit == null)
			{
				bit = DecodeAndCache(5326, 73240, 10);
			}
			return bit;
		}

		public static string GetLiteral5327()
		{
			string bit = Cache[5327];
			if (bit == null)
			{
				bit = DecodeAndCache(5327, 73250, 16);
			}
			return bit;
		}

		public static string GetLiteral5328()
		{
			string bit = Cache[5328];
			if (bit == null)
			{
				bit = DecodeAndCache(5328, 73266, 10);
			}
			return bit;
		}

		public static string GetLiteral5329()
		{
			string bit = Cache[5329];
			if (bit == null)
			{
				bit = DecodeAndCache(5329, 73276, 16);
			}
			return bit;
		}

		public static string GetLiteral5330()
		{
			string bit = Cache[5330];
			if (bit == null)
			{
				bit = DecodeAndCache(5330, 73292, 10);
			}
			return bit;
		}

		public static string GetLiteral5331()
		{
			string bit = Cache[5331];
			if (bit == null)
			{
				bit = DecodeAndCache(5331, 73302, 16);
			}
			return bit;
		}

		public static string GetLiteral5332()
		{
			string bit = Cache[5332];
			if (bit == null)
			{
				bit = DecodeAndCache(5332, 73318, 10);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5333 is the last 16 of the alternating stretch: 73328 + 16 = 73344.
		/// </summary>
		public static string GetLiteral5333()
		{
			string bit = Cache[5333];
			if (bit == null)
			{
				bit = DecodeAndCache(5333, 73328, 16);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5334 starts at 73344 and begins a run of tens that lasts through slot 5347.
		/// </summary>
		public static string GetLiteral5334()
		{
			string bit = Cache[5334];
			if (bit == null)
			{
				bit = DecodeAndCache(5334, 73344, 10);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5335 starts at 73354, exactly 10 past slot 5334, as every step in this run of tens
		/// is.
		/// </summary>
		public static string GetLiteral5335()
		{
			string bit = Cache[5335];
			if (bit == null)
			{
				bit = DecodeAndCache(5335, 73354, 10);
			}
			return bit;
		}

		public static string GetLiteral5336()
		{
			string bit = Cache[5336];
			if (bit == null)
			{
				bit = DecodeAndCache(5336, 73364, 10);
			}
			return bit;
		}

		public static string GetLiteral5337()
		{
			string bit = Cache[5337];
			if (bit == null)
			{
				bit = DecodeAndCache(5337, 73374, 10);
			}
			return bit;
		}

		public static string GetLiteral5338()
		{
			string bit = Cache[5338];
			if (bit == null)
			{
				bit = DecodeAndCache(5338, 73384, 10);
			}
			return bit;
		}

		public static string GetLiteral5339()
		{
			string bit = Cache[5339];
			if (bit == null)
			{
				bit = DecodeAndCache(5339, 73394, 10);
			}
			return bit;
		}

		public static string GetLiteral5340()
		{
			string bit = Cache[5340];
			if (bit == null)
			{
				bit = DecodeAndCache(5340, 73404, 10);
			}
			return bit;
		}

		public static string GetLiteral5341()
		{
			string bit = Cache[5341];
			if (bit == null)
			{
				bit = DecodeAndCache(5341, 73414, 10);
			}
			return bit;
		}

		public static string GetLiteral5342()
		{
			string bit = Cache[5342];
			if (bit == null)
			{
				bit = DecodeAndCache(5342, 73424, 10);
			}
			return bit;
		}

		public static string GetLiteral5343()
		{
			string bit = Cache[5343];
			if (bit == null)
			{
				bit = DecodeAndCache(5343, 73434, 10);
			}
			return bit;
		}

		public static string GetLiteral5344()
		{
			string bit = Cache[5344];
			if (bit == null)
			{
				bit = DecodeAndCache(5344, 73444, 10);
			}
			return bit;
		}

		public static string GetLiteral5345()
		{
			string bit = Cache[5345];
			if (bit == null)
			{
				bit = DecodeAndCache(5345, 73454, 10);
			}
			return bit;
		}

		public static string GetLiteral5346()
		{
			string bit = Cache[5346];
			if (bit == null)
			{
				bit = DecodeAndCache(5346, 73464, 10);
			}
			return bit;
		}

		public static string GetLiteral5347()
		{
			string bit = Cache[5347];
			if (bit == null)
			{
				bit = DecodeAndCache(5347, 73474, 10);
			}
			return bit;
		}

		/// <summary>
		/// Ends the run of tens: 73474 + 10 = 73484. The third number grows to 15, so slot 5349
		/// starts at 73499.
		/// </summary>
		public static string GetLiteral5348()
		{
			string bit = Cache[5348];
			if (bit == null)
			{
				bit = DecodeAndCache(5348, 73484, 15);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5349 passes 33, the largest third number up to this point, so slot 5350 starts at
		/// 73499 + 33 = 73532.
		/// </summary>
		public static string GetLiteral5349()
		{
			string bit = Cache[5349];
			if (bit == null)
			{
				bit = DecodeAndCache(5349, 73499, 33);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5350 starts at 73532; 73532 + 11 = 73543 for slot 5351.
		/// </summary>
		public static string GetLiteral5350()
		{
			string bit = Cache[5350];
			if (bit == null)
			{
				bit = DecodeAndCache(5350, 73532, 11);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5351 starts at 73543 with 7, giving 73550 for slot 5352.
		/// </summary>
		public static string GetLiteral5351()
		{
			string bit = Cache[5351];
			if (bit == null)
			{
				bit = DecodeAndCache(5351, 73543, 7);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5352 starts at 73550 with 3, so slot 5353 begins at 73553.
		/// </summary>
		public static string GetLiteral5352()
		{
			string bit = Cache[5352];
			if (bit == null)
			{
				bit = DecodeAndCache(5352, 73550, 3);
			}
			return bit;
		}

		/// <summary>
		/// Slots 5353 through 5358 each pass a third number of 1, the smallest in this range. Their
		/// second numbers are therefore consecutive, 73553 up to 73558.
		/// </summary>
		public static string GetLiteral5353()
		{
			string bit = Cache[5353];
			if (bit == null)
			{
				bit = DecodeAndCache(5353, 73553, 1);
			}
			return bit;
		}

		public static string GetLiteral5354()
		{
			string bit = Cache[5354];
			if (bit == null)
			{
				bit = DecodeAndCache(5354, 73554, 1);
			}
			return bit;
		}

		public static string GetLiteral5355()
		{
			string bit = Cache[5355];
			if (bit == null)
			{
				bit = DecodeAndCache(5355, 73555, 1);
			}
			return bit;
		}

		public static string GetLiteral5356()
		{
			string bit = Cache[5356];
			if (bit == null)
			{
				bit = DecodeAndCache(5356, 73556, 1);
			}
			return bit;
		}

		public static string GetLiteral5357()
		{
			string bit = Cache[5357];
			if (bit == null)
			{
				bit = DecodeAndCache(5357, 73557, 1);
			}
			return bit;
		}

		public static string GetLiteral5358()
		{
			string bit = Cache[5358];
			if (bit == null)
			{
				bit = DecodeAndCache(5358, 73558, 1);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5359 starts at 73558 + 1 = 73559 and returns to larger steps with a third number of
		/// 14, giving 73573 for slot 5360.
		/// </summary>
		public static string GetLiteral5359()
		{
			string bit = Cache[5359];
			if (bit == null)
			{
				bit = DecodeAndCache(5359, 73559, 14);
			}
			return bit;
		}

		public static string GetLiteral5360()
		{
			string bit = Cache[5360];
			if (bit == null)
			{
				bit = DecodeAndCache(5360, 73573, 19);
			}
			return bit;
		}

		public static string GetLiteral5361()
		{
			string bit = Cache[5361];
			if (bit == null)
			{
				bit = DecodeAndCache(5361, 73592, 12);
			}
			return bit;
		}

		public static string GetLiteral5362()
		{
			string bit = Cache[5362];
			if (bit == null)
			{
				bit = DecodeAndCache(5362, 73604, 17);
			}
			return bit;
		}

		public static string GetLiteral5363()
		{
			string bit = Cache[5363];
			if (bit == null)
			{
				bit = DecodeAndCache(5363, 73621, 11);
			}
			return bit;
		}

		public static string GetLiteral5364()
		{
			string bit = Cache[5364];
			if (bit == null)
			{
				bit = DecodeAndCache(5364, 73632, 17);
			}
			return bit;
		}

		public static string GetLiteral5365()
		{
			string bit = Cache[5365];
			if (bit == null)
			{
				bit = DecodeAndCache(5365, 73649, 11);
			}
			return bit;
		}

		public static string GetLiteral5366()
		{
			string bit = Cache[5366];
			if (bit == null)
			{
				bit = DecodeAndCache(5366, 73660, 14);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5367 starts at 73674, and 73674 + 23 = 73697 is the second number of slot 5368.
		/// </summary>
		public static string GetLiteral5367()
		{
			string bit = Cache[5367];
			if (bit == null)
			{
				bit = DecodeAndCache(5367, 73674, 23);
			}
			return bit;
		}

		public static string GetLiteral5368()
		{
			string bit = Cache[5368];
			if (bit == null)
			{
				bit = DecodeAndCache(5368, 73697, 12);
			}
			return bit;
		}

		public static string GetLiteral5369()
		{
			string bit = Cache[5369];
			if (bit == null)
			{
				bit = DecodeAndCache(5369, 73709, 24);
			}
			return bit;
		}

		public static string GetLiteral5370()
		{
			string bit = Cache[5370];
			if (bit == null)
			{
				bit = DecodeAndCache(5370, 73733, 14);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5371 starts at 73747 with 26, so slot 5372 begins at 73773.
		/// </summary>
		public static string GetLiteral5371()
		{
			string bit = Cache[5371];
			if (bit == null)
			{
				bit = DecodeAndCache(5371, 73747, 26);
			}
			return bit;
		}

		public static string GetLiteral5372()
		{
			string bit = Cache[5372];
			if (bit == null)
			{
				bit = DecodeAndCache(5372, 73773, 21);
			}
			return bit;
		}

		public static string GetLiteral5373()
		{
			string bit = Cache[5373];
			if (bit == null)
			{
				bit = DecodeAndCache(5373, 73794, 15);
			}
			return bit;
		}

		public static string GetLiteral5374()
		{
			string bit = Cache[5374];
			if (bit == null)
			{
				bit = DecodeAndCache(5374, 73809, 13);
			}
			return bit;
		}

		public static string GetLiteral5375()
		{
			string bit = Cache[5375];
			if (bit == null)
			{
				bit = DecodeAndCache(5375, 73822, 14);
			}
			return bit;
		}

		public static string GetLiteral5376()
		{
			string bit = Cache[5376];
			if (bit == null)
			{
				bit = DecodeAndCache(5376, 73836, 15);
			}
			return bit;
		}

		public static string GetLiteral5377()
		{
			string bit = Cache[5377];
			if (bit == null)
			{
				bit = DecodeAndCache(5377, 73851, 16);
			}
			return bit;
		}

		public static string GetLiteral5378()
		{
			string bit = Cache[5378];
			if (bit == null)
			{
				bit = DecodeAndCache(5378, 73867, 13);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5379 starts at 73880 with 6, and slot 5380 picks up at 73886.
		/// </summary>
		public static string GetLiteral5379()
		{
			string bit = Cache[5379];
			if (bit == null)
			{
				bit = DecodeAndCache(5379, 73880, 6);
			}
			return bit;
		}

		public static string GetLiteral5380()
		{
			string bit = Cache[5380];
			if (bit == null)
			{
				bit = DecodeAndCache(5380, 73886, 14);
			}
			return bit;
		}

		public static string GetLiteral5381()
		{
			string bit = Cache[5381];
			if (bit == null)
			{
				bit = DecodeAndCache(5381, 73900, 7);
			}
			return bit;
		}

		public static string GetLiteral5382()
		{
			string bit = Cache[5382];
			if (bit == null)
			{
				bit = DecodeAndCache(5382, 73907, 11);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5383 passes 69, the second largest third number in this range. This moves the next
		/// second number from 73918 to 73987.
		/// </summary>
		public static string GetLiteral5383()
		{
			string bit = Cache[5383];
			if (bit == null)
			{
				bit = DecodeAndCache(5383, 73918, 69);
			}
			return bit;
		}

		/// <summary>
		/// Slots 5384 through 5399 all pass 15, so their sixteen second numbers are spaced 15
		/// apart, from 73987 up to 74212.
		/// </summary>
		public static string GetLiteral5384()
		{
			string bit = Cache[5384];
			if (bit == null)
			{
				bit = DecodeAndCache(5384, 73987, 15);
			}
			return bit;
		}

		public static string GetLiteral5385()
		{
			string bit = Cache[5385];
			if (bit == null)
			{
				bit = DecodeAndCache(5385, 74002, 15);
			}
			return bit;
		}

		public static string GetLiteral5386()
		{
			string bit = Cache[5386];
			if (bit == null)
			{
				bit = DecodeAndCache(5386, 74017, 15);
			}
			return bit;
		}

		public static string GetLiteral5387()
		{
			string bit = Cache[5387];
			if (bit == null)
			{
				bit = DecodeAndCache(5387, 74032, 15);
			}
			return bit;
		}

		public static string GetLiteral5388()
		{
			string bit = Cache[5388];
			if (bit == null)
			{
				bit = DecodeAndCache(5388, 74047, 15);
			}
			return bit;
		}

		public static string GetLiteral5389()
		{
			string bit = Cache[5389];
			if (bit == null)
			{
				bit = DecodeAndCache(5389, 74062, 15);
			}
			return bit;
		}

		public static string GetLiteral5390()
		{
			string bit = Cache[5390];
			if (bit == null)
			{
				bit = DecodeAndCache(5390, 74077, 15);
			}
			return bit;
		}

		public static string GetLiteral5391()
		{
			string bit = Cache[5391];
			if (bit == null)
			{
				bit = DecodeAndCache(5391, 74092, 15);
			}
			return bit;
		}

		public static string GetLiteral5392()
		{
			string bit = Cache[5392];
			if (bit == null)
			{
				bit = DecodeAndCache(5392, 74107, 15);
			}
			return bit;
		}

		public static string GetLiteral5393()
		{
			string bit = Cache[5393];
			if (bit == null)
			{
				bit = DecodeAndCache(5393, 74122, 15);
			}
			return bit;
		}

		public static string GetLiteral5394()
		{
			string bit = Cache[5394];
			if (bit == null)
			{
				bit = DecodeAndCache(5394, 74137, 15);
			}
			return bit;
		}

		public static string GetLiteral5395()
		{
			string bit = Cache[5395];
			if (bit == null)
			{
				bit = DecodeAndCache(5395, 74152, 15);
			}
			return bit;
		}

		public static string GetLiteral5396()
		{
			string bit = Cache[5396];
			if (bit == null)
			{
				bit = DecodeAndCache(5396, 74167, 15);
			}
			return bit;
		}

		public static string GetLiteral5397()
		{
			string bit = Cache[5397];
			if (bit == null)
			{
				bit = DecodeAndCache(5397, 74182, 15);
			}
			return bit;
		}

		public static string GetLiteral5398()
		{
			string bit = Cache[5398];
			if (bit == null)
			{
				bit = DecodeAndCache(5398, 74197, 15);
			}
			return bit;
		}

		public static string GetLiteral5399()
		{
			string bit = Cache[5399];
			if (bit == null)
			{
				bit = DecodeAndCache(5399, 74212, 15);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5400 starts at 74212 + 15 = 74227, ending the run of fifteens, and its third number
		/// is 23.
		/// </summary>
		public static string GetLiteral5400()
		{
			string bit = Cache[5400];
			if (bit == null)
			{
				bit = DecodeAndCache(5400, 74227, 23);
			}
			return bit;
		}

		public static string GetLiteral5401()
		{
			string bit = Cache[5401];
			if (bit == null)
			{
				bit = DecodeAndCache(5401, 74250, 17);
			}
			return bit;
		}

		public static string GetLiteral5402()
		{
			string bit = Cache[5402];
			if (bit == null)
			{
				bit = DecodeAndCache(5402, 74267, 11);
			}
			return bit;
		}

		public static string GetLiteral5403()
		{
			string bit = Cache[5403];
			if (bit == null)
			{
				bit = DecodeAndCache(5403, 74278, 17);
			}
			return bit;
		}

		public static string GetLiteral5404()
		{
			string bit = Cache[5404];
			if (bit == null)
			{
				bit = DecodeAndCache(5404, 74295, 13);
			}
			return bit;
		}

		public static string GetLiteral5405()
		{
			string bit = Cache[5405];
			if (bit == null)
			{
				bit = DecodeAndCache(5405, 74308, 20);
			}
			return bit;
		}

		public static string GetLiteral5406()
		{
			string bit = Cache[5406];
			if (bit == null)
			{
				bit = DecodeAndCache(5406, 74328, 18);
			}
			return bit;
		}

		public static string GetLiteral5407()
		{
			string bit = Cache[5407];
			if (bit == null)
			{
				bit = DecodeAndCache(5407, 74346, 19);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5408 starts at 74365 with 36, so slot 5409 begins at 74401.
		/// </summary>
		public static string GetLiteral5408()
		{
			string bit = Cache[5408];
			if (bit == null)
			{
				bit = DecodeAndCache(5408, 74365, 36);
			}
			return bit;
		}

		public static string GetLiteral5409()
		{
			string bit = Cache[5409];
			if (bit == null)
			{
				bit = DecodeAndCache(5409, 74401, 21);
			}
			return bit;
		}

		public static string GetLiteral5410()
		{
			string bit = Cache[5410];
			if (bit == null)
			{
				bit = DecodeAndCache(5410, 74422, 19);
			}
			return bit;
		}

		public static string GetLiteral5411()
		{
			string bit = Cache[5411];
			if (bit == null)
			{
				bit = DecodeAndCache(5411, 74441, 22);
			}
			return bit;
		}

		public static string GetLiteral5412()
		{
			string bit = Cache[5412];
			if (bit == null)
			{
				bit = DecodeAndCache(5412, 74463, 20);
			}
			return bit;
		}

		public static string GetLiteral5413()
		{
			string bit = Cache[5413];
			if (bit == null)
			{
				bit = DecodeAndCache(5413, 74483, 20);
			}
			return bit;
		}

		public static string GetLiteral5414()
		{
			string bit = Cache[5414];
			if (bit == null)
			{
				bit = DecodeAndCache(5414, 74503, 26);
			}
			return bit;
		}

		public static string GetLiteral5415()
		{
			string bit = Cache[5415];
			if (bit == null)
			{
				bit = DecodeAndCache(5415, 74529, 12);
			}
			return bit;
		}

		public static string GetLiteral5416()
		{
			string bit = Cache[5416];
			if (bit == null)
			{
				bit = DecodeAndCache(5416, 74541, 24);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5417 starts at 74565 with 30, giving 74595. Slot 5419 also passes 30, from 74619 to
		/// 74649.
		/// </summary>
		public static string GetLiteral5417()
		{
			string bit = Cache[5417];
			if (bit == null)
			{
				bit = DecodeAndCache(5417, 74565, 30);
			}
			return bit;
		}

		public static string GetLiteral5418()
		{
			string bit = Cache[5418];
			if (bit == null)
			{
				bit = DecodeAndCache(5418, 74595, 24);
			}
			return bit;
		}

		public static string GetLiteral5419()
		{
			string bit = Cache[5419];
			if (bit == null)
			{
				bit = DecodeAndCache(5419, 74619, 30);
			}
			return bit;
		}

		public static string GetLiteral5420()
		{
			string bit = Cache[5420];
			if (bit == null)
			{
				bit = DecodeAndCache(5420, 74649, 7);
			}
			return bit;
		}

		public static string GetLiteral5421()
		{
			string bit = Cache[5421];
			if (bit == null)
			{
				bit = DecodeAndCache(5421, 74656, 21);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5422 starts at 74677 with 38, so slot 5423 begins at 74715. Slot 5428 also passes
		/// 38, from 74831.
		/// </summary>
		public static string GetLiteral5422()
		{
			string bit = Cache[5422];
			if (bit == null)
			{
				bit = DecodeAndCache(5422, 74677, 38);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5423 starts at 74715 with 5, one of the few single-digit third numbers, and slot
		/// 5424 follows at 74720.
		/// </summary>
		public static string GetLiteral5423()
		{
			string bit = Cache[5423];
			if (bit == null)
			{
				bit = DecodeAndCache(5423, 74715, 5);
			}
			return bit;
		}

		public static string GetLiteral5424()
		{
			string bit = Cache[5424];
			if (bit == null)
			{
				bit = DecodeAndCache(5424, 74720, 28);
			}
			return bit;
		}

		public static string GetLiteral5425()
		{
			string bit = Cache[5425];
			if (bit == null)
			{
				bit = DecodeAndCache(5425, 74748, 27);
			}
			return bit;
		}

		public static string GetLiteral5426()
		{
			string bit = Cache[5426];
			if (bit == null)
			{
				bit = DecodeAndCache(5426, 74775, 21);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5427 starts at 74796 with 35, giving 74831 for slot 5428.
		/// </summary>
		public static string GetLiteral5427()
		{
			string bit = Cache[5427];
			if (bit == null)
			{
				bit = DecodeAndCache(5427, 74796, 35);
			}
			return bit;
		}

		public static string GetLiteral5428()
		{
			string bit = Cache[5428];
			if (bit == null)
			{
				bit = DecodeAndCache(5428, 74831, 38);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5429 passes 92, the largest third number of all 200 accessors. GetLiteral5430
		/// therefore starts at 74869 + 92 = 74961.
		/// </summary>
		public static string GetLiteral5429()
		{
			string bit = Cache[5429];
			if (bit == null)
			{
				bit = DecodeAndCache(5429, 74869, 92);
			}
			return bit;
		}

		public static string GetLiteral5430()
		{
			string bit = Cache[5430];
			if (bit == null)
			{
				bit = DecodeAndCache(5430, 74961, 16);
			}
			return bit;
		}

		public static string GetLiteral5431()
		{
			string bit = Cache[5431];
			if (bit == null)
			{
				bit = DecodeAndCache(5431, 74977, 17);
			}
			return bit;
		}

		public static string GetLiteral5432()
		{
			string bit = Cache[5432];
			if (bit == null)
			{
				bit = DecodeAndCache(5432, 74994, 19);
			}
			return bit;
		}

		public static string GetLiteral5433()
		{
			string bit = Cache[5433];
			if (bit == null)
			{
				bit = DecodeAndCache(5433, 75013, 13);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5434 starts at 75026 with 37, so slot 5435 begins at 75063.
		/// </summary>
		public static string GetLiteral5434()
		{
			string bit = Cache[5434];
			if (bit == null)
			{
				bit = DecodeAndCache(5434, 75026, 37);
			}
			return bit;
		}

		public static string GetLiteral5435()
		{
			string bit = Cache[5435];
			if (bit == null)
			{
				bit = DecodeAndCache(5435, 75063, 17);
			}
			return bit;
		}

		public static string GetLiteral5436()
		{
			string bit = Cache[5436];
			if (bit == null)
			{
				bit = DecodeAndCache(5436, 75080, 18);
			}
			return bit;
		}

		public static string GetLiteral5437()
		{
			string bit = Cache[5437];
			if (bit == null)
			{
				bit = DecodeAndCache(5437, 75098, 25);
			}
			return bit;
		}

		public static string GetLiteral5438()
		{
			string bit = Cache[5438];
			if (bit == null)
			{
				bit = DecodeAndCache(5438, 75123, 28);
			}
			return bit;
		}

		/// <summary>
		/// Slots 5439 through 5444 pass 26 each, so their second numbers are 75151, 75177, 75203,
		/// 75229, 75255 and 75281.
		/// </summary>
		public static string GetLiteral5439()
		{
			string bit = Cache[5439];
			if (bit == null)
			{
				bit = DecodeAndCache(5439, 75151, 26);
			}
			return bit;
		}

		public static string GetLiteral5440()
		{
			string bit = Cache[5440];
			if (bit == null)
			{
				bit = DecodeAndCache(5440, 75177, 26);
			}
			return bit;
		}

		public static string GetLiteral5441()
		{
			string bit = Cache[5441];
			if (bit == null)
			{
				bit = DecodeAndCache(5441, 75203, 26);
			}
			return bit;
		}

		public static string GetLiteral5442()
		{
			string bit = Cache[5442];
			if (bit == null)
			{
				bit = DecodeAndCache(5442, 75229, 26);
			}
			return bit;
		}

		public static string GetLiteral5443()
		{
			string bit = Cache[5443];
			if (bit == null)
			{
				bit = DecodeAndCache(5443, 75255, 26);
			}
			return bit;
		}

		public static string GetLiteral5444()
		{
			string bit = Cache[5444];
			if (bit == null)
			{
				bit = DecodeAndCache(5444, 75281, 26);
			}
			return bit;
		}

		/// <summary>
		/// Slots 5445 through 5449 pass 29 each, running from 75307 to 75423. GetLiteral5450 then
		/// picks up at 75423 + 29 = 75452.
		/// </summary>
		public static string GetLiteral5445()
		{
			string bit = Cache[5445];
			if (bit == null)
			{
				bit = DecodeAndCache(5445, 75307, 29);
			}
			return bit;
		}

		public static string GetLiteral5446()
		{
			string bit = Cache[5446];
			if (bit == null)
			{
				bit = DecodeAndCache(5446, 75336, 29);
			}
			return bit;
		}

		public static string GetLiteral5447()
		{
			string bit = Cache[5447];
			if (bit == null)
			{
				bit = DecodeAndCache(5447, 75365, 29);
			}
			return bit;
		}

		public static string GetLiteral5448()
		{
			string bit = Cache[5448];
			if (bit == null)
			{
				bit = DecodeAndCache(5448, 75394, 29);
			}
			return bit;
		}

		public static string GetLiteral5449()
		{
			string bit = Cache[5449];
			if (bit == null)
			{
				bit = DecodeAndCache(5449, 75423, 29);
			}
			return bit;
		}

		public static string GetLiteral5450()
		{
			string bit = Cache[5450];
			if (bit == null)
			{
				bit = DecodeAndCache(5450, 75452, 16);
			}
			return bit;
		}

		public static string GetLiteral5451()
		{
			string bit = Cache[5451];
			if (bit == null)
			{
				bit = DecodeAndCache(5451, 75468, 18);
			}
			return bit;
		}

		public static string GetLiteral5452()
		{
			string bit = Cache[5452];
			if (bit == null)
			{
				bit = DecodeAndCache(5452, 75486, 16);
			}
			return bit;
		}

		public static string GetLiteral5453()
		{
			string bit = Cache[5453];
			if (bit == null)
			{
				bit = DecodeAndCache(5453, 75502, 17);
			}
			return bit;
		}

		public static string GetLiteral5454()
		{
			string bit = Cache[5454];
			if (bit == null)
			{
				bit = DecodeAndCache(5454, 75519, 15);
			}
			return bit;
		}

		public static string GetLiteral5455()
		{
			string bit = Cache[5455];
			if (bit == null)
			{
				bit = DecodeAndCache(5455, 75534, 12);
			}
			return bit;
		}

		public static string GetLiteral5456()
		{
			string bit = Cache[5456];
			if (bit == null)
			{
				bit = DecodeAndCache(5456, 75546, 17);
			}
			return bit;
		}

		public static string GetLiteral5457()
		{
			string bit = Cache[5457];
			if (bit == null)
			{
				bit = DecodeAndCache(5457, 75563, 15);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5458 starts at 75578 with 9, so slot 5459 begins at 75587.
		/// </summary>
		public static string GetLiteral5458()
		{
			string bit = Cache[5458];
			if (bit == null)
			{
				bit = DecodeAndCache(5458, 75578, 9);
			}
			return bit;
		}

		public static string GetLiteral5459()
		{
			string bit = Cache[5459];
			if (bit == null)
			{
				bit = DecodeAndCache(5459, 75587, 27);
			}
			return bit;
		}

		/// <summary>
		/// Slot 5460 starts at 75587 + 27 = 75614 and passes 44, the largest third number after
		/// slot 5429's 92 and slot 5383's 69.
		/// </summary>
		public static string GetLiteral5460()
		{
			string bit = Cache[5460];
			if (bit == null)
			{
				bit = DecodeAndCache(5460, 75614, 44);
			}
			return bit;
		}

		public static string GetLiteral5461()
		{
			string bit = Cache[5461];
			if (bit == null)
			{
				bit = DecodeAndCache(5461, 75658, 17);
			}
			return bit;
		}

		public static string GetLiteral5462()
		{
			string bit = Cache[5462];
			if (bit == null)
			{
				bit = DecodeAndCache(5462, 75675, 22);
			}
			return bit;
		}

		/// <summary>
		/// This is the last accessor. 75675 + 22 = 75697 is its second number, and 75697 + 23 =
		/// 75720 is the end of the span covered by slots 5264 to 5463.
		/// </summary>
		public static string GetLiteral5463()
		{
			// This is the highest slot read here, so Cache has to accept index 5463.
			string bit = Cache[5463];
			if (bit == null)
			{
				// As in every accessor above, the first argument matches the index read from
				// Cache, so the slot that is looked up and the slot that is decoded are the same.
				bit = DecodeAndCache(5463, 75697, 23);
			}
			return bit;
		}

	}
}
