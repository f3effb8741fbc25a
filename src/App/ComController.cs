/*
 * Drives an external COM automation object entirely through Visual Basic late binding. Every
 * member is looked up at run time by a name string from StringTable, so a wrong name or argument
 * shape shows up only when the call runs. TryConnect creates the object in the shared application
 * field and clears isClosed; the other public members then read, write or call members on that
 * same object, and WaitUntilIdle blocks until the object stops reporting that it runs, then sets
 * isClosed again. ToComObject and FromComObject copy a LateBoundWrapper property by property into
 * and out of a separate COM option object, which SendOptions, SendWith, CurrentOptions and
 * LoadOptions exchange with the application. Many methods share one pattern: pack arguments into
 * an object array, build a copy-back flag array, bind, then convert the result.
 */
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Holds one late-bound application object per instance in two fields. No member takes a lock,
	/// so those fields are read and written without synchronization. Nothing here checks that a
	/// session is open before binding, so the caller has to keep the order: TryConnect first, then
	/// the other members, then WaitUntilIdle to close.
	/// </summary>
	public class ComController
	{
		/// <summary>
		/// The COM object that TryConnect creates. It is null until the first TryConnect call. A
		/// TryConnect whose check fails still leaves its new object here while isClosed stays true.
		/// Every late-bound call outside ToComObject and FromComObject targets this object.
		/// </summary>
		private object application;

		/// <summary>
		/// True while no session is open. The constructor and WaitUntilIdle set it; only a
		/// successful TryConnect clears it. TryConnect returns early while it is false, and
		/// WaitUntilIdle does nothing while it is true, so the two bracket a session. No other
		/// member reads it.
		/// </summary>
		private bool isClosed;

		/// <summary>
		/// Starts closed without creating any COM object. Until TryConnect runs, application is
		/// null, so members called before it have no object to bind against.
		/// </summary>
		public ComController()
		{
			this.isClosed = true;
		}

		/// <summary>
		/// Builds a new COM option object and copies 182 wrapper values onto it, one late-bound
		/// property set per value. The object is returned for SendOptions or SendWith to pass as
		/// their second argument. Each call creates a fresh object, so nothing set on an earlier
		/// one carries over. For CurrentOptions or LoadOptions to hand the same values back, the
		/// COM property names must pair with wrapper properties exactly as in FromComObject. If the
		/// target rejects a name or a value, the late binder throws and this method returns
		/// nothing.
		/// </summary>
		private object ToComObject(LateBoundWrapper options)
		{
			// CreateObject takes a programmatic identifier and a server name. Both come from
			// StringTable, and the same server-name entry, GetText4, is used when TryConnect
			// creates the application. GetObjectValue passes a reference type through unchanged,
			// so comOptions holds the created object itself.
			object comOptions = RuntimeHelpers.GetObjectValue(Interaction.CreateObject(StringTable.GetCachedString627(), StringTable.GetText4()));
			// Each LateSet in this method passes the target, no static type, the member name, a
			// one-element value array, no argument names and no type arguments. The binder
			// therefore assigns that single value to the named property. Values go across boxed as
			// whatever type the wrapper property has, and the COM side decides how to store them.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString628(), new object[]
			{
				options.WrappedLongProperty001
			}, null, null);
			// String values are set the same way as the numeric ones. A string property left unset
			// on the wrapper is sent in whatever state the wrapper holds it; this method neither
			// substitutes nor checks values.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString629(), new object[]
			{
				options.WrappedStringProperty001
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString630(), new object[]
			{
				options.WrappedStringProperty002
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString631(), new object[]
			{
				options.WrappedLongProperty002
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString632(), new object[]
			{
				options.WrappedStringProperty003
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString633(), new object[]
			{
				options.WrappedStringProperty004
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString634(), new object[]
			{
				options.WrappedLongProperty003
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString635(), new object[]
			{
				options.WrappedLongProperty004
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString636(), new object[]
			{
				options.WrappedLongProperty005
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString637(), new object[]
			{
				options.WrappedLongProperty006
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString638(), new object[]
			{
				options.WrappedLongProperty007
			}, null, null);
			// This is the only decimal value in the set. FromComObject reads it back through
			// Conversions.ToDecimal under the same name, so the COM property has to return
			// something convertible to decimal.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString639(), new object[]
			{
				options.WrappedDecimalProperty001
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString640(), new object[]
			{
				options.WrappedDoubleProperty001
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString641(), new object[]
			{
				options.WrappedDoubleProperty002
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString642(), new object[]
			{
				options.WrappedStringProperty005
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString643(), new object[]
			{
				options.WrappedStringProperty006
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString644(), new object[]
			{
				options.WrappedStringProperty007
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString645(), new object[]
			{
				options.WrappedStringProperty008
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString646(), new object[]
			{
				options.WrappedLongProperty008
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString647(), new object[]
			{
				options.WrappedLongProperty009
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString648(), new object[]
			{
				options.WrappedLongProperty010
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString649(), new object[]
			{
				options.WrappedLongProperty011
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString650(), new object[]
			{
				options.WrappedStringProperty009
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString651(), new object[]
			{
				options.WrappedLongProperty012
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString652(), new object[]
			{
				options.WrappedLongProperty013
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString653(), new object[]
			{
				options.WrappedLongProperty014
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString654(), new object[]
			{
				options.WrappedLongProperty015
			}, null, null);
			// This entry takes its name from StringTable.GetText182 instead of the GetCachedString
			// series, which otherwise runs from 628 to 808 without a gap. FromComObject reads
			// WrappedStringProperty010 through the same GetText182 call, so a change to one side
			// has to be matched on the other.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetText182(), new object[]
			{
				options.WrappedStringProperty010
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString655(), new object[]
			{
				options.WrappedStringProperty011
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString656(), new object[]
			{
				options.WrappedStringProperty012
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString657(), new object[]
			{
				options.WrappedLongProperty016
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString658(), new object[]
			{
				options.WrappedLongProperty017
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString659(), new object[]
			{
				options.WrappedLongProperty018
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString660(), new object[]
			{
				options.WrappedLongProperty019
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString661(), new object[]
			{
				options.WrappedLongProperty020
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString662(), new object[]
			{
				options.WrappedLongProperty021
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString663(), new object[]
			{
				options.WrappedLongProperty022
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString664(), new object[]
			{
				options.WrappedLongProperty023
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString665(), new object[]
			{
				options.WrappedLongProperty024
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString666(), new object[]
			{
				options.WrappedLongProperty025
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString667(), new object[]
			{
				options.WrappedLongProperty026
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString668(), new object[]
			{
				options.WrappedLongProperty027
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString669(), new object[]
			{
				options.WrappedLongProperty028
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString670(), new object[]
			{
				options.WrappedLongProperty029
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString671(), new object[]
			{
				options.WrappedLongProperty030
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString672(), new object[]
			{
				options.WrappedLongProperty031
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString673(), new object[]
			{
				options.WrappedLongProperty032
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString674(), new object[]
			{
				options.WrappedLongProperty033
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString675(), new object[]
			{
				options.WrappedLongProperty034
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString676(), new object[]
			{
				options.WrappedLongProperty035
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString677(), new object[]
			{
				options.WrappedLongProperty036
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString678(), new object[]
			{
				options.WrappedLongProperty037
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString679(), new object[]
			{
				options.WrappedLongProperty038
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString680(), new object[]
			{
				options.WrappedLongProperty039
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString681(), new object[]
			{
				options.WrappedLongProperty040
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString682(), new object[]
			{
				options.WrappedLongProperty041
			}, null, null);
			// From here the wrapper property suffixes stop following the StringTable numbers.
			// WrappedLongProperty106 sits between 041 and the doubles, and the longs numbered 107
			// to 124 are interleaved further down. What matters is the pairing of a StringTable
			// entry with a wrapper property, not the suffix order, and FromComObject keeps the
			// same pairs.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString683(), new object[]
			{
				options.WrappedLongProperty106
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString684(), new object[]
			{
				options.WrappedDoubleProperty003
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString685(), new object[]
			{
				options.WrappedDoubleProperty004
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString686(), new object[]
			{
				options.WrappedDoubleProperty005
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString687(), new object[]
			{
				options.WrappedDoubleProperty006
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString688(), new object[]
			{
				options.WrappedDoubleProperty007
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString689(), new object[]
			{
				options.WrappedDoubleProperty008
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString690(), new object[]
			{
				options.WrappedLongProperty042
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString691(), new object[]
			{
				options.WrappedLongProperty043
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString692(), new object[]
			{
				options.WrappedLongProperty044
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString693(), new object[]
			{
				options.WrappedLongProperty045
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString694(), new object[]
			{
				options.WrappedLongProperty046
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString695(), new object[]
			{
				options.WrappedDoubleProperty009
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString696(), new object[]
			{
				options.WrappedDoubleProperty010
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString697(), new object[]
			{
				options.WrappedDoubleProperty011
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString698(), new object[]
			{
				options.WrappedDoubleProperty012
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString699(), new object[]
			{
				options.WrappedDoubleProperty013
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString700(), new object[]
			{
				options.WrappedDoubleProperty014
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString701(), new object[]
			{
				options.WrappedLongProperty047
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString702(), new object[]
			{
				options.WrappedLongProperty048
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString703(), new object[]
			{
				options.WrappedLongProperty049
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString704(), new object[]
			{
				options.WrappedLongProperty050
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString705(), new object[]
			{
				options.WrappedLongProperty051
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString706(), new object[]
			{
				options.WrappedLongProperty052
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString707(), new object[]
			{
				options.WrappedLongProperty053
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString708(), new object[]
			{
				options.WrappedLongProperty054
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString709(), new object[]
			{
				options.WrappedLongProperty055
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString710(), new object[]
			{
				options.WrappedLongProperty056
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString711(), new object[]
			{
				options.WrappedLongProperty057
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString712(), new object[]
			{
				options.WrappedLongProperty058
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString713(), new object[]
			{
				options.WrappedLongProperty059
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString714(), new object[]
			{
				options.WrappedLongProperty060
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString715(), new object[]
			{
				options.WrappedLongProperty061
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString716(), new object[]
			{
				options.WrappedLongProperty062
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString717(), new object[]
			{
				options.WrappedLongProperty063
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString718(), new object[]
			{
				options.WrappedLongProperty064
			}, null, null);
			// WrappedLongProperty107 and 108 are set here under entries 719 and 720. Later, the
			// 109 to 124 longs alternate with lower-numbered ones. Inserting a new value means
			// choosing a StringTable entry and adding the matching read in FromComObject at the
			// same point.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString719(), new object[]
			{
				options.WrappedLongProperty107
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString720(), new object[]
			{
				options.WrappedLongProperty108
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString721(), new object[]
			{
				options.WrappedLongProperty065
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString722(), new object[]
			{
				options.WrappedLongProperty109
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString723(), new object[]
			{
				options.WrappedLongProperty066
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString724(), new object[]
			{
				options.WrappedLongProperty110
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString725(), new object[]
			{
				options.WrappedLongProperty067
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString726(), new object[]
			{
				options.WrappedLongProperty111
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString727(), new object[]
			{
				options.WrappedLongProperty068
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString728(), new object[]
			{
				options.WrappedStringProperty013
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString729(), new object[]
			{
				options.WrappedLongProperty069
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString730(), new object[]
			{
				options.WrappedStringProperty014
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString731(), new object[]
			{
				options.WrappedStringProperty015
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString732(), new object[]
			{
				options.WrappedLongProperty070
			}, null, null);
			// Strings, longs and doubles alternate irregularly in this stretch. The StringTable
			// index, not the value's type, decides which COM property receives each value.
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString733(), new object[]
			{
				options.WrappedStringProperty034
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString734(), new object[]
			{
				options.WrappedDoubleProperty015
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString735(), new object[]
			{
				options.WrappedStringProperty016
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString736(), new object[]
			{
				options.WrappedStringProperty035
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString737(), new object[]
			{
				options.WrappedLongProperty071
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString738(), new object[]
			{
				options.WrappedStringProperty017
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString739(), new object[]
			{
				options.WrappedDoubleProperty016
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString740(), new object[]
			{
				options.WrappedDoubleProperty017
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString741(), new object[]
			{
				options.WrappedLongProperty072
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString742(), new object[]
			{
				options.WrappedLongProperty073
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString743(), new object[]
			{
				options.WrappedLongProperty074
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString744(), new object[]
			{
				options.WrappedLongProperty112
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString745(), new object[]
			{
				options.WrappedStringProperty036
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString746(), new object[]
			{
				options.WrappedLongProperty075
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString747(), new object[]
			{
				options.WrappedLongProperty113
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString748(), new object[]
			{
				options.WrappedLongProperty076
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString749(), new object[]
			{
				options.WrappedLongProperty114
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString750(), new object[]
			{
				options.WrappedLongProperty077
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString751(), new object[]
			{
				options.WrappedStringProperty037
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString752(), new object[]
			{
				options.WrappedLongProperty078
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString753(), new object[]
			{
				options.WrappedLongProperty115
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString754(), new object[]
			{
				options.WrappedLongProperty079
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString755(), new object[]
			{
				options.WrappedLongProperty116
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString756(), new object[]
			{
				options.WrappedLongProperty080
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString757(), new object[]
			{
				options.WrappedLongProperty117
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString758(), new object[]
			{
				options.WrappedStringProperty018
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString759(), new object[]
			{
				options.WrappedLongProperty081
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString760(), new object[]
			{
				options.WrappedLongProperty082
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString761(), new object[]
			{
				options.WrappedLongProperty118
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString762(), new object[]
			{
				options.WrappedLongProperty083
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString763(), new object[]
			{
				options.WrappedStringProperty019
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString764(), new object[]
			{
				options.WrappedLongProperty084
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString765(), new object[]
			{
				options.WrappedLongProperty119
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString766(), new object[]
			{
				options.WrappedLongProperty085
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString767(), new object[]
			{
				options.WrappedLongProperty120
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString768(), new object[]
			{
				options.WrappedLongProperty086
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString769(), new object[]
			{
				options.WrappedLongProperty121
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString770(), new object[]
			{
				options.WrappedLongProperty087
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString771(), new object[]
			{
				options.WrappedStringProperty038
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString772(), new object[]
			{
				options.WrappedStringProperty020
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString773(), new object[]
			{
				options.WrappedLongProperty122
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString774(), new object[]
			{
				options.WrappedLongProperty088
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString775(), new object[]
			{
				options.WrappedLongProperty123
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString776(), new object[]
			{
				options.WrappedStringProperty021
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString777(), new object[]
			{
				options.WrappedStringProperty039
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString778(), new object[]
			{
				options.WrappedLongProperty089
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString779(), new object[]
			{
				options.WrappedLongProperty124
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString780(), new object[]
			{
				options.WrappedStringProperty022
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString781(), new object[]
			{
				options.WrappedLongProperty090
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString782(), new object[]
			{
				options.WrappedLongProperty091
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString783(), new object[]
			{
				options.WrappedLongProperty092
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString784(), new object[]
			{
				options.WrappedStringProperty040
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString785(), new object[]
			{
				options.WrappedStringProperty023
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString786(), new object[]
			{
				options.WrappedLongProperty093
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString787(), new object[]
			{
				options.WrappedLongProperty094
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString788(), new object[]
			{
				options.WrappedStringProperty024
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString789(), new object[]
			{
				options.WrappedLongProperty095
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString790(), new object[]
			{
				options.WrappedStringProperty025
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString791(), new object[]
			{
				options.WrappedStringProperty026
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString792(), new object[]
			{
				options.WrappedStringProperty027
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString793(), new object[]
			{
				options.WrappedStringProperty028
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString794(), new object[]
			{
				options.WrappedStringProperty029
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString795(), new object[]
			{
				options.WrappedStringProperty030
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString796(), new object[]
			{
				options.WrappedLongProperty096
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString797(), new object[]
			{
				options.WrappedStringProperty031
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString798(), new object[]
			{
				options.WrappedStringProperty032
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString799(), new object[]
			{
				options.WrappedLongProperty097
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString800(), new object[]
			{
				options.WrappedLongProperty098
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString801(), new object[]
			{
				options.WrappedLongProperty099
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString802(), new object[]
			{
				options.WrappedLongProperty100
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString803(), new object[]
			{
				options.WrappedLongProperty101
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString804(), new object[]
			{
				options.WrappedLongProperty102
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString805(), new object[]
			{
				options.WrappedLongProperty103
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString806(), new object[]
			{
				options.WrappedStringProperty033
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString807(), new object[]
			{
				options.WrappedLongProperty104
			}, null, null);
			NewLateBinding.LateSet(comOptions, null, StringTable.GetCachedString808(), new object[]
			{
				options.WrappedLongProperty105
			}, null, null);
			// The filled object is returned without being stored in a field. The caller passes it
			// straight into a late-bound argument array.
			return comOptions;
		}

		/// <summary>
		/// Reads 182 properties from a COM option object into a new LateBoundWrapper, using the
		/// same StringTable names and order as ToComObject. Each read is a zero-argument LateGet
		/// followed by a Visual Basic conversion, so a COM value of another type is coerced. For
		/// example, a string "12" becomes 12 through ToLong, and a double 2.5 becomes 2 because
		/// ToLong rounds halves to the even neighbour, while 3.5 becomes 4. A value that cannot be
		/// converted throws, and no wrapper is returned.
		/// </summary>
		private LateBoundWrapper FromComObject(object comOptions)
		{
			// Starts from a default-constructed wrapper. Any wrapper property not assigned below
			// keeps whatever the constructor gives it.
			LateBoundWrapper options = new LateBoundWrapper();
			// The empty object array reads the property with no index arguments. The three
			// trailing nulls are argument names, type arguments and copy-back flags, none of which
			// a plain get needs.
			options.WrappedLongProperty001 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString628(), new object[0], null, null, null));
			options.WrappedStringProperty001 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString629(), new object[0], null, null, null));
			options.WrappedStringProperty002 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString630(), new object[0], null, null, null));
			options.WrappedLongProperty002 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString631(), new object[0], null, null, null));
			options.WrappedStringProperty003 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString632(), new object[0], null, null, null));
			options.WrappedStringProperty004 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString633(), new object[0], null, null, null));
			options.WrappedLongProperty003 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString634(), new object[0], null, null, null));
			options.WrappedLongProperty004 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString635(), new object[0], null, null, null));
			options.WrappedLongProperty005 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString636(), new object[0], null, null, null));
			options.WrappedLongProperty006 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString637(), new object[0], null, null, null));
			options.WrappedLongProperty007 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString638(), new object[0], null, null, null));
			// ToDecimal accepts numeric values and numeric strings. This is the single decimal
			// read, matching the single decimal set in ToComObject.
			options.WrappedDecimalProperty001 = Conversions.ToDecimal(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString639(), new object[0], null, null, null));
			options.WrappedDoubleProperty001 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString640(), new object[0], null, null, null));
			options.WrappedDoubleProperty002 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString641(), new object[0], null, null, null));
			options.WrappedStringProperty005 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString642(), new object[0], null, null, null));
			options.WrappedStringProperty006 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString643(), new object[0], null, null, null));
			options.WrappedStringProperty007 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString644(), new object[0], null, null, null));
			options.WrappedStringProperty008 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString645(), new object[0], null, null, null));
			options.WrappedLongProperty008 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString646(), new object[0], null, null, null));
			options.WrappedLongProperty009 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString647(), new object[0], null, null, null));
			options.WrappedLongProperty010 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString648(), new object[0], null, null, null));
			options.WrappedLongProperty011 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString649(), new object[0], null, null, null));
			options.WrappedStringProperty009 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString650(), new object[0], null, null, null));
			options.WrappedLongProperty012 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString651(), new object[0], null, null, null));
			options.WrappedLongProperty013 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString652(), new object[0], null, null, null));
			options.WrappedLongProperty014 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString653(), new object[0], null, null, null));
			options.WrappedLongProperty015 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString654(), new object[0], null, null, null));
			// Uses StringTable.GetText182, as the matching set in ToComObject does, so both sides
			// name the same COM property.
			options.WrappedStringProperty010 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetText182(), new object[0], null, null, null));
			options.WrappedStringProperty011 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString655(), new object[0], null, null, null));
			options.WrappedStringProperty012 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString656(), new object[0], null, null, null));
			options.WrappedLongProperty016 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString657(), new object[0], null, null, null));
			options.WrappedLongProperty017 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString658(), new object[0], null, null, null));
			options.WrappedLongProperty018 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString659(), new object[0], null, null, null));
			options.WrappedLongProperty019 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString660(), new object[0], null, null, null));
			options.WrappedLongProperty020 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString661(), new object[0], null, null, null));
			options.WrappedLongProperty021 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString662(), new object[0], null, null, null));
			options.WrappedLongProperty022 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString663(), new object[0], null, null, null));
			options.WrappedLongProperty023 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString664(), new object[0], null, null, null));
			options.WrappedLongProperty024 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString665(), new object[0], null, null, null));
			options.WrappedLongProperty025 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString666(), new object[0], null, null, null));
			options.WrappedLongProperty026 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString667(), new object[0], null, null, null));
			options.WrappedLongProperty027 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString668(), new object[0], null, null, null));
			options.WrappedLongProperty028 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString669(), new object[0], null, null, null));
			options.WrappedLongProperty029 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString670(), new object[0], null, null, null));
			options.WrappedLongProperty030 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString671(), new object[0], null, null, null));
			options.WrappedLongProperty031 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString672(), new object[0], null, null, null));
			options.WrappedLongProperty032 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString673(), new object[0], null, null, null));
			options.WrappedLongProperty033 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString674(), new object[0], null, null, null));
			options.WrappedLongProperty034 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString675(), new object[0], null, null, null));
			options.WrappedLongProperty035 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString676(), new object[0], null, null, null));
			options.WrappedLongProperty036 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString677(), new object[0], null, null, null));
			options.WrappedLongProperty037 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString678(), new object[0], null, null, null));
			options.WrappedLongProperty038 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString679(), new object[0], null, null, null));
			options.WrappedLongProperty039 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString680(), new object[0], null, null, null));
			options.WrappedLongProperty040 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString681(), new object[0], null, null, null));
			options.WrappedLongProperty041 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString682(), new object[0], null, null, null));
			// WrappedLongProperty106 is read at this point because its name entry,
			// GetCachedString683, follows 682. The read order tracks the StringTable index, not
			// the wrapper suffix.
			options.WrappedLongProperty106 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString683(), new object[0], null, null, null));
			options.WrappedDoubleProperty003 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString684(), new object[0], null, null, null));
			options.WrappedDoubleProperty004 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString685(), new object[0], null, null, null));
			options.WrappedDoubleProperty005 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString686(), new object[0], null, null, null));
			options.WrappedDoubleProperty006 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString687(), new object[0], null, null, null));
			options.WrappedDoubleProperty007 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString688(), new object[0], null, null, null));
			options.WrappedDoubleProperty008 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString689(), new object[0], null, null, null));
			options.WrappedLongProperty042 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString690(), new object[0], null, null, null));
			options.WrappedLongProperty043 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString691(), new object[0], null, null, null));
			options.WrappedLongProperty044 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString692(), new object[0], null, null, null));
			options.WrappedLongProperty045 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString693(), new object[0], null, null, null));
			options.WrappedLongProperty046 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString694(), new object[0], null, null, null));
			options.WrappedDoubleProperty009 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString695(), new object[0], null, null, null));
			options.WrappedDoubleProperty010 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString696(), new object[0], null, null, null));
			options.WrappedDoubleProperty011 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString697(), new object[0], null, null, null));
			options.WrappedDoubleProperty012 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString698(), new object[0], null, null, null));
			options.WrappedDoubleProperty013 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString699(), new object[0], null, null, null));
			options.WrappedDoubleProperty014 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString700(), new object[0], null, null, null));
			options.WrappedLongProperty047 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString701(), new object[0], null, null, null));
			options.WrappedLongProperty048 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString702(), new object[0], null, null, null));
			options.WrappedLongProperty049 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString703(), new object[0], null, null, null));
			options.WrappedLongProperty050 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString704(), new object[0], null, null, null));
			options.WrappedLongProperty051 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString705(), new object[0], null, null, null));
			options.WrappedLongProperty052 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString706(), new object[0], null, null, null));
			options.WrappedLongProperty053 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString707(), new object[0], null, null, null));
			options.WrappedLongProperty054 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString708(), new object[0], null, null, null));
			options.WrappedLongProperty055 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString709(), new object[0], null, null, null));
			options.WrappedLongProperty056 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString710(), new object[0], null, null, null));
			options.WrappedLongProperty057 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString711(), new object[0], null, null, null));
			options.WrappedLongProperty058 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString712(), new object[0], null, null, null));
			options.WrappedLongProperty059 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString713(), new object[0], null, null, null));
			options.WrappedLongProperty060 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString714(), new object[0], null, null, null));
			options.WrappedLongProperty061 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString715(), new object[0], null, null, null));
			options.WrappedLongProperty062 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString716(), new object[0], null, null, null));
			options.WrappedLongProperty063 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString717(), new object[0], null, null, null));
			options.WrappedLongProperty064 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString718(), new object[0], null, null, null));
			options.WrappedLongProperty107 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString719(), new object[0], null, null, null));
			options.WrappedLongProperty108 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString720(), new object[0], null, null, null));
			options.WrappedLongProperty065 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString721(), new object[0], null, null, null));
			options.WrappedLongProperty109 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString722(), new object[0], null, null, null));
			options.WrappedLongProperty066 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString723(), new object[0], null, null, null));
			options.WrappedLongProperty110 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString724(), new object[0], null, null, null));
			options.WrappedLongProperty067 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString725(), new object[0], null, null, null));
			options.WrappedLongProperty111 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString726(), new object[0], null, null, null));
			options.WrappedLongProperty068 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString727(), new object[0], null, null, null));
			// ToString turns whatever the COM property returns into a string; a number, for
			// instance, comes back in its string form.
			options.WrappedStringProperty013 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString728(), new object[0], null, null, null));
			options.WrappedLongProperty069 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString729(), new object[0], null, null, null));
			options.WrappedStringProperty014 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString730(), new object[0], null, null, null));
			options.WrappedStringProperty015 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString731(), new object[0], null, null, null));
			options.WrappedLongProperty070 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString732(), new object[0], null, null, null));
			options.WrappedStringProperty034 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString733(), new object[0], null, null, null));
			options.WrappedDoubleProperty015 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString734(), new object[0], null, null, null));
			options.WrappedStringProperty016 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString735(), new object[0], null, null, null));
			options.WrappedStringProperty035 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString736(), new object[0], null, null, null));
			options.WrappedLongProperty071 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString737(), new object[0], null, null, null));
			options.WrappedStringProperty017 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString738(), new object[0], null, null, null));
			options.WrappedDoubleProperty016 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString739(), new object[0], null, null, null));
			options.WrappedDoubleProperty017 = Conversions.ToDouble(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString740(), new object[0], null, null, null));
			options.WrappedLongProperty072 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString741(), new object[0], null, null, null));
			options.WrappedLongProperty073 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString742(), new object[0], null, null, null));
			options.WrappedLongProperty074 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString743(), new object[0], null, null, null));
			options.WrappedLongProperty112 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString744(), new object[0], null, null, null));
			options.WrappedStringProperty036 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString745(), new object[0], null, null, null));
			options.WrappedLongProperty075 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString746(), new object[0], null, null, null));
			options.WrappedLongProperty113 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString747(), new object[0], null, null, null));
			options.WrappedLongProperty076 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString748(), new object[0], null, null, null));
			options.WrappedLongProperty114 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString749(), new object[0], null, null, null));
			options.WrappedLongProperty077 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString750(), new object[0], null, null, null));
			options.WrappedStringProperty037 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString751(), new object[0], null, null, null));
			options.WrappedLongProperty078 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString752(), new object[0], null, null, null));
			options.WrappedLongProperty115 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString753(), new object[0], null, null, null));
			options.WrappedLongProperty079 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString754(), new object[0], null, null, null));
			options.WrappedLongProperty116 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString755(), new object[0], null, null, null));
			options.WrappedLongProperty080 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString756(), new object[0], null, null, null));
			options.WrappedLongProperty117 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString757(), new object[0], null, null, null));
			options.WrappedStringProperty018 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString758(), new object[0], null, null, null));
			options.WrappedLongProperty081 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString759(), new object[0], null, null, null));
			options.WrappedLongProperty082 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString760(), new object[0], null, null, null));
			options.WrappedLongProperty118 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString761(), new object[0], null, null, null));
			options.WrappedLongProperty083 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString762(), new object[0], null, null, null));
			options.WrappedStringProperty019 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString763(), new object[0], null, null, null));
			options.WrappedLongProperty084 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString764(), new object[0], null, null, null));
			options.WrappedLongProperty119 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString765(), new object[0], null, null, null));
			options.WrappedLongProperty085 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString766(), new object[0], null, null, null));
			options.WrappedLongProperty120 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString767(), new object[0], null, null, null));
			options.WrappedLongProperty086 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString768(), new object[0], null, null, null));
			options.WrappedLongProperty121 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString769(), new object[0], null, null, null));
			options.WrappedLongProperty087 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString770(), new object[0], null, null, null));
			options.WrappedStringProperty038 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString771(), new object[0], null, null, null));
			options.WrappedStringProperty020 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString772(), new object[0], null, null, null));
			options.WrappedLongProperty122 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString773(), new object[0], null, null, null));
			options.WrappedLongProperty088 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString774(), new object[0], null, null, null));
			options.WrappedLongProperty123 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString775(), new object[0], null, null, null));
			options.WrappedStringProperty021 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString776(), new object[0], null, null, null));
			options.WrappedStringProperty039 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString777(), new object[0], null, null, null));
			options.WrappedLongProperty089 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString778(), new object[0], null, null, null));
			options.WrappedLongProperty124 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString779(), new object[0], null, null, null));
			options.WrappedStringProperty022 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString780(), new object[0], null, null, null));
			options.WrappedLongProperty090 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString781(), new object[0], null, null, null));
			options.WrappedLongProperty091 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString782(), new object[0], null, null, null));
			options.WrappedLongProperty092 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString783(), new object[0], null, null, null));
			options.WrappedStringProperty040 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString784(), new object[0], null, null, null));
			options.WrappedStringProperty023 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString785(), new object[0], null, null, null));
			options.WrappedLongProperty093 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString786(), new object[0], null, null, null));
			options.WrappedLongProperty094 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString787(), new object[0], null, null, null));
			options.WrappedStringProperty024 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString788(), new object[0], null, null, null));
			options.WrappedLongProperty095 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString789(), new object[0], null, null, null));
			options.WrappedStringProperty025 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString790(), new object[0], null, null, null));
			options.WrappedStringProperty026 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString791(), new object[0], null, null, null));
			options.WrappedStringProperty027 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString792(), new object[0], null, null, null));
			options.WrappedStringProperty028 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString793(), new object[0], null, null, null));
			options.WrappedStringProperty029 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString794(), new object[0], null, null, null));
			options.WrappedStringProperty030 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString795(), new object[0], null, null, null));
			options.WrappedLongProperty096 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString796(), new object[0], null, null, null));
			options.WrappedStringProperty031 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString797(), new object[0], null, null, null));
			options.WrappedStringProperty032 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString798(), new object[0], null, null, null));
			options.WrappedLongProperty097 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString799(), new object[0], null, null, null));
			options.WrappedLongProperty098 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString800(), new object[0], null, null, null));
			options.WrappedLongProperty099 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString801(), new object[0], null, null, null));
			options.WrappedLongProperty100 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString802(), new object[0], null, null, null));
			options.WrappedLongProperty101 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString803(), new object[0], null, null, null));
			options.WrappedLongProperty102 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString804(), new object[0], null, null, null));
			options.WrappedLongProperty103 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString805(), new object[0], null, null, null));
			options.WrappedStringProperty033 = Conversions.ToString(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString806(), new object[0], null, null, null));
			options.WrappedLongProperty104 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString807(), new object[0], null, null, null));
			options.WrappedLongProperty105 = Conversions.ToLong(NewLateBinding.LateGet(comOptions, null, StringTable.GetCachedString808(), new object[0], null, null, null));
			// Returned without keeping any reference to comOptions.
			return options;
		}

		/// <summary>
		/// Calls the member named by GetCachedString809 with one string and turns the result into a
		/// bool. InvokePair binds the same member name with two strings, so the COM side has to
		/// accept either argument count. Passing a copy-back array lets the binder treat the
		/// argument as by-reference. If it reports that the argument was passed that way, the value
		/// the callee left in the array is converted to string and stored in the parameter.
		/// </summary>
		public bool InvokeFlag(string argument)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString809();
			object[] arguments = new object[]
			{
				argument
			};
			// passedArguments is the same array instance as arguments, so after the call it shows
			// anything the binder wrote into the argument slots.
			object[] passedArguments = arguments;
			// CopyArray copies the source flags into the new array, which is sized to the argument
			// count. With one flag and one argument, copyBack starts as { true }, offering the
			// only argument for copy-back.
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			// LateGet is used instead of LateCall so the member's return value is kept. On return,
			// the binder has set each copyBack slot to show whether that argument was passed by
			// reference.
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				// ChangeType converts the written-back value, whatever its runtime type, to string
				// before it is assigned.
				argument = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			// ToBoolean coerces the late-bound result. A numeric result counts as true when it is
			// non-zero, and a string has to read as a Boolean or a number.
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Uses the same member as InvokeFlag, but with two string arguments. Both copy-back flags
		/// start true, so either argument may be written back by the callee, and each slot is
		/// checked on its own.
		/// </summary>
		public bool InvokePair(string first, string second)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString809();
			object[] arguments = new object[]
			{
				first,
				second
			};
			object[] passedArguments = arguments;
			// Source and target both have two elements here, so copyBack starts as { true, true }.
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true,
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				first = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			if (copyBack[1])
			{
				second = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[1]), typeof(string));
			}
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Calls the member named by GetCachedString810 with one string and returns the result as a
		/// bool. SendOptions binds the same member with an extra option-object argument.
		/// </summary>
		public bool QueryFlag(string argument)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString810();
			object[] arguments = new object[]
			{
				argument
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				argument = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Converts the wrapper with ToComObject while the argument array is built, so the COM side
		/// receives a newly built option object after the command string. Any failure inside
		/// ToComObject happens before the application member is reached. The bool result comes back
		/// through ToBoolean.
		/// </summary>
		public bool SendOptions(string command, LateBoundWrapper options)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString810();
			object[] arguments = new object[]
			{
				command,
				this.ToComObject(options)
			};
			object[] passedArguments = arguments;
			// The flag source has one element and the argument array has two, so CopyArray yields
			// { true, false }. Only the command string is offered for copy-back; the option object
			// is passed without it.
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				command = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Calls the member named by GetCachedString811 with no arguments; LateCall's final true
		/// discards any return value. TryConnect makes the same call after a successful check. This
		/// method neither reads nor changes isClosed.
		/// </summary>
		public void Start()
		{
			NewLateBinding.LateCall(this.application, null, StringTable.GetCachedString811(), new object[0], null, null, null, true);
		}

		/// <summary>
		/// Ends an open session. It calls the member named by GetCachedString812, then polls the
		/// property that IsRunning also reads until it reports false. Only then does it mark the
		/// controller closed, so a later TryConnect creates a new object. While closed, it returns
		/// at once without touching application.
		/// </summary>
		public void WaitUntilIdle()
		{
			bool closed = this.isClosed;
			if (!closed)
			{
				NewLateBinding.LateCall(this.application, null, StringTable.GetCachedString812(), new object[0], null, null, null, true);
				// The loop condition is a fresh late-bound read on every pass. If that read
				// throws, the exception leaves this method and isClosed stays false.
				while (Conversions.ToBoolean(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString813(), new object[0], null, null, null)))
				{
					// DoEvents pumps the calling thread's Windows message queue so forms stay
					// responsive during the wait. The 100 ms sleep limits how often the COM
					// property is queried: a ten-second wait costs roughly a hundred reads.
					// Because messages are processed here, other event handlers can run, and call
					// into this controller, before the loop exits.
					Application.DoEvents();
					Thread.Sleep(100);
				}
				// This is set only after the loop ends. If the property never reports false, the
				// method does not return, and isClosed stays false.
				this.isClosed = true;
			}
		}

		/// <summary>
		/// Reads a zero-argument property from the application on every access and converts it with
		/// ToLong. Nothing is cached, so two reads in a row can differ.
		/// </summary>
		public long Position
		{
			get
			{
				return Conversions.ToLong(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString814(), new object[0], null, null, null));
			}
		}

		/// <summary>
		/// The getter and setter bind the same property name, GetCachedString815. The setter passes
		/// the value unconverted, and the getter converts whatever comes back with ToString.
		/// </summary>
		public string Title
		{
			get
			{
				return Conversions.ToString(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString815(), new object[0], null, null, null));
			}
			set
			{
				NewLateBinding.LateSet(this.application, null, StringTable.GetCachedString815(), new object[]
				{
					value
				}, null, null);
			}
		}

		/// <summary>
		/// Indexed read of the property named by GetCachedString816, keyed by one string. It
		/// returns the raw late-bound value with no conversion, so callers get whatever type the
		/// COM side hands back. WriteValue sets the same property.
		/// </summary>
		public object ReadValue(string key)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString816();
			object[] arguments = new object[]
			{
				key
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				key = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			// Unlike most readers here, no conversion is applied; a value type returned by the
			// binder arrives boxed.
			return result;
		}

		/// <summary>
		/// For an indexed setter, late binding treats the last array element as the assigned value
		/// and the elements before it as index arguments. Here key is the index and value is
		/// assigned; swapping them would write under a different key.
		/// </summary>
		public void WriteValue(string key, object value)
		{
			NewLateBinding.LateSet(this.application, null, StringTable.GetCachedString816(), new object[]
			{
				key,
				value
			}, null, null);
		}

		/// <summary>
		/// Two-argument indexed read of the property named by GetCachedString817, returned
		/// unconverted. Both arguments are offered for copy-back and are checked separately
		/// afterwards. SetAttribute writes the same property.
		/// </summary>
		public object GetAttribute(string section, string key)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString817();
			object[] arguments = new object[]
			{
				section,
				key
			};
			object[] passedArguments = arguments;
			// Two flags and two arguments give copyBack { true, true }, the same as InvokePair.
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true,
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				section = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			if (copyBack[1])
			{
				key = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[1]), typeof(string));
			}
			return result;
		}

		/// <summary>
		/// Passes section and key as the two indexes and value last as the assigned value, matching
		/// the two-index read in GetAttribute.
		/// </summary>
		public void SetAttribute(string section, string key, object value)
		{
			NewLateBinding.LateSet(this.application, null, StringTable.GetCachedString817(), new object[]
			{
				section,
				key,
				value
			}, null, null);
		}

		/// <summary>
		/// One-string query of the member named by GetCachedString818, with the result coerced by
		/// ToBoolean.
		/// </summary>
		public bool HasItem(string item)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString818();
			object[] arguments = new object[]
			{
				item
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				item = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Indexed read of the property named by GetCachedString819, converted with ToString.
		/// SetText writes the same property with key as the index and value as the assigned string.
		/// </summary>
		public string GetText(string key)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString819();
			object[] arguments = new object[]
			{
				key
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				key = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			return Conversions.ToString(result);
		}

		/// <summary>
		/// Same index-then-value layout as WriteValue, under the GetCachedString819 name that
		/// GetText reads.
		/// </summary>
		public void SetText(string key, string value)
		{
			NewLateBinding.LateSet(this.application, null, StringTable.GetCachedString819(), new object[]
			{
				key,
				value
			}, null, null);
		}

		/// <summary>
		/// Same shape as HasItem but binds GetCachedString820; the two differ only in which COM
		/// member answers.
		/// </summary>
		public bool IsAvailable(string item)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString820();
			object[] arguments = new object[]
			{
				item
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				item = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			return Conversions.ToBoolean(result);
		}

		/// <summary>
		/// Reads, once and without waiting, the same property that WaitUntilIdle polls. It does not
		/// consult isClosed.
		/// </summary>
		public bool IsRunning
		{
			get
			{
				return Conversions.ToBoolean(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString813(), new object[0], null, null, null));
			}
		}

		/// <summary>
		/// Reads the option object from the property named by GetCachedString821 with no arguments,
		/// then copies it into a new wrapper through FromComObject. LoadOptions reads the same
		/// property with a name argument.
		/// </summary>
		public LateBoundWrapper CurrentOptions()
		{
			return this.FromComObject(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString821(), new object[0], null, null, null)));
		}

		/// <summary>
		/// Reads the property named by GetCachedString821 with one string argument and converts the
		/// returned option object through FromComObject. If the COM side returns something without
		/// the expected properties, FromComObject throws on its first missing name.
		/// </summary>
		public LateBoundWrapper LoadOptions(string name)
		{
			// controller is this under another name; the conversion at the end runs on the same
			// instance.
			ComController controller = this;
			object instance = this.application;
			string memberName = StringTable.GetCachedString821();
			object[] arguments = new object[]
			{
				name
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			object result = NewLateBinding.LateGet(instance, null, memberName, arguments, null, null, copyBack);
			if (copyBack[0])
			{
				name = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
			// GetObjectValue passes the returned reference through unchanged before FromComObject
			// reads it.
			return controller.FromComObject(RuntimeHelpers.GetObjectValue(result));
		}

		/// <summary>
		/// Calls the member named by GetCachedString822 with one string and discards any return
		/// value. SendWith calls the same member with an option object added.
		/// </summary>
		public void Send(string command)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString822();
			object[] arguments = new object[]
			{
				command
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			// LateCall takes the copy-back array in the same position LateGet does. The final true
			// tells it to ignore the return value.
			NewLateBinding.LateCall(instance, null, memberName, arguments, null, null, copyBack, true);
			if (copyBack[0])
			{
				command = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
		}

		/// <summary>
		/// Like Send, but adds an option object built by ToComObject. As in SendOptions, the flag
		/// source has one element against two arguments, so copyBack is { true, false }, and only
		/// the command can be written back.
		/// </summary>
		public void SendWith(string command, LateBoundWrapper options)
		{
			object instance = this.application;
			string memberName = StringTable.GetCachedString822();
			object[] arguments = new object[]
			{
				command,
				this.ToComObject(options)
			};
			object[] passedArguments = arguments;
			bool[] copyBack = (bool[])Utils.CopyArray((Array)new bool[]
			{
				true
			}, new bool[passedArguments.Length]);
			NewLateBinding.LateCall(instance, null, memberName, arguments, null, null, copyBack, true);
			if (copyBack[0])
			{
				command = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(passedArguments[0]), typeof(string));
			}
		}

		/// <summary>
		/// Opens a session. While one is open it returns true at once. Otherwise it creates a new
		/// application object and calls one property getter with a StringTable string. Only when
		/// the Not of that result is false does it call the member Start uses and clear isClosed.
		/// Otherwise it returns false with isClosed still true, so the next call creates yet
		/// another object. Failures inside CreateObject or the late-bound calls throw out of this
		/// method instead of returning false.
		/// </summary>
		public bool TryConnect()
		{
			bool alreadyOpen = !this.isClosed;
			bool result;
			if (alreadyOpen)
			{
				result = true;
			}
			else
			{
				// The new object replaces whatever application held, including one left by a
				// failed attempt. It uses the same server-name entry, GetText4, as ToComObject.
				this.application = RuntimeHelpers.GetObjectValue(Interaction.CreateObject(StringTable.GetCachedString823(), StringTable.GetText4()));
				// Operators.NotObject applies Visual Basic Not to the late-bound result before
				// ToBoolean. A Boolean True becomes False, so failed is false and the session
				// starts; a Boolean False or a numeric 0 becomes true or -1 and counts as failure.
				// The getter receives a single argument from GetCachedString825.
				bool failed = Conversions.ToBoolean(Operators.NotObject(NewLateBinding.LateGet(this.application, null, StringTable.GetCachedString824(), new object[]
				{
					StringTable.GetCachedString825()
				}, null, null, null)));
				if (failed)
				{
					result = false;
				}
				else
				{
					// This is the same member Start calls, so a successful connect already makes
					// that call once. isClosed is cleared only after the call returns without
					// throwing.
					NewLateBinding.LateCall(this.application, null, StringTable.GetCachedString811(), new object[0], null, null, null, true);
					this.isClosed = false;
					result = true;
				}
			}
			return result;
		}
	}
}
