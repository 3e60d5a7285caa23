using System;

namespace Telbezo.Palplus.Base.Units
{
	/// <summary>
	/// Defines a unit exception
	/// </summary>
	[Serializable]
	public class UnitException : Exception
	{
		/// <summary>
		/// A position of -1 means no position was given. Only the overloads that take a position
		/// change it.
		/// </summary>
		private int position = -1;

		/// <summary>
		/// Gets the position where the unit exception occured (-1 if unknown).
		/// </summary>
		public int Position
		{
			get { return position; }
		}

		/// <summary>
		/// Initializes a new instance of UnitException class.
		/// </summary>
		public UnitException()
		{
		}

		/// <summary>
		/// Initializes a new instance of UnitException class with the specified message.
		/// </summary>
		/// <param name="message">The message which describes the exception.</param>
		public UnitException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of UnitException class with the specified message and inner exception.
		/// </summary>
		/// <param name="message">The message which describes the exception.</param>
		/// <param name="innerException">The inner exception which is the cause of the unit exception.</param>
		public UnitException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of UnitException class with the specified messages and exception position.
		/// </summary>
		/// <param name="message">The message which describes the exception.</param>
		/// <param name="givenPosition">The position where the exception occured.</param>
		public UnitException(string message, int givenPosition)
			: base(message)
		{
			position = givenPosition;
		}

		/// <summary>
		/// Initializes a new instance of UnitException class with the specified message, inner exception and exception position.
		/// </summary>
		/// <param name="message">The message which describes the exception.</param>
		/// <param name="innerException">The inner exception which is the cause of the unit exception.</param>
		/// <param name="givenPosition">The position where the exception occured.</param>
		public UnitException(string message, Exception innerException, int givenPosition)
			: base(message, innerException)
		{
			position = givenPosition;
		}
	}
}
