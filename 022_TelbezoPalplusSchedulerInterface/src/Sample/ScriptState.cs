/*
 * A mutable holder of three strings (unit family, qualified name and base type), each read and
 * written through a plain property; a new instance starts with all three null.
 */
namespace Telbezo.Palplus.SchedulerInterface.Sample
{
	public class ScriptState
	{
		private string _unitFamily;
		private string _qualifiedName;
		private string _baseType;

		#region Properties
		public string UnitFamily
		{
			get { return _unitFamily; }
			set { _unitFamily = value;}
		}

		public string QualifiedName
		{
			get { return _qualifiedName; }
			set { _qualifiedName = value; }
		}

		public string BaseType
		{
			get { return _baseType; }
			set { _baseType = value; }
		}
		#endregion

		public ScriptState()
		{
		}
	}
}
