/*
 * Wraps one COM object, created once in the constructor through Visual Basic's CreateObject, and
 * exposes its members as typed .NET properties. Each getter calls NewLateBinding.LateGet with a
 * member name fetched from StringTable, then converts the returned object to long, string, double
 * or decimal with the Visual Basic Conversions helpers. Each setter calls NewLateBinding.LateSet
 * with the same name and the new value. The only shared state is the COM reference in comObject,
 * which every property on an instance uses. Nothing is cached, so every read or write is a
 * separate late-bound call, resolved by name at run time.
 */
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
namespace App
{
    /// <summary>
    /// Apart from its constructor, the class declares only property accessors. Each accessor is a
    /// single late-bound call on the wrapped object, and a getter adds a Visual Basic type
    /// conversion. Callers see ordinary .NET types, while the member lookup happens by name at run
    /// time on every access.
    /// </summary>
    public class LateBoundWrapper
    {
        /// <summary>
        /// Every accessor binds against this COM object. It is assigned once in the constructor and
        /// never reassigned, so all properties of one wrapper share it. It is typed as object
        /// because members are found by name at run time rather than through a compiled interface.
        /// </summary>
        private object comObject;
        /// <summary>
        /// Takes no arguments. Which COM class is created, and on which server, comes entirely from
        /// the two StringTable lookups passed to CreateObject.
        /// </summary>
        public LateBoundWrapper()
        {
            // CreateObject gets a ProgID from GetCachedString627 and, as its second argument, a
            // server name from GetText4. RuntimeHelpers.GetObjectValue returns a reference-type
            // object unchanged and copies a boxed value type, so the field never aliases a
            // caller's box. There is no try/catch, so an exception from CreateObject, such as for
            // an unregistered class, leaves the constructor and no wrapper is returned.
            this.comObject = RuntimeHelpers.GetObjectValue(Interaction.CreateObject(StringTable.GetCachedString627(), StringTable.GetText4()));
        }
        /// <summary>
        /// Long properties share one shape: the getter reads the named member and converts it with
        /// Conversions.ToLong, and the setter assigns the member from a boxed Int64. Both accessors
        /// call the same StringTable method, here GetCachedString628, so reads and writes address
        /// one member. Changing only one accessor's call would split them apart.
        /// </summary>
        public long WrappedLongProperty001
        {
            get
            {
                // LateGet gets a null Type, so the member is looked up on the runtime type of
                // comObject. The empty argument array makes it a parameterless read, and the null
                // names, type arguments and copy-back mean no named arguments, generics or ByRef
                // write-back. Conversions.ToLong then produces the long: Nothing gives 0, the
                // string "42" gives 42, the double 2.5 rounds half to even to 2, and a value
                // outside the long range throws OverflowException.
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString628(), new object[0], null, null, null));
                return result;
            }
            set
            {
                // LateSet treats the last element of the argument array as the value to assign, so
                // this one-element array performs a plain property assignment with no index
                // arguments. The long is boxed as Int64 and sent without any range check here.
                // Whether the member accepts a 64-bit value is decided by the late binder and the
                // COM object.
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString628(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reads and writes a string member through the same late-bound pattern.
        /// Conversions.ToString returns null when the member yields Nothing and turns other results
        /// into text.
        /// </summary>
        public string WrappedStringProperty001
        {
            get
            {
                // Conversions.ToString is used instead of a cast, so a Boolean True returned by
                // the member becomes the text "True" instead of causing an InvalidCastException.
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString629(), new object[0], null, null, null));
                return result;
            }
            set
            {
                // A null value is put into the one-element array as it is, so the assignment still
                // happens and the member receives Nothing rather than the call being skipped.
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString629(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A statement such as obj.WrappedStringProperty002 += "x" compiles to a LateGet, a .NET
        /// concatenation and then a LateSet. That is two separate calls to the COM object, and the
        /// member can change in between.
        /// </summary>
        public string WrappedStringProperty002
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString630(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString630(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reading this value twice makes two late-bound calls. Code that uses it repeatedly, for
        /// example inside a loop, can keep it in a local to avoid repeated calls into the COM
        /// object.
        /// </summary>
        public long WrappedLongProperty002
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString631(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString631(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Writing an empty string and writing null are different calls here. "" is passed as a
        /// zero-length string and null as Nothing, and the COM member decides how it treats each.
        /// </summary>
        public string WrappedStringProperty003
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString632(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString632(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Char result such as 'A' is converted by Conversions.ToString into the
        /// one-character string "A".
        /// </summary>
        public string WrappedStringProperty004
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString633(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString633(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Rounding example: if the member returns the double 2.5, Conversions.ToLong rounds half
        /// to even and this property yields 2. A returned 3.5 yields 4, and -2.5 yields -2.
        /// </summary>
        public long WrappedLongProperty003
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString634(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString634(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A Boolean returned by the member follows the Visual Basic rules, so True reads as -1 and
        /// False as 0, not 1 and 0.
        /// </summary>
        public long WrappedLongProperty004
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString635(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString635(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned double of 1E19 is above long.MaxValue (about 9.22E18), so Conversions.ToLong
        /// throws OverflowException from the getter and the caller receives no value.
        /// </summary>
        public long WrappedLongProperty005
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString636(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString636(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A string result is parsed: "42" reads as 42, and the Visual Basic hex form "&amp;H10"
        /// reads as 16. Text that is not a number makes the getter throw InvalidCastException.
        /// </summary>
        public long WrappedLongProperty006
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString637(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString637(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Round-trip example: reading 2.5 from the member gives 2 here, and assigning that back
        /// sends the Int64 2. A read-modify-write cycle through this property can therefore drop a
        /// fraction the COM object held.
        /// </summary>
        public long WrappedLongProperty007
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString638(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString638(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// This is the only decimal property in the class. The getter uses Conversions.ToDecimal,
        /// so Nothing reads as 0, a Boolean True as -1 and a boxed long 10 as 10. The setter passes
        /// a boxed System.Decimal without scaling or rounding.
        /// </summary>
        public decimal WrappedDecimalProperty001
        {
            get
            {
                // Conversions.ToDecimal throws OverflowException for a double beyond decimal's
                // range of roughly ±7.9E28, such as 1E30, and InvalidCastException for non-numeric
                // text.
                decimal result = Conversions.ToDecimal(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString639(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString639(), new object[]{value}, null, null);
            }
        }
        public double WrappedDoubleProperty001
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString640(), new object[0], null, null, null));
                return result;
            }
            set
            {
                // The setter passes a boxed Double. NaN and infinities are not filtered here and
                // reach the COM member as they are.
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString640(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A decimal result converts to the nearest double, so a value with more than about 15
        /// significant digits can lose its last digits.
        /// </summary>
        public double WrappedDoubleProperty002
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString641(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString641(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A numeric member value arrives as text: a boxed Int32 12 reads as "12" and a boxed long
        /// -5 as "-5".
        /// </summary>
        public string WrappedStringProperty005
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString642(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString642(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Neither accessor trims, checks length or changes case. What the getter returns is
        /// exactly what Conversions.ToString makes of the member's value.
        /// </summary>
        public string WrappedStringProperty006
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString643(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString643(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Neither accessor has a try/catch, so any exception raised by the COM member during
        /// LateGet or LateSet reaches the caller. A debugger that evaluates this property also
        /// performs the call.
        /// </summary>
        public string WrappedStringProperty007
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString644(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString644(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A Boolean result converts to the text "True" or "False". A comparison against "1" or
        /// "-1" will not match it.
        /// </summary>
        public string WrappedStringProperty008
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString645(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString645(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// GetCachedString646, used in both accessors, is the only link between this property and
        /// its COM member. Nothing else in the class records the mapping.
        /// </summary>
        public long WrappedLongProperty008
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString646(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString646(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A decimal result of 1.5 rounds to 2 and 0.5 rounds to 0, the same half-to-even rule
        /// Conversions.ToLong applies to doubles.
        /// </summary>
        public long WrappedLongProperty009
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString647(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString647(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// An Int32 or Int16 result widens to long with no loss, so a boxed Int32 123 reads as 123.
        /// </summary>
        public long WrappedLongProperty010
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString648(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString648(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter accepts the full long range. A value such as long.MaxValue is boxed and sent
        /// without checking whether the COM member can hold 64 bits.
        /// </summary>
        public long WrappedLongProperty011
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString649(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString649(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Null handling differs from the numeric properties. A long property turns Nothing into 0,
        /// but this getter returns null, so callers should test for null before using the text.
        /// </summary>
        public string WrappedStringProperty009
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString650(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString650(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Two reads in a row are independent calls. They can return different values if the COM
        /// object changes the member between them, because the wrapper keeps no snapshot.
        /// </summary>
        public long WrappedLongProperty012
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString651(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString651(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// obj.WrappedLongProperty013++ expands to a LateGet, an addition in .NET and a LateSet.
        /// The increment is neither atomic nor done on the COM side.
        /// </summary>
        public long WrappedLongProperty013
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString652(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString652(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A member that returns Nothing reads as 0, which looks the same as a stored zero. The
        /// getter cannot report that the value was absent.
        /// </summary>
        public long WrappedLongProperty014
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString653(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString653(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A value of -0.5 from the member rounds to 0, and 1.5 rounds to 2. Under half-to-even
        /// rounding, ties do not all move in the same direction.
        /// </summary>
        public long WrappedLongProperty015
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString654(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString654(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Takes its member name from StringTable.GetText182 rather than from the GetCachedString
        /// series used by the neighbouring properties. The late-bound read, the string conversion
        /// and the write are otherwise the same.
        /// </summary>
        public string WrappedStringProperty010
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetText182(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetText182(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The wrapper does not remember a value written here. The next read asks the COM object
        /// again, so any change the object makes to the text on assignment is what callers see.
        /// </summary>
        public string WrappedStringProperty011
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString655(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString655(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter puts the caller's string reference straight into the argument array. The text
        /// is not modified before the call.
        /// </summary>
        public string WrappedStringProperty012
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString656(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString656(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A string result with extra text, such as "12 units", is not numeric. Conversions.ToLong
        /// throws InvalidCastException rather than reading the leading digits.
        /// </summary>
        public long WrappedLongProperty016
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString657(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString657(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of 9.5 rounds to 10, and 10.5 also rounds to 10, because ties go to the
        /// even neighbour.
        /// </summary>
        public long WrappedLongProperty017
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString658(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString658(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Each set builds its own one-element array around the boxed Int64. No argument state is
        /// reused between calls.
        /// </summary>
        public long WrappedLongProperty018
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString659(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString659(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A result that is already a boxed Int64 keeps its value. Only other types go through
        /// widening, rounding or parsing.
        /// </summary>
        public long WrappedLongProperty019
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString660(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString660(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Boolean False reads as 0 and True as -1, so a test such as value == 1 never succeeds for
        /// a Boolean-valued member.
        /// </summary>
        public long WrappedLongProperty020
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString661(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString661(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The conversion runs after the late-bound call completes. An OverflowException here means
        /// the call succeeded but its result did not fit in a long.
        /// </summary>
        public long WrappedLongProperty021
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString662(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString662(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Octal text in the Visual Basic form "&amp;O17" parses to 15, alongside the "&amp;H" hex
        /// form.
        /// </summary>
        public long WrappedLongProperty022
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString663(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString663(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Assigning 0 sends a boxed zero, which the COM member receives as a real value. This
        /// setter has no way to send Nothing to the member.
        /// </summary>
        public long WrappedLongProperty023
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString664(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString664(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A decimal result such as 123.45 rounds to 123, and 123.5 rounds to 124 because 124 is
        /// even.
        /// </summary>
        public long WrappedLongProperty024
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString665(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString665(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reading and then writing the same value back costs two late-bound calls and, for
        /// fractional results, may store a rounded number. Compare before writing if the COM side
        /// should stay untouched.
        /// </summary>
        public long WrappedLongProperty025
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString666(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString666(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of 9.3E18 is above long.MaxValue of 9,223,372,036,854,775,807 and throws
        /// OverflowException, while 9.2E18 converts.
        /// </summary>
        public long WrappedLongProperty026
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString667(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString667(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Negative values pass through in both directions: a returned -7 reads as -7, and setting
        /// -7 sends the boxed Int64 -7.
        /// </summary>
        public long WrappedLongProperty027
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString668(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString668(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Byte and Short results widen exactly, so a boxed byte 255 reads as 255 and is not
        /// treated as a signed value.
        /// </summary>
        public long WrappedLongProperty028
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString669(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString669(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Callers depend only on the property name. The COM member name is whatever
        /// GetCachedString670 returns at the time of each call.
        /// </summary>
        public long WrappedLongProperty029
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString670(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString670(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The member name is fetched from StringTable on every access, not once at construction.
        /// Each get or set pays for that lookup as well as for the late-bound call.
        /// </summary>
        public long WrappedLongProperty030
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString671(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString671(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Single 2.5f rounds to 2, just as the double 2.5 does. The half-to-even rule
        /// applies to floating results of both widths.
        /// </summary>
        public long WrappedLongProperty031
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString672(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString672(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// On the .NET side the setter only boxes and builds an array for any long value. Any
        /// failure comes from the late-bound assignment itself.
        /// </summary>
        public long WrappedLongProperty032
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString673(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString673(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned -1.5 rounds to -2 and -3.5 to -4, because half-to-even picks the even
        /// neighbour for negative ties too.
        /// </summary>
        public long WrappedLongProperty033
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString674(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString674(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int64 holding long.MinValue reads back unchanged. Only floating, decimal and
        /// string results can cause rounding or overflow.
        /// </summary>
        public long WrappedLongProperty034
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString675(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString675(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A value assigned here reaches the COM member as an Int64 argument. If the member expects
        /// a narrower integer, the conversion or error comes from the late binder or the object,
        /// not from this class.
        /// </summary>
        public long WrappedLongProperty035
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString676(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString676(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A result of 0.5 rounds down to 0 and 2.5 down to 2, while 1.5 rounds up to 2: ties
        /// settle on the even integer.
        /// </summary>
        public long WrappedLongProperty036
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString677(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString677(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// There is no caching, validation or range clamping. The value returned is exactly what
        /// Conversions.ToLong makes of the member's current value.
        /// </summary>
        public long WrappedLongProperty037
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString678(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString678(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Boolean result reads as -1 or 0. Writing that -1 back sends the integer -1, not
        /// Boolean True, so the member receives a different type than it returned.
        /// </summary>
        public long WrappedLongProperty038
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString679(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString679(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A string result "0" reads as 0 and "-12" as -12. Non-numeric text throws
        /// InvalidCastException.
        /// </summary>
        public long WrappedLongProperty039
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString680(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString680(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// An OverflowException or InvalidCastException from the conversion leaves the COM object
        /// unchanged, because the getter only reads.
        /// </summary>
        public long WrappedLongProperty040
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString681(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString681(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A decimal result of 9.9 reads as 10 and 9.4 as 9. Only exact halves use the
        /// even-neighbour rule.
        /// </summary>
        public long WrappedLongProperty041
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString682(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString682(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// WrappedLongProperty106 to 124 use the same long pattern, though they stand among the
        /// double properties; their place changes nothing in how they are bound, converted or assigned.
        /// </summary>
        public long WrappedLongProperty106
        {
            // The member is read with an empty argument array. If it needs an index or parameter,
            // the late-bound call raises an error; the getter does not choose a default.
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString683(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString683(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Integer results up to 2^53 (9,007,199,254,740,992) convert to double exactly, so a
        /// returned 123 reads as 123.0.
        /// </summary>
        public double WrappedDoubleProperty003
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString684(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString684(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A string result is parsed as a number. Non-numeric text makes the getter throw
        /// InvalidCastException rather than return NaN or 0.
        /// </summary>
        public double WrappedDoubleProperty004
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString685(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString685(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter sends the double unchanged. Assigning 1.0/3.0 passes 0.333... at full double
        /// precision, with no rounding to a fixed number of places.
        /// </summary>
        public double WrappedDoubleProperty005
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString686(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString686(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter accepts any double, but the COM member may store it with less precision.
        /// Reading it back can then show a different number.
        /// </summary>
        public double WrappedDoubleProperty006
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString687(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString687(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Int64 of 2^60 converts exactly because it is a power of two, although odd
        /// values of that size round to the nearest representable double.
        /// </summary>
        public double WrappedDoubleProperty007
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString688(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString688(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned decimal 2.5m reads as exactly 2.5. Decimals with few significant digits
        /// convert without visible change.
        /// </summary>
        public double WrappedDoubleProperty008
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString689(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString689(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Read and write failures are independent. A getter that throws on conversion does not
        /// stop the setter from working, because the setter never reads the current value.
        /// </summary>
        public long WrappedLongProperty042
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString690(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString690(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// If the member returns a boxed double 4.5, the getter yields 4; for 5.5 it yields 6.
        /// </summary>
        public long WrappedLongProperty043
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString691(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString691(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Setting the value the member already holds still makes the late-bound call. The wrapper
        /// does not compare with the current value first.
        /// </summary>
        public long WrappedLongProperty044
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString692(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString692(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Int64 at the lower limit, -9,223,372,036,854,775,808, passes through without
        /// overflow, while the double -1E19 throws OverflowException.
        /// </summary>
        public long WrappedLongProperty045
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString693(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString693(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The getter returns a converted value. Later changes on the COM side are seen only by a
        /// new read.
        /// </summary>
        public long WrappedLongProperty046
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString694(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString694(), new object[]{value}, null, null);
            }
        }
        public double WrappedDoubleProperty009
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString695(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString695(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int32 -1 reads as -1.0. Widening from any integer smaller than 2^53 in magnitude
        /// is exact.
        /// </summary>
        public double WrappedDoubleProperty010
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString696(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString696(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Writing a value and then reading it makes two late-bound calls. The read returns
        /// whatever the COM object reports, which can differ from the double just written if the
        /// object rounds or clamps it.
        /// </summary>
        public double WrappedDoubleProperty011
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString697(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString697(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Single widens exactly, so 0.1f reads as 0.100000001490116... rather than 0.1.
        /// Compare with a tolerance, not with ==.
        /// </summary>
        public double WrappedDoubleProperty012
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString698(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString698(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Neither accessor checks the range, so values such as 1E308 are read and written as they
        /// are.
        /// </summary>
        public double WrappedDoubleProperty013
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString699(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString699(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Each read goes out to the COM object, so reading several double properties in a row
        /// makes one late-bound call per property.
        /// </summary>
        public double WrappedDoubleProperty014
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString700(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString700(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A decimal result of -0.5 reads as 0 under half-to-even rounding, and -1.5 reads as -2.
        /// </summary>
        public long WrappedLongProperty047
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString701(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString701(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter takes a long, so an int from the caller is widened before boxing and the COM
        /// member receives Int64, not Int32.
        /// </summary>
        public long WrappedLongProperty048
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString702(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString702(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Getter and setter are separate late-bound calls that share only comObject. A read does
        /// not depend on an earlier write through this wrapper.
        /// </summary>
        public long WrappedLongProperty049
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString703(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString703(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned UInt32 of 4,000,000,000 fits in long and reads unchanged, since the long
        /// range covers every unsigned 32-bit value.
        /// </summary>
        public long WrappedLongProperty050
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString704(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString704(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned UInt64 above long.MaxValue, such as 10,000,000,000,000,000,000, cannot fit
        /// and throws OverflowException.
        /// </summary>
        public long WrappedLongProperty051
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString705(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString705(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Assigning long.MinValue sends -9,223,372,036,854,775,808 unchanged. Any range handling
        /// happens in the COM member.
        /// </summary>
        public long WrappedLongProperty052
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString706(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString706(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of 7.49 reads as 7 and 7.51 as 8. Rounding is to the nearest integer,
        /// and the even rule applies only to exact halves.
        /// </summary>
        public long WrappedLongProperty053
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString707(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString707(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The late binder resolves the member name at each call. A missing member shows up only
        /// when the property is read or written, not when the wrapper is constructed.
        /// </summary>
        public long WrappedLongProperty054
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString708(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString708(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Boolean True reads as -1 here, so code that treats the member as a flag should
        /// test for nonzero rather than for 1.
        /// </summary>
        public long WrappedLongProperty055
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString709(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString709(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// If the COM member rejects a value, the error from LateSet surfaces in the caller's
        /// assignment statement.
        /// </summary>
        public long WrappedLongProperty056
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString710(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString710(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// No default is substituted on failure: the getter either returns a converted long or lets
        /// an exception propagate.
        /// </summary>
        public long WrappedLongProperty057
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString711(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString711(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 6.5 reads as 6 and 7.5 as 8, because each tie moves to its even neighbour.
        /// </summary>
        public long WrappedLongProperty058
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString712(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString712(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Both accessors use GetCachedString713. Reordering properties in the class does not
        /// change which member each binds to, because the binding lives only in that call.
        /// </summary>
        public long WrappedLongProperty059
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString713(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString713(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Int16 -300 widens to -300. Each signed integer type keeps its sign.
        /// </summary>
        public long WrappedLongProperty060
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString714(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString714(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Each assignment creates a new box and a new array for LateSet, so nothing from one
        /// assignment carries over into the next.
        /// </summary>
        public long WrappedLongProperty061
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString715(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString715(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Decimal results use the same half-to-even rounding, so 2.5m reads as 2 and 3.5m as 4.
        /// </summary>
        public long WrappedLongProperty062
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString716(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString716(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reading this property never touches another wrapper's COM object, because each instance
        /// creates and holds its own in its constructor.
        /// </summary>
        public long WrappedLongProperty063
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString717(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString717(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of -9.3E18 is below long.MinValue and throws OverflowException. The
        /// conversion raises it, not this getter's own code.
        /// </summary>
        public long WrappedLongProperty064
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString718(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString718(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 0.4999 reads as 0 and 0.5001 as 1. Only an exact .5 goes to the even integer.
        /// </summary>
        public long WrappedLongProperty107
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString719(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString719(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A numeric string with a leading minus, such as "-40", reads as -40.
        /// </summary>
        public long WrappedLongProperty108
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString720(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString720(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reading back after a set returns what the COM object stores. If the object limits the
        /// range, the read may not equal the long that was written.
        /// </summary>
        public long WrappedLongProperty065
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString721(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString721(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Char result is not numeric for Conversions.ToLong and makes the getter throw
        /// InvalidCastException.
        /// </summary>
        public long WrappedLongProperty109
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString722(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString722(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Both 1.5 and 2.5 read as 2, so two different inputs can map to the same long.
        /// </summary>
        public long WrappedLongProperty066
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString723(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString723(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// No argument names are passed, so the value is bound by position as the single value
        /// argument of the property assignment.
        /// </summary>
        public long WrappedLongProperty110
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString724(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString724(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A failed conversion in the getter does not change comObject. The wrapper stays usable
        /// for other properties afterwards.
        /// </summary>
        public long WrappedLongProperty067
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString725(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString725(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned decimal 1E20m is above long.MaxValue and throws OverflowException rather than
        /// wrapping around.
        /// </summary>
        public long WrappedLongProperty111
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString726(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString726(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The getter returns the rounded long even when the COM value had a fraction, so 99.5
        /// reads as 100.
        /// </summary>
        public long WrappedLongProperty068
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString727(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString727(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Setting text and reading it back can give different text if the COM object changes it.
        /// The wrapper keeps no copy to compare against.
        /// </summary>
        public string WrappedStringProperty013
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString728(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString728(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned UInt16 65535 reads as 65535. Unsigned values of 32 bits or fewer always fit
        /// in long.
        /// </summary>
        public long WrappedLongProperty069
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString729(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString729(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int64 such as 9,007,199,254,740,993 converts to its full decimal text, without
        /// the precision loss a double property would show.
        /// </summary>
        public string WrappedStringProperty014
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString730(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString730(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// An error raised while the COM member computes the text reaches the caller unchanged.
        /// There is no empty-string fallback.
        /// </summary>
        public string WrappedStringProperty015
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString731(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString731(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 3.5 reads as 4, and 4.5 also reads as 4, so neighbouring ties can collapse to
        /// one value.
        /// </summary>
        public long WrappedLongProperty070
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString732(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString732(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// WrappedStringProperty034 to 040 use the same string pattern, including a possible
        /// null on read.
        /// </summary>
        public string WrappedStringProperty034
        {
            // Calling a member such as Length on the result without a null check throws
            // NullReferenceException in the caller when the member returns Nothing.
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString733(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString733(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned decimal with many digits, such as 0.1234567890123456789m, keeps only about 15
        /// to 17 significant digits once converted to double.
        /// </summary>
        public double WrappedDoubleProperty015
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString734(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString734(), new object[]{value}, null, null);
            }
        }
        public double WrappedStringProperty016
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString735(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString735(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A long text such as a 10,000-character string is passed whole; the setter does not
        /// truncate it.
        /// </summary>
        public string WrappedStringProperty035
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString736(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString736(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int64 of long.MaxValue reads back unchanged. As a double, the same magnitude
        /// rounds to 2^63 (9.2233720368547758E18) and overflows.
        /// </summary>
        public long WrappedLongProperty071
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString737(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString737(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A numeric result is turned into text here, so code that needs the number must parse it
        /// again.
        /// </summary>
        public string WrappedStringProperty017
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString738(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString738(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Negative zero from the member reads as -0.0. It compares equal to 0.0 with == even
        /// though its sign bit differs.
        /// </summary>
        public double WrappedDoubleProperty016
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString739(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString739(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A numeric string result is parsed into the double, and Nothing gives 0.0 rather than
        /// NaN.
        /// </summary>
        public double WrappedDoubleProperty017
        {
            get
            {
                double result = Conversions.ToDouble(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString740(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString740(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 1.0000001 reads as 1. Fractions below one half are dropped in either
        /// direction, so -1.4 reads as -1.
        /// </summary>
        public long WrappedLongProperty072
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString741(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString741(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The getter cannot tell a member that returns the long 1 from one that returns the double
        /// 0.6, because both read as 1.
        /// </summary>
        public long WrappedLongProperty073
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString742(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString742(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A set followed by a get makes two calls with separate exception paths. A successful set
        /// does not guarantee that the following get converts without error.
        /// </summary>
        public long WrappedLongProperty074
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString743(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString743(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Single 1E19f is above long.MaxValue and throws OverflowException, just as the
        /// double does.
        /// </summary>
        public long WrappedLongProperty112
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString744(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString744(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// When the member returns Nothing, C#'s + operator treats the null result as empty, so "x"
        /// + value gives "x".
        /// </summary>
        public string WrappedStringProperty036
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString745(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString745(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 12.5 reads as 12 and 13.5 as 14.
        /// </summary>
        public long WrappedLongProperty075
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString746(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString746(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Read this property once and keep the long if it is needed several times, since each
        /// access repeats the late-bound call.
        /// </summary>
        public long WrappedLongProperty113
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString747(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString747(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A negative number is sent as it is. Any rejection of negative values can only come from
        /// the COM member.
        /// </summary>
        public long WrappedLongProperty076
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString748(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString748(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed SByte -128 widens to -128. Signed 8-bit results keep their sign.
        /// </summary>
        public long WrappedLongProperty114
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString749(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString749(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 0.5 reads as 0, not 1, because half-to-even rounding sends the tie to the
        /// even integer 0.
        /// </summary>
        public long WrappedLongProperty077
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString750(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString750(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The text is assigned by position as the only argument of the property assignment; no
        /// argument names are supplied.
        /// </summary>
        public string WrappedStringProperty037
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString751(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString751(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// If the late-bound read throws, the conversion never runs. If the read succeeds and the
        /// conversion throws, the member was still read.
        /// </summary>
        public long WrappedLongProperty078
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString752(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString752(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The two directions round differently. A C# cast (long)2.7 truncates to 2 before setting,
        /// whereas reading 2.7 from the member gives 3, unless the caller rounds before setting.
        /// </summary>
        public long WrappedLongProperty115
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString753(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString753(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 99.49 reads as 99 and 99.51 as 100.
        /// </summary>
        public long WrappedLongProperty079
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString754(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString754(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A 0 result means the read succeeded. A failed lookup or conversion throws instead of
        /// returning 0.
        /// </summary>
        public long WrappedLongProperty116
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString755(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString755(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Widening from Int32 is exact, so int.MaxValue 2,147,483,647 reads as 2,147,483,647 with
        /// no overflow.
        /// </summary>
        public long WrappedLongProperty080
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString756(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString756(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The string "&amp;HFF" reads as 255 through the Visual Basic hex parsing in
        /// Conversions.ToLong.
        /// </summary>
        public long WrappedLongProperty117
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString757(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString757(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A Boolean member read here becomes "True" or "False", so text comparisons must use those
        /// exact words.
        /// </summary>
        public string WrappedStringProperty018
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString758(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString758(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned -0.4 reads as 0 and -0.6 as -1.
        /// </summary>
        public long WrappedLongProperty081
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString759(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString759(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Assignments are not batched. Setting several long properties in a row makes one
        /// late-bound call per assignment, in the order written.
        /// </summary>
        public long WrappedLongProperty082
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString760(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString760(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned decimal 7.5m reads as 8, and 8.5m also reads as 8.
        /// </summary>
        public long WrappedLongProperty118
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString761(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString761(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter does no conversion, only boxing, so the long reaches LateSet with its exact
        /// value.
        /// </summary>
        public long WrappedLongProperty083
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString762(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString762(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A null or empty string is still passed to LateSet; the setter does not skip the call.
        /// </summary>
        public string WrappedStringProperty019
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString763(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString763(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of 2^62 = 4.611686018427388E18 fits in long and reads as
        /// 4,611,686,018,427,387,904 exactly, since powers of two are exact in double.
        /// </summary>
        public long WrappedLongProperty084
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString764(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString764(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A text result that is not numeric, such as "n/a", throws InvalidCastException from this
        /// getter.
        /// </summary>
        public long WrappedLongProperty119
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString765(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString765(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The result does not depend on earlier reads. The wrapper has no field besides comObject,
        /// so each call starts from the COM object's current state.
        /// </summary>
        public long WrappedLongProperty085
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString766(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString766(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 14.5 reads as 14 and 15.5 as 16.
        /// </summary>
        public long WrappedLongProperty120
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString767(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString767(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A set does not validate the value against other properties. Any rule that links members
        /// belongs to the COM object.
        /// </summary>
        public long WrappedLongProperty086
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString768(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString768(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned UInt64 of 5 converts to 5. Only UInt64 values above long.MaxValue overflow.
        /// </summary>
        public long WrappedLongProperty121
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString769(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString769(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reads return Int64 whatever the member's integer width, so a 16-bit or 32-bit value
        /// arrives widened.
        /// </summary>
        public long WrappedLongProperty087
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString770(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString770(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Text written here reaches the COM member in a single call and is not split.
        /// </summary>
        public string WrappedStringProperty038
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString771(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString771(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Once converted, the text of a numeric member, such as "5", cannot be told apart from a
        /// string member holding the same characters.
        /// </summary>
        public string WrappedStringProperty020
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString772(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString772(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 21.5 reads as 22, and 22.5 also reads as 22.
        /// </summary>
        public long WrappedLongProperty122
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString773(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString773(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Boolean False reads as 0, the same as a numeric zero.
        /// </summary>
        public long WrappedLongProperty088
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString774(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString774(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A double result of 1E-300 reads as 0, because it rounds to the nearest integer.
        /// </summary>
        public long WrappedLongProperty123
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString775(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString775(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Both accessors use GetCachedString776, so a change to that lookup changes the member for
        /// both at once.
        /// </summary>
        public string WrappedStringProperty021
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString776(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString776(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Writing back the text just read passes the same string reference; this class does not
        /// copy or alter it.
        /// </summary>
        public string WrappedStringProperty039
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString777(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString777(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 1.5E18 converts exactly to 1,500,000,000,000,000,000 because that value is
        /// representable as a double.
        /// </summary>
        public long WrappedLongProperty089
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString778(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString778(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned -4.5 reads as -4 and -5.5 as -6.
        /// </summary>
        public long WrappedLongProperty124
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString779(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString779(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Each read asks the COM object again, so text that changes on the COM side appears at the
        /// next read without any refresh call.
        /// </summary>
        public string WrappedStringProperty022
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString780(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString780(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The text "&amp;O777" reads as 511 through the octal form that Conversions.ToLong
        /// accepts.
        /// </summary>
        public long WrappedLongProperty090
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString781(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString781(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A long written here and read back equals the written value only if the COM member stores
        /// it unchanged. This class adds no rounding on write.
        /// </summary>
        public long WrappedLongProperty091
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString782(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString782(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 123456.5 reads as 123456, the even neighbour.
        /// </summary>
        public long WrappedLongProperty092
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString783(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString783(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// An expression such as a + b is evaluated in .NET before the call, so the COM member sees
        /// only the finished string.
        /// </summary>
        public string WrappedStringProperty040
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString784(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString784(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Leading and trailing spaces returned by the member are kept, because neither accessor
        /// trims.
        /// </summary>
        public string WrappedStringProperty023
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString785(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString785(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 2,147,483,648.0, one above int.MaxValue, converts without error because the
        /// target is 64-bit.
        /// </summary>
        public long WrappedLongProperty093
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString786(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString786(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A failed write leaves the value the COM member held before. The wrapper stores nothing
        /// that could fall out of step.
        /// </summary>
        public long WrappedLongProperty094
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString787(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString787(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Using the result as a dictionary key or in a switch needs a null check first, since
        /// Nothing comes back as null.
        /// </summary>
        public string WrappedStringProperty024
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString788(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString788(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 17.5 reads as 18 and 16.5 as 16.
        /// </summary>
        public long WrappedLongProperty095
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString789(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString789(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A member that returns the Int32 0 gives the text "0", which is neither null nor empty.
        /// </summary>
        public string WrappedStringProperty025
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString790(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString790(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The setter passes only the text it is given, so a number must be converted to string by
        /// the caller first.
        /// </summary>
        public string WrappedStringProperty026
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString791(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString791(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// The string returned is the member's value at the moment of the call, so a copy kept by
        /// the caller can go out of date.
        /// </summary>
        public string WrappedStringProperty027
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString792(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString792(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int64 -42 reads as "-42", and writing "-42" back sends a string, not a number.
        /// </summary>
        public string WrappedStringProperty028
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString793(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString793(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Exceptions from the late-bound call are not wrapped or translated, so the caller sees
        /// the binder's or the COM object's own exception type.
        /// </summary>
        public string WrappedStringProperty029
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString794(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString794(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A Boolean member reads as the text "True" or "False". Writing "True" back sends that
        /// text, not a Boolean.
        /// </summary>
        public string WrappedStringProperty030
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString795(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString795(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 0.9 reads as 1, so values just below one are rounded up, not truncated to
        /// zero.
        /// </summary>
        public long WrappedLongProperty096
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString796(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString796(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Empty text from the member stays an empty string, distinct from the null produced when
        /// the member returns Nothing.
        /// </summary>
        public string WrappedStringProperty031
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString797(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString797(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Each read costs one StringTable lookup plus one late-bound call, with no caching between
        /// reads.
        /// </summary>
        public string WrappedStringProperty032
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString798(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString798(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned -0.9 reads as -1, rounding to the nearest integer rather than toward zero.
        /// </summary>
        public long WrappedLongProperty097
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString799(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString799(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned Int32 -2,147,483,648 widens to -2,147,483,648; the long range holds every
        /// 32-bit value.
        /// </summary>
        public long WrappedLongProperty098
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString800(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString800(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 1E18 is exactly representable and reads as 1,000,000,000,000,000,000.
        /// </summary>
        public long WrappedLongProperty099
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString801(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString801(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 31.5 reads as 32, and 32.5 also reads as 32.
        /// </summary>
        public long WrappedLongProperty100
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString802(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString802(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Reading after a set gives the COM object's current value, which may reflect changes made
        /// by other code holding the same object between the two calls.
        /// </summary>
        public long WrappedLongProperty101
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString803(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString803(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A boxed Int64 result goes through Conversions.ToLong unchanged, so the getter adds no
        /// rounding for integer members.
        /// </summary>
        public long WrappedLongProperty102
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString804(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString804(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned double of 4.999999 reads as 5, not 4.
        /// </summary>
        public long WrappedLongProperty103
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString805(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString805(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A null result fails only where later code expects non-null text. The getter itself
        /// returns null without error.
        /// </summary>
        public string WrappedStringProperty033
        {
            get
            {
                string result = Conversions.ToString(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString806(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString806(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// A returned 8.5 reads as 8 and 9.5 as 10, under the half-to-even rule.
        /// </summary>
        public long WrappedLongProperty104
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString807(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString807(), new object[]{value}, null, null);
            }
        }
        /// <summary>
        /// Assignments send a boxed Int64, and reads convert through Conversions.ToLong.
        /// GetCachedString808 names the member for both accessors.
        /// </summary>
        public long WrappedLongProperty105
        {
            get
            {
                long result = Conversions.ToLong(NewLateBinding.LateGet(this.comObject, null, StringTable.GetCachedString808(), new object[0], null, null, null));
                return result;
            }
            set
            {
                NewLateBinding.LateSet(this.comObject, null, StringTable.GetCachedString808(), new object[]{value}, null, null);
            }
        }
    }
}
