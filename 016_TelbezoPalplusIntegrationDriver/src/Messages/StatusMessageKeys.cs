/*
 * Provides a fixed set of status message keys as static string properties, and each property
 * returns a literal spelled exactly like its own name. Callers read a property and get the same
 * spelling each time, instead of typing the text themselves. The class holds no state, so any
 * getter can be called at any time and from any thread, in any order. The returned text, not the
 * property name, is the key: editing a literal changes the key for every caller, while renaming a
 * property alone leaves the key unchanged.
 */
namespace Telbezo.Palplus.Integration.Driver.Messages
{
	/// <summary>
	/// The class is static, so it cannot be instantiated. Properties are used rather than const
	/// fields, so each string is fetched at run time from this assembly instead of being copied
	/// into callers when they compile.
	/// </summary>
	public static class StatusMessageKeys
	{
		/// <summary>
		/// ActivityMessage_FillingStrokes and FillingStrokes further down are two different keys. A
		/// caller must pick the one whose exact text is expected, because nothing here maps one to
		/// the other.
		/// </summary>
		public static string ActivityMessage_FillingStrokes { get { return "ActivityMessage_FillingStrokes"; } }
		public static string AddInternalStandard { get { return "AddInternalStandard"; } }
		public static string AdsorbIntStd { get { return "AdsorbIntStd"; } }
		public static string AdsorbSample { get { return "AdsorbSample"; } }
		public static string ApplyPressure { get { return "ApplyPressure"; } }
		public static string AspirateAirGap { get { return "AspirateAirGap"; } }
		public static string AspirateIntStd { get { return "AspirateIntStd"; } }
		public static string AspirateSample { get { return "AspirateSample"; } }
		public static string AspirateSolvent { get { return "AspirateSolvent"; } }
		public static string ChangeTool { get { return "ChangeTool"; } }
		public static string CompensatePressure { get { return "CompensatePressure"; } }
		public static string ConditionFiber { get { return "ConditionFiber"; } }
		public static string ConditionFiberWaitForSync { get { return "ConditionFiberWaitForSync"; } }
		public static string ConditionITEX { get { return "ConditionITEX"; } }
		public static string CoolDownTrap { get { return "CoolDownTrap"; } }
		/// <summary>
		/// Disable and Enable are separate keys with no link between them in this class, and so are
		/// TurnOff and TurnOn below.
		/// </summary>
		public static string Disable { get { return "Disable"; } }
		public static string DispenseSample { get { return "DispenseSample"; } }
		public static string DisposeTip { get { return "DisposeTip"; } }
		public static string Enable { get { return "Enable"; } }
		public static string Enrichment { get { return "Enrichment"; } }
		public static string EnrichmentInjection { get { return "EnrichmentInjection"; } }
		public static string ExtractSample { get { return "ExtractSample"; } }
		public static string FastInjection { get { return "FastInjection"; } }
		public static string FillingStrokes { get { return "FillingStrokes"; } }
		public static string Heat { get { return "Heat"; } }
		public static string HeatAgitator { get { return "HeatAgitator"; } }
		public static string HeatConditioningStation { get { return "HeatConditioningStation"; } }
		public static string HeatStirrer { get { return "HeatStirrer"; } }
		public static string HeatSyringe { get { return "HeatSyringe"; } }
		public static string HeatTrap { get { return "HeatTrap"; } }
		public static string Injected { get { return "Injected"; } }
		public static string Injection { get { return "Injection"; } }
		/// <summary>
		/// Message, Message2Values and Message3Values are three distinct keys. This class holds
		/// only their text and attaches no values or formatting to any of them.
		/// </summary>
		public static string Message { get { return "Message"; } }
		public static string Message2Values { get { return "Message2Values"; } }
		public static string Message3Values { get { return "Message3Values"; } }
		public static string MoveTo { get { return "MoveTo"; } }
		public static string MoveToHome { get { return "MoveToHome"; } }
		public static string MoveToInjector { get { return "MoveToInjector"; } }
		public static string MoveToIntStd { get { return "MoveToIntStd"; } }
		public static string MoveToMountEjectPosition { get { return "MoveToMountEjectPosition"; } }
		public static string MoveToNeedleExchangePosition { get { return "MoveToNeedleExchangePosition"; } }
		public static string MoveToSample { get { return "MoveToSample"; } }
		public static string MoveToSampleIndex { get { return "MoveToSampleIndex"; } }
		public static string MoveToSolvent { get { return "MoveToSolvent"; } }
		public static string MoveToVialIndex { get { return "MoveToVialIndex"; } }
		/// <summary>
		/// None returns the text None, not null, so a caller that tests for a missing key with a
		/// null check will not match it.
		/// </summary>
		public static string None { get { return "None"; } }
		public static string PickUpTip { get { return "PickUpTip"; } }
		public static string PickUpTipIndex { get { return "PickUpTipIndex"; } }
		public static string PostWash { get { return "PostWash"; } }
		/// <summary>
		/// PostWash, PostWash1 and PostWashStart differ only by suffix, as do the PreWash and Wash
		/// groups. Each is a key in its own right, and a wrong suffix selects a different key.
		/// </summary>
		public static string PostWash1 { get { return "PostWash1"; } }
		public static string PostWashStart { get { return "PostWashStart"; } }
		public static string PreWash { get { return "PreWash"; } }
		public static string PreWash1 { get { return "PreWash1"; } }
		public static string PreWashStart { get { return "PreWashStart"; } }
		/// <summary>
		/// The properties run in alphabetical order by name. A duplicate property name would fail
		/// to compile, but two properties returning the same text would not, and the ordering makes
		/// such a clash easier to spot.
		/// </summary>
		public static string ProgrammedInjection { get { return "ProgrammedInjection"; } }
		public static string PurgeVial { get { return "PurgeVial"; } }
		public static string ReadBarcode { get { return "ReadBarcode"; } }
		public static string ReleasePressure { get { return "ReleasePressure"; } }
		public static string ReturnTip { get { return "ReturnTip"; } }
		public static string RinseWithIntStd { get { return "RinseWithIntStd"; } }
		public static string RinseWithSample { get { return "RinseWithSample"; } }
		public static string SampleIncubation { get { return "SampleIncubation"; } }
		public static string SamplePreFill { get { return "SamplePreFill"; } }
		public static string SelectTool { get { return "SelectTool"; } }
		public static string SetStackTemperature { get { return "SetStackTemperature"; } }
		public static string SyringePurgeStart { get { return "SyringePurgeStart"; } }
		public static string SyringePurgeStop { get { return "SyringePurgeStop"; } }
		public static string TransportVial { get { return "TransportVial"; } }
		public static string TransportVialHome { get { return "TransportVialHome"; } }
		public static string TurnOff { get { return "TurnOff"; } }
		public static string TurnOn { get { return "TurnOn"; } }
		public static string VortexVial { get { return "VortexVial"; } }
		public static string WaitDelayBetweenInj { get { return "WaitDelayBetweenInj"; } }
		public static string WaitEnrichmentDelay { get { return "WaitEnrichmentDelay"; } }
		public static string WaitForSync { get { return "WaitForSync"; } }
		public static string Wash { get { return "Wash"; } }
		public static string Wash1 { get { return "Wash1"; } }
		/// <summary>
		/// Each getter returns a C# string literal, and literals are interned, so repeated reads
		/// return the same string instance, which compares equal both by value and by reference.
		/// </summary>
		public static string WashFiber { get { return "WashFiber"; } }
	}
}
