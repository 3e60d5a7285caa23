/*
 * Callback signature for handlers that receive a single user action.
 */
namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    public delegate void ActionEventHandler(IUserAction action);
}
