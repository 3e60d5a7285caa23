using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.Integration.Driver.Entities {

	/// <summary>
	/// PalPlus Integration wrapper for a cuboid (<see cref="Cuboid"/>), e.g. an obstacle volume.
	/// </summary>
	public class EuclideanCuboid {
		private readonly Cuboid _cuboidObject;

		/// <summary>
		/// Gets the inner cuboid object
		/// </summary>
		internal Cuboid CuboidObject {
			get {
				return _cuboidObject;
			}
		}

		/// <summary>
		/// Wraps an API cuboid.
		/// </summary>
		internal EuclideanCuboid(Cuboid value) {
			_cuboidObject = value;
		}

		public override string ToString() {
			return _cuboidObject.ToString();
		}

		public override bool Equals(object obj) {
			var other = obj as EuclideanCuboid;
			if (other == null) {
				return false;
			}
			return Equals(_cuboidObject, other._cuboidObject);
		}

		public override int GetHashCode() {
			return _cuboidObject.GetHashCode();
		}
	}
}
