#pragma warning disable 1591

namespace App.Controls {
    /// <summary>
    /// StandardModule and HideModuleName are Visual Basic attributes. They shape how Visual Basic
    /// code and its editor see this class, and have no effect on how the C# getters below run.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    public sealed class AppResources {
        /// <summary>
        /// Caches the single manager. It stays null until the ResourceManager getter first runs,
        /// and nothing in this class sets it back to null afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// The culture passed to every lookup. It starts as null, which ResourceManager treats as
        /// the calling thread's CurrentUICulture, so two threads with different UI cultures can get
        /// different resources from the same getter.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// EditorBrowsable Advanced lets editors leave this member out of completion lists unless
        /// advanced members are shown; the member is still public and callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests the field for null without involving any equality
                // operator. Only the first read, or several first reads racing each other, take
                // this branch.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The fixed base name and the assembly that holds AppResources together choose
                    // which manifest resource is read. The constructor does not open it. If no
                    // neutral resource set with that base name is embedded, the first GetObject or
                    // GetString call throws MissingManifestResourceException instead of this line.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FastAcct.Resources", typeof(AppResources).Assembly);
                    // The manager is built in a local and stored afterwards, so the field only
                    // ever holds a fully constructed manager. Two threads arriving together could
                    // each build one; the later store wins, and both were built from the same base
                    // name and assembly.
                    resourceMan = temp;
                }
                // Returned as is. A caller can use it directly with its own keys, but any culture
                // passed on such calls is separate from the Culture property.
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns only what was stored, so it reads null until someone assigns a culture,
                // even though lookups then resolve against the thread's UI culture.
                return resourceCulture;
            }
            set {
                // The value is stored without checks, and assigning null restores the fallback to
                // each thread's CurrentUICulture. Example: with this set to de-AT, a lookup tries
                // the de-AT satellite, then de, then the neutral resources in this assembly; a key
                // missing from all three gives null.
                resourceCulture = value;
            }
        }
        /// <summary>
        /// Every bitmap getter has the same three steps: obtain the key, look up the object under
        /// resourceCulture, cast. The cast yields null when no resource with the key exists, and
        /// throws InvalidCastException when the stored object is not a Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap01() {
            // The key comes from a StringTable call made on every invocation rather than a
            // constant kept here. Each lookup therefore depends on that call returning a non-null
            // name, because ResourceManager throws ArgumentNullException for a null name.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText38(), resourceCulture);
            // A direct cast rather than the as operator, so a stored object of the wrong type
            // raises an exception here instead of quietly becoming null.
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// The byte-array getters follow the bitmap pattern with a byte[] cast. A resource stored
        /// under the key as any other type fails that cast with InvalidCastException.
        /// </summary>
        public static byte[] GetBytes01() {
            // resourceCulture is read at call time, not captured when the class loads. If Culture
            // changes between two calls to this getter, the two calls can return different arrays.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText39(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes02() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText40(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Length is not checked. A stored empty array comes back as a zero-length array, which
        /// callers can tell apart from the null returned for a missing key.
        /// </summary>
        public static byte[] GetBytes03() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText41(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes04() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText42(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes05() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText43(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// No getter calls another getter or keeps its result in this class. Calling one twice runs
        /// two complete lookups through the manager.
        /// </summary>
        public static byte[] GetBytes06() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText44(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes07() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText45(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// This getter's key comes from GetText46, although the getter itself is numbered 08.
        /// Getter numbers and StringTable numbers do not line up, so to find which resource a
        /// getter reads, follow its StringTable call rather than its name.
        /// </summary>
        public static byte[] GetBytes08() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText46(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes09() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText47(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes10() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText48(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes11() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText49(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes12() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText50(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Bitmap and byte-array getters are interleaved with no grouping. Each getter's declared
        /// return type is enforced only by its cast, so whether a key suits a getter depends
        /// entirely on what type the resource holds.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap02() {
            // Unlike GetString, GetObject does no type check of its own; it returns whatever
            // object was stored, and only the cast on the next line enforces Bitmap.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText51(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap03() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText52(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static byte[] GetBytes13() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText53(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes14() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText54(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes15() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText55(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes16() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText56(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes17() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText57(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes18() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText58(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes19() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText59(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// The Bitmap is passed straight to the caller. Nothing in this class keeps a reference to
        /// it, and the getter has no side effect besides the lookup.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap04() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText60(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap05() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText61(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap06() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText62(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap07() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText63(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap08() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText64(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap09() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText65(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// A culture with no satellite of its own is not an error. The manager falls back through
        /// parent cultures to the neutral set, and returns null only if the key is absent from all
        /// of them.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap10() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText66(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap11() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText67(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap12() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText68(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap13() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText69(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap14() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText70(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap15() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText71(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap16() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText72(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap17() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText73(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap18() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText74(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// A byte-array getter placed among bitmap getters. Placement has no meaning to the code,
        /// because each getter resolves its own key on its own.
        /// </summary>
        public static byte[] GetBytes20() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText75(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// String getters call GetString instead of GetObject, so no cast is written here.
        /// ResourceManager throws InvalidOperationException when the resource under the key is not
        /// a string, and returns null when the key is missing.
        /// </summary>
        public static string GetString1() {
            // The same culture fallback applies. With Culture null and a thread UI culture of
            // fr-CA, the lookup tries fr-CA, then fr, then the neutral set, and the first match
            // wins.
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText76(), resourceCulture);
            // The string is returned without trimming or a default value, so callers must be ready
            // for null when the key is missing from the whole culture chain.
            return res;
        }
        /// <summary>
        /// A null return here means the key was not found along the culture chain, while a resource
        /// that is present but has another type throws at the cast instead.
        /// </summary>
        public static byte[] GetBytes21() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText77(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes22() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText78(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes23() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText79(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes24() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText80(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes25() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText81(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes26() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText82(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes27() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText83(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes28() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText84(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes29() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText85(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes30() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText86(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// The same string path as GetString1, differing only in the StringTable call that supplies
        /// the key. Setting Culture changes which localized value comes back.
        /// </summary>
        public static string GetString2() {
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText87(), resourceCulture);
            return res;
        }
        /// <summary>
        /// Casting a null reference to Bitmap gives null, so code that assigns this result to an
        /// image property receives null when the key is absent from every culture tried.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap19() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText88(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap20() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText89(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap21() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText90(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap22() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText91(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap23() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText92(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap24() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText93(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap25() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText94(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap26() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText95(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap27() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText96(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap28() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText97(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// The lookup and the cast both run on the calling thread. A first call here can also pay
        /// for the lazy creation of the manager if no earlier getter has run.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap29() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText98(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap30() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText99(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap31() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText100(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap32() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText101(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap33() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText102(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// A lone byte-array getter between bitmap runs; its failure modes are the same as every
        /// other byte[] getter: null for a missing key, InvalidCastException for a wrong type.
        /// </summary>
        public static byte[] GetBytes31() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText103(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Bitmap lookups resume here. Each one passes resourceCulture explicitly, even when it is
        /// null, so a single static setting drives them all.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap34() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText104(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap35() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText105(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// Two byte-array getters in a row. They share nothing but the manager and the culture, so
        /// an exception in one leaves the other unaffected.
        /// </summary>
        public static byte[] GetBytes32() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText106(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes33() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText107(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Three string getters in a row. Each resolves its own key and runs its own lookup, so
        /// they can return values from different cultures only if Culture changes between the
        /// calls.
        /// </summary>
        public static string GetString3() {
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText108(), resourceCulture);
            return res;
        }
        public static string GetString4() {
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText109(), resourceCulture);
            return res;
        }
        public static string GetString5() {
            // GetString reads the value under resourceCulture. A string resource that exists but
            // is empty comes back as an empty string, not null.
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText110(), resourceCulture);
            return res;
        }
        /// <summary>
        /// A long run of bitmap getters begins here, all with the same three steps. A change to how
        /// keys are fetched or how the culture is passed has to be repeated in each of them.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap36() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText111(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap37() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText112(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap38() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText113(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap39() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText114(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap40() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText115(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap41() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText116(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap42() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText117(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// If the resource set for the chosen culture cannot be loaded, the manager moves on to the
        /// parent culture, so a partly translated satellite still serves keys it lacks from the
        /// neutral set.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap43() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText118(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap44() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText119(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap45() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText120(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap46() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText121(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap47() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText122(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap48() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText123(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap49() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText124(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap50() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText125(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap51() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText126(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap52() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText127(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// Any exception from the manager, such as a missing neutral resource set, propagates
        /// unchanged to the caller; none of the getters catch anything.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap53() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText128(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap54() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText129(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap55() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText130(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap56() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText131(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap57() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText132(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap58() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText133(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap59() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText134(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap60() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText135(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap61() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText136(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap62() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText137(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// The culture argument here is the static field itself, not the Culture property; the two
        /// always hold the same value, because the property reads and writes only this field.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap63() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText138(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap64() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText139(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap65() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText140(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap66() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText141(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap67() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText142(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap68() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText143(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap69() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText144(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap70() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText145(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap71() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText146(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// Last getter of this bitmap run. The code does not require callers to use the getters in
        /// any order, and each is valid as soon as the class is loaded.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap72() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText147(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// A run of byte-array getters begins here. Each returns the array the manager hands back,
        /// with no wrapping, copying or validation done in this class.
        /// </summary>
        public static byte[] GetBytes34() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText148(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// The cast to byte[] succeeds only for an actual byte array; a stream or string stored
        /// under the same key would throw here rather than being converted.
        /// </summary>
        public static byte[] GetBytes35() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText149(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes36() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText150(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes37() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText151(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes38() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText152(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes39() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText153(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes40() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText154(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes41() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText155(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes42() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText156(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes43() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText157(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes44() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText158(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes45() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText159(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Like its neighbours, this getter calls StringTable on each invocation. A failure inside
        /// that call surfaces before the manager is ever asked for anything.
        /// </summary>
        public static byte[] GetBytes46() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText160(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes47() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText161(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes48() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText162(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes49() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText163(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes50() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText164(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes51() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText165(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes52() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText166(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes53() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText167(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes54() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText168(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes55() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText169(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes56() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText170(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Because Culture is static and unsynchronized, a write from another thread between two
        /// calls can switch which satellite this getter reads from.
        /// </summary>
        public static byte[] GetBytes57() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText171(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes58() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText172(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes59() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText173(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes60() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText174(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes61() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText175(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes62() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText176(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes63() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText177(), resourceCulture);
            return ((byte[])(obj));
        }
        public static byte[] GetBytes64() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText178(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// Last of the byte-array run. Its key comes from GetText179, continuing the same offset
        /// between getter and StringTable numbers.
        /// </summary>
        public static byte[] GetBytes65() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText179(), resourceCulture);
            return ((byte[])(obj));
        }
        /// <summary>
        /// A string getter between byte and bitmap lookups. Missing keys give null and non-string
        /// resources throw InvalidOperationException, as with the other string getters.
        /// </summary>
        public static string GetString6() {
            // The string comes from the nearest culture in the fallback chain that holds the key.
            // Example: with Culture es-MX and only the neutral set holding this key, the neutral
            // text is returned.
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText180(), resourceCulture);
            return res;
        }
        /// <summary>
        /// A single bitmap getter sits between two string getters; the interleaving follows no
        /// grouping the code relies on.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap73() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText181(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// Another string lookup with its own key. Callers comparing results from different string
        /// getters should note they may resolve in different cultures if Culture changes between
        /// calls.
        /// </summary>
        public static string GetString7() {
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText182(), resourceCulture);
            return res;
        }
        /// <summary>
        /// Same contract as the neighbouring string getter: the result depends on the key returned
        /// by StringTable and on resourceCulture at the moment of the call.
        /// </summary>
        public static string GetString8() {
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText183(), resourceCulture);
            return res;
        }
        /// <summary>
        /// A final long run of bitmap getters starts here. Like all the others, each one throws at
        /// its cast if the stored object under its key is not a Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap74() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText184(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap75() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText185(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap76() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText186(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap77() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText187(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap78() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText188(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap79() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText189(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap80() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText190(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap81() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText191(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap82() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText192(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap83() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText193(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// The manager may already have loaded the resource set during an earlier getter; this
        /// class does nothing to influence that, and simply asks for the key again.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap84() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText194(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap85() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText195(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap86() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText196(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap87() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText197(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap88() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText198(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap89() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText199(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap90() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText200(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap91() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText201(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap92() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText202(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap93() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText203(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// Each bitmap getter stands alone. Removing or renaming one affects only its own callers,
        /// because no other member of the class refers to it.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap94() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText204(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap95() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText205(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap96() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText206(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap97() {
            object obj = ResourceManager.GetObject(global::Localization.StringTable.GetText207(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        /// <summary>
        /// The last string getter. Like the others, it relies on ResourceManager.GetString for type
        /// checking instead of a cast.
        /// </summary>
        public static string GetString9() {
            // The key comes from GetText208, the last GetText call in the class. The getters after
            // this one take their keys from differently named StringTable members.
            string res = ResourceManager.GetString(global::Localization.StringTable.GetText208(), resourceCulture);
            return res;
        }
        /// <summary>
        /// From here on, keys come from StringTable members named CachedString instead of GetText.
        /// The shown code passes the returned value to GetObject exactly as it does every other
        /// key.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap98() {
            // The lookup path is the same as for the earlier bitmap getters: the key, then
            // resourceCulture, then the cast. Only the source of the key differs.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.CachedString209(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap99() {
            // A null key from this StringTable member would make GetObject throw
            // ArgumentNullException, as with any other key.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.CachedString210(), resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        public static System.Drawing.Bitmap GetBitmap100() {
            // The last getter in the class follows the same lookup under the shared culture, with
            // no special handling of its own.
            object obj = ResourceManager.GetObject(global::Localization.StringTable.CachedString211(), resourceCulture);
            // The final cast matches the others: null passes through as null, and a stored object
            // of any other type throws InvalidCastException.
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
#pragma warning restore 1591
