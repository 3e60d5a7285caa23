/*
 * Minimal contract for anything that exposes a client id Guid.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal interface IClientContext
    {
        Guid ClientId { get; }
    }
}
