namespace Telbezo.Palplus.SampleLibrary.Implementation
{
    using System;

    using Telbezo.Palplus.Scripting.ContextAnalysis;

    /// <summary>
    /// The identifiers known while a sample's script is parsed.
    /// </summary>
    public sealed class ParserEnvironment : IDisposable
    {
        public ParserEnvironment()
        {
            this.IdentificationTable = new IdentificationTable();
        }

        public IdentificationTable IdentificationTable { get; private set; }

        public void Dispose()
        {
            this.IdentificationTable = null;
        }
    }
}
