/*
 * Provides 201 static accessors, one for each slot from 3858 to 4058, that return a string held in
 * the class's shared Cache and call DecodeAndCache only when that slot holds null. Every accessor
 * uses its own slot number both as the Cache index and as the first DecodeAndCache argument, so
 * the three numbers in each method must stay in step. The second argument is a running position
 * that starts at 51200 and grows by each earlier call's third argument, so the ranges sit end to
 * end up to 52864 with no gap or overlap. No call order is needed among the accessors: any call
 * that finds null at its slot takes the DecodeAndCache path, and any call that finds a non-null
 * value returns it as is.
 */
using Microsoft.VisualBasic;

namespace Localization {
    internal partial class StringTable {
        /// <summary>
        /// The first accessor of the run. The notes on its lines show the pattern that every later
        /// accessor in this class part repeats with its own three numbers.
        /// </summary>
        public static string CachedString3858() {
            // Left unassigned here. The condition on the next line assigns it before any read,
            // which is why returning it on every path compiles.
            string value;
            // The assignment inside the condition reads Cache[3858] once and keeps that value. A
            // non-null entry is returned directly, with no second lookup and no call to
            // DecodeAndCache.
            if ((value = Cache[3858]) == null)
            {
                // Reached only when the slot holds null, and called with slot 3858, position 51200
                // and span 9. 51200 plus 9 gives 51209, the position slot 3859 passes next.
                // Whatever DecodeAndCache returns becomes the result, null included. A null result
                // leaves Cache unchanged by this method, so the next call takes this path again.
                value = DecodeAndCache(3858, 51200, 9);
            }
            // Returns the cached value or the fresh one. Both branches leave value assigned, so no
            // path returns an unset local.
            return value;
        }
        public static string CachedString3859() {
            string value;
            if ((value = Cache[3859]) == null)
            {
                // Slot 3859 starts at 51209, where slot 3858's span of 9 ended. Its span of 8
                // carries the running position to 51217.
                value = DecodeAndCache(3859, 51209, 8);
            }
            return value;
        }
        public static string CachedString3860() {
            string value;
            if ((value = Cache[3860]) == null)
            {
                // 51217 plus 10 gives 51227. Changing this span without moving every later
                // position would open a gap or an overlap between neighbouring ranges.
                value = DecodeAndCache(3860, 51217, 10);
            }
            return value;
        }
        public static string CachedString3861() {
            string value;
            if ((value = Cache[3861]) == null)
            {
                // Another span of 10, taking the position from 51227 to 51237.
                value = DecodeAndCache(3861, 51227, 10);
            }
            return value;
        }
        public static string CachedString3862() {
            string value;
            if ((value = Cache[3862]) == null)
            {
                // 51237 plus 10 reaches 51247, the start of slot 3863.
                value = DecodeAndCache(3862, 51237, 10);
            }
            return value;
        }
        public static string CachedString3863() {
            string value;
            if ((value = Cache[3863]) == null)
            {
                // The shortest span in the file, 2, so slot 3864 begins only two positions later,
                // at 51249.
                value = DecodeAndCache(3863, 51247, 2);
            }
            return value;
        }
        public static string CachedString3864() {
            string value;
            if ((value = Cache[3864]) == null)
            {
                // 51249 plus 9 gives 51258.
                value = DecodeAndCache(3864, 51249, 9);
            }
            return value;
        }
        public static string CachedString3865() {
            string value;
            if ((value = Cache[3865]) == null)
            {
                // A span of 6 moves the position from 51258 to 51264.
                value = DecodeAndCache(3865, 51258, 6);
            }
            return value;
        }
        public static string CachedString3866() {
            string value;
            if ((value = Cache[3866]) == null)
            {
                // 51264 plus 8 gives 51272.
                value = DecodeAndCache(3866, 51264, 8);
            }
            return value;
        }
        public static string CachedString3867() {
            string value;
            if ((value = Cache[3867]) == null)
            {
                // 51272 plus 9 gives 51281.
                value = DecodeAndCache(3867, 51272, 9);
            }
            return value;
        }
        public static string CachedString3868() {
            string value;
            if ((value = Cache[3868]) == null)
            {
                // 51281 plus 8 gives 51289.
                value = DecodeAndCache(3868, 51281, 8);
            }
            return value;
        }
        public static string CachedString3869() {
            string value;
            if ((value = Cache[3869]) == null)
            {
                // A span of 12 carries 51289 to 51301.
                value = DecodeAndCache(3869, 51289, 12);
            }
            return value;
        }
        public static string CachedString3870() {
            string value;
            if ((value = Cache[3870]) == null)
            {
                // 51301 plus 8 gives 51309.
                value = DecodeAndCache(3870, 51301, 8);
            }
            return value;
        }
        public static string CachedString3871() {
            string value;
            if ((value = Cache[3871]) == null)
            {
                // 51309 plus 9 gives 51318.
                value = DecodeAndCache(3871, 51309, 9);
            }
            return value;
        }
        public static string CachedString3872() {
            string value;
            if ((value = Cache[3872]) == null)
            {
                // 51318 plus 10 gives 51328.
                value = DecodeAndCache(3872, 51318, 10);
            }
            return value;
        }
        public static string CachedString3873() {
            string value;
            if ((value = Cache[3873]) == null)
            {
                // 51328 plus 11 gives 51339.
                value = DecodeAndCache(3873, 51328, 11);
            }
            return value;
        }
        public static string CachedString3874() {
            string value;
            if ((value = Cache[3874]) == null)
            {
                // A span of 14, one of the longer ones, carries 51339 to 51353.
                value = DecodeAndCache(3874, 51339, 14);
            }
            return value;
        }
        public static string CachedString3875() {
            string value;
            if ((value = Cache[3875]) == null)
            {
                // 51353 plus 12 gives 51365.
                value = DecodeAndCache(3875, 51353, 12);
            }
            return value;
        }
        public static string CachedString3876() {
            string value;
            if ((value = Cache[3876]) == null)
            {
                // Opens a run of nine spans of 8 that ends with slot 3884. Nine times 8 is 72, so
                // the position climbs from 51365 to 51437.
                value = DecodeAndCache(3876, 51365, 8);
            }
            return value;
        }
        public static string CachedString3877() {
            string value;
            if ((value = Cache[3877]) == null)
            {
                // 51373 plus 8 gives 51381.
                value = DecodeAndCache(3877, 51373, 8);
            }
            return value;
        }
        public static string CachedString3878() {
            string value;
            if ((value = Cache[3878]) == null)
            {
                // 51381 plus 8 gives 51389.
                value = DecodeAndCache(3878, 51381, 8);
            }
            return value;
        }
        public static string CachedString3879() {
            string value;
            if ((value = Cache[3879]) == null)
            {
                // 51389 plus 8 gives 51397.
                value = DecodeAndCache(3879, 51389, 8);
            }
            return value;
        }
        public static string CachedString3880() {
            string value;
            if ((value = Cache[3880]) == null)
            {
                // 51397 plus 8 gives 51405.
                value = DecodeAndCache(3880, 51397, 8);
            }
            return value;
        }
        public static string CachedString3881() {
            string value;
            if ((value = Cache[3881]) == null)
            {
                // 51405 plus 8 gives 51413.
                value = DecodeAndCache(3881, 51405, 8);
            }
            return value;
        }
        public static string CachedString3882() {
            string value;
            if ((value = Cache[3882]) == null)
            {
                // 51413 plus 8 gives 51421.
                value = DecodeAndCache(3882, 51413, 8);
            }
            return value;
        }
        public static string CachedString3883() {
            string value;
            if ((value = Cache[3883]) == null)
            {
                // 51421 plus 8 gives 51429.
                value = DecodeAndCache(3883, 51421, 8);
            }
            return value;
        }
        public static string CachedString3884() {
            string value;
            if ((value = Cache[3884]) == null)
            {
                // The last span of 8 in the run, closing at 51437, where slot 3885 begins.
                value = DecodeAndCache(3884, 51429, 8);
            }
            return value;
        }
        public static string CachedString3885() {
            string value;
            if ((value = Cache[3885]) == null)
            {
                // Opens a run of 27 spans of 9 that ends with slot 3911. 27 times 9 is 243, and
                // 51437 plus 243 gives 51680, the position slot 3912 passes.
                value = DecodeAndCache(3885, 51437, 9);
            }
            return value;
        }
        public static string CachedString3886() {
            string value;
            if ((value = Cache[3886]) == null)
            {
                // 51446 plus 9 gives 51455.
                value = DecodeAndCache(3886, 51446, 9);
            }
            return value;
        }
        public static string CachedString3887() {
            string value;
            if ((value = Cache[3887]) == null)
            {
                // 51455 plus 9 gives 51464.
                value = DecodeAndCache(3887, 51455, 9);
            }
            return value;
        }
        public static string CachedString3888() {
            string value;
            if ((value = Cache[3888]) == null)
            {
                // 51464 plus 9 gives 51473.
                value = DecodeAndCache(3888, 51464, 9);
            }
            return value;
        }
        public static string CachedString3889() {
            string value;
            if ((value = Cache[3889]) == null)
            {
                // 51473 plus 9 gives 51482.
                value = DecodeAndCache(3889, 51473, 9);
            }
            return value;
        }
        public static string CachedString3890() {
            string value;
            if ((value = Cache[3890]) == null)
            {
                // 51482 plus 9 gives 51491.
                value = DecodeAndCache(3890, 51482, 9);
            }
            return value;
        }
        public static string CachedString3891() {
            string value;
            if ((value = Cache[3891]) == null)
            {
                // 51491 plus 9 gives 51500.
                value = DecodeAndCache(3891, 51491, 9);
            }
            return value;
        }
        public static string CachedString3892() {
            string value;
            if ((value = Cache[3892]) == null)
            {
                // 51500 plus 9 gives 51509.
                value = DecodeAndCache(3892, 51500, 9);
            }
            return value;
        }
        public static string CachedString3893() {
            string value;
            if ((value = Cache[3893]) == null)
            {
                // 51509 plus 9 gives 51518.
                value = DecodeAndCache(3893, 51509, 9);
            }
            return value;
        }
        public static string CachedString3894() {
            string value;
            if ((value = Cache[3894]) == null)
            {
                // 51518 plus 9 gives 51527.
                value = DecodeAndCache(3894, 51518, 9);
            }
            return value;
        }
        public static string CachedString3895() {
            string value;
            if ((value = Cache[3895]) == null)
            {
                // 51527 plus 9 gives 51536.
                value = DecodeAndCache(3895, 51527, 9);
            }
            return value;
        }
        public static string CachedString3896() {
            string value;
            if ((value = Cache[3896]) == null)
            {
                // 51536 plus 9 gives 51545.
                value = DecodeAndCache(3896, 51536, 9);
            }
            return value;
        }
        public static string CachedString3897() {
            string value;
            if ((value = Cache[3897]) == null)
            {
                // 51545 plus 9 gives 51554.
                value = DecodeAndCache(3897, 51545, 9);
            }
            return value;
        }
        public static string CachedString3898() {
            string value;
            if ((value = Cache[3898]) == null)
            {
                // 51554 plus 9 gives 51563.
                value = DecodeAndCache(3898, 51554, 9);
            }
            return value;
        }
        public static string CachedString3899() {
            string value;
            if ((value = Cache[3899]) == null)
            {
                // 51563 plus 9 gives 51572.
                value = DecodeAndCache(3899, 51563, 9);
            }
            return value;
        }
        /// <summary>
        /// The slot number here is 3900, and it appears three times in the method. All three must
        /// match, or the lookup and the store would refer to different slots.
        /// </summary>
        public static string CachedString3900() {
            string value;
            if ((value = Cache[3900]) == null)
            {
                // 51572 plus 9 gives 51581.
                value = DecodeAndCache(3900, 51572, 9);
            }
            return value;
        }
        public static string CachedString3901() {
            string value;
            if ((value = Cache[3901]) == null)
            {
                // 51581 plus 9 gives 51590.
                value = DecodeAndCache(3901, 51581, 9);
            }
            return value;
        }
        public static string CachedString3902() {
            string value;
            if ((value = Cache[3902]) == null)
            {
                // 51590 plus 9 gives 51599.
                value = DecodeAndCache(3902, 51590, 9);
            }
            return value;
        }
        public static string CachedString3903() {
            string value;
            if ((value = Cache[3903]) == null)
            {
                // 51599 plus 9 gives 51608.
                value = DecodeAndCache(3903, 51599, 9);
            }
            return value;
        }
        public static string CachedString3904() {
            string value;
            if ((value = Cache[3904]) == null)
            {
                // 51608 plus 9 gives 51617.
                value = DecodeAndCache(3904, 51608, 9);
            }
            return value;
        }
        public static string CachedString3905() {
            string value;
            if ((value = Cache[3905]) == null)
            {
                // 51617 plus 9 gives 51626.
                value = DecodeAndCache(3905, 51617, 9);
            }
            return value;
        }
        public static string CachedString3906() {
            string value;
            if ((value = Cache[3906]) == null)
            {
                // 51626 plus 9 gives 51635.
                value = DecodeAndCache(3906, 51626, 9);
            }
            return value;
        }
        public static string CachedString3907() {
            string value;
            if ((value = Cache[3907]) == null)
            {
                // 51635 plus 9 gives 51644.
                value = DecodeAndCache(3907, 51635, 9);
            }
            return value;
        }
        public static string CachedString3908() {
            string value;
            if ((value = Cache[3908]) == null)
            {
                // 51644 plus 9 gives 51653.
                value = DecodeAndCache(3908, 51644, 9);
            }
            return value;
        }
        public static string CachedString3909() {
            string value;
            if ((value = Cache[3909]) == null)
            {
                // 51653 plus 9 gives 51662.
                value = DecodeAndCache(3909, 51653, 9);
            }
            return value;
        }
        public static string CachedString3910() {
            string value;
            if ((value = Cache[3910]) == null)
            {
                // 51662 plus 9 gives 51671.
                value = DecodeAndCache(3910, 51662, 9);
            }
            return value;
        }
        public static string CachedString3911() {
            string value;
            if ((value = Cache[3911]) == null)
            {
                // The last span of 9 in the run: 51671 plus 9 lands on 51680.
                value = DecodeAndCache(3911, 51671, 9);
            }
            return value;
        }
        public static string CachedString3912() {
            string value;
            if ((value = Cache[3912]) == null)
            {
                // Opens a run of nine spans of 6 that ends with slot 3920. Nine times 6 is 54, so
                // 51680 plus 54 gives 51734.
                value = DecodeAndCache(3912, 51680, 6);
            }
            return value;
        }
        public static string CachedString3913() {
            string value;
            if ((value = Cache[3913]) == null)
            {
                // 51686 plus 6 gives 51692.
                value = DecodeAndCache(3913, 51686, 6);
            }
            return value;
        }
        public static string CachedString3914() {
            string value;
            if ((value = Cache[3914]) == null)
            {
                // 51692 plus 6 gives 51698.
                value = DecodeAndCache(3914, 51692, 6);
            }
            return value;
        }
        public static string CachedString3915() {
            string value;
            if ((value = Cache[3915]) == null)
            {
                // 51698 plus 6 gives 51704.
                value = DecodeAndCache(3915, 51698, 6);
            }
            return value;
        }
        public static string CachedString3916() {
            string value;
            if ((value = Cache[3916]) == null)
            {
                // 51704 plus 6 gives 51710.
                value = DecodeAndCache(3916, 51704, 6);
            }
            return value;
        }
        public static string CachedString3917() {
            string value;
            if ((value = Cache[3917]) == null)
            {
                // 51710 plus 6 gives 51716.
                value = DecodeAndCache(3917, 51710, 6);
            }
            return value;
        }
        public static string CachedString3918() {
            string value;
            if ((value = Cache[3918]) == null)
            {
                // 51716 plus 6 gives 51722.
                value = DecodeAndCache(3918, 51716, 6);
            }
            return value;
        }
        public static string CachedString3919() {
            string value;
            if ((value = Cache[3919]) == null)
            {
                // 51722 plus 6 gives 51728.
                value = DecodeAndCache(3919, 51722, 6);
            }
            return value;
        }
        public static string CachedString3920() {
            string value;
            if ((value = Cache[3920]) == null)
            {
                // The last span of 6 in the run, ending at 51734.
                value = DecodeAndCache(3920, 51728, 6);
            }
            return value;
        }
        public static string CachedString3921() {
            string value;
            if ((value = Cache[3921]) == null)
            {
                // Opens a run of fourteen spans of 7 that ends with slot 3934. Fourteen times 7 is
                // 98, so 51734 plus 98 gives 51832.
                value = DecodeAndCache(3921, 51734, 7);
            }
            return value;
        }
        public static string CachedString3922() {
            string value;
            if ((value = Cache[3922]) == null)
            {
                // 51741 plus 7 gives 51748.
                value = DecodeAndCache(3922, 51741, 7);
            }
            return value;
        }
        public static string CachedString3923() {
            string value;
            if ((value = Cache[3923]) == null)
            {
                // 51748 plus 7 gives 51755.
                value = DecodeAndCache(3923, 51748, 7);
            }
            return value;
        }
        public static string CachedString3924() {
            string value;
            if ((value = Cache[3924]) == null)
            {
                // 51755 plus 7 gives 51762.
                value = DecodeAndCache(3924, 51755, 7);
            }
            return value;
        }
        public static string CachedString3925() {
            string value;
            if ((value = Cache[3925]) == null)
            {
                // 51762 plus 7 gives 51769.
                value = DecodeAndCache(3925, 51762, 7);
            }
            return value;
        }
        public static string CachedString3926() {
            string value;
            if ((value = Cache[3926]) == null)
            {
                // 51769 plus 7 gives 51776.
                value = DecodeAndCache(3926, 51769, 7);
            }
            return value;
        }
        public static string CachedString3927() {
            string value;
            if ((value = Cache[3927]) == null)
            {
                // 51776 plus 7 gives 51783.
                value = DecodeAndCache(3927, 51776, 7);
            }
            return value;
        }
        public static string CachedString3928() {
            string value;
            if ((value = Cache[3928]) == null)
            {
                // 51783 plus 7 gives 51790.
                value = DecodeAndCache(3928, 51783, 7);
            }
            return value;
        }
        public static string CachedString3929() {
            string value;
            if ((value = Cache[3929]) == null)
            {
                // 51790 plus 7 gives 51797.
                value = DecodeAndCache(3929, 51790, 7);
            }
            return value;
        }
        public static string CachedString3930() {
            string value;
            if ((value = Cache[3930]) == null)
            {
                // 51797 plus 7 gives 51804.
                value = DecodeAndCache(3930, 51797, 7);
            }
            return value;
        }
        public static string CachedString3931() {
            string value;
            if ((value = Cache[3931]) == null)
            {
                // 51804 plus 7 gives 51811.
                value = DecodeAndCache(3931, 51804, 7);
            }
            return value;
        }
        public static string CachedString3932() {
            string value;
            if ((value = Cache[3932]) == null)
            {
                // 51811 plus 7 gives 51818.
                value = DecodeAndCache(3932, 51811, 7);
            }
            return value;
        }
        public static string CachedString3933() {
            string value;
            if ((value = Cache[3933]) == null)
            {
                // 51818 plus 7 gives 51825.
                value = DecodeAndCache(3933, 51818, 7);
            }
            return value;
        }
        public static string CachedString3934() {
            string value;
            if ((value = Cache[3934]) == null)
            {
                // The last span of 7 in the run: 51825 plus 7 reaches 51832.
                value = DecodeAndCache(3934, 51825, 7);
            }
            return value;
        }
        public static string CachedString3935() {
            string value;
            if ((value = Cache[3935]) == null)
            {
                // Opens a run of nine spans of 5 that ends with slot 3943. Nine times 5 is 45, so
                // 51832 plus 45 gives 51877.
                value = DecodeAndCache(3935, 51832, 5);
            }
            return value;
        }
        public static string CachedString3936() {
            string value;
            if ((value = Cache[3936]) == null)
            {
                // 51837 plus 5 gives 51842.
                value = DecodeAndCache(3936, 51837, 5);
            }
            return value;
        }
        public static string CachedString3937() {
            string value;
            if ((value = Cache[3937]) == null)
            {
                // 51842 plus 5 gives 51847.
                value = DecodeAndCache(3937, 51842, 5);
            }
            return value;
        }
        public static string CachedString3938() {
            string value;
            if ((value = Cache[3938]) == null)
            {
                // 51847 plus 5 gives 51852.
                value = DecodeAndCache(3938, 51847, 5);
            }
            return value;
        }
        public static string CachedString3939() {
            string value;
            if ((value = Cache[3939]) == null)
            {
                // 51852 plus 5 gives 51857.
                value = DecodeAndCache(3939, 51852, 5);
            }
            return value;
        }
        public static string CachedString3940() {
            string value;
            if ((value = Cache[3940]) == null)
            {
                // 51857 plus 5 gives 51862.
                value = DecodeAndCache(3940, 51857, 5);
            }
            return value;
        }
        public static string CachedString3941() {
            string value;
            if ((value = Cache[3941]) == null)
            {
                // 51862 plus 5 gives 51867.
                value = DecodeAndCache(3941, 51862, 5);
            }
            return value;
        }
        public static string CachedString3942() {
            string value;
            if ((value = Cache[3942]) == null)
            {
                // 51867 plus 5 gives 51872.
                value = DecodeAndCache(3942, 51867, 5);
            }
            return value;
        }
        public static string CachedString3943() {
            string value;
            if ((value = Cache[3943]) == null)
            {
                // The last span of 5 in the run: 51872 plus 5 reaches 51877.
                value = DecodeAndCache(3943, 51872, 5);
            }
            return value;
        }
        public static string CachedString3944() {
            string value;
            if ((value = Cache[3944]) == null)
            {
                // Opens a run of 27 spans of 6 that ends with slot 3970. 27 times 6 is 162, so
                // 51877 plus 162 gives 52039.
                value = DecodeAndCache(3944, 51877, 6);
            }
            return value;
        }
        public static string CachedString3945() {
            string value;
            if ((value = Cache[3945]) == null)
            {
                // 51883 plus 6 gives 51889.
                value = DecodeAndCache(3945, 51883, 6);
            }
            return value;
        }
        public static string CachedString3946() {
            string value;
            if ((value = Cache[3946]) == null)
            {
                // 51889 plus 6 gives 51895.
                value = DecodeAndCache(3946, 51889, 6);
            }
            return value;
        }
        public static string CachedString3947() {
            string value;
            if ((value = Cache[3947]) == null)
            {
                // 51895 plus 6 gives 51901.
                value = DecodeAndCache(3947, 51895, 6);
            }
            return value;
        }
        public static string CachedString3948() {
            string value;
            if ((value = Cache[3948]) == null)
            {
                // 51901 plus 6 gives 51907.
                value = DecodeAndCache(3948, 51901, 6);
            }
            return value;
        }
        public static string CachedString3949() {
            string value;
            if ((value = Cache[3949]) == null)
            {
                // 51907 plus 6 gives 51913.
                value = DecodeAndCache(3949, 51907, 6);
            }
            return value;
        }
        public static string CachedString3950() {
            string value;
            if ((value = Cache[3950]) == null)
            {
                // 51913 plus 6 gives 51919.
                value = DecodeAndCache(3950, 51913, 6);
            }
            return value;
        }
        public static string CachedString3951() {
            string value;
            if ((value = Cache[3951]) == null)
            {
                // 51919 plus 6 gives 51925.
                value = DecodeAndCache(3951, 51919, 6);
            }
            return value;
        }
        public static string CachedString3952() {
            string value;
            if ((value = Cache[3952]) == null)
            {
                // 51925 plus 6 gives 51931.
                value = DecodeAndCache(3952, 51925, 6);
            }
            return value;
        }
        public static string CachedString3953() {
            string value;
            if ((value = Cache[3953]) == null)
            {
                // 51931 plus 6 gives 51937.
                value = DecodeAndCache(3953, 51931, 6);
            }
            return value;
        }
        public static string CachedString3954() {
            string value;
            if ((value = Cache[3954]) == null)
            {
                // 51937 plus 6 gives 51943.
                value = DecodeAndCache(3954, 51937, 6);
            }
            return value;
        }
        public static string CachedString3955() {
            string value;
            if ((value = Cache[3955]) == null)
            {
                // 51943 plus 6 gives 51949.
                value = DecodeAndCache(3955, 51943, 6);
            }
            return value;
        }
        public static string CachedString3956() {
            string value;
            if ((value = Cache[3956]) == null)
            {
                // 51949 plus 6 gives 51955.
                value = DecodeAndCache(3956, 51949, 6);
            }
            return value;
        }
        public static string CachedString3957() {
            string value;
            if ((value = Cache[3957]) == null)
            {
                // 51955 plus 6 gives 51961.
                value = DecodeAndCache(3957, 51955, 6);
            }
            return value;
        }
        public static string CachedString3958() {
            string value;
            if ((value = Cache[3958]) == null)
            {
                // 51961 plus 6 gives 51967.
                value = DecodeAndCache(3958, 51961, 6);
            }
            return value;
        }
        public static string CachedString3959() {
            string value;
            if ((value = Cache[3959]) == null)
            {
                // 51967 plus 6 gives 51973.
                value = DecodeAndCache(3959, 51967, 6);
            }
            return value;
        }
        public static string CachedString3960() {
            string value;
            if ((value = Cache[3960]) == null)
            {
                // 51973 plus 6 gives 51979.
                value = DecodeAndCache(3960, 51973, 6);
            }
            return value;
        }
        public static string CachedString3961() {
            string value;
            if ((value = Cache[3961]) == null)
            {
                // 51979 plus 6 gives 51985.
                value = DecodeAndCache(3961, 51979, 6);
            }
            return value;
        }
        public static string CachedString3962() {
            string value;
            if ((value = Cache[3962]) == null)
            {
                // 51985 plus 6 gives 51991.
                value = DecodeAndCache(3962, 51985, 6);
            }
            return value;
        }
        public static string CachedString3963() {
            string value;
            if ((value = Cache[3963]) == null)
            {
                // 51991 plus 6 gives 51997.
                value = DecodeAndCache(3963, 51991, 6);
            }
            return value;
        }
        public static string CachedString3964() {
            string value;
            if ((value = Cache[3964]) == null)
            {
                // 51997 plus 6 gives 52003.
                value = DecodeAndCache(3964, 51997, 6);
            }
            return value;
        }
        public static string CachedString3965() {
            string value;
            if ((value = Cache[3965]) == null)
            {
                // 52003 plus 6 gives 52009.
                value = DecodeAndCache(3965, 52003, 6);
            }
            return value;
        }
        public static string CachedString3966() {
            string value;
            if ((value = Cache[3966]) == null)
            {
                // 52009 plus 6 gives 52015.
                value = DecodeAndCache(3966, 52009, 6);
            }
            return value;
        }
        public static string CachedString3967() {
            string value;
            if ((value = Cache[3967]) == null)
            {
                // 52015 plus 6 gives 52021.
                value = DecodeAndCache(3967, 52015, 6);
            }
            return value;
        }
        public static string CachedString3968() {
            string value;
            if ((value = Cache[3968]) == null)
            {
                // 52021 plus 6 gives 52027.
                value = DecodeAndCache(3968, 52021, 6);
            }
            return value;
        }
        public static string CachedString3969() {
            string value;
            if ((value = Cache[3969]) == null)
            {
                // 52027 plus 6 gives 52033.
                value = DecodeAndCache(3969, 52027, 6);
            }
            return value;
        }
        public static string CachedString3970() {
            string value;
            if ((value = Cache[3970]) == null)
            {
                // The last span of 6 in the run: 52033 plus 6 reaches 52039.
                value = DecodeAndCache(3970, 52033, 6);
            }
            return value;
        }
        public static string CachedString3971() {
            string value;
            if ((value = Cache[3971]) == null)
            {
                // Opens a run of nine spans of 8 that ends with slot 3979. Nine times 8 is 72, so
                // 52039 plus 72 gives 52111.
                value = DecodeAndCache(3971, 52039, 8);
            }
            return value;
        }
        public static string CachedString3972() {
            string value;
            if ((value = Cache[3972]) == null)
            {
                // 52047 plus 8 gives 52055.
                value = DecodeAndCache(3972, 52047, 8);
            }
            return value;
        }
        public static string CachedString3973() {
            string value;
            if ((value = Cache[3973]) == null)
            {
                // 52055 plus 8 gives 52063.
                value = DecodeAndCache(3973, 52055, 8);
            }
            return value;
        }
        public static string CachedString3974() {
            string value;
            if ((value = Cache[3974]) == null)
            {
                // 52063 plus 8 gives 52071.
                value = DecodeAndCache(3974, 52063, 8);
            }
            return value;
        }
        public static string CachedString3975() {
            string value;
            if ((value = Cache[3975]) == null)
            {
                // 52071 plus 8 gives 52079.
                value = DecodeAndCache(3975, 52071, 8);
            }
            return value;
        }
        public static string CachedString3976() {
            string value;
            if ((value = Cache[3976]) == null)
            {
                // 52079 plus 8 gives 52087.
                value = DecodeAndCache(3976, 52079, 8);
            }
            return value;
        }
        public static string CachedString3977() {
            string value;
            if ((value = Cache[3977]) == null)
            {
                // 52087 plus 8 gives 52095.
                value = DecodeAndCache(3977, 52087, 8);
            }
            return value;
        }
        public static string CachedString3978() {
            string value;
            if ((value = Cache[3978]) == null)
            {
                // 52095 plus 8 gives 52103.
                value = DecodeAndCache(3978, 52095, 8);
            }
            return value;
        }
        public static string CachedString3979() {
            string value;
            if ((value = Cache[3979]) == null)
            {
                // The last span of 8 in the run: 52103 plus 8 reaches 52111.
                value = DecodeAndCache(3979, 52103, 8);
            }
            return value;
        }
        public static string CachedString3980() {
            string value;
            if ((value = Cache[3980]) == null)
            {
                // Opens a run of 27 spans of 9 that ends with slot 4006. 27 times 9 is 243, so
                // 52111 plus 243 gives 52354.
                value = DecodeAndCache(3980, 52111, 9);
            }
            return value;
        }
        public static string CachedString3981() {
            string value;
            if ((value = Cache[3981]) == null)
            {
                // 52120 plus 9 gives 52129.
                value = DecodeAndCache(3981, 52120, 9);
            }
            return value;
        }
        public static string CachedString3982() {
            string value;
            if ((value = Cache[3982]) == null)
            {
                // 52129 plus 9 gives 52138.
                value = DecodeAndCache(3982, 52129, 9);
            }
            return value;
        }
        public static string CachedString3983() {
            string value;
            if ((value = Cache[3983]) == null)
            {
                // 52138 plus 9 gives 52147.
                value = DecodeAndCache(3983, 52138, 9);
            }
            return value;
        }
        public static string CachedString3984() {
            string value;
            if ((value = Cache[3984]) == null)
            {
                // 52147 plus 9 gives 52156.
                value = DecodeAndCache(3984, 52147, 9);
            }
            return value;
        }
        public static string CachedString3985() {
            string value;
            if ((value = Cache[3985]) == null)
            {
                // 52156 plus 9 gives 52165.
                value = DecodeAndCache(3985, 52156, 9);
            }
            return value;
        }
        public static string CachedString3986() {
            string value;
            if ((value = Cache[3986]) == null)
            {
                // 52165 plus 9 gives 52174.
                value = DecodeAndCache(3986, 52165, 9);
            }
            return value;
        }
        public static string CachedString3987() {
            string value;
            if ((value = Cache[3987]) == null)
            {
                // 52174 plus 9 gives 52183.
                value = DecodeAndCache(3987, 52174, 9);
            }
            return value;
        }
        public static string CachedString3988() {
            string value;
            if ((value = Cache[3988]) == null)
            {
                // 52183 plus 9 gives 52192.
                value = DecodeAndCache(3988, 52183, 9);
            }
            return value;
        }
        public static string CachedString3989() {
            string value;
            if ((value = Cache[3989]) == null)
            {
                // 52192 plus 9 gives 52201.
                value = DecodeAndCache(3989, 52192, 9);
            }
            return value;
        }
        public static string CachedString3990() {
            string value;
            if ((value = Cache[3990]) == null)
            {
                // 52201 plus 9 gives 52210.
                value = DecodeAndCache(3990, 52201, 9);
            }
            return value;
        }
        public static string CachedString3991() {
            string value;
            if ((value = Cache[3991]) == null)
            {
                // 52210 plus 9 gives 52219.
                value = DecodeAndCache(3991, 52210, 9);
            }
            return value;
        }
        public static string CachedString3992() {
            string value;
            if ((value = Cache[3992]) == null)
            {
                // 52219 plus 9 gives 52228.
                value = DecodeAndCache(3992, 52219, 9);
            }
            return value;
        }
        public static string CachedString3993() {
            string value;
            if ((value = Cache[3993]) == null)
            {
                // 52228 plus 9 gives 52237.
                value = DecodeAndCache(3993, 52228, 9);
            }
            return value;
        }
        public static string CachedString3994() {
            string value;
            if ((value = Cache[3994]) == null)
            {
                // 52237 plus 9 gives 52246.
                value = DecodeAndCache(3994, 52237, 9);
            }
            return value;
        }
        public static string CachedString3995() {
            string value;
            if ((value = Cache[3995]) == null)
            {
                // 52246 plus 9 gives 52255.
                value = DecodeAndCache(3995, 52246, 9);
            }
            return value;
        }
        public static string CachedString3996() {
            string value;
            if ((value = Cache[3996]) == null)
            {
                // 52255 plus 9 gives 52264.
                value = DecodeAndCache(3996, 52255, 9);
            }
            return value;
        }
        public static string CachedString3997() {
            string value;
            if ((value = Cache[3997]) == null)
            {
                // 52264 plus 9 gives 52273.
                value = DecodeAndCache(3997, 52264, 9);
            }
            return value;
        }
        public static string CachedString3998() {
            string value;
            if ((value = Cache[3998]) == null)
            {
                // 52273 plus 9 gives 52282.
                value = DecodeAndCache(3998, 52273, 9);
            }
            return value;
        }
        public static string CachedString3999() {
            string value;
            if ((value = Cache[3999]) == null)
            {
                // 52282 plus 9 gives 52291.
                value = DecodeAndCache(3999, 52282, 9);
            }
            return value;
        }
        public static string CachedString4000() {
            string value;
            if ((value = Cache[4000]) == null)
            {
                // 52291 plus 9 gives 52300.
                value = DecodeAndCache(4000, 52291, 9);
            }
            return value;
        }
        public static string CachedString4001() {
            string value;
            if ((value = Cache[4001]) == null)
            {
                // 52300 plus 9 gives 52309.
                value = DecodeAndCache(4001, 52300, 9);
            }
            return value;
        }
        public static string CachedString4002() {
            string value;
            if ((value = Cache[4002]) == null)
            {
                // 52309 plus 9 gives 52318.
                value = DecodeAndCache(4002, 52309, 9);
            }
            return value;
        }
        public static string CachedString4003() {
            string value;
            if ((value = Cache[4003]) == null)
            {
                // 52318 plus 9 gives 52327.
                value = DecodeAndCache(4003, 52318, 9);
            }
            return value;
        }
        public static string CachedString4004() {
            string value;
            if ((value = Cache[4004]) == null)
            {
                // 52327 plus 9 gives 52336.
                value = DecodeAndCache(4004, 52327, 9);
            }
            return value;
        }
        public static string CachedString4005() {
            string value;
            if ((value = Cache[4005]) == null)
            {
                // 52336 plus 9 gives 52345.
                value = DecodeAndCache(4005, 52336, 9);
            }
            return value;
        }
        public static string CachedString4006() {
            string value;
            if ((value = Cache[4006]) == null)
            {
                // The last span of 9 in the run: 52345 plus 9 reaches 52354.
                value = DecodeAndCache(4006, 52345, 9);
            }
            return value;
        }
        public static string CachedString4007() {
            string value;
            if ((value = Cache[4007]) == null)
            {
                // From here the spans vary from slot to slot. 52354 plus 12 gives 52366.
                value = DecodeAndCache(4007, 52354, 12);
            }
            return value;
        }
        public static string CachedString4008() {
            string value;
            if ((value = Cache[4008]) == null)
            {
                // 52366 plus 12 gives 52378.
                value = DecodeAndCache(4008, 52366, 12);
            }
            return value;
        }
        public static string CachedString4009() {
            string value;
            if ((value = Cache[4009]) == null)
            {
                // 52378 plus 8 gives 52386.
                value = DecodeAndCache(4009, 52378, 8);
            }
            return value;
        }
        public static string CachedString4010() {
            string value;
            if ((value = Cache[4010]) == null)
            {
                // A short span of 4, taking 52386 to 52390.
                value = DecodeAndCache(4010, 52386, 4);
            }
            return value;
        }
        public static string CachedString4011() {
            string value;
            if ((value = Cache[4011]) == null)
            {
                // 52390 plus 7 gives 52397.
                value = DecodeAndCache(4011, 52390, 7);
            }
            return value;
        }
        public static string CachedString4012() {
            string value;
            if ((value = Cache[4012]) == null)
            {
                // 52397 plus 10 gives 52407.
                value = DecodeAndCache(4012, 52397, 10);
            }
            return value;
        }
        public static string CachedString4013() {
            string value;
            if ((value = Cache[4013]) == null)
            {
                // Another span of 4, taking 52407 to 52411.
                value = DecodeAndCache(4013, 52407, 4);
            }
            return value;
        }
        public static string CachedString4014() {
            string value;
            if ((value = Cache[4014]) == null)
            {
                // 52411 plus 10 gives 52421.
                value = DecodeAndCache(4014, 52411, 10);
            }
            return value;
        }
        public static string CachedString4015() {
            string value;
            if ((value = Cache[4015]) == null)
            {
                // A span of 14 carries 52421 to 52435.
                value = DecodeAndCache(4015, 52421, 14);
            }
            return value;
        }
        public static string CachedString4016() {
            string value;
            if ((value = Cache[4016]) == null)
            {
                // 52435 plus 10 gives 52445.
                value = DecodeAndCache(4016, 52435, 10);
            }
            return value;
        }
        public static string CachedString4017() {
            string value;
            if ((value = Cache[4017]) == null)
            {
                // 52445 plus 9 gives 52454.
                value = DecodeAndCache(4017, 52445, 9);
            }
            return value;
        }
        public static string CachedString4018() {
            string value;
            if ((value = Cache[4018]) == null)
            {
                // 52454 plus 8 gives 52462.
                value = DecodeAndCache(4018, 52454, 8);
            }
            return value;
        }
        public static string CachedString4019() {
            string value;
            if ((value = Cache[4019]) == null)
            {
                // 52462 plus 5 gives 52467.
                value = DecodeAndCache(4019, 52462, 5);
            }
            return value;
        }
        public static string CachedString4020() {
            string value;
            if ((value = Cache[4020]) == null)
            {
                // A span of 14 carries 52467 to 52481.
                value = DecodeAndCache(4020, 52467, 14);
            }
            return value;
        }
        public static string CachedString4021() {
            string value;
            if ((value = Cache[4021]) == null)
            {
                // 52481 plus 13 gives 52494.
                value = DecodeAndCache(4021, 52481, 13);
            }
            return value;
        }
        public static string CachedString4022() {
            string value;
            if ((value = Cache[4022]) == null)
            {
                // 52494 plus 10 gives 52504.
                value = DecodeAndCache(4022, 52494, 10);
            }
            return value;
        }
        public static string CachedString4023() {
            string value;
            if ((value = Cache[4023]) == null)
            {
                // 52504 plus 13 gives 52517.
                value = DecodeAndCache(4023, 52504, 13);
            }
            return value;
        }
        public static string CachedString4024() {
            string value;
            if ((value = Cache[4024]) == null)
            {
                // 52517 plus 5 gives 52522.
                value = DecodeAndCache(4024, 52517, 5);
            }
            return value;
        }
        public static string CachedString4025() {
            string value;
            if ((value = Cache[4025]) == null)
            {
                // 52522 plus 4 gives 52526.
                value = DecodeAndCache(4025, 52522, 4);
            }
            return value;
        }
        public static string CachedString4026() {
            string value;
            if ((value = Cache[4026]) == null)
            {
                // 52526 plus 5 gives 52531.
                value = DecodeAndCache(4026, 52526, 5);
            }
            return value;
        }
        public static string CachedString4027() {
            string value;
            if ((value = Cache[4027]) == null)
            {
                // 52531 plus 5 gives 52536.
                value = DecodeAndCache(4027, 52531, 5);
            }
            return value;
        }
        public static string CachedString4028() {
            string value;
            if ((value = Cache[4028]) == null)
            {
                // 52536 plus 11 gives 52547.
                value = DecodeAndCache(4028, 52536, 11);
            }
            return value;
        }
        public static string CachedString4029() {
            string value;
            if ((value = Cache[4029]) == null)
            {
                // Opens six spans of 5 that end with slot 4034. Six times 5 is 30, so 52547 plus
                // 30 gives 52577.
                value = DecodeAndCache(4029, 52547, 5);
            }
            return value;
        }
        public static string CachedString4030() {
            string value;
            if ((value = Cache[4030]) == null)
            {
                // 52552 plus 5 gives 52557.
                value = DecodeAndCache(4030, 52552, 5);
            }
            return value;
        }
        public static string CachedString4031() {
            string value;
            if ((value = Cache[4031]) == null)
            {
                // 52557 plus 5 gives 52562.
                value = DecodeAndCache(4031, 52557, 5);
            }
            return value;
        }
        public static string CachedString4032() {
            string value;
            if ((value = Cache[4032]) == null)
            {
                // 52562 plus 5 gives 52567.
                value = DecodeAndCache(4032, 52562, 5);
            }
            return value;
        }
        public static string CachedString4033() {
            string value;
            if ((value = Cache[4033]) == null)
            {
                // 52567 plus 5 gives 52572.
                value = DecodeAndCache(4033, 52567, 5);
            }
            return value;
        }
        public static string CachedString4034() {
            string value;
            if ((value = Cache[4034]) == null)
            {
                // The last of the six spans of 5, reaching 52577.
                value = DecodeAndCache(4034, 52572, 5);
            }
            return value;
        }
        public static string CachedString4035() {
            string value;
            if ((value = Cache[4035]) == null)
            {
                // 52577 plus 9 gives 52586.
                value = DecodeAndCache(4035, 52577, 9);
            }
            return value;
        }
        public static string CachedString4036() {
            string value;
            if ((value = Cache[4036]) == null)
            {
                // 52586 plus 10 gives 52596.
                value = DecodeAndCache(4036, 52586, 10);
            }
            return value;
        }
        public static string CachedString4037() {
            string value;
            if ((value = Cache[4037]) == null)
            {
                // 52596 plus 7 gives 52603.
                value = DecodeAndCache(4037, 52596, 7);
            }
            return value;
        }
        public static string CachedString4038() {
            string value;
            if ((value = Cache[4038]) == null)
            {
                // 52603 plus 7 gives 52610.
                value = DecodeAndCache(4038, 52603, 7);
            }
            return value;
        }
        public static string CachedString4039() {
            string value;
            if ((value = Cache[4039]) == null)
            {
                // 52610 plus 5 gives 52615.
                value = DecodeAndCache(4039, 52610, 5);
            }
            return value;
        }
        public static string CachedString4040() {
            string value;
            if ((value = Cache[4040]) == null)
            {
                // 52615 plus 12 gives 52627.
                value = DecodeAndCache(4040, 52615, 12);
            }
            return value;
        }
        public static string CachedString4041() {
            string value;
            if ((value = Cache[4041]) == null)
            {
                // 52627 plus 14 gives 52641.
                value = DecodeAndCache(4041, 52627, 14);
            }
            return value;
        }
        public static string CachedString4042() {
            string value;
            if ((value = Cache[4042]) == null)
            {
                // 52641 plus 12 gives 52653.
                value = DecodeAndCache(4042, 52641, 12);
            }
            return value;
        }
        public static string CachedString4043() {
            string value;
            if ((value = Cache[4043]) == null)
            {
                // 52653 plus 14 gives 52667.
                value = DecodeAndCache(4043, 52653, 14);
            }
            return value;
        }
        public static string CachedString4044() {
            string value;
            if ((value = Cache[4044]) == null)
            {
                // A span of 19, the longest in the file, carries 52667 to 52686. It begins four
                // pairs of spans of 19 and 15 that run through slot 4051.
                value = DecodeAndCache(4044, 52667, 19);
            }
            return value;
        }
        public static string CachedString4045() {
            string value;
            if ((value = Cache[4045]) == null)
            {
                // 52686 plus 15 gives 52701.
                value = DecodeAndCache(4045, 52686, 15);
            }
            return value;
        }
        public static string CachedString4046() {
            string value;
            if ((value = Cache[4046]) == null)
            {
                // 52701 plus 19 gives 52720.
                value = DecodeAndCache(4046, 52701, 19);
            }
            return value;
        }
        public static string CachedString4047() {
            string value;
            if ((value = Cache[4047]) == null)
            {
                // 52720 plus 15 gives 52735.
                value = DecodeAndCache(4047, 52720, 15);
            }
            return value;
        }
        public static string CachedString4048() {
            string value;
            if ((value = Cache[4048]) == null)
            {
                // 52735 plus 19 gives 52754.
                value = DecodeAndCache(4048, 52735, 19);
            }
            return value;
        }
        public static string CachedString4049() {
            string value;
            if ((value = Cache[4049]) == null)
            {
                // 52754 plus 15 gives 52769.
                value = DecodeAndCache(4049, 52754, 15);
            }
            return value;
        }
        public static string CachedString4050() {
            string value;
            if ((value = Cache[4050]) == null)
            {
                // 52769 plus 19 gives 52788.
                value = DecodeAndCache(4050, 52769, 19);
            }
            return value;
        }
        public static string CachedString4051() {
            string value;
            if ((value = Cache[4051]) == null)
            {
                // The fourth pair closes here: 52788 plus 15 gives 52803. The four pairs of 34 add
                // 136, which matches 52667 to 52803.
                value = DecodeAndCache(4051, 52788, 15);
            }
            return value;
        }
        public static string CachedString4052() {
            string value;
            if ((value = Cache[4052]) == null)
            {
                // 52803 plus 6 gives 52809.
                value = DecodeAndCache(4052, 52803, 6);
            }
            return value;
        }
        public static string CachedString4053() {
            string value;
            if ((value = Cache[4053]) == null)
            {
                // 52809 plus 10 gives 52819.
                value = DecodeAndCache(4053, 52809, 10);
            }
            return value;
        }
        public static string CachedString4054() {
            string value;
            if ((value = Cache[4054]) == null)
            {
                // 52819 plus 10 gives 52829.
                value = DecodeAndCache(4054, 52819, 10);
            }
            return value;
        }
        public static string CachedString4055() {
            string value;
            if ((value = Cache[4055]) == null)
            {
                // 52829 plus 12 gives 52841.
                value = DecodeAndCache(4055, 52829, 12);
            }
            return value;
        }
        public static string CachedString4056() {
            string value;
            if ((value = Cache[4056]) == null)
            {
                // 52841 plus 5 gives 52846.
                value = DecodeAndCache(4056, 52841, 5);
            }
            return value;
        }
        public static string CachedString4057() {
            string value;
            if ((value = Cache[4057]) == null)
            {
                // 52846 plus 9 gives 52855.
                value = DecodeAndCache(4057, 52846, 9);
            }
            return value;
        }
        public static string CachedString4058() {
            string value;
            if ((value = Cache[4058]) == null)
            {
                // The final slot in this part: 52855 plus 9 ends the range at 52864. The 201 slots
                // from 3858 to 4058 therefore cover 1664 positions from 51200 with no gaps.
                value = DecodeAndCache(4058, 52855, 9);
            }
            return value;
        }
    }
}
