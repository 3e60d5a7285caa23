using System;

namespace Telbezo.Palplus.Base.Threading
{
    /** Component that implements logic handle thread exceptions for working item */
	public interface IThreadWorkItemExceptionHandler
	{
		void Handle(Exception e);
		/// <summary>
		/// Returns whether the given exception must be caught for the work item.
		/// </summary>
		bool RequiresCatchingException(Exception exception);
	}
}
