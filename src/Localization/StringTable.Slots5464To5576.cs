/*
 * Returns the strings for slots 5464 through 5576 of StringTable, one static accessor per slot,
 * each built the same way: read its own entry in the shared static Cache, and only when that entry
 * is null call DecodeAndCache with three integers and return what it gives back. In every accessor
 * the first argument and the Cache index match the number in the method name. The second arguments
 * form one unbroken run with no gaps or overlaps: each equals the previous call's second argument
 * plus its third, from 75720 for slot 5464 up to 77395 + 7 = 77402 after slot 5576.
 */
using Microsoft.VisualBasic;
using System.Management;
using System.Transactions;

namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// Slot 5464 is the first accessor in this range, and its second argument 75720 is where
        /// the run of second arguments begins.
        /// </summary>
        public static string GetString5464()
        {
            // The Cache index is the slot number. A null entry is the only condition that leads to
            // DecodeAndCache; any other value is returned unchanged.
            string currentValue = Cache[5464];
            if (currentValue == null)
            {
                // For slot 5464 the arguments are 5464, 75720 and 9. 75720 + 9 = 75729 is exactly
                // the second argument used by slot 5465, and every later call continues the same
                // way.
                currentValue = DecodeAndCache(5464, 75720, 9);
            }
            // The value DecodeAndCache returns is handed back directly; Cache is not read a second
            // time after the call.
            return currentValue;
        }

        public static string GetString5465()
        {
            string currentValue = Cache[5465];
            if (currentValue == null)
            {
                // Slot 5465 starts at 75729 (75720 + 9 from slot 5464), and its third argument 27
                // moves the next start to 75756.
                currentValue = DecodeAndCache(5465, 75729, 27);
            }
            return currentValue;
        }

        public static string GetString5466()
        {
            string currentValue = Cache[5466];
            if (currentValue == null)
            {
                // 75756 + 21 = 75777, which is the second argument slot 5467 passes.
                currentValue = DecodeAndCache(5466, 75756, 21);
            }
            return currentValue;
        }

        public static string GetString5467()
        {
            string currentValue = Cache[5467];
            if (currentValue == null)
            {
                // Slot 5467 adds 14 to 75777, so slot 5468 picks up at 75791.
                currentValue = DecodeAndCache(5467, 75777, 14);
            }
            return currentValue;
        }

        public static string GetString5468()
        {
            string currentValue = Cache[5468];
            if (currentValue == null)
            {
                // Adding 33 takes 75791 to 75824, the start passed by slot 5469.
                currentValue = DecodeAndCache(5468, 75791, 33);
            }
            return currentValue;
        }

        public static string GetString5469()
        {
            string currentValue = Cache[5469];
            if (currentValue == null)
            {
                // 75824 + 20 = 75844 for slot 5470. Changing either number here would shift every
                // later start unless the following calls were adjusted too.
                currentValue = DecodeAndCache(5469, 75824, 20);
            }
            return currentValue;
        }

        public static string GetString5470()
        {
            string currentValue = Cache[5470];
            if (currentValue == null)
            {
                // Slot 5470 adds 15, giving 75859 for slot 5471.
                currentValue = DecodeAndCache(5470, 75844, 15);
            }
            return currentValue;
        }

        public static string GetString5471()
        {
            string currentValue = Cache[5471];
            if (currentValue == null)
            {
                // 75859 + 20 = 75879, the second argument of slot 5472.
                currentValue = DecodeAndCache(5471, 75859, 20);
            }
            return currentValue;
        }

        public static string GetString5472()
        {
            string currentValue = Cache[5472];
            if (currentValue == null)
            {
                // 75879 + 22 = 75901, where slot 5473 begins.
                currentValue = DecodeAndCache(5472, 75879, 22);
            }
            return currentValue;
        }

        public static string GetString5473()
        {
            string currentValue = Cache[5473];
            if (currentValue == null)
            {
                // Slot 5473 has the largest third argument in this range, 55, which moves the next
                // start from 75901 to 75956.
                currentValue = DecodeAndCache(5473, 75901, 55);
            }
            return currentValue;
        }

        public static string GetString5474()
        {
            string currentValue = Cache[5474];
            if (currentValue == null)
            {
                // 75956 + 31 = 75987 for slot 5475.
                currentValue = DecodeAndCache(5474, 75956, 31);
            }
            return currentValue;
        }

        public static string GetString5475()
        {
            string currentValue = Cache[5475];
            if (currentValue == null)
            {
                // Slot 5475 adds 10, so slot 5476 starts at 75997.
                currentValue = DecodeAndCache(5475, 75987, 10);
            }
            return currentValue;
        }

        public static string GetString5476()
        {
            string currentValue = Cache[5476];
            if (currentValue == null)
            {
                // 75997 + 18 = 76015, the start used by slot 5477.
                currentValue = DecodeAndCache(5476, 75997, 18);
            }
            return currentValue;
        }

        public static string GetString5477()
        {
            string currentValue = Cache[5477];
            if (currentValue == null)
            {
                // A third argument of 5 carries 76015 to 76020 for slot 5478.
                currentValue = DecodeAndCache(5477, 76015, 5);
            }
            return currentValue;
        }

        public static string GetString5478()
        {
            string currentValue = Cache[5478];
            if (currentValue == null)
            {
                // 76020 + 6 = 76026, passed by slot 5479.
                currentValue = DecodeAndCache(5478, 76020, 6);
            }
            return currentValue;
        }

        public static string GetString5479()
        {
            string currentValue = Cache[5479];
            if (currentValue == null)
            {
                // 76026 + 15 = 76041 for slot 5480.
                currentValue = DecodeAndCache(5479, 76026, 15);
            }
            return currentValue;
        }

        public static string GetString5480()
        {
            string currentValue = Cache[5480];
            if (currentValue == null)
            {
                // Slot 5480 adds 28, so slot 5481 begins at 76069.
                currentValue = DecodeAndCache(5480, 76041, 28);
            }
            return currentValue;
        }

        public static string GetString5481()
        {
            string currentValue = Cache[5481];
            if (currentValue == null)
            {
                // 76069 + 15 = 76084, where slot 5482 starts.
                currentValue = DecodeAndCache(5481, 76069, 15);
            }
            return currentValue;
        }

        public static string GetString5482()
        {
            string currentValue = Cache[5482];
            if (currentValue == null)
            {
                // Slots 5482 and 5483 both use 10: 76084 becomes 76094, then 76104.
                currentValue = DecodeAndCache(5482, 76084, 10);
            }
            return currentValue;
        }

        public static string GetString5483()
        {
            string currentValue = Cache[5483];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5483, 76094, 10);
            }
            return currentValue;
        }

        public static string GetString5484()
        {
            string currentValue = Cache[5484];
            if (currentValue == null)
            {
                // 76104 + 14 = 76118 for slot 5485.
                currentValue = DecodeAndCache(5484, 76104, 14);
            }
            return currentValue;
        }

        public static string GetString5485()
        {
            string currentValue = Cache[5485];
            if (currentValue == null)
            {
                // A third argument of 4 moves 76118 to 76122 for slot 5486.
                currentValue = DecodeAndCache(5485, 76118, 4);
            }
            return currentValue;
        }

        public static string GetString5486()
        {
            string currentValue = Cache[5486];
            if (currentValue == null)
            {
                // 76122 + 12 = 76134, passed by slot 5487.
                currentValue = DecodeAndCache(5486, 76122, 12);
            }
            return currentValue;
        }

        public static string GetString5487()
        {
            string currentValue = Cache[5487];
            if (currentValue == null)
            {
                // 76134 + 5 = 76139 for slot 5488.
                currentValue = DecodeAndCache(5487, 76134, 5);
            }
            return currentValue;
        }

        public static string GetString5488()
        {
            string currentValue = Cache[5488];
            if (currentValue == null)
            {
                // 76139 + 8 = 76147, the start of slot 5489.
                currentValue = DecodeAndCache(5488, 76139, 8);
            }
            return currentValue;
        }

        public static string GetString5489()
        {
            string currentValue = Cache[5489];
            if (currentValue == null)
            {
                // Slot 5489 adds 23, giving 76170 for slot 5490.
                currentValue = DecodeAndCache(5489, 76147, 23);
            }
            return currentValue;
        }

        public static string GetString5490()
        {
            string currentValue = Cache[5490];
            if (currentValue == null)
            {
                // 76170 + 19 = 76189 for slot 5491.
                currentValue = DecodeAndCache(5490, 76170, 19);
            }
            return currentValue;
        }

        public static string GetString5491()
        {
            string currentValue = Cache[5491];
            if (currentValue == null)
            {
                // Slot 5491 adds 36, so slot 5492 begins at 76225.
                currentValue = DecodeAndCache(5491, 76189, 36);
            }
            return currentValue;
        }

        public static string GetString5492()
        {
            string currentValue = Cache[5492];
            if (currentValue == null)
            {
                // Slots 5492 through 5497 each pass 9, so their starts step by 9 from 76225:
                // 76234, 76243, 76252, 76261, 76270. The run ends at 76279 for slot 5498.
                currentValue = DecodeAndCache(5492, 76225, 9);
            }
            return currentValue;
        }

        public static string GetString5493()
        {
            string currentValue = Cache[5493];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5493, 76234, 9);
            }
            return currentValue;
        }

        public static string GetString5494()
        {
            string currentValue = Cache[5494];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5494, 76243, 9);
            }
            return currentValue;
        }

        public static string GetString5495()
        {
            string currentValue = Cache[5495];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5495, 76252, 9);
            }
            return currentValue;
        }

        public static string GetString5496()
        {
            string currentValue = Cache[5496];
            if (currentValue == null)
            {
                // The fifth of the six slots with a third argument of 9: 76261 + 9 = 76270.
                currentValue = DecodeAndCache(5496, 76261, 9);
            }
            return currentValue;
        }

        public static string GetString5497()
        {
            string currentValue = Cache[5497];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5497, 76270, 9);
            }
            return currentValue;
        }

        public static string GetString5498()
        {
            string currentValue = Cache[5498];
            if (currentValue == null)
            {
                // Slot 5498 resumes after the six 9-wide steps, at 76225 + 6 × 9 = 76279, and adds
                // 17 to reach 76296.
                currentValue = DecodeAndCache(5498, 76279, 17);
            }
            return currentValue;
        }

        public static string GetString5499()
        {
            string currentValue = Cache[5499];
            if (currentValue == null)
            {
                // 76296 + 13 = 76309 for slot 5500.
                currentValue = DecodeAndCache(5499, 76296, 13);
            }
            return currentValue;
        }

        public static string GetString5500()
        {
            string currentValue = Cache[5500];
            if (currentValue == null)
            {
                // Slot 5500 adds 26, so slot 5501 starts at 76335.
                currentValue = DecodeAndCache(5500, 76309, 26);
            }
            return currentValue;
        }

        public static string GetString5501()
        {
            string currentValue = Cache[5501];
            if (currentValue == null)
            {
                // 76335 + 16 = 76351, passed by slot 5502.
                currentValue = DecodeAndCache(5501, 76335, 16);
            }
            return currentValue;
        }

        public static string GetString5502()
        {
            string currentValue = Cache[5502];
            if (currentValue == null)
            {
                // 76351 + 15 = 76366 for slot 5503.
                currentValue = DecodeAndCache(5502, 76351, 15);
            }
            return currentValue;
        }

        public static string GetString5503()
        {
            string currentValue = Cache[5503];
            if (currentValue == null)
            {
                // 76366 + 10 = 76376, where slot 5504 begins.
                currentValue = DecodeAndCache(5503, 76366, 10);
            }
            return currentValue;
        }

        public static string GetString5504()
        {
            string currentValue = Cache[5504];
            if (currentValue == null)
            {
                // Slot 5504 adds 29, giving 76405 for slot 5505.
                currentValue = DecodeAndCache(5504, 76376, 29);
            }
            return currentValue;
        }

        public static string GetString5505()
        {
            string currentValue = Cache[5505];
            if (currentValue == null)
            {
                // 76405 + 19 = 76424 for slot 5506.
                currentValue = DecodeAndCache(5505, 76405, 19);
            }
            return currentValue;
        }

        public static string GetString5506()
        {
            string currentValue = Cache[5506];
            if (currentValue == null)
            {
                // 76424 + 34 = 76458, passed by slot 5507.
                currentValue = DecodeAndCache(5506, 76424, 34);
            }
            return currentValue;
        }

        public static string GetString5507()
        {
            string currentValue = Cache[5507];
            if (currentValue == null)
            {
                // Slot 5507 has the smallest third argument here, 2, which it shares with slot
                // 5529; 76458 + 2 = 76460.
                currentValue = DecodeAndCache(5507, 76458, 2);
            }
            return currentValue;
        }

        public static string GetString5508()
        {
            string currentValue = Cache[5508];
            if (currentValue == null)
            {
                // 76460 + 3 = 76463 for slot 5509.
                currentValue = DecodeAndCache(5508, 76460, 3);
            }
            return currentValue;
        }

        public static string GetString5509()
        {
            string currentValue = Cache[5509];
            if (currentValue == null)
            {
                // 76463 + 11 = 76474, the start of slot 5510.
                currentValue = DecodeAndCache(5509, 76463, 11);
            }
            return currentValue;
        }

        public static string GetString5510()
        {
            string currentValue = Cache[5510];
            if (currentValue == null)
            {
                // Slot 5510 adds 26, so slot 5511 starts at 76500.
                currentValue = DecodeAndCache(5510, 76474, 26);
            }
            return currentValue;
        }

        public static string GetString5511()
        {
            string currentValue = Cache[5511];
            if (currentValue == null)
            {
                // 76500 + 22 = 76522 for slot 5512.
                currentValue = DecodeAndCache(5511, 76500, 22);
            }
            return currentValue;
        }

        public static string GetString5512()
        {
            string currentValue = Cache[5512];
            if (currentValue == null)
            {
                // 76522 + 32 = 76554, passed by slot 5513.
                currentValue = DecodeAndCache(5512, 76522, 32);
            }
            return currentValue;
        }

        public static string GetString5513()
        {
            string currentValue = Cache[5513];
            if (currentValue == null)
            {
                // 76554 + 12 = 76566 for slot 5514.
                currentValue = DecodeAndCache(5513, 76554, 12);
            }
            return currentValue;
        }

        public static string GetString5514()
        {
            string currentValue = Cache[5514];
            if (currentValue == null)
            {
                // Slots 5514 and 5515 both use 13: 76566 becomes 76579, then 76592.
                currentValue = DecodeAndCache(5514, 76566, 13);
            }
            return currentValue;
        }

        public static string GetString5515()
        {
            string currentValue = Cache[5515];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5515, 76579, 13);
            }
            return currentValue;
        }

        public static string GetString5516()
        {
            string currentValue = Cache[5516];
            if (currentValue == null)
            {
                // 76592 + 26 = 76618 for slot 5517.
                currentValue = DecodeAndCache(5516, 76592, 26);
            }
            return currentValue;
        }

        public static string GetString5517()
        {
            string currentValue = Cache[5517];
            if (currentValue == null)
            {
                // Slots 5517 and 5518 both use 34: 76618 becomes 76652, then 76686.
                currentValue = DecodeAndCache(5517, 76618, 34);
            }
            return currentValue;
        }

        public static string GetString5518()
        {
            string currentValue = Cache[5518];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5518, 76652, 34);
            }
            return currentValue;
        }

        public static string GetString5519()
        {
            string currentValue = Cache[5519];
            if (currentValue == null)
            {
                // Slots 5519 and 5520 both pass 14, stepping 76686 to 76700 and then to 76714.
                currentValue = DecodeAndCache(5519, 76686, 14);
            }
            return currentValue;
        }

        public static string GetString5520()
        {
            string currentValue = Cache[5520];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5520, 76700, 14);
            }
            return currentValue;
        }

        public static string GetString5521()
        {
            string currentValue = Cache[5521];
            if (currentValue == null)
            {
                // 76714 + 21 = 76735 for slot 5522.
                currentValue = DecodeAndCache(5521, 76714, 21);
            }
            return currentValue;
        }

        public static string GetString5522()
        {
            string currentValue = Cache[5522];
            if (currentValue == null)
            {
                // 76735 + 17 = 76752, where slot 5523 begins.
                currentValue = DecodeAndCache(5522, 76735, 17);
            }
            return currentValue;
        }

        public static string GetString5523()
        {
            string currentValue = Cache[5523];
            if (currentValue == null)
            {
                // 76752 + 13 = 76765 for slot 5524.
                currentValue = DecodeAndCache(5523, 76752, 13);
            }
            return currentValue;
        }

        public static string GetString5524()
        {
            string currentValue = Cache[5524];
            if (currentValue == null)
            {
                // Slot 5524 adds 16, giving 76781 for slot 5525.
                currentValue = DecodeAndCache(5524, 76765, 16);
            }
            return currentValue;
        }

        public static string GetString5525()
        {
            string currentValue = Cache[5525];
            if (currentValue == null)
            {
                // 76781 + 12 = 76793 for slot 5526.
                currentValue = DecodeAndCache(5525, 76781, 12);
            }
            return currentValue;
        }

        public static string GetString5526()
        {
            string currentValue = Cache[5526];
            if (currentValue == null)
            {
                // 76793 + 33 = 76826, passed by slot 5527.
                currentValue = DecodeAndCache(5526, 76793, 33);
            }
            return currentValue;
        }

        public static string GetString5527()
        {
            string currentValue = Cache[5527];
            if (currentValue == null)
            {
                // 76826 + 16 = 76842 for slot 5528.
                currentValue = DecodeAndCache(5527, 76826, 16);
            }
            return currentValue;
        }

        public static string GetString5528()
        {
            string currentValue = Cache[5528];
            if (currentValue == null)
            {
                // 76842 + 17 = 76859, the start of slot 5529.
                currentValue = DecodeAndCache(5528, 76842, 17);
            }
            return currentValue;
        }

        public static string GetString5529()
        {
            string currentValue = Cache[5529];
            if (currentValue == null)
            {
                // Slot 5529 passes 2, the smallest third argument here, so slot 5530 begins at
                // 76861.
                currentValue = DecodeAndCache(5529, 76859, 2);
            }
            return currentValue;
        }

        public static string GetString5530()
        {
            string currentValue = Cache[5530];
            if (currentValue == null)
            {
                // 76861 + 20 = 76881 for slot 5531.
                currentValue = DecodeAndCache(5530, 76861, 20);
            }
            return currentValue;
        }

        public static string GetString5531()
        {
            string currentValue = Cache[5531];
            if (currentValue == null)
            {
                // 76881 + 16 = 76897, passed by slot 5532.
                currentValue = DecodeAndCache(5531, 76881, 16);
            }
            return currentValue;
        }

        public static string GetString5532()
        {
            string currentValue = Cache[5532];
            if (currentValue == null)
            {
                // Slot 5532 adds 26, giving 76923 for slot 5533.
                currentValue = DecodeAndCache(5532, 76897, 26);
            }
            return currentValue;
        }

        public static string GetString5533()
        {
            string currentValue = Cache[5533];
            if (currentValue == null)
            {
                // Slots 5533 and 5534 both pass 8: 76923 becomes 76931, then 76939.
                currentValue = DecodeAndCache(5533, 76923, 8);
            }
            return currentValue;
        }

        public static string GetString5534()
        {
            string currentValue = Cache[5534];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5534, 76931, 8);
            }
            return currentValue;
        }

        public static string GetString5535()
        {
            string currentValue = Cache[5535];
            if (currentValue == null)
            {
                // From slot 5535 through 5549 the third arguments repeat 19, 10, 4 five times.
                // Each round adds 33, so the run goes from 76939 to 76939 + 5 × 33 = 77104.
                currentValue = DecodeAndCache(5535, 76939, 19);
            }
            return currentValue;
        }

        public static string GetString5536()
        {
            string currentValue = Cache[5536];
            if (currentValue == null)
            {
                // Second step of the first 19, 10, 4 round: 76958 + 10 = 76968.
                currentValue = DecodeAndCache(5536, 76958, 10);
            }
            return currentValue;
        }

        public static string GetString5537()
        {
            string currentValue = Cache[5537];
            if (currentValue == null)
            {
                // 76968 + 4 = 76972 closes the first round, 33 past 76939.
                currentValue = DecodeAndCache(5537, 76968, 4);
            }
            return currentValue;
        }

        public static string GetString5538()
        {
            string currentValue = Cache[5538];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5538, 76972, 19);
            }
            return currentValue;
        }

        public static string GetString5539()
        {
            string currentValue = Cache[5539];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5539, 76991, 10);
            }
            return currentValue;
        }

        public static string GetString5540()
        {
            string currentValue = Cache[5540];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5540, 77001, 4);
            }
            return currentValue;
        }

        public static string GetString5541()
        {
            string currentValue = Cache[5541];
            if (currentValue == null)
            {
                // Start of the third round at 77005, which is 76939 + 2 × 33.
                currentValue = DecodeAndCache(5541, 77005, 19);
            }
            return currentValue;
        }

        public static string GetString5542()
        {
            string currentValue = Cache[5542];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5542, 77024, 10);
            }
            return currentValue;
        }

        public static string GetString5543()
        {
            string currentValue = Cache[5543];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5543, 77034, 4);
            }
            return currentValue;
        }

        public static string GetString5544()
        {
            string currentValue = Cache[5544];
            if (currentValue == null)
            {
                // The fourth round begins at 77038 = 76939 + 3 × 33.
                currentValue = DecodeAndCache(5544, 77038, 19);
            }
            return currentValue;
        }

        public static string GetString5545()
        {
            string currentValue = Cache[5545];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5545, 77057, 10);
            }
            return currentValue;
        }

        public static string GetString5546()
        {
            string currentValue = Cache[5546];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5546, 77067, 4);
            }
            return currentValue;
        }

        public static string GetString5547()
        {
            string currentValue = Cache[5547];
            if (currentValue == null)
            {
                // Fifth and last round of 19, 10, 4: 77071 + 19 = 77090.
                currentValue = DecodeAndCache(5547, 77071, 19);
            }
            return currentValue;
        }

        public static string GetString5548()
        {
            string currentValue = Cache[5548];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5548, 77090, 10);
            }
            return currentValue;
        }

        public static string GetString5549()
        {
            string currentValue = Cache[5549];
            if (currentValue == null)
            {
                // 77100 + 4 = 77104 ends the repeated rounds and is where slot 5550 starts.
                currentValue = DecodeAndCache(5549, 77100, 4);
            }
            return currentValue;
        }

        public static string GetString5550()
        {
            string currentValue = Cache[5550];
            if (currentValue == null)
            {
                // From slot 5550 through 5567 the third arguments repeat 16, 7, 3 six times. Each
                // round adds 26, so the run goes from 77104 to 77104 + 6 × 26 = 77260.
                currentValue = DecodeAndCache(5550, 77104, 16);
            }
            return currentValue;
        }

        public static string GetString5551()
        {
            string currentValue = Cache[5551];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5551, 77120, 7);
            }
            return currentValue;
        }

        public static string GetString5552()
        {
            string currentValue = Cache[5552];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5552, 77127, 3);
            }
            return currentValue;
        }

        public static string GetString5553()
        {
            string currentValue = Cache[5553];
            if (currentValue == null)
            {
                // The second 16, 7, 3 round starts at 77130 = 77104 + 26.
                currentValue = DecodeAndCache(5553, 77130, 16);
            }
            return currentValue;
        }

        public static string GetString5554()
        {
            string currentValue = Cache[5554];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5554, 77146, 7);
            }
            return currentValue;
        }

        public static string GetString5555()
        {
            string currentValue = Cache[5555];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5555, 77153, 3);
            }
            return currentValue;
        }

        public static string GetString5556()
        {
            string currentValue = Cache[5556];
            if (currentValue == null)
            {
                // Third round: 77156 = 77104 + 2 × 26.
                currentValue = DecodeAndCache(5556, 77156, 16);
            }
            return currentValue;
        }

        public static string GetString5557()
        {
            string currentValue = Cache[5557];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5557, 77172, 7);
            }
            return currentValue;
        }

        public static string GetString5558()
        {
            string currentValue = Cache[5558];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5558, 77179, 3);
            }
            return currentValue;
        }

        public static string GetString5559()
        {
            string currentValue = Cache[5559];
            if (currentValue == null)
            {
                // Fourth round at 77182 = 77104 + 3 × 26.
                currentValue = DecodeAndCache(5559, 77182, 16);
            }
            return currentValue;
        }

        public static string GetString5560()
        {
            string currentValue = Cache[5560];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5560, 77198, 7);
            }
            return currentValue;
        }

        public static string GetString5561()
        {
            string currentValue = Cache[5561];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5561, 77205, 3);
            }
            return currentValue;
        }

        public static string GetString5562()
        {
            string currentValue = Cache[5562];
            if (currentValue == null)
            {
                // Fifth round: 77208 + 16 = 77224 for slot 5563.
                currentValue = DecodeAndCache(5562, 77208, 16);
            }
            return currentValue;
        }

        public static string GetString5563()
        {
            string currentValue = Cache[5563];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5563, 77224, 7);
            }
            return currentValue;
        }

        public static string GetString5564()
        {
            string currentValue = Cache[5564];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5564, 77231, 3);
            }
            return currentValue;
        }

        public static string GetString5565()
        {
            string currentValue = Cache[5565];
            if (currentValue == null)
            {
                // The sixth and final round starts at 77234 = 77104 + 5 × 26.
                currentValue = DecodeAndCache(5565, 77234, 16);
            }
            return currentValue;
        }

        public static string GetString5566()
        {
            string currentValue = Cache[5566];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5566, 77250, 7);
            }
            return currentValue;
        }

        public static string GetString5567()
        {
            string currentValue = Cache[5567];
            if (currentValue == null)
            {
                // 77257 + 3 = 77260 closes the last round and is the start passed by slot 5568.
                currentValue = DecodeAndCache(5567, 77257, 3);
            }
            return currentValue;
        }

        public static string GetString5568()
        {
            string currentValue = Cache[5568];
            if (currentValue == null)
            {
                // Slot 5568 adds 51, the second largest third argument here, moving the start from
                // 77260 to 77311.
                currentValue = DecodeAndCache(5568, 77260, 51);
            }
            return currentValue;
        }

        public static string GetString5569()
        {
            string currentValue = Cache[5569];
            if (currentValue == null)
            {
                // 77311 + 15 = 77326 for slot 5570.
                currentValue = DecodeAndCache(5569, 77311, 15);
            }
            return currentValue;
        }

        public static string GetString5570()
        {
            string currentValue = Cache[5570];
            if (currentValue == null)
            {
                // Slot 5570 adds 24, giving 77350 for slot 5571.
                currentValue = DecodeAndCache(5570, 77326, 24);
            }
            return currentValue;
        }

        public static string GetString5571()
        {
            string currentValue = Cache[5571];
            if (currentValue == null)
            {
                // Slots 5571 and 5572 both use 10, stepping 77350 to 77360 and then to 77370.
                currentValue = DecodeAndCache(5571, 77350, 10);
            }
            return currentValue;
        }

        public static string GetString5572()
        {
            string currentValue = Cache[5572];
            if (currentValue == null)
            {
                currentValue = DecodeAndCache(5572, 77360, 10);
            }
            return currentValue;
        }

        public static string GetString5573()
        {
            string currentValue = Cache[5573];
            if (currentValue == null)
            {
                // 77370 + 12 = 77382 for slot 5574.
                currentValue = DecodeAndCache(5573, 77370, 12);
            }
            return currentValue;
        }

        public static string GetString5574()
        {
            string currentValue = Cache[5574];
            if (currentValue == null)
            {
                // 77382 + 8 = 77390, passed by slot 5575.
                currentValue = DecodeAndCache(5574, 77382, 8);
            }
            return currentValue;
        }

        public static string GetString5575()
        {
            string currentValue = Cache[5575];
            if (currentValue == null)
            {
                // 77390 + 5 = 77395, the start of the last slot.
                currentValue = DecodeAndCache(5575, 77390, 5);
            }
            return currentValue;
        }

        public static string GetString5576()
        {
            string currentValue = Cache[5576];
            if (currentValue == null)
            {
                // Slot 5576 is the last slot in this range. Its run ends at 77395 + 7 = 77402, so
                // the whole range covers 77402 − 75720 = 1682.
                currentValue = DecodeAndCache(5576, 77395, 7);
            }
            return currentValue;
        }
    }
}
