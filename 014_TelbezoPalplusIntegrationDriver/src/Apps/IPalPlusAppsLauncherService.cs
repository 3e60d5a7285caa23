/*
 * Starts apps by name or from an argument object created through CreatePalAppArguments, and tracks
 * started apps by name so they can be looked up, checked or closed together. It also adds search
 * paths for finding apps, reports app availability and a compatibility check whose details come
 * back through the out string.
 */
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.DataTransfer;

namespace Telbezo.Palplus.Integration.Driver.Apps
{
    public interface IPalPlusAppsLauncherService
    {
        RemoteAddress RemoteAddress { get; }
        string AppsLocationFolder { get; }

        void AddLookupSearchPath(string pathToApps);
        bool CheckCompatibility(out string info);

        IPalApp Start(string appName);
        IPalApp Start(PalAppArguments arguments);

        T CreatePalAppArguments<T>() where T : PalAppArguments;
        IPalDataReceiver<T>   GetDataReceiver<T>(string appName);
        bool                  IsAppAvailable(string appName);
        IEnumerable<string>   GetStartedAppNames();
        bool                  IsStarted(string appName);
        IPalApp GetAppWithName(string appName);
        void  CloseAllStartedApps();
    }
}
