/*
 * Returns the string for slots 3658 through 3857 of the shared Cache array, with one public static
 * accessor per slot. Each accessor reads Cache at its own slot number and returns that entry when
 * it is non-null. When the entry is null, it calls DecodeAndCache with the slot number and two
 * more integers, and returns that call's result. The accessors share only Cache and
 * DecodeAndCache, and none needs another to run first. In every call the second integer equals the
 * previous call's second plus its third, so the 200 calls run from 48976 to 51200 with no gap and
 * no overlap.
 */
namespace Localization {
  internal partial class StringTable {
    /// <summary>
    /// Slot 3658 opens the run with the pair 48976 and 9. Their sum, 48985, is exactly the second
    /// argument that slot 3659 uses, and that same second-plus-third rule holds for every accessor
    /// down to the last one.
    /// </summary>
    public static string CachedString3658() {
      // The read indexes Cache directly, so Cache must be non-null and hold at least 3659 entries
      // for this slot. Otherwise the line throws NullReferenceException or
      // IndexOutOfRangeException before DecodeAndCache is reached.
      string bit = Cache[3658];
      // Only null counts as a miss. Any other stored reference is returned unchanged without
      // calling DecodeAndCache, so a slot that already holds a value is not recomputed by this
      // method.
      if (bit == null) {
        // The accessor never assigns to Cache itself. Whether a later call finds this slot filled
        // depends on DecodeAndCache writing to it; if that does not happen, every later call takes
        // this branch again.
        bit = DecodeAndCache(3658, 48976, 9);
      }
      // The result of DecodeAndCache is passed straight to the caller, so a null result comes back
      // as null rather than being replaced or checked.
      return bit;
    }
    public static string CachedString3659() {
      string bit = Cache[3659];
      if (bit == null) {
        // The first argument repeats the index read from Cache two lines up, so the slot that is
        // checked and the slot that is passed stay the same. The pair here is 48985 and 11, whose
        // sum, 48996, is slot 3660's second argument.
        bit = DecodeAndCache(3659, 48985, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3660 pairs 48996 with 4. The sum, 49000, is the second argument of slot 3661.
    /// </summary>
    public static string CachedString3660() {
      string bit = Cache[3660];
      if (bit == null) {
        bit = DecodeAndCache(3660, 48996, 4);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3661's third argument, 2, is the smallest in this file, and only slots 3744 and 3766
    /// share it. Its second argument, 49000, plus 2 gives 49002 for slot 3662.
    /// </summary>
    public static string CachedString3661() {
      string bit = Cache[3661];
      if (bit == null) {
        bit = DecodeAndCache(3661, 49000, 2);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3662 adds 6 to 49002, giving 49008 for slot 3663, which adds 7 to give 49015 for slot
    /// 3664.
    /// </summary>
    public static string CachedString3662() {
      string bit = Cache[3662];
      if (bit == null) {
        bit = DecodeAndCache(3662, 49002, 6);
      }
      return bit;
    }
    public static string CachedString3663() {
      string bit = Cache[3663];
      if (bit == null) {
        bit = DecodeAndCache(3663, 49008, 7);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3664 through 3666 each take 10, so their second arguments step evenly through 49015,
    /// 49025 and 49035. Slot 3667 then begins at 49045.
    /// </summary>
    public static string CachedString3664() {
      string bit = Cache[3664];
      if (bit == null) {
        bit = DecodeAndCache(3664, 49015, 10);
      }
      return bit;
    }
    public static string CachedString3665() {
      string bit = Cache[3665];
      if (bit == null) {
        bit = DecodeAndCache(3665, 49025, 10);
      }
      return bit;
    }
    public static string CachedString3666() {
      string bit = Cache[3666];
      if (bit == null) {
        bit = DecodeAndCache(3666, 49035, 10);
      }
      return bit;
    }
    /// <summary>
    /// From slot 3667 the third argument alternates between 9 and 10. Starting from 49045, adding 9
    /// gives 49054 for slot 3668, adding 10 gives 49064 for slot 3669, and adding 9 again gives
    /// 49073 for slot 3670.
    /// </summary>
    public static string CachedString3667() {
      string bit = Cache[3667];
      if (bit == null) {
        bit = DecodeAndCache(3667, 49045, 9);
      }
      return bit;
    }
    public static string CachedString3668() {
      string bit = Cache[3668];
      if (bit == null) {
        bit = DecodeAndCache(3668, 49054, 10);
      }
      return bit;
    }
    public static string CachedString3669() {
      string bit = Cache[3669];
      if (bit == null) {
        bit = DecodeAndCache(3669, 49064, 9);
      }
      return bit;
    }
    public static string CachedString3670() {
      string bit = Cache[3670];
      if (bit == null) {
        bit = DecodeAndCache(3670, 49073, 10);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3671 takes 9 and slots 3672 and 3673 each take 10. This moves the second argument from
    /// 49083 to 49092, then 49102, then 49112.
    /// </summary>
    public static string CachedString3671() {
      string bit = Cache[3671];
      if (bit == null) {
        bit = DecodeAndCache(3671, 49083, 9);
      }
      return bit;
    }
    public static string CachedString3672() {
      string bit = Cache[3672];
      if (bit == null) {
        bit = DecodeAndCache(3672, 49092, 10);
      }
      return bit;
    }
    public static string CachedString3673() {
      string bit = Cache[3673];
      if (bit == null) {
        bit = DecodeAndCache(3673, 49102, 10);
      }
      return bit;
    }
    /// <summary>
    /// The third argument drops to 7 here, so slot 3675 begins at 49112 plus 7, which is 49119, not
    /// 49122. A slot's second argument cannot be found from a fixed stride; it only comes from
    /// summing the calls before it.
    /// </summary>
    public static string CachedString3674() {
      string bit = Cache[3674];
      if (bit == null) {
        bit = DecodeAndCache(3674, 49112, 7);
      }
      return bit;
    }
    public static string CachedString3675() {
      string bit = Cache[3675];
      if (bit == null) {
        bit = DecodeAndCache(3675, 49119, 10);
      }
      return bit;
    }
    /// <summary>
    /// Seven slots in a row, 3675 through 3681, each take 10. Together they span 70, from 49119 to
    /// 49189, where slot 3682 begins with 9.
    /// </summary>
    public static string CachedString3676() {
      string bit = Cache[3676];
      if (bit == null) {
        bit = DecodeAndCache(3676, 49129, 10);
      }
      return bit;
    }
    public static string CachedString3677() {
      string bit = Cache[3677];
      if (bit == null) {
        bit = DecodeAndCache(3677, 49139, 10);
      }
      return bit;
    }
    public static string CachedString3678() {
      string bit = Cache[3678];
      if (bit == null) {
        bit = DecodeAndCache(3678, 49149, 10);
      }
      return bit;
    }
    public static string CachedString3679() {
      string bit = Cache[3679];
      if (bit == null) {
        bit = DecodeAndCache(3679, 49159, 10);
      }
      return bit;
    }
    public static string CachedString3680() {
      string bit = Cache[3680];
      if (bit == null) {
        bit = DecodeAndCache(3680, 49169, 10);
      }
      return bit;
    }
    public static string CachedString3681() {
      string bit = Cache[3681];
      if (bit == null) {
        bit = DecodeAndCache(3681, 49179, 10);
      }
      return bit;
    }
    public static string CachedString3682() {
      string bit = Cache[3682];
      if (bit == null) {
        bit = DecodeAndCache(3682, 49189, 9);
      }
      return bit;
    }
    /// <summary>
    /// Seven slots in a row, 3683 through 3689, each take 11. Together they span 77, from 49198 to
    /// 49275, which is slot 3690's second argument.
    /// </summary>
    public static string CachedString3683() {
      string bit = Cache[3683];
      if (bit == null) {
        bit = DecodeAndCache(3683, 49198, 11);
      }
      return bit;
    }
    public static string CachedString3684() {
      string bit = Cache[3684];
      if (bit == null) {
        bit = DecodeAndCache(3684, 49209, 11);
      }
      return bit;
    }
    public static string CachedString3685() {
      string bit = Cache[3685];
      if (bit == null) {
        bit = DecodeAndCache(3685, 49220, 11);
      }
      return bit;
    }
    public static string CachedString3686() {
      string bit = Cache[3686];
      if (bit == null) {
        bit = DecodeAndCache(3686, 49231, 11);
      }
      return bit;
    }
    public static string CachedString3687() {
      string bit = Cache[3687];
      if (bit == null) {
        bit = DecodeAndCache(3687, 49242, 11);
      }
      return bit;
    }
    public static string CachedString3688() {
      string bit = Cache[3688];
      if (bit == null) {
        bit = DecodeAndCache(3688, 49253, 11);
      }
      return bit;
    }
    public static string CachedString3689() {
      string bit = Cache[3689];
      if (bit == null) {
        bit = DecodeAndCache(3689, 49264, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3690, 3691 and 3692 take 10, 10 and 9. This moves the second argument from 49275 to
    /// 49285, then 49295, then 49304.
    /// </summary>
    public static string CachedString3690() {
      string bit = Cache[3690];
      if (bit == null) {
        bit = DecodeAndCache(3690, 49275, 10);
      }
      return bit;
    }
    public static string CachedString3691() {
      string bit = Cache[3691];
      if (bit == null) {
        bit = DecodeAndCache(3691, 49285, 10);
      }
      return bit;
    }
    public static string CachedString3692() {
      string bit = Cache[3692];
      if (bit == null) {
        bit = DecodeAndCache(3692, 49295, 9);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3693 and 3694 take 12 each, at 49304 and 49316. The six slots 3695 through 3700 then
    /// take 13 apiece, spanning 78 from 49328 to 49406.
    /// </summary>
    public static string CachedString3693() {
      string bit = Cache[3693];
      if (bit == null) {
        bit = DecodeAndCache(3693, 49304, 12);
      }
      return bit;
    }
    public static string CachedString3694() {
      string bit = Cache[3694];
      if (bit == null) {
        bit = DecodeAndCache(3694, 49316, 12);
      }
      return bit;
    }
    public static string CachedString3695() {
      string bit = Cache[3695];
      if (bit == null) {
        bit = DecodeAndCache(3695, 49328, 13);
      }
      return bit;
    }
    public static string CachedString3696() {
      string bit = Cache[3696];
      if (bit == null) {
        bit = DecodeAndCache(3696, 49341, 13);
      }
      return bit;
    }
    public static string CachedString3697() {
      string bit = Cache[3697];
      if (bit == null) {
        bit = DecodeAndCache(3697, 49354, 13);
      }
      return bit;
    }
    public static string CachedString3698() {
      string bit = Cache[3698];
      if (bit == null) {
        bit = DecodeAndCache(3698, 49367, 13);
      }
      return bit;
    }
    public static string CachedString3699() {
      string bit = Cache[3699];
      if (bit == null) {
        bit = DecodeAndCache(3699, 49380, 13);
      }
      return bit;
    }
    public static string CachedString3700() {
      string bit = Cache[3700];
      if (bit == null) {
        bit = DecodeAndCache(3700, 49393, 13);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3701 drops to 6, covering 49406 up to 49412. Changing this 6 would require every second
    /// argument from slot 3702 onward to shift by the same amount, or the second-plus-third rule
    /// would no longer hold for the slots that follow.
    /// </summary>
    public static string CachedString3701() {
      string bit = Cache[3701];
      if (bit == null) {
        bit = DecodeAndCache(3701, 49406, 6);
      }
      return bit;
    }
    public static string CachedString3702() {
      string bit = Cache[3702];
      if (bit == null) {
        bit = DecodeAndCache(3702, 49412, 8);
      }
      return bit;
    }
    public static string CachedString3703() {
      string bit = Cache[3703];
      if (bit == null) {
        bit = DecodeAndCache(3703, 49420, 9);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3704 takes 12 from 49429 and slot 3705 takes 11 from 49441. Together they reach 49452,
    /// where the alternating run starting at slot 3706 begins.
    /// </summary>
    public static string CachedString3704() {
      string bit = Cache[3704];
      if (bit == null) {
        bit = DecodeAndCache(3704, 49429, 12);
      }
      return bit;
    }
    public static string CachedString3705() {
      string bit = Cache[3705];
      if (bit == null) {
        bit = DecodeAndCache(3705, 49441, 11);
      }
      return bit;
    }
    /// <summary>
    /// From slot 3706 the third argument alternates 13, 11, 13, 11, 13, 11, 13, then 10, 13, 10, 13
    /// through slot 3716. Each 13-and-11 pair advances the second argument by 24, for example from
    /// 49452 to 49476.
    /// </summary>
    public static string CachedString3706() {
      string bit = Cache[3706];
      if (bit == null) {
        bit = DecodeAndCache(3706, 49452, 13);
      }
      return bit;
    }
    public static string CachedString3707() {
      string bit = Cache[3707];
      if (bit == null) {
        bit = DecodeAndCache(3707, 49465, 11);
      }
      return bit;
    }
    public static string CachedString3708() {
      string bit = Cache[3708];
      if (bit == null) {
        bit = DecodeAndCache(3708, 49476, 13);
      }
      return bit;
    }
    public static string CachedString3709() {
      string bit = Cache[3709];
      if (bit == null) {
        bit = DecodeAndCache(3709, 49489, 11);
      }
      return bit;
    }
    public static string CachedString3710() {
      string bit = Cache[3710];
      if (bit == null) {
        bit = DecodeAndCache(3710, 49500, 13);
      }
      return bit;
    }
    public static string CachedString3711() {
      string bit = Cache[3711];
      if (bit == null) {
        bit = DecodeAndCache(3711, 49513, 11);
      }
      return bit;
    }
    public static string CachedString3712() {
      string bit = Cache[3712];
      if (bit == null) {
        bit = DecodeAndCache(3712, 49524, 13);
      }
      return bit;
    }
    public static string CachedString3713() {
      string bit = Cache[3713];
      if (bit == null) {
        bit = DecodeAndCache(3713, 49537, 10);
      }
      return bit;
    }
    public static string CachedString3714() {
      string bit = Cache[3714];
      if (bit == null) {
        bit = DecodeAndCache(3714, 49547, 13);
      }
      return bit;
    }
    public static string CachedString3715() {
      string bit = Cache[3715];
      if (bit == null) {
        bit = DecodeAndCache(3715, 49560, 10);
      }
      return bit;
    }
    public static string CachedString3716() {
      string bit = Cache[3716];
      if (bit == null) {
        bit = DecodeAndCache(3716, 49570, 13);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3717 takes 9 from 49583, and slot 3718 takes 12 from 49592. That brings the second
    /// argument to 49604.
    /// </summary>
    public static string CachedString3717() {
      string bit = Cache[3717];
      if (bit == null) {
        bit = DecodeAndCache(3717, 49583, 9);
      }
      return bit;
    }
    public static string CachedString3718() {
      string bit = Cache[3718];
      if (bit == null) {
        bit = DecodeAndCache(3718, 49592, 12);
      }
      return bit;
    }
    public static string CachedString3719() {
      string bit = Cache[3719];
      if (bit == null) {
        bit = DecodeAndCache(3719, 49604, 9);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3720 takes 8, moving the second argument from 49613 to 49621. Slot 3721 then adds 10 to
    /// give 49631.
    /// </summary>
    public static string CachedString3720() {
      string bit = Cache[3720];
      if (bit == null) {
        bit = DecodeAndCache(3720, 49613, 8);
      }
      return bit;
    }
    public static string CachedString3721() {
      string bit = Cache[3721];
      if (bit == null) {
        bit = DecodeAndCache(3721, 49621, 10);
      }
      return bit;
    }
    public static string CachedString3722() {
      string bit = Cache[3722];
      if (bit == null) {
        bit = DecodeAndCache(3722, 49631, 13);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3723 through 3726 take 11, 13, 12 and 11. The second argument moves from 49644 to
    /// 49655, 49668, 49680 and finally 49691.
    /// </summary>
    public static string CachedString3723() {
      string bit = Cache[3723];
      if (bit == null) {
        bit = DecodeAndCache(3723, 49644, 11);
      }
      return bit;
    }
    public static string CachedString3724() {
      string bit = Cache[3724];
      if (bit == null) {
        bit = DecodeAndCache(3724, 49655, 13);
      }
      return bit;
    }
    public static string CachedString3725() {
      string bit = Cache[3725];
      if (bit == null) {
        bit = DecodeAndCache(3725, 49668, 12);
      }
      return bit;
    }
    public static string CachedString3726() {
      string bit = Cache[3726];
      if (bit == null) {
        bit = DecodeAndCache(3726, 49680, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3727 takes 14 from 49691 and slot 3728 takes 15 from 49705. Together they reach 49720.
    /// </summary>
    public static string CachedString3727() {
      string bit = Cache[3727];
      if (bit == null) {
        bit = DecodeAndCache(3727, 49691, 14);
      }
      return bit;
    }
    public static string CachedString3728() {
      string bit = Cache[3728];
      if (bit == null) {
        bit = DecodeAndCache(3728, 49705, 15);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3729 takes 12 from 49720, ending at 49732, where the 10-and-13 alternation begins.
    /// </summary>
    public static string CachedString3729() {
      string bit = Cache[3729];
      if (bit == null) {
        bit = DecodeAndCache(3729, 49720, 12);
      }
      return bit;
    }
    public static string CachedString3730() {
      string bit = Cache[3730];
      if (bit == null) {
        bit = DecodeAndCache(3730, 49732, 10);
      }
      return bit;
    }
    public static string CachedString3731() {
      string bit = Cache[3731];
      if (bit == null) {
        bit = DecodeAndCache(3731, 49742, 13);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3730 through 3742 alternate between 10 and 13. Every second slot therefore advances by
    /// 23: slots 3730, 3732, 3734, 3736, 3738, 3740 and 3742 sit at 49732, 49755, 49778, 49801,
    /// 49824, 49847 and 49870.
    /// </summary>
    public static string CachedString3732() {
      string bit = Cache[3732];
      if (bit == null) {
        bit = DecodeAndCache(3732, 49755, 10);
      }
      return bit;
    }
    public static string CachedString3733() {
      string bit = Cache[3733];
      if (bit == null) {
        bit = DecodeAndCache(3733, 49765, 13);
      }
      return bit;
    }
    public static string CachedString3734() {
      string bit = Cache[3734];
      if (bit == null) {
        bit = DecodeAndCache(3734, 49778, 10);
      }
      return bit;
    }
    public static string CachedString3735() {
      string bit = Cache[3735];
      if (bit == null) {
        bit = DecodeAndCache(3735, 49788, 13);
      }
      return bit;
    }
    public static string CachedString3736() {
      string bit = Cache[3736];
      if (bit == null) {
        bit = DecodeAndCache(3736, 49801, 10);
      }
      return bit;
    }
    public static string CachedString3737() {
      string bit = Cache[3737];
      if (bit == null) {
        bit = DecodeAndCache(3737, 49811, 13);
      }
      return bit;
    }
    public static string CachedString3738() {
      string bit = Cache[3738];
      if (bit == null) {
        bit = DecodeAndCache(3738, 49824, 10);
      }
      return bit;
    }
    public static string CachedString3739() {
      string bit = Cache[3739];
      if (bit == null) {
        bit = DecodeAndCache(3739, 49834, 13);
      }
      return bit;
    }
    public static string CachedString3740() {
      string bit = Cache[3740];
      if (bit == null) {
        bit = DecodeAndCache(3740, 49847, 10);
      }
      return bit;
    }
    public static string CachedString3741() {
      string bit = Cache[3741];
      if (bit == null) {
        bit = DecodeAndCache(3741, 49857, 13);
      }
      return bit;
    }
    public static string CachedString3742() {
      string bit = Cache[3742];
      if (bit == null) {
        bit = DecodeAndCache(3742, 49870, 10);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3743 through 3747 take 5, 2, 7, 14 and 3. Their total is 31, so they run from 49880 to
    /// 49911.
    /// </summary>
    public static string CachedString3743() {
      string bit = Cache[3743];
      if (bit == null) {
        bit = DecodeAndCache(3743, 49880, 5);
      }
      return bit;
    }
    public static string CachedString3744() {
      string bit = Cache[3744];
      if (bit == null) {
        // This 2 ties slot 3661's value as the smallest third argument here. Adding it to 49885
        // gives 49887 for slot 3745.
        bit = DecodeAndCache(3744, 49885, 2);
      }
      return bit;
    }
    public static string CachedString3745() {
      string bit = Cache[3745];
      if (bit == null) {
        bit = DecodeAndCache(3745, 49887, 7);
      }
      return bit;
    }
    public static string CachedString3746() {
      string bit = Cache[3746];
      if (bit == null) {
        bit = DecodeAndCache(3746, 49894, 14);
      }
      return bit;
    }
    public static string CachedString3747() {
      string bit = Cache[3747];
      if (bit == null) {
        bit = DecodeAndCache(3747, 49908, 3);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3748 takes 15, moving the second argument from 49911 to 49926.
    /// </summary>
    public static string CachedString3748() {
      string bit = Cache[3748];
      if (bit == null) {
        bit = DecodeAndCache(3748, 49911, 15);
      }
      return bit;
    }
    public static string CachedString3749() {
      string bit = Cache[3749];
      if (bit == null) {
        bit = DecodeAndCache(3749, 49926, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3750, 3751 and 3752 take 12, 15 and 10. The second argument moves from 49937 to 49949,
    /// then 49964, then 49974.
    /// </summary>
    public static string CachedString3750() {
      string bit = Cache[3750];
      if (bit == null) {
        bit = DecodeAndCache(3750, 49937, 12);
      }
      return bit;
    }
    public static string CachedString3751() {
      string bit = Cache[3751];
      if (bit == null) {
        bit = DecodeAndCache(3751, 49949, 15);
      }
      return bit;
    }
    public static string CachedString3752() {
      string bit = Cache[3752];
      if (bit == null) {
        bit = DecodeAndCache(3752, 49964, 10);
      }
      return bit;
    }
    public static string CachedString3753() {
      string bit = Cache[3753];
      if (bit == null) {
        bit = DecodeAndCache(3753, 49974, 13);
      }
      return bit;
    }
    public static string CachedString3754() {
      string bit = Cache[3754];
      if (bit == null) {
        bit = DecodeAndCache(3754, 49987, 9);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3755 through 3758 take 9, 11, 12 and 12. The second argument moves from 49996 to
    /// 50005, 50016, 50028 and 50040.
    /// </summary>
    public static string CachedString3755() {
      string bit = Cache[3755];
      if (bit == null) {
        bit = DecodeAndCache(3755, 49996, 9);
      }
      return bit;
    }
    public static string CachedString3756() {
      string bit = Cache[3756];
      if (bit == null) {
        bit = DecodeAndCache(3756, 50005, 11);
      }
      return bit;
    }
    public static string CachedString3757() {
      string bit = Cache[3757];
      if (bit == null) {
        bit = DecodeAndCache(3757, 50016, 12);
      }
      return bit;
    }
    public static string CachedString3758() {
      string bit = Cache[3758];
      if (bit == null) {
        bit = DecodeAndCache(3758, 50028, 12);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3759 and 3760 both take 14, moving the second argument from 50040 to 50054, then
    /// 50068.
    /// </summary>
    public static string CachedString3759() {
      string bit = Cache[3759];
      if (bit == null) {
        bit = DecodeAndCache(3759, 50040, 14);
      }
      return bit;
    }
    public static string CachedString3760() {
      string bit = Cache[3760];
      if (bit == null) {
        bit = DecodeAndCache(3760, 50054, 14);
      }
      return bit;
    }
    public static string CachedString3761() {
      string bit = Cache[3761];
      if (bit == null) {
        bit = DecodeAndCache(3761, 50068, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3762 through 3765 take 8, 11, 10 and 13. The second argument moves from 50079 to
    /// 50087, 50098, 50108 and 50121.
    /// </summary>
    public static string CachedString3762() {
      string bit = Cache[3762];
      if (bit == null) {
        bit = DecodeAndCache(3762, 50079, 8);
      }
      return bit;
    }
    public static string CachedString3763() {
      string bit = Cache[3763];
      if (bit == null) {
        bit = DecodeAndCache(3763, 50087, 11);
      }
      return bit;
    }
    public static string CachedString3764() {
      string bit = Cache[3764];
      if (bit == null) {
        bit = DecodeAndCache(3764, 50098, 10);
      }
      return bit;
    }
    public static string CachedString3765() {
      string bit = Cache[3765];
      if (bit == null) {
        bit = DecodeAndCache(3765, 50108, 13);
      }
      return bit;
    }
    public static string CachedString3766() {
      string bit = Cache[3766];
      if (bit == null) {
        // The third smallest value, 2, appears here too, moving the second argument from 50121 to
        // 50123.
        bit = DecodeAndCache(3766, 50121, 2);
      }
      return bit;
    }
    public static string CachedString3767() {
      string bit = Cache[3767];
      if (bit == null) {
        bit = DecodeAndCache(3767, 50123, 7);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3768 through 3771 take 7, 6, 8 and 8. The second argument moves from 50130 to 50137,
    /// 50143, 50151 and 50159.
    /// </summary>
    public static string CachedString3768() {
      string bit = Cache[3768];
      if (bit == null) {
        bit = DecodeAndCache(3768, 50130, 7);
      }
      return bit;
    }
    public static string CachedString3769() {
      string bit = Cache[3769];
      if (bit == null) {
        bit = DecodeAndCache(3769, 50137, 6);
      }
      return bit;
    }
    public static string CachedString3770() {
      string bit = Cache[3770];
      if (bit == null) {
        bit = DecodeAndCache(3770, 50143, 8);
      }
      return bit;
    }
    public static string CachedString3771() {
      string bit = Cache[3771];
      if (bit == null) {
        bit = DecodeAndCache(3771, 50151, 8);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3772 takes 15, ending at 50174. Slots 3773 through 3775 then take 12 each to reach
    /// 50210, and slot 3776 adds 15 to reach 50225.
    /// </summary>
    public static string CachedString3772() {
      string bit = Cache[3772];
      if (bit == null) {
        bit = DecodeAndCache(3772, 50159, 15);
      }
      return bit;
    }
    public static string CachedString3773() {
      string bit = Cache[3773];
      if (bit == null) {
        bit = DecodeAndCache(3773, 50174, 12);
      }
      return bit;
    }
    public static string CachedString3774() {
      string bit = Cache[3774];
      if (bit == null) {
        bit = DecodeAndCache(3774, 50186, 12);
      }
      return bit;
    }
    public static string CachedString3775() {
      string bit = Cache[3775];
      if (bit == null) {
        bit = DecodeAndCache(3775, 50198, 12);
      }
      return bit;
    }
    public static string CachedString3776() {
      string bit = Cache[3776];
      if (bit == null) {
        bit = DecodeAndCache(3776, 50210, 15);
      }
      return bit;
    }
    /// <summary>
    /// Nine slots in a row, 3777 through 3785, each take 12. Together they span 108, from 50225 to
    /// 50333, where slot 3786 begins with 13.
    /// </summary>
    public static string CachedString3777() {
      string bit = Cache[3777];
      if (bit == null) {
        bit = DecodeAndCache(3777, 50225, 12);
      }
      return bit;
    }
    public static string CachedString3778() {
      string bit = Cache[3778];
      if (bit == null) {
        bit = DecodeAndCache(3778, 50237, 12);
      }
      return bit;
    }
    public static string CachedString3779() {
      string bit = Cache[3779];
      if (bit == null) {
        bit = DecodeAndCache(3779, 50249, 12);
      }
      return bit;
    }
    public static string CachedString3780() {
      string bit = Cache[3780];
      if (bit == null) {
        bit = DecodeAndCache(3780, 50261, 12);
      }
      return bit;
    }
    public static string CachedString3781() {
      string bit = Cache[3781];
      if (bit == null) {
        bit = DecodeAndCache(3781, 50273, 12);
      }
      return bit;
    }
    public static string CachedString3782() {
      string bit = Cache[3782];
      if (bit == null) {
        bit = DecodeAndCache(3782, 50285, 12);
      }
      return bit;
    }
    public static string CachedString3783() {
      string bit = Cache[3783];
      if (bit == null) {
        bit = DecodeAndCache(3783, 50297, 12);
      }
      return bit;
    }
    public static string CachedString3784() {
      string bit = Cache[3784];
      if (bit == null) {
        bit = DecodeAndCache(3784, 50309, 12);
      }
      return bit;
    }
    public static string CachedString3785() {
      string bit = Cache[3785];
      if (bit == null) {
        bit = DecodeAndCache(3785, 50321, 12);
      }
      return bit;
    }
    public static string CachedString3786() {
      string bit = Cache[3786];
      if (bit == null) {
        bit = DecodeAndCache(3786, 50333, 13);
      }
      return bit;
    }
    /// <summary>
    /// Six slots in a row, 3787 through 3792, each take 14. Together they span 84, from 50346 to
    /// 50430.
    /// </summary>
    public static string CachedString3787() {
      string bit = Cache[3787];
      if (bit == null) {
        bit = DecodeAndCache(3787, 50346, 14);
      }
      return bit;
    }
    public static string CachedString3788() {
      string bit = Cache[3788];
      if (bit == null) {
        bit = DecodeAndCache(3788, 50360, 14);
      }
      return bit;
    }
    public static string CachedString3789() {
      string bit = Cache[3789];
      if (bit == null) {
        bit = DecodeAndCache(3789, 50374, 14);
      }
      return bit;
    }
    public static string CachedString3790() {
      string bit = Cache[3790];
      if (bit == null) {
        bit = DecodeAndCache(3790, 50388, 14);
      }
      return bit;
    }
    public static string CachedString3791() {
      string bit = Cache[3791];
      if (bit == null) {
        bit = DecodeAndCache(3791, 50402, 14);
      }
      return bit;
    }
    public static string CachedString3792() {
      string bit = Cache[3792];
      if (bit == null) {
        bit = DecodeAndCache(3792, 50416, 14);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3793, 3794 and 3795 each take 11, moving the second argument from 50430 to 50441,
    /// 50452 and 50463.
    /// </summary>
    public static string CachedString3793() {
      string bit = Cache[3793];
      if (bit == null) {
        bit = DecodeAndCache(3793, 50430, 11);
      }
      return bit;
    }
    public static string CachedString3794() {
      string bit = Cache[3794];
      if (bit == null) {
        bit = DecodeAndCache(3794, 50441, 11);
      }
      return bit;
    }
    public static string CachedString3795() {
      string bit = Cache[3795];
      if (bit == null) {
        bit = DecodeAndCache(3795, 50452, 11);
      }
      return bit;
    }
    public static string CachedString3796() {
      string bit = Cache[3796];
      if (bit == null) {
        bit = DecodeAndCache(3796, 50463, 12);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3797 and 3798 each take 14, moving the second argument from 50475 to 50489, then
    /// 50503.
    /// </summary>
    public static string CachedString3797() {
      string bit = Cache[3797];
      if (bit == null) {
        bit = DecodeAndCache(3797, 50475, 14);
      }
      return bit;
    }
    public static string CachedString3798() {
      string bit = Cache[3798];
      if (bit == null) {
        bit = DecodeAndCache(3798, 50489, 14);
      }
      return bit;
    }
    public static string CachedString3799() {
      string bit = Cache[3799];
      if (bit == null) {
        bit = DecodeAndCache(3799, 50503, 12);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3800 through 3804 take 11, 10, 10, 13 and 13. The second argument moves from 50515 to
    /// 50526, 50536, 50546, 50559 and 50572.
    /// </summary>
    public static string CachedString3800() {
      string bit = Cache[3800];
      if (bit == null) {
        bit = DecodeAndCache(3800, 50515, 11);
      }
      return bit;
    }
    public static string CachedString3801() {
      string bit = Cache[3801];
      if (bit == null) {
        bit = DecodeAndCache(3801, 50526, 10);
      }
      return bit;
    }
    public static string CachedString3802() {
      string bit = Cache[3802];
      if (bit == null) {
        bit = DecodeAndCache(3802, 50536, 10);
      }
      return bit;
    }
    public static string CachedString3803() {
      string bit = Cache[3803];
      if (bit == null) {
        bit = DecodeAndCache(3803, 50546, 13);
      }
      return bit;
    }
    public static string CachedString3804() {
      string bit = Cache[3804];
      if (bit == null) {
        bit = DecodeAndCache(3804, 50559, 13);
      }
      return bit;
    }
    public static string CachedString3805() {
      string bit = Cache[3805];
      if (bit == null) {
        bit = DecodeAndCache(3805, 50572, 10);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3806 through 3810 take 10, 10, 13, 10 and 10. The second argument moves from 50582 to
    /// 50592, 50602, 50615, 50625 and 50635.
    /// </summary>
    public static string CachedString3806() {
      string bit = Cache[3806];
      if (bit == null) {
        bit = DecodeAndCache(3806, 50582, 10);
      }
      return bit;
    }
    public static string CachedString3807() {
      string bit = Cache[3807];
      if (bit == null) {
        bit = DecodeAndCache(3807, 50592, 10);
      }
      return bit;
    }
    public static string CachedString3808() {
      string bit = Cache[3808];
      if (bit == null) {
        bit = DecodeAndCache(3808, 50602, 13);
      }
      return bit;
    }
    public static string CachedString3809() {
      string bit = Cache[3809];
      if (bit == null) {
        bit = DecodeAndCache(3809, 50615, 10);
      }
      return bit;
    }
    public static string CachedString3810() {
      string bit = Cache[3810];
      if (bit == null) {
        bit = DecodeAndCache(3810, 50625, 10);
      }
      return bit;
    }
    /// <summary>
    /// Five slots in a row, 3811 through 3815, each take 16, spanning 80 from 50635 to 50715. The
    /// next four slots take 11 each, which brings the second argument to 50759.
    /// </summary>
    public static string CachedString3811() {
      string bit = Cache[3811];
      if (bit == null) {
        bit = DecodeAndCache(3811, 50635, 16);
      }
      return bit;
    }
    public static string CachedString3812() {
      string bit = Cache[3812];
      if (bit == null) {
        bit = DecodeAndCache(3812, 50651, 16);
      }
      return bit;
    }
    public static string CachedString3813() {
      string bit = Cache[3813];
      if (bit == null) {
        bit = DecodeAndCache(3813, 50667, 16);
      }
      return bit;
    }
    public static string CachedString3814() {
      string bit = Cache[3814];
      if (bit == null) {
        bit = DecodeAndCache(3814, 50683, 16);
      }
      return bit;
    }
    public static string CachedString3815() {
      string bit = Cache[3815];
      if (bit == null) {
        bit = DecodeAndCache(3815, 50699, 16);
      }
      return bit;
    }
    public static string CachedString3816() {
      string bit = Cache[3816];
      if (bit == null) {
        bit = DecodeAndCache(3816, 50715, 11);
      }
      return bit;
    }
    public static string CachedString3817() {
      string bit = Cache[3817];
      if (bit == null) {
        bit = DecodeAndCache(3817, 50726, 11);
      }
      return bit;
    }
    public static string CachedString3818() {
      string bit = Cache[3818];
      if (bit == null) {
        bit = DecodeAndCache(3818, 50737, 11);
      }
      return bit;
    }
    public static string CachedString3819() {
      string bit = Cache[3819];
      if (bit == null) {
        bit = DecodeAndCache(3819, 50748, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3820 takes 17, the largest value so far in this file, moving the second argument from
    /// 50759 to 50776.
    /// </summary>
    public static string CachedString3820() {
      string bit = Cache[3820];
      if (bit == null) {
        bit = DecodeAndCache(3820, 50759, 17);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3821 takes only 3, moving the second argument from 50776 to 50779.
    /// </summary>
    public static string CachedString3821() {
      string bit = Cache[3821];
      if (bit == null) {
        bit = DecodeAndCache(3821, 50776, 3);
      }
      return bit;
    }
    public static string CachedString3822() {
      string bit = Cache[3822];
      if (bit == null) {
        bit = DecodeAndCache(3822, 50779, 9);
      }
      return bit;
    }
    public static string CachedString3823() {
      string bit = Cache[3823];
      if (bit == null) {
        bit = DecodeAndCache(3823, 50788, 13);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3824 through 3828 take 7, 7, 13, 11 and 8. The second argument moves from 50801 to
    /// 50808, 50815, 50828, 50839 and 50847.
    /// </summary>
    public static string CachedString3824() {
      string bit = Cache[3824];
      if (bit == null) {
        bit = DecodeAndCache(3824, 50801, 7);
      }
      return bit;
    }
    public static string CachedString3825() {
      string bit = Cache[3825];
      if (bit == null) {
        bit = DecodeAndCache(3825, 50808, 7);
      }
      return bit;
    }
    public static string CachedString3826() {
      string bit = Cache[3826];
      if (bit == null) {
        bit = DecodeAndCache(3826, 50815, 13);
      }
      return bit;
    }
    public static string CachedString3827() {
      string bit = Cache[3827];
      if (bit == null) {
        bit = DecodeAndCache(3827, 50828, 11);
      }
      return bit;
    }
    public static string CachedString3828() {
      string bit = Cache[3828];
      if (bit == null) {
        bit = DecodeAndCache(3828, 50839, 8);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3829 takes 4, moving the second argument from 50847 to 50851.
    /// </summary>
    public static string CachedString3829() {
      string bit = Cache[3829];
      if (bit == null) {
        bit = DecodeAndCache(3829, 50847, 4);
      }
      return bit;
    }
    public static string CachedString3830() {
      string bit = Cache[3830];
      if (bit == null) {
        bit = DecodeAndCache(3830, 50851, 8);
      }
      return bit;
    }
    public static string CachedString3831() {
      string bit = Cache[3831];
      if (bit == null) {
        bit = DecodeAndCache(3831, 50859, 8);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3832 through 3838 take 12, 11, 13, 13, 11, 13 and 12. The second argument moves from
    /// 50867 up to 50952.
    /// </summary>
    public static string CachedString3832() {
      string bit = Cache[3832];
      if (bit == null) {
        bit = DecodeAndCache(3832, 50867, 12);
      }
      return bit;
    }
    public static string CachedString3833() {
      string bit = Cache[3833];
      if (bit == null) {
        bit = DecodeAndCache(3833, 50879, 11);
      }
      return bit;
    }
    public static string CachedString3834() {
      string bit = Cache[3834];
      if (bit == null) {
        bit = DecodeAndCache(3834, 50890, 13);
      }
      return bit;
    }
    public static string CachedString3835() {
      string bit = Cache[3835];
      if (bit == null) {
        bit = DecodeAndCache(3835, 50903, 13);
      }
      return bit;
    }
    public static string CachedString3836() {
      string bit = Cache[3836];
      if (bit == null) {
        bit = DecodeAndCache(3836, 50916, 11);
      }
      return bit;
    }
    public static string CachedString3837() {
      string bit = Cache[3837];
      if (bit == null) {
        bit = DecodeAndCache(3837, 50927, 13);
      }
      return bit;
    }
    public static string CachedString3838() {
      string bit = Cache[3838];
      if (bit == null) {
        bit = DecodeAndCache(3838, 50940, 12);
      }
      return bit;
    }
    public static string CachedString3839() {
      string bit = Cache[3839];
      if (bit == null) {
        bit = DecodeAndCache(3839, 50952, 9);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3840 through 3844 take 7, 9, 8, 8 and 7. The second argument moves from 50961 to
    /// 51000.
    /// </summary>
    public static string CachedString3840() {
      string bit = Cache[3840];
      if (bit == null) {
        bit = DecodeAndCache(3840, 50961, 7);
      }
      return bit;
    }
    public static string CachedString3841() {
      string bit = Cache[3841];
      if (bit == null) {
        bit = DecodeAndCache(3841, 50968, 9);
      }
      return bit;
    }
    public static string CachedString3842() {
      string bit = Cache[3842];
      if (bit == null) {
        bit = DecodeAndCache(3842, 50977, 8);
      }
      return bit;
    }
    public static string CachedString3843() {
      string bit = Cache[3843];
      if (bit == null) {
        bit = DecodeAndCache(3843, 50985, 8);
      }
      return bit;
    }
    public static string CachedString3844() {
      string bit = Cache[3844];
      if (bit == null) {
        bit = DecodeAndCache(3844, 50993, 7);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3845 takes 25, moving the second argument from 51000 to 51025.
    /// </summary>
    public static string CachedString3845() {
      string bit = Cache[3845];
      if (bit == null) {
        bit = DecodeAndCache(3845, 51000, 25);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3846's 27 is the largest third argument in this file. It moves the second argument from
    /// 51025 to 51052.
    /// </summary>
    public static string CachedString3846() {
      string bit = Cache[3846];
      if (bit == null) {
        bit = DecodeAndCache(3846, 51025, 27);
      }
      return bit;
    }
    public static string CachedString3847() {
      string bit = Cache[3847];
      if (bit == null) {
        bit = DecodeAndCache(3847, 51052, 6);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3848 and 3849 take 5 and 11, moving the second argument from 51058 to 51063, then
    /// 51074.
    /// </summary>
    public static string CachedString3848() {
      string bit = Cache[3848];
      if (bit == null) {
        bit = DecodeAndCache(3848, 51058, 5);
      }
      return bit;
    }
    public static string CachedString3849() {
      string bit = Cache[3849];
      if (bit == null) {
        bit = DecodeAndCache(3849, 51063, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slots 3850 through 3853 take 24, 22, 22 and 25. The second argument moves from 51074 to
    /// 51098, 51120, 51142 and 51167.
    /// </summary>
    public static string CachedString3850() {
      string bit = Cache[3850];
      if (bit == null) {
        bit = DecodeAndCache(3850, 51074, 24);
      }
      return bit;
    }
    public static string CachedString3851() {
      string bit = Cache[3851];
      if (bit == null) {
        bit = DecodeAndCache(3851, 51098, 22);
      }
      return bit;
    }
    public static string CachedString3852() {
      string bit = Cache[3852];
      if (bit == null) {
        bit = DecodeAndCache(3852, 51120, 22);
      }
      return bit;
    }
    public static string CachedString3853() {
      string bit = Cache[3853];
      if (bit == null) {
        bit = DecodeAndCache(3853, 51142, 25);
      }
      return bit;
    }
    public static string CachedString3854() {
      string bit = Cache[3854];
      if (bit == null) {
        bit = DecodeAndCache(3854, 51167, 11);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3855 takes 6, moving the second argument from 51178 to 51184.
    /// </summary>
    public static string CachedString3855() {
      string bit = Cache[3855];
      if (bit == null) {
        bit = DecodeAndCache(3855, 51178, 6);
      }
      return bit;
    }
    public static string CachedString3856() {
      string bit = Cache[3856];
      if (bit == null) {
        bit = DecodeAndCache(3856, 51184, 8);
      }
      return bit;
    }
    /// <summary>
    /// Slot 3857 closes the run: 51192 plus 8 gives 51200. Across all 200 slots the calls cover
    /// 51200 minus 48976, which is 2224.
    /// </summary>
    public static string CachedString3857() {
      // Slot 3857 is the highest index read in this file, so Cache needs at least 3858 elements
      // for this accessor to avoid an IndexOutOfRangeException.
      string bit = Cache[3857];
      if (bit == null) {
        // As in every accessor here, the slot number passed matches the index just read, and the
        // pair 51192 and 8 is what sets this call apart from the others.
        bit = DecodeAndCache(3857, 51192, 8);
      }
      return bit;
    }
  }
}
