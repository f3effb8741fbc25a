/*
 * Returns strings by numeric id through one static accessor per id. Each accessor checks a shared
 * Cache slot first and calls DecodeAndCache only when that slot is null. Each accessor's number
 * appears three times: as its name suffix, as the Cache index, and as the first DecodeAndCache
 * argument, and these agree in every method here. Across consecutive ids, each call's second
 * argument equals the previous call's second argument plus the previous third argument, running
 * from 15095 for id 1040 to 16860 for id 1241. No accessor depends on another, so they can be
 * called in any order.
 */
namespace Localization
{

	internal partial class StringTable
    {
		/// <summary>
		/// Reads slot 1040 and, if it is null, gets the text from DecodeAndCache with 1040, 15095
		/// and 4. Every later accessor repeats this shape with only its three numbers changed, so a
		/// new entry copies it and uses its own id in both the index and the first argument.
		/// </summary>
		public static string LoadString1040()
		{
			// The index read here and the first argument passed below are both 1040; keeping them
			// equal ties the cached path and the call path to the same id.
			string text = Cache[1040];
			// A null slot is the only condition that leads to DecodeAndCache; any non-null value
			// in the slot is returned as it is, with no call made.
			if (text == null)
			{
				// The call's own result is returned rather than a re-read of Cache, so the method
				// has a value even if the slot stays unchanged. A null result is passed back, and
				// each later call takes this branch again. 15095 plus 4 gives 15099, the second
				// argument of LoadString1041.
				text = DecodeAndCache(1040, 15095, 4);
			}
			// Returns either the cached entry or the fresh result. No lock surrounds the check, so
			// concurrent first calls can each reach DecodeAndCache and each return its own call's
			// result.
			return text;
		}

		public static string LoadString1041()
		{
			string text = Cache[1041];
			if (text == null)
			{
				// A third argument of 1, the smallest here, still moves the next second argument
				// on by one: 15099 plus 1 gives 15100 for id 1042.
				text = DecodeAndCache(1041, 15099, 1);
			}
			return text;
		}

		public static string LoadString1042()
		{
			string text = Cache[1042];
			if (text == null)
			{
				// 15100 plus 10 gives 15110, the second argument of id 1043.
				text = DecodeAndCache(1042, 15100, 10);
			}
			return text;
		}

		public static string LoadString1043()
		{
			string text = Cache[1043];
			if (text == null)
			{
				// 15110 plus 9 gives 15119, which LoadString1044 passes as its second argument.
				text = DecodeAndCache(1043, 15110, 9);
			}
			return text;
		}

		public static string LoadString1044()
		{
			string text = Cache[1044];
			if (text == null)
			{
				// 15119 plus 11 gives 15130 for id 1045.
				text = DecodeAndCache(1044, 15119, 11);
			}
			return text;
		}

		public static string LoadString1045()
		{
			string text = Cache[1045];
			if (text == null)
			{
				// 15130 plus 12 gives 15142 for id 1046; each step's third argument alone sets how
				// far the next second argument moves.
				text = DecodeAndCache(1045, 15130, 12);
			}
			return text;
		}

		public static string LoadString1046()
		{
			string text = Cache[1046];
			if (text == null)
			{
				// 15142 plus 10 gives 15152 for id 1047.
				text = DecodeAndCache(1046, 15142, 10);
			}
			return text;
		}

		public static string LoadString1047()
		{
			string text = Cache[1047];
			if (text == null)
			{
				// 15152 plus 11 gives 15163, the second argument of id 1048.
				text = DecodeAndCache(1047, 15152, 11);
			}
			return text;
		}

		public static string LoadString1048()
		{
			string text = Cache[1048];
			if (text == null)
			{
				// 15163 plus 9 gives 15172 for id 1049.
				text = DecodeAndCache(1048, 15163, 9);
			}
			return text;
		}

		public static string LoadString1049()
		{
			string text = Cache[1049];
			if (text == null)
			{
				// 15172 plus 11 gives 15183 for id 1050.
				text = DecodeAndCache(1049, 15172, 11);
			}
			return text;
		}

		public static string LoadString1050()
		{
			string text = Cache[1050];
			if (text == null)
			{
				// 15183 plus 9 gives 15192 for id 1051.
				text = DecodeAndCache(1050, 15183, 9);
			}
			return text;
		}

		public static string LoadString1051()
		{
			string text = Cache[1051];
			if (text == null)
			{
				// 15192 plus 8 gives 15200, the second argument of id 1052.
				text = DecodeAndCache(1051, 15192, 8);
			}
			return text;
		}

		public static string LoadString1052()
		{
			string text = Cache[1052];
			if (text == null)
			{
				// 15200 plus 4 gives 15204 for id 1053.
				text = DecodeAndCache(1052, 15200, 4);
			}
			return text;
		}

		public static string LoadString1053()
		{
			string text = Cache[1053];
			if (text == null)
			{
				// 17 is among the largest third arguments so far; 15204 plus 17 gives 15221 for id
				// 1054.
				text = DecodeAndCache(1053, 15204, 17);
			}
			return text;
		}

		public static string LoadString1054()
		{
			string text = Cache[1054];
			if (text == null)
			{
				// 15221 plus 7 gives 15228 for id 1055.
				text = DecodeAndCache(1054, 15221, 7);
			}
			return text;
		}

		public static string LoadString1055()
		{
			string text = Cache[1055];
			if (text == null)
			{
				// Another third argument of 1: 15228 plus 1 gives 15229 for id 1056.
				text = DecodeAndCache(1055, 15228, 1);
			}
			return text;
		}

		public static string LoadString1056()
		{
			string text = Cache[1056];
			if (text == null)
			{
				// 15229 plus 9 gives 15238 for id 1057.
				text = DecodeAndCache(1056, 15229, 9);
			}
			return text;
		}

		public static string LoadString1057()
		{
			string text = Cache[1057];
			if (text == null)
			{
				// 15238 plus 11 gives 15249 for id 1058.
				text = DecodeAndCache(1057, 15238, 11);
			}
			return text;
		}

		public static string LoadString1058()
		{
			string text = Cache[1058];
			if (text == null)
			{
				// 15249 plus 14 gives 15263 for id 1059.
				text = DecodeAndCache(1058, 15249, 14);
			}
			return text;
		}

		public static string LoadString1059()
		{
			string text = Cache[1059];
			if (text == null)
			{
				// 15263 plus 13 gives 15276, passed by LoadString1060.
				text = DecodeAndCache(1059, 15263, 13);
			}
			return text;
		}

		public static string LoadString1060()
		{
			string text = Cache[1060];
			if (text == null)
			{
				// 15276 plus 9 gives 15285 for id 1061.
				text = DecodeAndCache(1060, 15276, 9);
			}
			return text;
		}

		public static string LoadString1061()
		{
			string text = Cache[1061];
			if (text == null)
			{
				// 15285 plus 2 gives 15287 for id 1062.
				text = DecodeAndCache(1061, 15285, 2);
			}
			return text;
		}

		public static string LoadString1062()
		{
			string text = Cache[1062];
			if (text == null)
			{
				text = DecodeAndCache(1062, 15287, 10);
			}
			return text;
		}

		public static string LoadString1063()
		{
			string text = Cache[1063];
			if (text == null)
			{
				// 15297 plus 8 gives 15305 for id 1064.
				text = DecodeAndCache(1063, 15297, 8);
			}
			return text;
		}

		public static string LoadString1064()
		{
			string text = Cache[1064];
			if (text == null)
			{
				text = DecodeAndCache(1064, 15305, 6);
			}
			return text;
		}

		public static string LoadString1065()
		{
			string text = Cache[1065];
			if (text == null)
			{
				// 15311 plus 11 gives 15322 for id 1066, whose third argument of 17 then carries
				// the sequence to 15339.
				text = DecodeAndCache(1065, 15311, 11);
			}
			return text;
		}

		public static string LoadString1066()
		{
			string text = Cache[1066];
			if (text == null)
			{
				text = DecodeAndCache(1066, 15322, 17);
			}
			return text;
		}

		public static string LoadString1067()
		{
			string text = Cache[1067];
			if (text == null)
			{
				// 15339 plus 9 gives 15348 for id 1068.
				text = DecodeAndCache(1067, 15339, 9);
			}
			return text;
		}

		public static string LoadString1068()
		{
			string text = Cache[1068];
			if (text == null)
			{
				text = DecodeAndCache(1068, 15348, 14);
			}
			return text;
		}

		public static string LoadString1069()
		{
			string text = Cache[1069];
			if (text == null)
			{
				// 15362 plus 2 gives 15364 for id 1070.
				text = DecodeAndCache(1069, 15362, 2);
			}
			return text;
		}

		public static string LoadString1070()
		{
			string text = Cache[1070];
			if (text == null)
			{
				text = DecodeAndCache(1070, 15364, 11);
			}
			return text;
		}

		public static string LoadString1071()
		{
			string text = Cache[1071];
			if (text == null)
			{
				// 15375 plus 9 gives 15384 for id 1072, which also uses 9 and so reaches 15393.
				text = DecodeAndCache(1071, 15375, 9);
			}
			return text;
		}

		public static string LoadString1072()
		{
			string text = Cache[1072];
			if (text == null)
			{
				text = DecodeAndCache(1072, 15384, 9);
			}
			return text;
		}

		public static string LoadString1073()
		{
			string text = Cache[1073];
			if (text == null)
			{
				// 15393 plus 5 gives 15398 for id 1074.
				text = DecodeAndCache(1073, 15393, 5);
			}
			return text;
		}

		public static string LoadString1074()
		{
			string text = Cache[1074];
			if (text == null)
			{
				text = DecodeAndCache(1074, 15398, 12);
			}
			return text;
		}

		public static string LoadString1075()
		{
			string text = Cache[1075];
			if (text == null)
			{
				// 15410 plus 14 gives 15424 for id 1076.
				text = DecodeAndCache(1075, 15410, 14);
			}
			return text;
		}

		public static string LoadString1076()
		{
			string text = Cache[1076];
			if (text == null)
			{
				text = DecodeAndCache(1076, 15424, 9);
			}
			return text;
		}

		public static string LoadString1077()
		{
			string text = Cache[1077];
			if (text == null)
			{
				// 15433 plus 10 gives 15443 for id 1078.
				text = DecodeAndCache(1077, 15433, 10);
			}
			return text;
		}

		public static string LoadString1078()
		{
			string text = Cache[1078];
			if (text == null)
			{
				// Ids 1078 to 1086 use third arguments between 18 and 23, so second arguments
				// climb faster here: 15443 plus 20 gives 15463.
				text = DecodeAndCache(1078, 15443, 20);
			}
			return text;
		}

		public static string LoadString1079()
		{
			string text = Cache[1079];
			if (text == null)
			{
				// 23 is the largest third argument in this class: 15463 plus 23 gives 15486 for id
				// 1080.
				text = DecodeAndCache(1079, 15463, 23);
			}
			return text;
		}

		public static string LoadString1080()
		{
			string text = Cache[1080];
			if (text == null)
			{
				text = DecodeAndCache(1080, 15486, 22);
			}
			return text;
		}

		public static string LoadString1081()
		{
			string text = Cache[1081];
			if (text == null)
			{
				// 15508 plus 18 gives 15526, and id 1082 repeats 18 to reach 15544.
				text = DecodeAndCache(1081, 15508, 18);
			}
			return text;
		}

		public static string LoadString1082()
		{
			string text = Cache[1082];
			if (text == null)
			{
				text = DecodeAndCache(1082, 15526, 18);
			}
			return text;
		}

		public static string LoadString1083()
		{
			string text = Cache[1083];
			if (text == null)
			{
				text = DecodeAndCache(1083, 15544, 21);
			}
			return text;
		}

		public static string LoadString1084()
		{
			string text = Cache[1084];
			if (text == null)
			{
				// 15565 plus 21 gives 15586 for id 1085.
				text = DecodeAndCache(1084, 15565, 21);
			}
			return text;
		}

		public static string LoadString1085()
		{
			string text = Cache[1085];
			if (text == null)
			{
				text = DecodeAndCache(1085, 15586, 20);
			}
			return text;
		}

		public static string LoadString1086()
		{
			string text = Cache[1086];
			if (text == null)
			{
				// 15606 plus 20 gives 15626, after which ids 1087 to 1089 each use 7.
				text = DecodeAndCache(1086, 15606, 20);
			}
			return text;
		}

		public static string LoadString1087()
		{
			string text = Cache[1087];
			if (text == null)
			{
				text = DecodeAndCache(1087, 15626, 7);
			}
			return text;
		}

		public static string LoadString1088()
		{
			string text = Cache[1088];
			if (text == null)
			{
				text = DecodeAndCache(1088, 15633, 7);
			}
			return text;
		}

		public static string LoadString1089()
		{
			string text = Cache[1089];
			if (text == null)
			{
				// Three steps of 7 from 15626 give 15633, then 15640, then 15647 here.
				text = DecodeAndCache(1089, 15640, 7);
			}
			return text;
		}

		public static string LoadString1090()
		{
			string text = Cache[1090];
			if (text == null)
			{
				text = DecodeAndCache(1090, 15647, 6);
			}
			return text;
		}

		public static string LoadString1091()
		{
			string text = Cache[1091];
			if (text == null)
			{
				// Ids 1091 to 1096 all use a third argument of 2, so their second arguments rise
				// by two each, from 15653 up to 15663.
				text = DecodeAndCache(1091, 15653, 2);
			}
			return text;
		}

		public static string LoadString1092()
		{
			string text = Cache[1092];
			if (text == null)
			{
				text = DecodeAndCache(1092, 15655, 2);
			}
			return text;
		}

		public static string LoadString1093()
		{
			string text = Cache[1093];
			if (text == null)
			{
				text = DecodeAndCache(1093, 15657, 2);
			}
			return text;
		}

		public static string LoadString1094()
		{
			string text = Cache[1094];
			if (text == null)
			{
				text = DecodeAndCache(1094, 15659, 2);
			}
			return text;
		}

		public static string LoadString1095()
		{
			string text = Cache[1095];
			if (text == null)
			{
				// 15661 plus 2 gives 15663 for id 1096, the last of the run of twos.
				text = DecodeAndCache(1095, 15661, 2);
			}
			return text;
		}

		public static string LoadString1096()
		{
			string text = Cache[1096];
			if (text == null)
			{
				text = DecodeAndCache(1096, 15663, 2);
			}
			return text;
		}

		public static string LoadString1097()
		{
			string text = Cache[1097];
			if (text == null)
			{
				// After the run of twos, 15665 plus 16 gives 15681 for id 1098.
				text = DecodeAndCache(1097, 15665, 16);
			}
			return text;
		}

		public static string LoadString1098()
		{
			string text = Cache[1098];
			if (text == null)
			{
				text = DecodeAndCache(1098, 15681, 4);
			}
			return text;
		}

		public static string LoadString1099()
		{
			string text = Cache[1099];
			if (text == null)
			{
				// 15685 plus 5 gives 15690 for id 1100.
				text = DecodeAndCache(1099, 15685, 5);
			}
			return text;
		}

		public static string LoadString1100()
		{
			string text = Cache[1100];
			if (text == null)
			{
				text = DecodeAndCache(1100, 15690, 7);
			}
			return text;
		}

		public static string LoadString1101()
		{
			string text = Cache[1101];
			if (text == null)
			{
				// 15697 plus 8 gives 15705 for id 1102.
				text = DecodeAndCache(1101, 15697, 8);
			}
			return text;
		}

		public static string LoadString1102()
		{
			string text = Cache[1102];
			if (text == null)
			{
				text = DecodeAndCache(1102, 15705, 7);
			}
			return text;
		}

		public static string LoadString1103()
		{
			string text = Cache[1103];
			if (text == null)
			{
				// 15712 plus 4 gives 15716 for id 1104.
				text = DecodeAndCache(1103, 15712, 4);
			}
			return text;
		}

		public static string LoadString1104()
		{
			string text = Cache[1104];
			if (text == null)
			{
				text = DecodeAndCache(1104, 15716, 2);
			}
			return text;
		}

		public static string LoadString1105()
		{
			string text = Cache[1105];
			if (text == null)
			{
				// Ids 1105 to 1108 each use 8, so 15718 advances to 15726, 15734, 15742 and then
				// 15750.
				text = DecodeAndCache(1105, 15718, 8);
			}
			return text;
		}

		public static string LoadString1106()
		{
			string text = Cache[1106];
			if (text == null)
			{
				text = DecodeAndCache(1106, 15726, 8);
			}
			return text;
		}

		public static string LoadString1107()
		{
			string text = Cache[1107];
			if (text == null)
			{
				text = DecodeAndCache(1107, 15734, 8);
			}
			return text;
		}

		public static string LoadString1108()
		{
			string text = Cache[1108];
			if (text == null)
			{
				text = DecodeAndCache(1108, 15742, 8);
			}
			return text;
		}

		public static string LoadString1109()
		{
			string text = Cache[1109];
			if (text == null)
			{
				// 15750 plus 11 gives 15761 for id 1110.
				text = DecodeAndCache(1109, 15750, 11);
			}
			return text;
		}

		public static string LoadString1110()
		{
			string text = Cache[1110];
			if (text == null)
			{
				// 15761 plus 20 gives 15781 for id 1111.
				text = DecodeAndCache(1110, 15761, 20);
			}
			return text;
		}

		public static string LoadString1111()
		{
			string text = Cache[1111];
			if (text == null)
			{
				text = DecodeAndCache(1111, 15781, 5);
			}
			return text;
		}

		public static string LoadString1112()
		{
			string text = Cache[1112];
			if (text == null)
			{
				// 15786 plus 5 gives 15791 for id 1113.
				text = DecodeAndCache(1112, 15786, 5);
			}
			return text;
		}

		public static string LoadString1113()
		{
			string text = Cache[1113];
			if (text == null)
			{
				text = DecodeAndCache(1113, 15791, 6);
			}
			return text;
		}

		public static string LoadString1114()
		{
			string text = Cache[1114];
			if (text == null)
			{
				// 15797 plus 2 gives 15799 for id 1115.
				text = DecodeAndCache(1114, 15797, 2);
			}
			return text;
		}

		public static string LoadString1115()
		{
			string text = Cache[1115];
			if (text == null)
			{
				text = DecodeAndCache(1115, 15799, 6);
			}
			return text;
		}

		public static string LoadString1116()
		{
			string text = Cache[1116];
			if (text == null)
			{
				// 15805 plus 4 gives 15809 for id 1117.
				text = DecodeAndCache(1116, 15805, 4);
			}
			return text;
		}

		public static string LoadString1117()
		{
			string text = Cache[1117];
			if (text == null)
			{
				// Ids 1117 and 1118 both use 3: the sequence goes from 15809 to 15812, then to
				// 15815.
				text = DecodeAndCache(1117, 15809, 3);
			}
			return text;
		}

		public static string LoadString1118()
		{
			string text = Cache[1118];
			if (text == null)
			{
				text = DecodeAndCache(1118, 15812, 3);
			}
			return text;
		}

		public static string LoadString1119()
		{
			string text = Cache[1119];
			if (text == null)
			{
				// 15815 plus 2 gives 15817, where a run of twelve entries with third argument 8
				// begins.
				text = DecodeAndCache(1119, 15815, 2);
			}
			return text;
		}

		public static string LoadString1120()
		{
			string text = Cache[1120];
			if (text == null)
			{
				// Ids 1120 to 1131 each use 8, so second arguments step by eight from 15817 to
				// 15905.
				text = DecodeAndCache(1120, 15817, 8);
			}
			return text;
		}

		public static string LoadString1121()
		{
			string text = Cache[1121];
			if (text == null)
			{
				text = DecodeAndCache(1121, 15825, 8);
			}
			return text;
		}

		public static string LoadString1122()
		{
			string text = Cache[1122];
			if (text == null)
			{
				text = DecodeAndCache(1122, 15833, 8);
			}
			return text;
		}

		public static string LoadString1123()
		{
			string text = Cache[1123];
			if (text == null)
			{
				text = DecodeAndCache(1123, 15841, 8);
			}
			return text;
		}

		public static string LoadString1124()
		{
			string text = Cache[1124];
			if (text == null)
			{
				text = DecodeAndCache(1124, 15849, 8);
			}
			return text;
		}

		public static string LoadString1125()
		{
			string text = Cache[1125];
			if (text == null)
			{
				// Halfway through the run: 15857 plus 8 gives 15865 for id 1126.
				text = DecodeAndCache(1125, 15857, 8);
			}
			return text;
		}

		public static string LoadString1126()
		{
			string text = Cache[1126];
			if (text == null)
			{
				text = DecodeAndCache(1126, 15865, 8);
			}
			return text;
		}

		public static string LoadString1127()
		{
			string text = Cache[1127];
			if (text == null)
			{
				text = DecodeAndCache(1127, 15873, 8);
			}
			return text;
		}

		public static string LoadString1128()
		{
			string text = Cache[1128];
			if (text == null)
			{
				text = DecodeAndCache(1128, 15881, 8);
			}
			return text;
		}

		public static string LoadString1129()
		{
			string text = Cache[1129];
			if (text == null)
			{
				text = DecodeAndCache(1129, 15889, 8);
			}
			return text;
		}

		public static string LoadString1130()
		{
			string text = Cache[1130];
			if (text == null)
			{
				text = DecodeAndCache(1130, 15897, 8);
			}
			return text;
		}

		public static string LoadString1131()
		{
			string text = Cache[1131];
			if (text == null)
			{
				// Last of the eights: 15905 plus 8 gives 15913 for id 1132.
				text = DecodeAndCache(1131, 15905, 8);
			}
			return text;
		}

		public static string LoadString1132()
		{
			string text = Cache[1132];
			if (text == null)
			{
				text = DecodeAndCache(1132, 15913, 4);
			}
			return text;
		}

		public static string LoadString1133()
		{
			string text = Cache[1133];
			if (text == null)
			{
				// Ids 1133 and 1134 both use 13: the sequence goes from 15917 to 15930, then to
				// 15943.
				text = DecodeAndCache(1133, 15917, 13);
			}
			return text;
		}

		public static string LoadString1134()
		{
			string text = Cache[1134];
			if (text == null)
			{
				text = DecodeAndCache(1134, 15930, 13);
			}
			return text;
		}

		public static string LoadString1135()
		{
			string text = Cache[1135];
			if (text == null)
			{
				// 15943 plus 9 gives 15952 for id 1136.
				text = DecodeAndCache(1135, 15943, 9);
			}
			return text;
		}

		public static string LoadString1136()
		{
			string text = Cache[1136];
			if (text == null)
			{
				text = DecodeAndCache(1136, 15952, 8);
			}
			return text;
		}

		public static string LoadString1137()
		{
			string text = Cache[1137];
			if (text == null)
			{
				// 15960 plus 9 gives 15969 for id 1138.
				text = DecodeAndCache(1137, 15960, 9);
			}
			return text;
		}

		public static string LoadString1138()
		{
			string text = Cache[1138];
			if (text == null)
			{
				text = DecodeAndCache(1138, 15969, 8);
			}
			return text;
		}

		public static string LoadString1139()
		{
			string text = Cache[1139];
			if (text == null)
			{
				// 15977 plus 10 gives 15987 for id 1140.
				text = DecodeAndCache(1139, 15977, 10);
			}
			return text;
		}

		public static string LoadString1140()
		{
			string text = Cache[1140];
			if (text == null)
			{
				text = DecodeAndCache(1140, 15987, 9);
			}
			return text;
		}

		public static string LoadString1141()
		{
			string text = Cache[1141];
			if (text == null)
			{
				// 15996 plus 11 gives 16007 for id 1142.
				text = DecodeAndCache(1141, 15996, 11);
			}
			return text;
		}

		public static string LoadString1142()
		{
			string text = Cache[1142];
			if (text == null)
			{
				text = DecodeAndCache(1142, 16007, 6);
			}
			return text;
		}

		public static string LoadString1143()
		{
			string text = Cache[1143];
			if (text == null)
			{
				// 16013 plus 13 gives 16026 for id 1144.
				text = DecodeAndCache(1143, 16013, 13);
			}
			return text;
		}

		public static string LoadString1144()
		{
			string text = Cache[1144];
			if (text == null)
			{
				text = DecodeAndCache(1144, 16026, 9);
			}
			return text;
		}

		public static string LoadString1145()
		{
			string text = Cache[1145];
			if (text == null)
			{
				// 16035 plus 7 gives 16042 for id 1146.
				text = DecodeAndCache(1145, 16035, 7);
			}
			return text;
		}

		public static string LoadString1146()
		{
			string text = Cache[1146];
			if (text == null)
			{
				text = DecodeAndCache(1146, 16042, 6);
			}
			return text;
		}

		public static string LoadString1147()
		{
			string text = Cache[1147];
			if (text == null)
			{
				// 16048 plus 4 gives 16052 for id 1148.
				text = DecodeAndCache(1147, 16048, 4);
			}
			return text;
		}

		public static string LoadString1148()
		{
			string text = Cache[1148];
			if (text == null)
			{
				text = DecodeAndCache(1148, 16052, 11);
			}
			return text;
		}

		public static string LoadString1149()
		{
			string text = Cache[1149];
			if (text == null)
			{
				// 16063 plus 8 gives 16071 for id 1150.
				text = DecodeAndCache(1149, 16063, 8);
			}
			return text;
		}

		public static string LoadString1150()
		{
			string text = Cache[1150];
			if (text == null)
			{
				text = DecodeAndCache(1150, 16071, 7);
			}
			return text;
		}

		public static string LoadString1151()
		{
			string text = Cache[1151];
			if (text == null)
			{
				// 16078 plus 4 gives 16082 for id 1152.
				text = DecodeAndCache(1151, 16078, 4);
			}
			return text;
		}

		public static string LoadString1152()
		{
			string text = Cache[1152];
			if (text == null)
			{
				text = DecodeAndCache(1152, 16082, 12);
			}
			return text;
		}

		public static string LoadString1153()
		{
			string text = Cache[1153];
			if (text == null)
			{
				text = DecodeAndCache(1153, 16094, 7);
			}
			return text;
		}

		public static string LoadString1154()
		{
			string text = Cache[1154];
			if (text == null)
			{
				// 16101 plus 15 gives 16116 for id 1155.
				text = DecodeAndCache(1154, 16101, 15);
			}
			return text;
		}

		public static string LoadString1155()
		{
			string text = Cache[1155];
			if (text == null)
			{
				text = DecodeAndCache(1155, 16116, 10);
			}
			return text;
		}

		public static string LoadString1156()
		{
			string text = Cache[1156];
			if (text == null)
			{
				// 16126 plus 9 gives 16135 for id 1157.
				text = DecodeAndCache(1156, 16126, 9);
			}
			return text;
		}

		public static string LoadString1157()
		{
			string text = Cache[1157];
			if (text == null)
			{
				text = DecodeAndCache(1157, 16135, 11);
			}
			return text;
		}

		public static string LoadString1158()
		{
			string text = Cache[1158];
			if (text == null)
			{
				// 16146 plus 11 gives 16157 for id 1159, which then adds 15 to reach 16172.
				text = DecodeAndCache(1158, 16146, 11);
			}
			return text;
		}

		public static string LoadString1159()
		{
			string text = Cache[1159];
			if (text == null)
			{
				text = DecodeAndCache(1159, 16157, 15);
			}
			return text;
		}

		public static string LoadString1160()
		{
			string text = Cache[1160];
			if (text == null)
			{
				// 16172 plus 4 gives 16176 for id 1161.
				text = DecodeAndCache(1160, 16172, 4);
			}
			return text;
		}

		public static string LoadString1161()
		{
			string text = Cache[1161];
			if (text == null)
			{
				text = DecodeAndCache(1161, 16176, 11);
			}
			return text;
		}

		public static string LoadString1162()
		{
			string text = Cache[1162];
			if (text == null)
			{
				// 16187 plus 9 gives 16196 for id 1163.
				text = DecodeAndCache(1162, 16187, 9);
			}
			return text;
		}

		public static string LoadString1163()
		{
			string text = Cache[1163];
			if (text == null)
			{
				text = DecodeAndCache(1163, 16196, 10);
			}
			return text;
		}

		public static string LoadString1164()
		{
			string text = Cache[1164];
			if (text == null)
			{
				// 16206 plus 3 gives 16209 for id 1165.
				text = DecodeAndCache(1164, 16206, 3);
			}
			return text;
		}

		public static string LoadString1165()
		{
			string text = Cache[1165];
			if (text == null)
			{
				text = DecodeAndCache(1165, 16209, 4);
			}
			return text;
		}

		public static string LoadString1166()
		{
			string text = Cache[1166];
			if (text == null)
			{
				// 16213 plus 7 gives 16220 for id 1167.
				text = DecodeAndCache(1166, 16213, 7);
			}
			return text;
		}

		public static string LoadString1167()
		{
			string text = Cache[1167];
			if (text == null)
			{
				text = DecodeAndCache(1167, 16220, 6);
			}
			return text;
		}

		public static string LoadString1168()
		{
			string text = Cache[1168];
			if (text == null)
			{
				// 16226 plus 14 gives 16240 for id 1169.
				text = DecodeAndCache(1168, 16226, 14);
			}
			return text;
		}

		public static string LoadString1169()
		{
			string text = Cache[1169];
			if (text == null)
			{
				text = DecodeAndCache(1169, 16240, 10);
			}
			return text;
		}

		public static string LoadString1170()
		{
			string text = Cache[1170];
			if (text == null)
			{
				// 16250 plus 13 gives 16263 for id 1171.
				text = DecodeAndCache(1170, 16250, 13);
			}
			return text;
		}

		public static string LoadString1171()
		{
			string text = Cache[1171];
			if (text == null)
			{
				text = DecodeAndCache(1171, 16263, 8);
			}
			return text;
		}

		public static string LoadString1172()
		{
			string text = Cache[1172];
			if (text == null)
			{
				// 16271 plus 20 gives 16291 for id 1173.
				text = DecodeAndCache(1172, 16271, 20);
			}
			return text;
		}

		public static string LoadString1173()
		{
			string text = Cache[1173];
			if (text == null)
			{
				text = DecodeAndCache(1173, 16291, 6);
			}
			return text;
		}

		public static string LoadString1174()
		{
			string text = Cache[1174];
			if (text == null)
			{
				// 16297 plus 10 gives 16307 for id 1175.
				text = DecodeAndCache(1174, 16297, 10);
			}
			return text;
		}

		public static string LoadString1175()
		{
			string text = Cache[1175];
			if (text == null)
			{
				text = DecodeAndCache(1175, 16307, 8);
			}
			return text;
		}

		public static string LoadString1176()
		{
			string text = Cache[1176];
			if (text == null)
			{
				// 16315 plus 9 gives 16324 for id 1177.
				text = DecodeAndCache(1176, 16315, 9);
			}
			return text;
		}

		public static string LoadString1177()
		{
			string text = Cache[1177];
			if (text == null)
			{
				text = DecodeAndCache(1177, 16324, 12);
			}
			return text;
		}

		public static string LoadString1178()
		{
			string text = Cache[1178];
			if (text == null)
			{
				// 16336 plus 8 gives 16344 for id 1179.
				text = DecodeAndCache(1178, 16336, 8);
			}
			return text;
		}

		public static string LoadString1179()
		{
			string text = Cache[1179];
			if (text == null)
			{
				text = DecodeAndCache(1179, 16344, 10);
			}
			return text;
		}

		public static string LoadString1180()
		{
			string text = Cache[1180];
			if (text == null)
			{
				// 16354 plus 7 gives 16361 for id 1181.
				text = DecodeAndCache(1180, 16354, 7);
			}
			return text;
		}

		public static string LoadString1181()
		{
			string text = Cache[1181];
			if (text == null)
			{
				text = DecodeAndCache(1181, 16361, 9);
			}
			return text;
		}

		public static string LoadString1182()
		{
			string text = Cache[1182];
			if (text == null)
			{
				// Ids 1182 and 1183 both use 10: the sequence goes from 16370 to 16380, then to
				// 16390.
				text = DecodeAndCache(1182, 16370, 10);
			}
			return text;
		}

		public static string LoadString1183()
		{
			string text = Cache[1183];
			if (text == null)
			{
				text = DecodeAndCache(1183, 16380, 10);
			}
			return text;
		}

		public static string LoadString1184()
		{
			string text = Cache[1184];
			if (text == null)
			{
				text = DecodeAndCache(1184, 16390, 7);
			}
			return text;
		}

		public static string LoadString1185()
		{
			string text = Cache[1185];
			if (text == null)
			{
				// 16397 plus 5 gives 16402 for id 1186.
				text = DecodeAndCache(1185, 16397, 5);
			}
			return text;
		}

		public static string LoadString1186()
		{
			string text = Cache[1186];
			if (text == null)
			{
				text = DecodeAndCache(1186, 16402, 9);
			}
			return text;
		}

		public static string LoadString1187()
		{
			string text = Cache[1187];
			if (text == null)
			{
				// 16411 plus 9 gives 16420 for id 1188.
				text = DecodeAndCache(1187, 16411, 9);
			}
			return text;
		}

		public static string LoadString1188()
		{
			string text = Cache[1188];
			if (text == null)
			{
				text = DecodeAndCache(1188, 16420, 8);
			}
			return text;
		}

		public static string LoadString1189()
		{
			string text = Cache[1189];
			if (text == null)
			{
				text = DecodeAndCache(1189, 16428, 5);
			}
			return text;
		}

		public static string LoadString1190()
		{
			string text = Cache[1190];
			if (text == null)
			{
				// 16433 plus 17 gives 16450 for id 1191.
				text = DecodeAndCache(1190, 16433, 17);
			}
			return text;
		}

		public static string LoadString1191()
		{
			string text = Cache[1191];
			if (text == null)
			{
				text = DecodeAndCache(1191, 16450, 6);
			}
			return text;
		}

		public static string LoadString1192()
		{
			string text = Cache[1192];
			if (text == null)
			{
				// Ids 1192 and 1193 both use 7: the sequence goes from 16456 to 16463, then to
				// 16470.
				text = DecodeAndCache(1192, 16456, 7);
			}
			return text;
		}

		public static string LoadString1193()
		{
			string text = Cache[1193];
			if (text == null)
			{
				text = DecodeAndCache(1193, 16463, 7);
			}
			return text;
		}

		public static string LoadString1194()
		{
			string text = Cache[1194];
			if (text == null)
			{
				text = DecodeAndCache(1194, 16470, 8);
			}
			return text;
		}

		public static string LoadString1195()
		{
			string text = Cache[1195];
			if (text == null)
			{
				// 16478 plus 8 gives 16486 for id 1196.
				text = DecodeAndCache(1195, 16478, 8);
			}
			return text;
		}

		public static string LoadString1196()
		{
			string text = Cache[1196];
			if (text == null)
			{
				text = DecodeAndCache(1196, 16486, 7);
			}
			return text;
		}

		public static string LoadString1197()
		{
			string text = Cache[1197];
			if (text == null)
			{
				text = DecodeAndCache(1197, 16493, 5);
			}
			return text;
		}

		public static string LoadString1198()
		{
			string text = Cache[1198];
			if (text == null)
			{
				// 16498 plus 9 gives 16507 for id 1199.
				text = DecodeAndCache(1198, 16498, 9);
			}
			return text;
		}

		public static string LoadString1199()
		{
			string text = Cache[1199];
			if (text == null)
			{
				text = DecodeAndCache(1199, 16507, 7);
			}
			return text;
		}

		public static string LoadString1200()
		{
			string text = Cache[1200];
			if (text == null)
			{
				// 16514 plus 7 gives 16521 for id 1201.
				text = DecodeAndCache(1200, 16514, 7);
			}
			return text;
		}

		public static string LoadString1201()
		{
			string text = Cache[1201];
			if (text == null)
			{
				text = DecodeAndCache(1201, 16521, 9);
			}
			return text;
		}

		public static string LoadString1202()
		{
			string text = Cache[1202];
			if (text == null)
			{
				text = DecodeAndCache(1202, 16530, 9);
			}
			return text;
		}

		public static string LoadString1203()
		{
			string text = Cache[1203];
			if (text == null)
			{
				// 16539 plus 15 gives 16554, and id 1204 adds 17 to reach 16571.
				text = DecodeAndCache(1203, 16539, 15);
			}
			return text;
		}

		public static string LoadString1204()
		{
			string text = Cache[1204];
			if (text == null)
			{
				text = DecodeAndCache(1204, 16554, 17);
			}
			return text;
		}

		public static string LoadString1205()
		{
			string text = Cache[1205];
			if (text == null)
			{
				text = DecodeAndCache(1205, 16571, 8);
			}
			return text;
		}

		public static string LoadString1206()
		{
			string text = Cache[1206];
			if (text == null)
			{
				text = DecodeAndCache(1206, 16579, 9);
			}
			return text;
		}

		public static string LoadString1207()
		{
			string text = Cache[1207];
			if (text == null)
			{
				// Ids 1205 to 1211 alternate between third arguments 8 and 9; here 16588 plus 8
				// gives 16596 for id 1208.
				text = DecodeAndCache(1207, 16588, 8);
			}
			return text;
		}

		public static string LoadString1208()
		{
			string text = Cache[1208];
			if (text == null)
			{
				text = DecodeAndCache(1208, 16596, 9);
			}
			return text;
		}

		public static string LoadString1209()
		{
			string text = Cache[1209];
			if (text == null)
			{
				text = DecodeAndCache(1209, 16605, 8);
			}
			return text;
		}

		public static string LoadString1210()
		{
			string text = Cache[1210];
			if (text == null)
			{
				text = DecodeAndCache(1210, 16613, 9);
			}
			return text;
		}

		public static string LoadString1211()
		{
			string text = Cache[1211];
			if (text == null)
			{
				// 16622 plus 8 gives 16630, after which ids 1212 to 1214 each use 9.
				text = DecodeAndCache(1211, 16622, 8);
			}
			return text;
		}

		public static string LoadString1212()
		{
			string text = Cache[1212];
			if (text == null)
			{
				text = DecodeAndCache(1212, 16630, 9);
			}
			return text;
		}

		public static string LoadString1213()
		{
			string text = Cache[1213];
			if (text == null)
			{
				text = DecodeAndCache(1213, 16639, 9);
			}
			return text;
		}

		public static string LoadString1214()
		{
			string text = Cache[1214];
			if (text == null)
			{
				text = DecodeAndCache(1214, 16648, 9);
			}
			return text;
		}

		public static string LoadString1215()
		{
			string text = Cache[1215];
			if (text == null)
			{
				// 16657 plus 6 gives 16663 for id 1216.
				text = DecodeAndCache(1215, 16657, 6);
			}
			return text;
		}

		public static string LoadString1216()
		{
			string text = Cache[1216];
			if (text == null)
			{
				text = DecodeAndCache(1216, 16663, 3);
			}
			return text;
		}

		public static string LoadString1217()
		{
			string text = Cache[1217];
			if (text == null)
			{
				text = DecodeAndCache(1217, 16666, 7);
			}
			return text;
		}

		public static string LoadString1218()
		{
			string text = Cache[1218];
			if (text == null)
			{
				// 16673 plus 5 gives 16678 for id 1219.
				text = DecodeAndCache(1218, 16673, 5);
			}
			return text;
		}

		public static string LoadString1219()
		{
			string text = Cache[1219];
			if (text == null)
			{
				text = DecodeAndCache(1219, 16678, 7);
			}
			return text;
		}

		public static string LoadString1220()
		{
			string text = Cache[1220];
			if (text == null)
			{
				text = DecodeAndCache(1220, 16685, 8);
			}
			return text;
		}

		public static string LoadString1221()
		{
			string text = Cache[1221];
			if (text == null)
			{
				// 16693 plus 8 gives 16701 for id 1222.
				text = DecodeAndCache(1221, 16693, 8);
			}
			return text;
		}

		public static string LoadString1222()
		{
			string text = Cache[1222];
			if (text == null)
			{
				text = DecodeAndCache(1222, 16701, 7);
			}
			return text;
		}

		public static string LoadString1223()
		{
			string text = Cache[1223];
			if (text == null)
			{
				// 16708 plus 12 gives 16720 for id 1224.
				text = DecodeAndCache(1223, 16708, 12);
			}
			return text;
		}

		public static string LoadString1224()
		{
			string text = Cache[1224];
			if (text == null)
			{
				text = DecodeAndCache(1224, 16720, 7);
			}
			return text;
		}

		public static string LoadString1225()
		{
			string text = Cache[1225];
			if (text == null)
			{
				text = DecodeAndCache(1225, 16727, 7);
			}
			return text;
		}

		public static string LoadString1226()
		{
			string text = Cache[1226];
			if (text == null)
			{
				// 16734 plus 10 gives 16744 for id 1227.
				text = DecodeAndCache(1226, 16734, 10);
			}
			return text;
		}

		public static string LoadString1227()
		{
			string text = Cache[1227];
			if (text == null)
			{
				text = DecodeAndCache(1227, 16744, 11);
			}
			return text;
		}

		public static string LoadString1228()
		{
			string text = Cache[1228];
			if (text == null)
			{
				text = DecodeAndCache(1228, 16755, 7);
			}
			return text;
		}

		public static string LoadString1229()
		{
			string text = Cache[1229];
			if (text == null)
			{
				// 16762 plus 12 gives 16774 for id 1230.
				text = DecodeAndCache(1229, 16762, 12);
			}
			return text;
		}

		public static string LoadString1230()
		{
			string text = Cache[1230];
			if (text == null)
			{
				text = DecodeAndCache(1230, 16774, 4);
			}
			return text;
		}

		public static string LoadString1231()
		{
			string text = Cache[1231];
			if (text == null)
			{
				// Ids 1231 and 1232 both use 2: the sequence goes from 16778 to 16780, then to
				// 16782.
				text = DecodeAndCache(1231, 16778, 2);
			}
			return text;
		}

		public static string LoadString1232()
		{
			string text = Cache[1232];
			if (text == null)
			{
				text = DecodeAndCache(1232, 16780, 2);
			}
			return text;
		}

		public static string LoadString1233()
		{
			string text = Cache[1233];
			if (text == null)
			{
				// 16782 plus 17 gives 16799 for id 1234.
				text = DecodeAndCache(1233, 16782, 17);
			}
			return text;
		}

		public static string LoadString1234()
		{
			string text = Cache[1234];
			if (text == null)
			{
				text = DecodeAndCache(1234, 16799, 8);
			}
			return text;
		}

		public static string LoadString1235()
		{
			string text = Cache[1235];
			if (text == null)
			{
				text = DecodeAndCache(1235, 16807, 9);
			}
			return text;
		}

		public static string LoadString1236()
		{
			string text = Cache[1236];
			if (text == null)
			{
				// Ids 1236 and 1237 both use 10: the sequence goes from 16816 to 16826, then to
				// 16836.
				text = DecodeAndCache(1236, 16816, 10);
			}
			return text;
		}

		public static string LoadString1237()
		{
			string text = Cache[1237];
			if (text == null)
			{
				text = DecodeAndCache(1237, 16826, 10);
			}
			return text;
		}

		public static string LoadString1238()
		{
			string text = Cache[1238];
			if (text == null)
			{
				text = DecodeAndCache(1238, 16836, 6);
			}
			return text;
		}

		public static string LoadString1239()
		{
			string text = Cache[1239];
			if (text == null)
			{
				// 16842 plus 10 gives 16852 for id 1240.
				text = DecodeAndCache(1239, 16842, 10);
			}
			return text;
		}

		public static string LoadString1240()
		{
			string text = Cache[1240];
			if (text == null)
			{
				// 16852 plus 8 gives 16860, the second argument of id 1241.
				text = DecodeAndCache(1240, 16852, 8);
			}
			return text;
		}

		public static string LoadString1241()
		{
			string text = Cache[1241];
			if (text == null)
			{
				// With second argument 16860 and third argument 17, this call's sum is 16877. The
				// id and the Cache index are both 1241, matching every accessor above.
				text = DecodeAndCache(1241, 16860, 17);
			}
			return text;
		}
    }
}
