/*
 * Holds a first and a last name as two settable strings, both given to the constructor.
 */
namespace Telbezo.Palplus.Integration.Controls.Implementation.LogbookControl
{
	public class Person
	{
		public Person(string name, string lastname)
		{
			FirstName = name;
			LastName = lastname;
		}

		public string FirstName { get; set; }

		public string LastName { get; set; }

	}
}
