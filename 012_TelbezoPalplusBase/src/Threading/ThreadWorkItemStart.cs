namespace Telbezo.Palplus.Base.Threading
{
    /**
     * Delegate that represent a thread's work item
     * */
	public delegate void ThreadWorkItemStart();
}
