using System;
using System.Runtime.ExceptionServices;

namespace Telbezo.Palplus.Base.Threading
{
	/// <summary>
	/// Handles no exception of a work item: exceptions are not caught, and one handed to Handle is
	/// thrown again with its original stack trace.
	/// </summary>
	public class RethrowExceptionHandler : IThreadWorkItemExceptionHandler
	{
		public void Handle(Exception e)
		{
			ExceptionDispatchInfo.Capture(e).Throw();
		}

		public bool RequiresCatchingException(Exception exception)
		{
			return false;
		}
	}
}
