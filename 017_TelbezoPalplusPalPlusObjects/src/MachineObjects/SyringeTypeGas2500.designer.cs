#pragma warning disable 1591

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	///Model Object Metadata
	/// <para>ObjectType: MachineObject</para>
	/// <para>Name: SyringeTypeGas2500Description</para>
	/// <para>Label: </para>
	/// <para>Summary: </para>
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "SyringeTypeGas2500Description")]
	public class SyringeTypeGas2500 : MachineObjectData, IComposite
	{
		/// <summary>
		/// The Name of this Type, ("SyringeTypeGas2500Description")
		/// </summary>
		public const string TypeName = "SyringeTypeGas2500Description";

		internal SyringeTypeGas2500(MachineObjectData dataObject) : base(dataObject) {}

		public SyringeTypeGas2500 CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<SyringeTypeGas2500>();
		}

		#region Model Object Metadata

		private static ModelObjectAttribute Metadata
        {
			get {
				return typeof(SyringeTypeGas2500).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		#endregion

		#region Parameters

        /// <summary>
        /// [Bool] Is Immutable
        /// </summary>
        public ParameterAccessor<bool> IsImmutable { get { return new ParameterAccessor<bool>(this, "IsImmutable"); } }

        /// <summary>
        /// [Bool] Is Embedded Resource
        /// </summary>
        public ParameterAccessor<bool> IsEmbeddedResource { get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); } }

        /// <summary>
        /// [Double] Syringe Volume
        /// Syringe volume
        /// </summary>
        public ParameterAccessor<double> SyringeVolume { get { return new ParameterAccessor<double>(this, "SyringeVolume"); } }

        /// <summary>
        /// [Double] NeedleLength
        /// </summary>
        public ParameterAccessor<double> NeedleLength { get { return new ParameterAccessor<double>(this, "NeedleLength"); } }

        /// <summary>
        /// [String] PointStyle
        /// </summary>
        public ParameterAccessor<string> PointStyle { get { return new ParameterAccessor<string>(this, "PointStyle"); } }

        /// <summary>
        /// [String] PlungerTip
        /// </summary>
        public ParameterAccessor<string> PlungerTip { get { return new ParameterAccessor<string>(this, "PlungerTip"); } }

        /// <summary>
        /// [Double] ScaleLength
        /// </summary>
        public ParameterAccessor<double> ScaleLength { get { return new ParameterAccessor<double>(this, "ScaleLength"); } }

        /// <summary>
        /// [String] Gauge
        /// </summary>
        public ParameterAccessor<string> Gauge { get { return new ParameterAccessor<string>(this, "Gauge"); } }

        /// <summary>
        /// [Double] NeedleOutDia
        /// </summary>
        public ParameterAccessor<double> NeedleOutDia { get { return new ParameterAccessor<double>(this, "NeedleOutDia"); } }

        /// <summary>
        /// [Double] NeedleInnerDia
        /// </summary>
        public ParameterAccessor<double> NeedleInnerDia { get { return new ParameterAccessor<double>(this, "NeedleInnerDia"); } }

        /// <summary>
        /// [Double] PenDepthMax
        /// </summary>
        public ParameterAccessor<double> PenDepthMax { get { return new ParameterAccessor<double>(this, "PenDepthMax"); } }

        /// <summary>
        /// [Double] PenVelMax
        /// </summary>
        public ParameterAccessor<double> PenVelMax { get { return new ParameterAccessor<double>(this, "PenVelMax"); } }

        /// <summary>
        /// [Double] PenVelDef
        /// </summary>
        public ParameterAccessor<double> PenVelDef { get { return new ParameterAccessor<double>(this, "PenVelDef"); } }

        /// <summary>
        /// [Double] PenForceMax
        /// Obsolete
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> PenForceMax { get { return new ParameterAccessor<double>(this, "PenForceMax"); } }

        /// <summary>
        /// [Bool] BottomSense
        /// </summary>
        public ParameterAccessor<bool> BottomSense { get { return new ParameterAccessor<bool>(this, "BottomSense"); } }

        /// <summary>
        /// [Double] AspirateMax
        /// </summary>
        public ParameterAccessor<double> AspirateMax { get { return new ParameterAccessor<double>(this, "AspirateMax"); } }

        /// <summary>
        /// [Double] AspirateDef
        /// </summary>
        public ParameterAccessor<double> AspirateDef { get { return new ParameterAccessor<double>(this, "AspirateDef"); } }

        /// <summary>
        /// [Double] AspirateAccDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> AspirateAccDef { get { return new ParameterAccessor<double>(this, "AspirateAccDef"); } }

        /// <summary>
        /// [Double] AspirateDelayDef
        /// </summary>
        public ParameterAccessor<double> AspirateDelayDef { get { return new ParameterAccessor<double>(this, "AspirateDelayDef"); } }

        /// <summary>
        /// [Double] DispenseMax
        /// </summary>
        public ParameterAccessor<double> DispenseMax { get { return new ParameterAccessor<double>(this, "DispenseMax"); } }

        /// <summary>
        /// [Double] DispenseDef
        /// </summary>
        public ParameterAccessor<double> DispenseDef { get { return new ParameterAccessor<double>(this, "DispenseDef"); } }

        /// <summary>
        /// [Double] DispenseAccDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> DispenseAccDef { get { return new ParameterAccessor<double>(this, "DispenseAccDef"); } }

        /// <summary>
        /// [Double] DispenseDelayDef
        /// </summary>
        public ParameterAccessor<double> DispenseDelayDef { get { return new ParameterAccessor<double>(this, "DispenseDelayDef"); } }

        /// <summary>
        /// [Double] FillStrokesAspMax
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesAspMax { get { return new ParameterAccessor<double>(this, "FillStrokesAspMax"); } }

        /// <summary>
        /// [Double] FillStrokesAspDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesAspDef { get { return new ParameterAccessor<double>(this, "FillStrokesAspDef"); } }

        /// <summary>
        /// [Double] FillStrokesDispMax
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesDispMax { get { return new ParameterAccessor<double>(this, "FillStrokesDispMax"); } }

        /// <summary>
        /// [Double] FillStrokesDispDef
        /// </summary>
        [System.Obsolete]
        public ParameterAccessor<double> FillStrokesDispDef { get { return new ParameterAccessor<double>(this, "FillStrokesDispDef"); } }

        /// <summary>
        /// [Int] FillStrokesCountDef
        /// </summary>
        public ParameterAccessor<int> FillStrokesCountDef { get { return new ParameterAccessor<int>(this, "FillStrokesCountDef"); } }

        /// <summary>
        /// [Double] FillStrokesVolDef
        /// </summary>
        public ParameterAccessor<double> FillStrokesVolDef { get { return new ParameterAccessor<double>(this, "FillStrokesVolDef"); } }

        /// <summary>
        /// [Double] GasInletPos
        /// </summary>
        public ParameterAccessor<double> GasInletPos { get { return new ParameterAccessor<double>(this, "GasInletPos"); } }

		#endregion
	}
}

#pragma warning restore 1591
