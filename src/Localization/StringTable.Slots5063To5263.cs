/*
 * Provides 201 static accessors, CachedString5063 through CachedString5263, that all share one
 * shape: read a slot of Cache, return it when it is non-null, and otherwise return what
 * DecodeAndCache gives for that slot. Each method's slot index, written in hex, equals the number
 * in its name, so 0x13c7 is 5063 and 0x148f is 5263. The second and third arguments chain end to
 * end: each call's second argument is the previous call's second argument plus its third, running
 * from 69035 up to 72375 + 12 = 72387. Cache is the only state the methods touch, and none of them
 * calls another, so nothing in them requires any particular call order.
 */
namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// Returns the value for slot 0x13c7. Every later method here repeats this read, test and
        /// fill-on-miss shape, changing only the slot and the two numbers passed on a miss.
        /// </summary>
        public static string CachedString5063()
        {
            // The slot is read first, so once Cache holds a non-null value there, later calls
            // return it without calling DecodeAndCache again.
            string bit = Cache[0x13c7];
            // Only null counts as a miss, so any non-null value, including an empty string, is
            // returned as is. Nothing here takes a lock, so two threads that both see null may
            // each make the call below.
            if (bit == null)
            {
                // 0x13c7 is 5063, the number in the method's name. 0x11 is 17, so 69035 + 17 =
                // 69052, which is the second argument of CachedString5064.
                bit = DecodeAndCache(0x13c7, 69035, 0x11);
            }
            // Returns either the value already in Cache or whatever DecodeAndCache returned. This
            // method never writes to Cache itself.
            return bit;
        }

        public static string CachedString5064()
        {
            string bit = Cache[0x13c8];
            if (bit == null)
            {
                // 69052 + 14 = 69066, the second argument used by CachedString5065.
                bit = DecodeAndCache(0x13c8, 69052, 14);
            }
            return bit;
        }

        public static string CachedString5065()
        {
            string bit = Cache[0x13c9];
            if (bit == null)
            {
                // 69066 + 15 = 69081, carried into CachedString5066.
                bit = DecodeAndCache(0x13c9, 69066, 15);
            }
            return bit;
        }

        public static string CachedString5066()
        {
            string bit = Cache[0x13ca];
            if (bit == null)
            {
                // 0x12 is 18, so 69081 + 18 = 69099, the next method's second argument.
                bit = DecodeAndCache(0x13ca, 69081, 0x12);
            }
            return bit;
        }

        public static string CachedString5067()
        {
            string bit = Cache[0x13cb];
            if (bit == null)
            {
                // 69099 + 20 = 69119, where the following call picks up.
                bit = DecodeAndCache(0x13cb, 69099, 20);
            }
            return bit;
        }

        public static string CachedString5068()
        {
            string bit = Cache[0x13cc];
            if (bit == null)
            {
                // 0x12 is 18, so 69119 + 18 = 69137 for CachedString5069.
                bit = DecodeAndCache(0x13cc, 69119, 0x12);
            }
            return bit;
        }

        public static string CachedString5069()
        {
            string bit = Cache[0x13cd];
            if (bit == null)
            {
                // 0x15 is 21, so 69137 + 21 = 69158, matching CachedString5070.
                bit = DecodeAndCache(0x13cd, 69137, 0x15);
            }
            return bit;
        }

        public static string CachedString5070()
        {
            string bit = Cache[0x13ce];
            if (bit == null)
            {
                // 69158 + 15 = 69173, the second argument of CachedString5071.
                bit = DecodeAndCache(0x13ce, 69158, 15);
            }
            return bit;
        }

        public static string CachedString5071()
        {
            string bit = Cache[0x13cf];
            if (bit == null)
            {
                // 0x11 is 17, so 69173 + 17 = 69190 for the next slot.
                bit = DecodeAndCache(0x13cf, 69173, 0x11);
            }
            return bit;
        }

        public static string CachedString5072()
        {
            string bit = Cache[0x13d0];
            if (bit == null)
            {
                // 69190 + 10 = 69200, used by CachedString5073.
                bit = DecodeAndCache(0x13d0, 69190, 10);
            }
            return bit;
        }

        public static string CachedString5073()
        {
            string bit = Cache[0x13d1];
            if (bit == null)
            {
                // 69200 + 14 = 69214, which CachedString5074 passes.
                bit = DecodeAndCache(0x13d1, 69200, 14);
            }
            return bit;
        }

        public static string CachedString5074()
        {
            string bit = Cache[0x13d2];
            if (bit == null)
            {
                // 69214 + 12 = 69226, the next call's second argument.
                bit = DecodeAndCache(0x13d2, 69214, 12);
            }
            return bit;
        }

        public static string CachedString5075()
        {
            string bit = Cache[0x13d3];
            if (bit == null)
            {
                // 69226 + 20 = 69246 for CachedString5076.
                bit = DecodeAndCache(0x13d3, 69226, 20);
            }
            return bit;
        }

        public static string CachedString5076()
        {
            string bit = Cache[0x13d4];
            if (bit == null)
            {
                // 69246 + 15 = 69261, matching slot 0x13d5.
                bit = DecodeAndCache(0x13d4, 69246, 15);
            }
            return bit;
        }

        public static string CachedString5077()
        {
            string bit = Cache[0x13d5];
            if (bit == null)
            {
                // 0x15 is 21, so 69261 + 21 = 69282 for CachedString5078.
                bit = DecodeAndCache(0x13d5, 69261, 21);
            }
            return bit;
        }

        public static string CachedString5078()
        {
            string bit = Cache[0x13d6];
            if (bit == null)
            {
                // 69282 + 10 = 69292, passed by the next method.
                bit = DecodeAndCache(0x13d6, 69282, 10);
            }
            return bit;
        }

        public static string CachedString5079()
        {
            string bit = Cache[0x13d7];
            if (bit == null)
            {
                // 69292 + 18 = 69310, used by CachedString5080.
                bit = DecodeAndCache(0x13d7, 69292, 18);
            }
            return bit;
        }

        public static string CachedString5080()
        {
            string bit = Cache[0x13d8];
            if (bit == null)
            {
                // 69310 + 12 = 69322 for slot 0x13d9.
                bit = DecodeAndCache(0x13d8, 69310, 12);
            }
            return bit;
        }

        public static string CachedString5081()
        {
            string bit = Cache[0x13d9];
            if (bit == null)
            {
                // 0x10 is 16, so 69322 + 16 = 69338, matching CachedString5082.
                bit = DecodeAndCache(0x13d9, 69322, 0x10);
            }
            return bit;
        }

        public static string CachedString5082()
        {
            string bit = Cache[0x13da];
            if (bit == null)
            {
                // 0x18 is 24, so 69338 + 24 = 69362 for the next call.
                bit = DecodeAndCache(0x13da, 69338, 0x18);
            }
            return bit;
        }

        public static string CachedString5083()
        {
            string bit = Cache[0x13db];
            if (bit == null)
            {
                // 69362 + 11 = 69373, the second argument of CachedString5084.
                bit = DecodeAndCache(0x13db, 69362, 11);
            }
            return bit;
        }

        public static string CachedString5084()
        {
            string bit = Cache[0x13dc];
            if (bit == null)
            {
                // 69373 + 11 = 69384, carried into slot 0x13dd.
                bit = DecodeAndCache(0x13dc, 69373, 11);
            }
            return bit;
        }

        public static string CachedString5085()
        {
            string bit = Cache[0x13dd];
            if (bit == null)
            {
                // 69384 + 19 = 69403 for CachedString5086.
                bit = DecodeAndCache(0x13dd, 69384, 19);
            }
            return bit;
        }

        public static string CachedString5086()
        {
            string bit = Cache[0x13de];
            if (bit == null)
            {
                // 69403 + 21 = 69424, used by CachedString5087.
                bit = DecodeAndCache(0x13de, 69403, 21);
            }
            return bit;
        }

        public static string CachedString5087()
        {
            string bit = Cache[0x13df];
            if (bit == null)
            {
                // 69424 + 15 = 69439, matching the following method.
                bit = DecodeAndCache(0x13df, 69424, 15);
            }
            return bit;
        }

        public static string CachedString5088()
        {
            string bit = Cache[0x13e0];
            if (bit == null)
            {
                // 69439 + 15 = 69454 for slot 0x13e1.
                bit = DecodeAndCache(0x13e0, 69439, 15);
            }
            return bit;
        }

        public static string CachedString5089()
        {
            string bit = Cache[0x13e1];
            if (bit == null)
            {
                // 69454 + 13 = 69467, the next call's second argument.
                bit = DecodeAndCache(0x13e1, 69454, 13);
            }
            return bit;
        }

        public static string CachedString5090()
        {
            string bit = Cache[0x13e2];
            if (bit == null)
            {
                // 69467 + 13 = 69480, used by CachedString5091.
                bit = DecodeAndCache(0x13e2, 69467, 13);
            }
            return bit;
        }

        public static string CachedString5091()
        {
            string bit = Cache[0x13e3];
            if (bit == null)
            {
                // 69480 + 14 = 69494 for CachedString5092.
                bit = DecodeAndCache(0x13e3, 69480, 14);
            }
            return bit;
        }

        public static string CachedString5092()
        {
            string bit = Cache[0x13e4];
            if (bit == null)
            {
                // 69494 + 14 = 69508, matching slot 0x13e5.
                bit = DecodeAndCache(0x13e4, 69494, 14);
            }
            return bit;
        }

        public static string CachedString5093()
        {
            string bit = Cache[0x13e5];
            if (bit == null)
            {
                // 69508 + 20 = 69528, passed by CachedString5094.
                bit = DecodeAndCache(0x13e5, 69508, 20);
            }
            return bit;
        }

        public static string CachedString5094()
        {
            string bit = Cache[0x13e6];
            if (bit == null)
            {
                // 69528 + 12 = 69540 for the next method.
                bit = DecodeAndCache(0x13e6, 69528, 12);
            }
            return bit;
        }

        public static string CachedString5095()
        {
            string bit = Cache[0x13e7];
            if (bit == null)
            {
                // 0x11 is 17, so 69540 + 17 = 69557 for CachedString5096.
                bit = DecodeAndCache(0x13e7, 69540, 0x11);
            }
            return bit;
        }

        public static string CachedString5096()
        {
            string bit = Cache[0x13e8];
            if (bit == null)
            {
                // 69557 + 20 = 69577, used by slot 0x13e9.
                bit = DecodeAndCache(0x13e8, 69557, 20);
            }
            return bit;
        }

        public static string CachedString5097()
        {
            string bit = Cache[0x13e9];
            if (bit == null)
            {
                // 0x12 is 18, so 69577 + 18 = 69595 for CachedString5098.
                bit = DecodeAndCache(0x13e9, 69577, 0x12);
            }
            return bit;
        }

        public static string CachedString5098()
        {
            string bit = Cache[0x13ea];
            if (bit == null)
            {
                // 0x16 is 22, so 69595 + 22 = 69617, matching the next call.
                bit = DecodeAndCache(0x13ea, 69595, 0x16);
            }
            return bit;
        }

        public static string CachedString5099()
        {
            string bit = Cache[0x13eb];
            if (bit == null)
            {
                // 69617 + 7 = 69624. This call and the next two each pass 7.
                bit = DecodeAndCache(0x13eb, 69617, 7);
            }
            return bit;
        }

        public static string CachedString5100()
        {
            string bit = Cache[0x13ec];
            if (bit == null)
            {
                // 69624 + 7 = 69631 for CachedString5101.
                bit = DecodeAndCache(0x13ec, 69624, 7);
            }
            return bit;
        }

        public static string CachedString5101()
        {
            string bit = Cache[0x13ed];
            if (bit == null)
            {
                // 69631 + 7 = 69638, used by CachedString5102.
                bit = DecodeAndCache(0x13ed, 69631, 7);
            }
            return bit;
        }

        public static string CachedString5102()
        {
            string bit = Cache[0x13ee];
            if (bit == null)
            {
                // 69638 + 10 = 69648 for slot 0x13ef.
                bit = DecodeAndCache(0x13ee, 69638, 10);
            }
            return bit;
        }

        public static string CachedString5103()
        {
            string bit = Cache[0x13ef];
            if (bit == null)
            {
                // 69648 + 13 = 69661, matching CachedString5104.
                bit = DecodeAndCache(0x13ef, 69648, 13);
            }
            return bit;
        }

        public static string CachedString5104()
        {
            string bit = Cache[0x13f0];
            if (bit == null)
            {
                // 69661 + 8 = 69669 for the next method.
                bit = DecodeAndCache(0x13f0, 69661, 8);
            }
            return bit;
        }

        public static string CachedString5105()
        {
            string bit = Cache[0x13f1];
            if (bit == null)
            {
                // 0x13 is 19, so 69669 + 19 = 69688 for CachedString5106.
                bit = DecodeAndCache(0x13f1, 69669, 0x13);
            }
            return bit;
        }

        public static string CachedString5106()
        {
            string bit = Cache[0x13f2];
            if (bit == null)
            {
                // A third argument of 1 is the smallest among these calls. 69688 + 1 = 69689,
                // which is the next call's second argument, so the chain holds even at this size.
                bit = DecodeAndCache(0x13f2, 69688, 1);
            }
            return bit;
        }

        public static string CachedString5107()
        {
            string bit = Cache[0x13f3];
            if (bit == null)
            {
                // 0x19 is 25, so 69689 + 25 = 69714 for CachedString5108.
                bit = DecodeAndCache(0x13f3, 69689, 0x19);
            }
            return bit;
        }

        public static string CachedString5108()
        {
            string bit = Cache[0x13f4];
            if (bit == null)
            {
                // 69714 + 17 = 69731, used by slot 0x13f5.
                bit = DecodeAndCache(0x13f4, 69714, 0x11);
            }
            return bit;
        }

        public static string CachedString5109()
        {
            string bit = Cache[0x13f5];
            if (bit == null)
            {
                // 0x15 is 21, so 69731 + 21 = 69752 for CachedString5110.
                bit = DecodeAndCache(0x13f5, 69731, 0x15);
            }
            return bit;
        }

        public static string CachedString5110()
        {
            string bit = Cache[0x13f6];
            if (bit == null)
            {
                // 69752 + 8 = 69760, the next call's second argument.
                bit = DecodeAndCache(0x13f6, 69752, 8);
            }
            return bit;
        }

        public static string CachedString5111()
        {
            string bit = Cache[0x13f7];
            if (bit == null)
            {
                // 69760 + 10 = 69770. This call and the next two each pass 10.
                bit = DecodeAndCache(0x13f7, 69760, 10);
            }
            return bit;
        }

        public static string CachedString5112()
        {
            string bit = Cache[0x13f8];
            if (bit == null)
            {
                // 69770 + 10 = 69780 for CachedString5113.
                bit = DecodeAndCache(0x13f8, 69770, 10);
            }
            return bit;
        }

        public static string CachedString5113()
        {
            string bit = Cache[0x13f9];
            if (bit == null)
            {
                // 69780 + 10 = 69790, used by CachedString5114.
                bit = DecodeAndCache(0x13f9, 69780, 10);
            }
            return bit;
        }

        public static string CachedString5114()
        {
            string bit = Cache[0x13fa];
            if (bit == null)
            {
                // 69790 + 12 = 69802 for slot 0x13fb.
                bit = DecodeAndCache(0x13fa, 69790, 12);
            }
            return bit;
        }

        public static string CachedString5115()
        {
            string bit = Cache[0x13fb];
            if (bit == null)
            {
                // 69802 + 11 = 69813, matching CachedString5116.
                bit = DecodeAndCache(0x13fb, 69802, 11);
            }
            return bit;
        }

        public static string CachedString5116()
        {
            string bit = Cache[0x13fc];
            if (bit == null)
            {
                // 0x11 is 17, so 69813 + 17 = 69830 for the next method.
                bit = DecodeAndCache(0x13fc, 69813, 0x11);
            }
            return bit;
        }

        public static string CachedString5117()
        {
            string bit = Cache[0x13fd];
            if (bit == null)
            {
                // 0x12 is 18, so 69830 + 18 = 69848 for CachedString5118.
                bit = DecodeAndCache(0x13fd, 69830, 0x12);
            }
            return bit;
        }

        public static string CachedString5118()
        {
            string bit = Cache[0x13fe];
            if (bit == null)
            {
                // 0x29 is 41, one of the larger third arguments here, and 69848 + 41 = 69889 for
                // CachedString5119.
                bit = DecodeAndCache(0x13fe, 69848, 0x29);
            }
            return bit;
        }

        public static string CachedString5119()
        {
            string bit = Cache[0x13ff];
            if (bit == null)
            {
                // 69889 + 11 = 69900, the second argument of CachedString5120.
                bit = DecodeAndCache(0x13ff, 69889, 11);
            }
            return bit;
        }

        public static string CachedString5120()
        {
            string bit = Cache[0x1400];
            if (bit == null)
            {
                // 0x1400 is 5120, one past 0x13ff. The hex carries over, but the slot still equals
                // the name's number. 69900 + 6 = 69906 for the next call.
                bit = DecodeAndCache(0x1400, 69900, 6);
            }
            return bit;
        }

        public static string CachedString5121()
        {
            string bit = Cache[0x1401];
            if (bit == null)
            {
                // 69906 + 13 = 69919 for CachedString5122.
                bit = DecodeAndCache(0x1401, 69906, 13);
            }
            return bit;
        }

        public static string CachedString5122()
        {
            string bit = Cache[0x1402];
            if (bit == null)
            {
                // 69919 + 13 = 69932, used by slot 0x1403.
                bit = DecodeAndCache(0x1402, 69919, 13);
            }
            return bit;
        }

        public static string CachedString5123()
        {
            string bit = Cache[0x1403];
            if (bit == null)
            {
                // 69932 + 8 = 69940 for CachedString5124.
                bit = DecodeAndCache(0x1403, 69932, 8);
            }
            return bit;
        }

        public static string CachedString5124()
        {
            string bit = Cache[0x1404];
            if (bit == null)
            {
                // 69940 + 6 = 69946, matching the next call.
                bit = DecodeAndCache(0x1404, 69940, 6);
            }
            return bit;
        }

        public static string CachedString5125()
        {
            string bit = Cache[0x1405];
            if (bit == null)
            {
                // 69946 + 6 = 69952 for CachedString5126.
                bit = DecodeAndCache(0x1405, 69946, 6);
            }
            return bit;
        }

        public static string CachedString5126()
        {
            string bit = Cache[0x1406];
            if (bit == null)
            {
                // 69952 + 3 = 69955, used by CachedString5127.
                bit = DecodeAndCache(0x1406, 69952, 3);
            }
            return bit;
        }

        public static string CachedString5127()
        {
            string bit = Cache[0x1407];
            if (bit == null)
            {
                // 69955 + 8 = 69963 for slot 0x1408.
                bit = DecodeAndCache(0x1407, 69955, 8);
            }
            return bit;
        }

        public static string CachedString5128()
        {
            string bit = Cache[0x1408];
            if (bit == null)
            {
                // 69963 + 8 = 69971, the next method's second argument.
                bit = DecodeAndCache(0x1408, 69963, 8);
            }
            return bit;
        }

        public static string CachedString5129()
        {
            string bit = Cache[0x1409];
            if (bit == null)
            {
                // 69971 + 5 = 69976 for CachedString5130.
                bit = DecodeAndCache(0x1409, 69971, 5);
            }
            return bit;
        }

        public static string CachedString5130()
        {
            string bit = Cache[0x140a];
            if (bit == null)
            {
                // Like slot 0x13f2, this passes 1 as its third argument, and 69976 + 1 = 69977 for
                // CachedString5131.
                bit = DecodeAndCache(0x140a, 69976, 1);
            }
            return bit;
        }

        public static string CachedString5131()
        {
            string bit = Cache[0x140b];
            if (bit == null)
            {
                // 69977 + 12 = 69989, used by CachedString5132.
                bit = DecodeAndCache(0x140b, 69977, 12);
            }
            return bit;
        }

        public static string CachedString5132()
        {
            string bit = Cache[0x140c];
            if (bit == null)
            {
                // 69989 + 3 = 69992. This call and the next two each pass 3.
                bit = DecodeAndCache(0x140c, 69989, 3);
            }
            return bit;
        }

        public static string CachedString5133()
        {
            string bit = Cache[0x140d];
            if (bit == null)
            {
                // 69992 + 3 = 69995 for CachedString5134.
                bit = DecodeAndCache(0x140d, 69992, 3);
            }
            return bit;
        }

        public static string CachedString5134()
        {
            string bit = Cache[0x140e];
            if (bit == null)
            {
                // 69995 + 3 = 69998, matching slot 0x140f.
                bit = DecodeAndCache(0x140e, 69995, 3);
            }
            return bit;
        }

        public static string CachedString5135()
        {
            string bit = Cache[0x140f];
            if (bit == null)
            {
                // 69998 + 15 = 70013 for CachedString5136.
                bit = DecodeAndCache(0x140f, 69998, 15);
            }
            return bit;
        }

        public static string CachedString5136()
        {
            string bit = Cache[0x1410];
            if (bit == null)
            {
                // 70013 + 8 = 70021, used by the next call.
                bit = DecodeAndCache(0x1410, 70013, 8);
            }
            return bit;
        }

        public static string CachedString5137()
        {
            string bit = Cache[0x1411];
            if (bit == null)
            {
                // 0x15 is 21, so 70021 + 21 = 70042 for CachedString5138.
                bit = DecodeAndCache(0x1411, 70021, 0x15);
            }
            return bit;
        }

        public static string CachedString5138()
        {
            string bit = Cache[0x1412];
            if (bit == null)
            {
                // 0x10 is 16, so 70042 + 16 = 70058 for slot 0x1413.
                bit = DecodeAndCache(0x1412, 70042, 0x10);
            }
            return bit;
        }

        public static string CachedString5139()
        {
            string bit = Cache[0x1413];
            if (bit == null)
            {
                // 70058 + 14 = 70072, matching CachedString5140.
                bit = DecodeAndCache(0x1413, 70058, 14);
            }
            return bit;
        }

        public static string CachedString5140()
        {
            string bit = Cache[0x1414];
            if (bit == null)
            {
                // 0x11 is 17, so 70072 + 17 = 70089 for the next method.
                bit = DecodeAndCache(0x1414, 70072, 0x11);
            }
            return bit;
        }

        public static string CachedString5141()
        {
            string bit = Cache[0x1415];
            if (bit == null)
            {
                // 70089 + 14 = 70103, used by CachedString5142.
                bit = DecodeAndCache(0x1415, 70089, 14);
            }
            return bit;
        }

        public static string CachedString5142()
        {
            string bit = Cache[0x1416];
            if (bit == null)
            {
                // 70103 + 8 = 70111 for CachedString5143.
                bit = DecodeAndCache(0x1416, 70103, 8);
            }
            return bit;
        }

        public static string CachedString5143()
        {
            string bit = Cache[0x1417];
            if (bit == null)
            {
                // 0x20 is 32, so 70111 + 32 = 70143 for slot 0x1418.
                bit = DecodeAndCache(0x1417, 70111, 0x20);
            }
            return bit;
        }

        public static string CachedString5144()
        {
            string bit = Cache[0x1418];
            if (bit == null)
            {
                // 0x16 is 22, so 70143 + 22 = 70165, matching CachedString5145.
                bit = DecodeAndCache(0x1418, 70143, 0x16);
            }
            return bit;
        }

        public static string CachedString5145()
        {
            string bit = Cache[0x1419];
            if (bit == null)
            {
                // 0x1b is 27, so 70165 + 27 = 70192 for the next call.
                bit = DecodeAndCache(0x1419, 70165, 0x1b);
            }
            return bit;
        }

        public static string CachedString5146()
        {
            string bit = Cache[0x141a];
            if (bit == null)
            {
                // 0x1c is 28, so 70192 + 28 = 70220 for CachedString5147.
                bit = DecodeAndCache(0x141a, 70192, 0x1c);
            }
            return bit;
        }

        public static string CachedString5147()
        {
            string bit = Cache[0x141b];
            if (bit == null)
            {
                // 70220 + 14 = 70234, used by CachedString5148.
                bit = DecodeAndCache(0x141b, 70220, 14);
            }
            return bit;
        }

        public static string CachedString5148()
        {
            string bit = Cache[0x141c];
            if (bit == null)
            {
                // 0x20 is 32, so 70234 + 32 = 70266 for slot 0x141d.
                bit = DecodeAndCache(0x141c, 70234, 0x20);
            }
            return bit;
        }

        public static string CachedString5149()
        {
            string bit = Cache[0x141d];
            if (bit == null)
            {
                // 0x1a is 26, so 70266 + 26 = 70292, matching CachedString5150.
                bit = DecodeAndCache(0x141d, 70266, 0x1a);
            }
            return bit;
        }

        public static string CachedString5150()
        {
            string bit = Cache[0x141e];
            if (bit == null)
            {
                // 0x13 is 19, so 70292 + 19 = 70311 for the next method.
                bit = DecodeAndCache(0x141e, 70292, 0x13);
            }
            return bit;
        }

        public static string CachedString5151()
        {
            string bit = Cache[0x141f];
            if (bit == null)
            {
                // 0x19 is 25, so 70311 + 25 = 70336 for CachedString5152.
                bit = DecodeAndCache(0x141f, 70311, 0x19);
            }
            return bit;
        }

        public static string CachedString5152()
        {
            string bit = Cache[0x1420];
            if (bit == null)
            {
                // 0x20 is 32, so 70336 + 32 = 70368, used by CachedString5153.
                bit = DecodeAndCache(0x1420, 70336, 0x20);
            }
            return bit;
        }

        public static string CachedString5153()
        {
            string bit = Cache[0x1421];
            if (bit == null)
            {
                // 0x18 is 24, so 70368 + 24 = 70392 for slot 0x1422.
                bit = DecodeAndCache(0x1421, 70368, 0x18);
            }
            return bit;
        }

        public static string CachedString5154()
        {
            string bit = Cache[0x1422];
            if (bit == null)
            {
                // 0x16 is 22, so 70392 + 22 = 70414, matching CachedString5155.
                bit = DecodeAndCache(0x1422, 70392, 0x16);
            }
            return bit;
        }

        public static string CachedString5155()
        {
            string bit = Cache[0x1423];
            if (bit == null)
            {
                // 0x15 is 21, so 70414 + 21 = 70435 for the next call.
                bit = DecodeAndCache(0x1423, 70414, 0x15);
            }
            return bit;
        }

        public static string CachedString5156()
        {
            string bit = Cache[0x1424];
            if (bit == null)
            {
                // 70435 + 13 = 70448 for CachedString5157.
                bit = DecodeAndCache(0x1424, 70435, 13);
            }
            return bit;
        }

        public static string CachedString5157()
        {
            string bit = Cache[0x1425];
            if (bit == null)
            {
                // 0x12 is 18, so 70448 + 18 = 70466, used by CachedString5158.
                bit = DecodeAndCache(0x1425, 70448, 0x12);
            }
            return bit;
        }

        public static string CachedString5158()
        {
            string bit = Cache[0x1426];
            if (bit == null)
            {
                // 70466 + 14 = 70480 for slot 0x1427.
                bit = DecodeAndCache(0x1426, 70466, 14);
            }
            return bit;
        }

        public static string CachedString5159()
        {
            string bit = Cache[0x1427];
            if (bit == null)
            {
                // 0x21 is 33, so 70480 + 33 = 70513, matching CachedString5160.
                bit = DecodeAndCache(0x1427, 70480, 0x21);
            }
            return bit;
        }

        public static string CachedString5160()
        {
            string bit = Cache[0x1428];
            if (bit == null)
            {
                // This third argument is written in decimal rather than hex, which makes no
                // difference to the call. 70513 + 50 = 70563 for CachedString5161.
                bit = DecodeAndCache(0x1428, 70513, 50);
            }
            return bit;
        }

        public static string CachedString5161()
        {
            string bit = Cache[0x1429];
            if (bit == null)
            {
                // 0x17 is 23, so 70563 + 23 = 70586 for the next method.
                bit = DecodeAndCache(0x1429, 70563, 0x17);
            }
            return bit;
        }

        public static string CachedString5162()
        {
            string bit = Cache[0x142a];
            if (bit == null)
            {
                // 0x1c is 28, so 70586 + 28 = 70614 for CachedString5163.
                bit = DecodeAndCache(0x142a, 70586, 0x1c);
            }
            return bit;
        }

        public static string CachedString5163()
        {
            string bit = Cache[0x142b];
            if (bit == null)
            {
                // 0x1d is 29, so 70614 + 29 = 70643, used by CachedString5164.
                bit = DecodeAndCache(0x142b, 70614, 0x1d);
            }
            return bit;
        }

        public static string CachedString5164()
        {
            string bit = Cache[0x142c];
            if (bit == null)
            {
                // 70643 + 14 = 70657 for slot 0x142d.
                bit = DecodeAndCache(0x142c, 70643, 14);
            }
            return bit;
        }

        public static string CachedString5165()
        {
            string bit = Cache[0x142d];
            if (bit == null)
            {
                // 0x21 is 33, so 70657 + 33 = 70690, matching CachedString5166.
                bit = DecodeAndCache(0x142d, 70657, 0x21);
            }
            return bit;
        }

        public static string CachedString5166()
        {
            string bit = Cache[0x142e];
            if (bit == null)
            {
                // 0x16 is 22, so 70690 + 22 = 70712 for the next call.
                bit = DecodeAndCache(0x142e, 70690, 0x16);
            }
            return bit;
        }

        public static string CachedString5167()
        {
            string bit = Cache[0x142f];
            if (bit == null)
            {
                // 0x13 is 19, so 70712 + 19 = 70731 for CachedString5168.
                bit = DecodeAndCache(0x142f, 70712, 0x13);
            }
            return bit;
        }

        public static string CachedString5168()
        {
            string bit = Cache[0x1430];
            if (bit == null)
            {
                // 0x15 is 21, so 70731 + 21 = 70752, used by CachedString5169.
                bit = DecodeAndCache(0x1430, 70731, 0x15);
            }
            return bit;
        }

        public static string CachedString5169()
        {
            string bit = Cache[0x1431];
            if (bit == null)
            {
                // 0x22 is 34, so 70752 + 34 = 70786 for slot 0x1432.
                bit = DecodeAndCache(0x1431, 70752, 0x22);
            }
            return bit;
        }

        public static string CachedString5170()
        {
            string bit = Cache[0x1432];
            if (bit == null)
            {
                // 0x1b is 27, so 70786 + 27 = 70813, matching CachedString5171.
                bit = DecodeAndCache(0x1432, 70786, 0x1b);
            }
            return bit;
        }

        public static string CachedString5171()
        {
            string bit = Cache[0x1433];
            if (bit == null)
            {
                // 70813 + 11 = 70824 for the next method.
                bit = DecodeAndCache(0x1433, 70813, 11);
            }
            return bit;
        }

        public static string CachedString5172()
        {
            string bit = Cache[0x1434];
            if (bit == null)
            {
                // 0x10 is 16, so 70824 + 16 = 70840 for CachedString5173.
                bit = DecodeAndCache(0x1434, 70824, 0x10);
            }
            return bit;
        }

        public static string CachedString5173()
        {
            string bit = Cache[0x1435];
            if (bit == null)
            {
                // 0x16 is 22, so 70840 + 22 = 70862, used by CachedString5174.
                bit = DecodeAndCache(0x1435, 70840, 0x16);
            }
            return bit;
        }

        public static string CachedString5174()
        {
            string bit = Cache[0x1436];
            if (bit == null)
            {
                // 0x13 is 19, so 70862 + 19 = 70881 for slot 0x1437.
                bit = DecodeAndCache(0x1436, 70862, 0x13);
            }
            return bit;
        }

        public static string CachedString5175()
        {
            string bit = Cache[0x1437];
            if (bit == null)
            {
                // 0x17 is 23, so 70881 + 23 = 70904, matching CachedString5176.
                bit = DecodeAndCache(0x1437, 70881, 0x17);
            }
            return bit;
        }

        public static string CachedString5176()
        {
            string bit = Cache[0x1438];
            if (bit == null)
            {
                // 0x10 is 16, so 70904 + 16 = 70920 for the next call.
                bit = DecodeAndCache(0x1438, 70904, 0x10);
            }
            return bit;
        }

        public static string CachedString5177()
        {
            string bit = Cache[0x1439];
            if (bit == null)
            {
                // 0x12 is 18, so 70920 + 18 = 70938 for CachedString5178.
                bit = DecodeAndCache(0x1439, 70920, 0x12);
            }
            return bit;
        }

        public static string CachedString5178()
        {
            string bit = Cache[0x143a];
            if (bit == null)
            {
                // 0x11 is 17, so 70938 + 17 = 70955, used by CachedString5179.
                bit = DecodeAndCache(0x143a, 70938, 0x11);
            }
            return bit;
        }

        public static string CachedString5179()
        {
            string bit = Cache[0x143b];
            if (bit == null)
            {
                // 70955 + 15 = 70970 for slot 0x143c.
                bit = DecodeAndCache(0x143b, 70955, 15);
            }
            return bit;
        }

        public static string CachedString5180()
        {
            string bit = Cache[0x143c];
            if (bit == null)
            {
                // 0x16 is 22, so 70970 + 22 = 70992, matching CachedString5181.
                bit = DecodeAndCache(0x143c, 70970, 0x16);
            }
            return bit;
        }

        public static string CachedString5181()
        {
            string bit = Cache[0x143d];
            if (bit == null)
            {
                // 0x17 is 23, so 70992 + 23 = 71015 for the next method.
                bit = DecodeAndCache(0x143d, 70992, 0x17);
            }
            return bit;
        }

        public static string CachedString5182()
        {
            string bit = Cache[0x143e];
            if (bit == null)
            {
                // 0x10 is 16, so 71015 + 16 = 71031 for CachedString5183.
                bit = DecodeAndCache(0x143e, 71015, 0x10);
            }
            return bit;
        }

        public static string CachedString5183()
        {
            string bit = Cache[0x143f];
            if (bit == null)
            {
                // 0x10 is 16, so 71031 + 16 = 71047, used by CachedString5184.
                bit = DecodeAndCache(0x143f, 71031, 0x10);
            }
            return bit;
        }

        public static string CachedString5184()
        {
            string bit = Cache[0x1440];
            if (bit == null)
            {
                // 71047 + 14 = 71061 for slot 0x1441.
                bit = DecodeAndCache(0x1440, 71047, 14);
            }
            return bit;
        }

        public static string CachedString5185()
        {
            string bit = Cache[0x1441];
            if (bit == null)
            {
                // 71061 + 15 = 71076, matching CachedString5186.
                bit = DecodeAndCache(0x1441, 71061, 15);
            }
            return bit;
        }

        public static string CachedString5186()
        {
            string bit = Cache[0x1442];
            if (bit == null)
            {
                // 71076 + 14 = 71090 for the next call.
                bit = DecodeAndCache(0x1442, 71076, 14);
            }
            return bit;
        }

        public static string CachedString5187()
        {
            string bit = Cache[0x1443];
            if (bit == null)
            {
                // 71090 + 7 = 71097 for CachedString5188.
                bit = DecodeAndCache(0x1443, 71090, 7);
            }
            return bit;
        }

        public static string CachedString5188()
        {
            string bit = Cache[0x1444];
            if (bit == null)
            {
                // 0x11 is 17, so 71097 + 17 = 71114, used by CachedString5189.
                bit = DecodeAndCache(0x1444, 71097, 0x11);
            }
            return bit;
        }

        public static string CachedString5189()
        {
            string bit = Cache[0x1445];
            if (bit == null)
            {
                // 0x11 is 17, so 71114 + 17 = 71131 for slot 0x1446.
                bit = DecodeAndCache(0x1445, 71114, 0x11);
            }
            return bit;
        }

        public static string CachedString5190()
        {
            string bit = Cache[0x1446];
            if (bit == null)
            {
                // 71131 + 15 = 71146, matching CachedString5191.
                bit = DecodeAndCache(0x1446, 71131, 15);
            }
            return bit;
        }

        public static string CachedString5191()
        {
            string bit = Cache[0x1447];
            if (bit == null)
            {
                // 0x11 is 17, so 71146 + 17 = 71163 for the next method.
                bit = DecodeAndCache(0x1447, 71146, 0x11);
            }
            return bit;
        }

        public static string CachedString5192()
        {
            string bit = Cache[0x1448];
            if (bit == null)
            {
                // 0x13 is 19, so 71163 + 19 = 71182 for CachedString5193.
                bit = DecodeAndCache(0x1448, 71163, 0x13);
            }
            return bit;
        }

        public static string CachedString5193()
        {
            string bit = Cache[0x1449];
            if (bit == null)
            {
                // 0x15 is 21, so 71182 + 21 = 71203, used by CachedString5194.
                bit = DecodeAndCache(0x1449, 71182, 0x15);
            }
            return bit;
        }

        public static string CachedString5194()
        {
            string bit = Cache[0x144a];
            if (bit == null)
            {
                // 71203 + 13 = 71216 for slot 0x144b.
                bit = DecodeAndCache(0x144a, 71203, 13);
            }
            return bit;
        }

        public static string CachedString5195()
        {
            string bit = Cache[0x144b];
            if (bit == null)
            {
                // 0x11 is 17, so 71216 + 17 = 71233, matching CachedString5196.
                bit = DecodeAndCache(0x144b, 71216, 0x11);
            }
            return bit;
        }

        public static string CachedString5196()
        {
            string bit = Cache[0x144c];
            if (bit == null)
            {
                // 0x10 is 16, so 71233 + 16 = 71249 for the next call.
                bit = DecodeAndCache(0x144c, 71233, 0x10);
            }
            return bit;
        }

        public static string CachedString5197()
        {
            string bit = Cache[0x144d];
            if (bit == null)
            {
                // 71249 + 15 = 71264 for CachedString5198.
                bit = DecodeAndCache(0x144d, 71249, 15);
            }
            return bit;
        }

        public static string CachedString5198()
        {
            string bit = Cache[0x144e];
            if (bit == null)
            {
                // 71264 + 11 = 71275, used by CachedString5199.
                bit = DecodeAndCache(0x144e, 71264, 11);
            }
            return bit;
        }

        public static string CachedString5199()
        {
            string bit = Cache[0x144f];
            if (bit == null)
            {
                // 71275 + 13 = 71288 for slot 0x1450.
                bit = DecodeAndCache(0x144f, 71275, 13);
            }
            return bit;
        }

        public static string CachedString5200()
        {
            string bit = Cache[0x1450];
            if (bit == null)
            {
                // 0x1450 is 5200, and 71288 + 15 = 71303, matching CachedString5201.
                bit = DecodeAndCache(0x1450, 71288, 15);
            }
            return bit;
        }

        public static string CachedString5201()
        {
            string bit = Cache[0x1451];
            if (bit == null)
            {
                // 71303 + 13 = 71316 for the next method.
                bit = DecodeAndCache(0x1451, 71303, 13);
            }
            return bit;
        }

        public static string CachedString5202()
        {
            string bit = Cache[0x1452];
            if (bit == null)
            {
                // 0x11 is 17, so 71316 + 17 = 71333 for CachedString5203.
                bit = DecodeAndCache(0x1452, 71316, 0x11);
            }
            return bit;
        }

        public static string CachedString5203()
        {
            string bit = Cache[0x1453];
            if (bit == null)
            {
                // 71333 + 12 = 71345, used by CachedString5204.
                bit = DecodeAndCache(0x1453, 71333, 12);
            }
            return bit;
        }

        public static string CachedString5204()
        {
            string bit = Cache[0x1454];
            if (bit == null)
            {
                // 71345 + 10 = 71355 for slot 0x1455.
                bit = DecodeAndCache(0x1454, 71345, 10);
            }
            return bit;
        }

        public static string CachedString5205()
        {
            string bit = Cache[0x1455];
            if (bit == null)
            {
                // 0x19 is 25, so 71355 + 25 = 71380, matching CachedString5206.
                bit = DecodeAndCache(0x1455, 71355, 0x19);
            }
            return bit;
        }

        public static string CachedString5206()
        {
            string bit = Cache[0x1456];
            if (bit == null)
            {
                // 0x1b is 27, so 71380 + 27 = 71407 for the next call.
                bit = DecodeAndCache(0x1456, 71380, 0x1b);
            }
            return bit;
        }

        public static string CachedString5207()
        {
            string bit = Cache[0x1457];
            if (bit == null)
            {
                // 71407 + 15 = 71422 for CachedString5208.
                bit = DecodeAndCache(0x1457, 71407, 15);
            }
            return bit;
        }

        public static string CachedString5208()
        {
            string bit = Cache[0x1458];
            if (bit == null)
            {
                // 71422 + 15 = 71437, used by CachedString5209.
                bit = DecodeAndCache(0x1458, 71422, 15);
            }
            return bit;
        }

        public static string CachedString5209()
        {
            string bit = Cache[0x1459];
            if (bit == null)
            {
                // 71437 + 11 = 71448 for slot 0x145a.
                bit = DecodeAndCache(0x1459, 71437, 11);
            }
            return bit;
        }

        public static string CachedString5210()
        {
            string bit = Cache[0x145a];
            if (bit == null)
            {
                // 0x10 is 16, so 71448 + 16 = 71464, matching CachedString5211.
                bit = DecodeAndCache(0x145a, 71448, 0x10);
            }
            return bit;
        }

        public static string CachedString5211()
        {
            string bit = Cache[0x145b];
            if (bit == null)
            {
                // 0x1b is 27, so 71464 + 27 = 71491 for the next method.
                bit = DecodeAndCache(0x145b, 71464, 0x1b);
            }
            return bit;
        }

        public static string CachedString5212()
        {
            string bit = Cache[0x145c];
            if (bit == null)
            {
                // 71491 + 8 = 71499 for CachedString5213.
                bit = DecodeAndCache(0x145c, 71491, 8);
            }
            return bit;
        }

        public static string CachedString5213()
        {
            string bit = Cache[0x145d];
            if (bit == null)
            {
                // 71499 + 15 = 71514, used by CachedString5214.
                bit = DecodeAndCache(0x145d, 71499, 15);
            }
            return bit;
        }

        public static string CachedString5214()
        {
            string bit = Cache[0x145e];
            if (bit == null)
            {
                // 0x11 is 17, so 71514 + 17 = 71531 for slot 0x145f.
                bit = DecodeAndCache(0x145e, 71514, 0x11);
            }
            return bit;
        }

        public static string CachedString5215()
        {
            string bit = Cache[0x145f];
            if (bit == null)
            {
                // 71531 + 15 = 71546, matching CachedString5216.
                bit = DecodeAndCache(0x145f, 71531, 15);
            }
            return bit;
        }

        public static string CachedString5216()
        {
            string bit = Cache[0x1460];
            if (bit == null)
            {
                // 0x16 is 22, so 71546 + 22 = 71568 for the next call.
                bit = DecodeAndCache(0x1460, 71546, 0x16);
            }
            return bit;
        }

        public static string CachedString5217()
        {
            string bit = Cache[0x1461];
            if (bit == null)
            {
                // 71568 + 10 = 71578 for CachedString5218.
                bit = DecodeAndCache(0x1461, 71568, 10);
            }
            return bit;
        }

        public static string CachedString5218()
        {
            string bit = Cache[0x1462];
            if (bit == null)
            {
                // 0x10 is 16, so 71578 + 16 = 71594, used by CachedString5219.
                bit = DecodeAndCache(0x1462, 71578, 0x10);
            }
            return bit;
        }

        public static string CachedString5219()
        {
            string bit = Cache[0x1463];
            if (bit == null)
            {
                // 0x10 is 16, so 71594 + 16 = 71610 for slot 0x1464.
                bit = DecodeAndCache(0x1463, 71594, 0x10);
            }
            return bit;
        }

        public static string CachedString5220()
        {
            string bit = Cache[0x1464];
            if (bit == null)
            {
                // 0x11 is 17, so 71610 + 17 = 71627, matching CachedString5221.
                bit = DecodeAndCache(0x1464, 71610, 0x11);
            }
            return bit;
        }

        public static string CachedString5221()
        {
            string bit = Cache[0x1465];
            if (bit == null)
            {
                // 71627 + 11 = 71638 for the next method.
                bit = DecodeAndCache(0x1465, 71627, 11);
            }
            return bit;
        }

        public static string CachedString5222()
        {
            string bit = Cache[0x1466];
            if (bit == null)
            {
                // 0x11 is 17, so 71638 + 17 = 71655 for CachedString5223.
                bit = DecodeAndCache(0x1466, 71638, 0x11);
            }
            return bit;
        }

        public static string CachedString5223()
        {
            string bit = Cache[0x1467];
            if (bit == null)
            {
                // 0x10 is 16, so 71655 + 16 = 71671, used by CachedString5224.
                bit = DecodeAndCache(0x1467, 71655, 0x10);
            }
            return bit;
        }

        public static string CachedString5224()
        {
            string bit = Cache[0x1468];
            if (bit == null)
            {
                // 71671 + 10 = 71681 for slot 0x1469.
                bit = DecodeAndCache(0x1468, 71671, 10);
            }
            return bit;
        }

        public static string CachedString5225()
        {
            string bit = Cache[0x1469];
            if (bit == null)
            {
                // 0x10 is 16, so 71681 + 16 = 71697, matching CachedString5226.
                bit = DecodeAndCache(0x1469, 71681, 0x10);
            }
            return bit;
        }

        public static string CachedString5226()
        {
            string bit = Cache[0x146a];
            if (bit == null)
            {
                // 0x11 is 17, so 71697 + 17 = 71714 for the next call.
                bit = DecodeAndCache(0x146a, 71697, 0x11);
            }
            return bit;
        }

        public static string CachedString5227()
        {
            string bit = Cache[0x146b];
            if (bit == null)
            {
                // 71714 + 6 = 71720 for CachedString5228.
                bit = DecodeAndCache(0x146b, 71714, 6);
            }
            return bit;
        }

        public static string CachedString5228()
        {
            string bit = Cache[0x146c];
            if (bit == null)
            {
                // 0x16 is 22, so 71720 + 22 = 71742, used by CachedString5229.
                bit = DecodeAndCache(0x146c, 71720, 0x16);
            }
            return bit;
        }

        public static string CachedString5229()
        {
            string bit = Cache[0x146d];
            if (bit == null)
            {
                // 0x18 is 24, so 71742 + 24 = 71766 for slot 0x146e.
                bit = DecodeAndCache(0x146d, 71742, 0x18);
            }
            return bit;
        }

        public static string CachedString5230()
        {
            string bit = Cache[0x146e];
            if (bit == null)
            {
                // 71766 + 9 = 71775, matching CachedString5231.
                bit = DecodeAndCache(0x146e, 71766, 9);
            }
            return bit;
        }

        public static string CachedString5231()
        {
            string bit = Cache[0x146f];
            if (bit == null)
            {
                // 71775 + 14 = 71789 for the next method.
                bit = DecodeAndCache(0x146f, 71775, 14);
            }
            return bit;
        }

        public static string CachedString5232()
        {
            string bit = Cache[0x1470];
            if (bit == null)
            {
                // 0x1b is 27, so 71789 + 27 = 71816 for CachedString5233.
                bit = DecodeAndCache(0x1470, 71789, 0x1b);
            }
            return bit;
        }

        public static string CachedString5233()
        {
            string bit = Cache[0x1471];
            if (bit == null)
            {
                // 0x48 is 72, the largest third argument among these 201 calls, and 71816 + 72 =
                // 71888, used by CachedString5234.
                bit = DecodeAndCache(0x1471, 71816, 0x48);
            }
            return bit;
        }

        public static string CachedString5234()
        {
            string bit = Cache[0x1472];
            if (bit == null)
            {
                // 0x18 is 24, so 71888 + 24 = 71912 for slot 0x1473.
                bit = DecodeAndCache(0x1472, 71888, 0x18);
            }
            return bit;
        }

        public static string CachedString5235()
        {
            string bit = Cache[0x1473];
            if (bit == null)
            {
                // 71912 + 11 = 71923, matching CachedString5236.
                bit = DecodeAndCache(0x1473, 71912, 11);
            }
            return bit;
        }

        public static string CachedString5236()
        {
            string bit = Cache[0x1474];
            if (bit == null)
            {
                // 71923 + 13 = 71936 for the next call.
                bit = DecodeAndCache(0x1474, 71923, 13);
            }
            return bit;
        }

        public static string CachedString5237()
        {
            string bit = Cache[0x1475];
            if (bit == null)
            {
                // 71936 + 13 = 71949 for CachedString5238.
                bit = DecodeAndCache(0x1475, 71936, 13);
            }
            return bit;
        }

        public static string CachedString5238()
        {
            string bit = Cache[0x1476];
            if (bit == null)
            {
                // 71949 + 12 = 71961, used by CachedString5239.
                bit = DecodeAndCache(0x1476, 71949, 12);
            }
            return bit;
        }

        public static string CachedString5239()
        {
            string bit = Cache[0x1477];
            if (bit == null)
            {
                // 71961 + 13 = 71974 for slot 0x1478.
                bit = DecodeAndCache(0x1477, 71961, 13);
            }
            return bit;
        }

        public static string CachedString5240()
        {
            string bit = Cache[0x1478];
            if (bit == null)
            {
                // 0x19 is 25, so 71974 + 25 = 71999, matching CachedString5241.
                bit = DecodeAndCache(0x1478, 71974, 0x19);
            }
            return bit;
        }

        public static string CachedString5241()
        {
            string bit = Cache[0x1479];
            if (bit == null)
            {
                // 71999 + 13 = 72012 for the next method.
                bit = DecodeAndCache(0x1479, 71999, 13);
            }
            return bit;
        }

        public static string CachedString5242()
        {
            string bit = Cache[0x147a];
            if (bit == null)
            {
                // 72012 + 13 = 72025 for CachedString5243.
                bit = DecodeAndCache(0x147a, 72012, 13);
            }
            return bit;
        }

        public static string CachedString5243()
        {
            string bit = Cache[0x147b];
            if (bit == null)
            {
                // 72025 + 6 = 72031, used by CachedString5244.
                bit = DecodeAndCache(0x147b, 72025, 6);
            }
            return bit;
        }

        public static string CachedString5244()
        {
            string bit = Cache[0x147c];
            if (bit == null)
            {
                // 72031 + 4 = 72035 for slot 0x147d.
                bit = DecodeAndCache(0x147c, 72031, 4);
            }
            return bit;
        }

        public static string CachedString5245()
        {
            string bit = Cache[0x147d];
            if (bit == null)
            {
                // 72035 + 13 = 72048. This call and the next two each pass 13.
                bit = DecodeAndCache(0x147d, 72035, 13);
            }
            return bit;
        }

        public static string CachedString5246()
        {
            string bit = Cache[0x147e];
            if (bit == null)
            {
                // 72048 + 13 = 72061 for CachedString5247.
                bit = DecodeAndCache(0x147e, 72048, 13);
            }
            return bit;
        }

        public static string CachedString5247()
        {
            string bit = Cache[0x147f];
            if (bit == null)
            {
                // 72061 + 13 = 72074, used by CachedString5248.
                bit = DecodeAndCache(0x147f, 72061, 13);
            }
            return bit;
        }

        public static string CachedString5248()
        {
            string bit = Cache[0x1480];
            if (bit == null)
            {
                // 72074 + 15 = 72089 for slot 0x1481.
                bit = DecodeAndCache(0x1480, 72074, 15);
            }
            return bit;
        }

        public static string CachedString5249()
        {
            string bit = Cache[0x1481];
            if (bit == null)
            {
                // 0x11 is 17, so 72089 + 17 = 72106, matching CachedString5250.
                bit = DecodeAndCache(0x1481, 72089, 0x11);
            }
            return bit;
        }

        public static string CachedString5250()
        {
            string bit = Cache[0x1482];
            if (bit == null)
            {
                // 0x12 is 18, so 72106 + 18 = 72124 for the next call.
                bit = DecodeAndCache(0x1482, 72106, 0x12);
            }
            return bit;
        }

        public static string CachedString5251()
        {
            string bit = Cache[0x1483];
            if (bit == null)
            {
                // 0x12 is 18, so 72124 + 18 = 72142 for CachedString5252.
                bit = DecodeAndCache(0x1483, 72124, 0x12);
            }
            return bit;
        }

        public static string CachedString5252()
        {
            string bit = Cache[0x1484];
            if (bit == null)
            {
                // 0x13 is 19, so 72142 + 19 = 72161, used by CachedString5253.
                bit = DecodeAndCache(0x1484, 72142, 0x13);
            }
            return bit;
        }

        public static string CachedString5253()
        {
            string bit = Cache[0x1485];
            if (bit == null)
            {
                // 0x11 is 17, so 72161 + 17 = 72178 for slot 0x1486.
                bit = DecodeAndCache(0x1485, 72161, 0x11);
            }
            return bit;
        }

        public static string CachedString5254()
        {
            string bit = Cache[0x1486];
            if (bit == null)
            {
                // 0x2b is 43, so 72178 + 43 = 72221, matching CachedString5255.
                bit = DecodeAndCache(0x1486, 72178, 0x2b);
            }
            return bit;
        }

        public static string CachedString5255()
        {
            string bit = Cache[0x1487];
            if (bit == null)
            {
                // 0x11 is 17, so 72221 + 17 = 72238 for the next method.
                bit = DecodeAndCache(0x1487, 72221, 0x11);
            }
            return bit;
        }

        public static string CachedString5256()
        {
            string bit = Cache[0x1488];
            if (bit == null)
            {
                // 0x2c is 44, so 72238 + 44 = 72282 for CachedString5257.
                bit = DecodeAndCache(0x1488, 72238, 0x2c);
            }
            return bit;
        }

        public static string CachedString5257()
        {
            string bit = Cache[0x1489];
            if (bit == null)
            {
                // 0x11 is 17, so 72282 + 17 = 72299, used by CachedString5258.
                bit = DecodeAndCache(0x1489, 72282, 0x11);
            }
            return bit;
        }

        public static string CachedString5258()
        {
            string bit = Cache[0x148a];
            if (bit == null)
            {
                // 72299 + 14 = 72313 for slot 0x148b.
                bit = DecodeAndCache(0x148a, 72299, 14);
            }
            return bit;
        }

        public static string CachedString5259()
        {
            string bit = Cache[0x148b];
            if (bit == null)
            {
                // 0x11 is 17, so 72313 + 17 = 72330, matching CachedString5260.
                bit = DecodeAndCache(0x148b, 72313, 0x11);
            }
            return bit;
        }

        public static string CachedString5260()
        {
            string bit = Cache[0x148c];
            if (bit == null)
            {
                // 72330 + 13 = 72343 for the next call.
                bit = DecodeAndCache(0x148c, 72330, 13);
            }
            return bit;
        }

        public static string CachedString5261()
        {
            string bit = Cache[0x148d];
            if (bit == null)
            {
                // 0x16 is 22, so 72343 + 22 = 72365 for CachedString5262.
                bit = DecodeAndCache(0x148d, 72343, 0x16);
            }
            return bit;
        }

        public static string CachedString5262()
        {
            string bit = Cache[0x148e];
            if (bit == null)
            {
                // 72365 + 10 = 72375, used by CachedString5263.
                bit = DecodeAndCache(0x148e, 72365, 10);
            }
            return bit;
        }

        public static string CachedString5263()
        {
            string bit = Cache[0x148f];
            if (bit == null)
            {
                // 0x148f is 5263, the last slot here. 72375 + 12 = 72387, the highest end reached
                // by any of these calls. A new accessor placed after this one would keep the chain
                // by passing 72387 as its second argument.
                bit = DecodeAndCache(0x148f, 72375, 12);
            }
            return bit;
        }
    }
}
