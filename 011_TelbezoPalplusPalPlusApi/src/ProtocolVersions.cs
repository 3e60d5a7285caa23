using System;

namespace Telbezo.Palplus.PalPlusApi
{
  public class ProtocolVersions
  {
    /// <summary>
    /// All four protocol versions share this single value, so they always match one another.
    /// </summary>
    private static readonly Version version = new Version(0,1,67);
    public static readonly Version RemotePalPlusMachineService_Version = version;
    public static readonly Version PalPlusMachineWebserviceStub_Version = version;
    public static readonly Version PalPlusEventingWebserviceStub_Version = version;
    public static readonly Version PalPlusSchedulerWebserviceStub_Version = version;
  }
}
