using System;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.Integration.Driver.Entities {

	/// <summary>
	/// PalPlus Integration wrapper for a three-dimensional vector (<see cref="Vector"/>) whose
	/// coordinates carry units.
	/// </summary>
	public class EuclideanVector {
		private readonly Vector _vectorObject;

		/// <summary>
		/// Gets the inner vector object
		/// </summary>
		internal Vector VectorObject {
			get {
				return _vectorObject;
			}
		}

		/// <summary>
		/// Wraps an API vector.
		/// </summary>
		internal EuclideanVector(Vector value) {
			_vectorObject = value;
		}

		/// <summary>
		/// Creates a vector from three coordinates in one unit.
		/// </summary>
		public EuclideanVector(double x, double y, double z, string unit) {
			_vectorObject = new Vector(x, y, z, unit);
		}

		/// <summary>
		/// Creates a vector from three quantities.
		/// </summary>
		public EuclideanVector(Quantity x, Quantity y, Quantity z) {
			_vectorObject = new Vector(x.QuantityObject, y.QuantityObject, z.QuantityObject);
		}

		/// <summary>
		/// X coordinate with its unit
		/// </summary>
		public Quantity X {
			get {
				return new Quantity(_vectorObject.QuantityX);
			}
		}

		/// <summary>
		/// Y coordinate with its unit
		/// </summary>
		public Quantity Y {
			get {
				return new Quantity(_vectorObject.QuantityY);
			}
		}

		/// <summary>
		/// Z coordinate with its unit
		/// </summary>
		public Quantity Z {
			get {
				return new Quantity(_vectorObject.QuantityZ);
			}
		}

		/// <summary>
		/// Length of the vector with its unit
		/// </summary>
		public Quantity Length {
			get {
				return new Quantity(_vectorObject.LengthQuantity);
			}
		}

		public override string ToString() {
			return _vectorObject.ToString();
		}

		public override bool Equals(object obj) {
			var other = obj as EuclideanVector;
			if (other == null) {
				return false;
			}
			return _vectorObject.Equals(other._vectorObject);
		}

		public override int GetHashCode() {
			return _vectorObject.GetHashCode();
		}
	}
}
