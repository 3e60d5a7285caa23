namespace Telbezo.Palplus.PalPlusObjects.Activities
{
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// Fast sample injection by GC/MS
	/// </summary>
	[ModelObject(ModelObjectType.Activity, "FastInjectSampleGC")]
	public class FastInjectSampleGC : ActivityData
	{
		/// <summary>
		/// Initializes a new instance of the FastInjectSampleGC class.
		/// </summary>
		internal FastInjectSampleGC(ActivityData dataObject) : 
				base(dataObject)
		{
		}

		/// <summary>
		/// Initializes a new instance of the FastInjectSampleGC class.
		/// </summary>
		public FastInjectSampleGC()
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
				return (typeof(FastInjectSampleGC).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
			}
		}

		/// <summary>
		/// Gets the time to wait on the wait timer.
		/// </summary>
		public ParameterAccessor<double> WaitTime
		{
			get
			{
				return new ParameterAccessor<double>(this, "WaitTime");
			}
		}

		/// <summary>
		/// Gets the timer to wait for.
		/// </summary>
		public ParameterAccessor<int> WaitTimer
		{
			get
			{
				return new ParameterAccessor<int>(this, "WaitTimer");
			}
		}

		/// <summary>
		/// Gets the timer started at injection.
		/// </summary>
		public ParameterAccessor<int> Timer
		{
			get
			{
				return new ParameterAccessor<int>(this, "Timer");
			}
		}
	}
}
