// Stand-in for ChemStation's Agilent.ChemStation.Util.CpProxyLib: a proxy to a command processor's
// variables.
using System;
using Agilent.ChemStation.hpcoreApi;

namespace Agilent.ChemStation.Util.CpProxyLib
{
    public class CpProxy : IDisposable
    {
        private readonly HpCore mCore;

        internal CpProxy(HpCore core)
        {
            mCore = core;
        }

        public void SetVarNumber(string name, double value)
        {
            mCore.Variables[name] = value;
        }

        public double GetVarNumber(string name)
        {
            return mCore.Variables[name];
        }

        public void Dispose()
        {
        }
    }
}
