/*
 * Internal extension of the public session interface that adds one step for filling an Activity's
 * data from the session. Listing IDisposable again changes nothing, since IDirectExecutionSession
 * already extends it.
 */
using System;
using System.Diagnostics;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.PalPlusObjects.Spezialized;
using Telbezo.Palplus.Integration.Driver.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Objects;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    internal interface IDirectExecutionSessionInternal : global::Telbezo.Palplus.Integration.Driver.Direct.IDirectExecutionSession, IDisposable
    {
        void InitActivityData(Activity activity);
    }
}
