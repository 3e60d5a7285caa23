namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Filling strokes: aspirates and dispenses the volume Count times.
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "FillingStrokes")]
	public class FillingStrokes : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the FillingStrokes class.
		/// </summary>
		internal FillingStrokes(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the FillingStrokes class.
		/// </summary>
		public FillingStrokes()
		{
		}

		/// <summary>
		/// Gets the type name.
		/// </summary>
		public static string TypeName
		{
			get
			{
				return Metadata.Name;
			}
		}

		private static ModelObjectAttribute Metadata
		{
			get
			{
				return (typeof(FillingStrokes).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}

		/// <summary>
		/// Gets the volume of one stroke.
		/// </summary>
		public ParameterAccessor<double> Volume
		{
			get
			{
				return new ParameterAccessor<double>(this, "Volume");
			}
		}

		/// <summary>
		/// Gets the aspirate flow rate.
		/// </summary>
		public ParameterAccessor<double> AspirateFlowRate
		{
			get
			{
				return new ParameterAccessor<double>(this, "AspirateFlowRate");
			}
		}

		/// <summary>
		/// Gets the dispense flow rate.
		/// </summary>
		public ParameterAccessor<double> DispenseFlowRate
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseFlowRate");
			}
		}

		/// <summary>
		/// Gets the delay after aspirating.
		/// </summary>
		public ParameterAccessor<double> PullupDelay
		{
			get
			{
				return new ParameterAccessor<double>(this, "PullupDelay");
			}
		}

		/// <summary>
		/// Gets the delay after dispensing.
		/// </summary>
		public ParameterAccessor<double> DispenseDelay
		{
			get
			{
				return new ParameterAccessor<double>(this, "DispenseDelay");
			}
		}

		/// <summary>
		/// Gets the number of strokes.
		/// </summary>
		public ParameterAccessor<int> Count
		{
			get
			{
				return new ParameterAccessor<int>(this, "Count");
			}
		}
	}
}
