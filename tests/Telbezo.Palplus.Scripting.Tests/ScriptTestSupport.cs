/*
 * Supplies the fixtures for the script tests. ScriptRun wires one error logger into a procedure
 * context over a system data provider, builds a script with no return value and parses it at
 * construction. Later calls such as Validate take the same context, so parse and validation errors
 * gather in one logger, which Errors filters down to error entries. The grammar is loaded once, in
 * the static constructor. OneTraySystem is the default system: it answers lookups only for its
 * single tray and returns null for everything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.Script;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.Tests
{
    /// <summary>
    /// The demo script, and a script parsed with its own error logger against a system that holds
    /// one tray, "Tray1", or against the given system.
    /// </summary>
    internal sealed class ScriptRun
    {
        /// <summary>
        /// The tests assert line numbers within Demo, so adding or removing lines here moves those
        /// expected positions.
        /// </summary>
        public const string Demo = @"program Demo()
  const
    MaxVolume: Volume = 10 mL
  var
    i, n: Integer
    v: Volume
    t: Time
    p: Vector
    tray: Tray
  procedure Aspirate(volume: Volume [1 uL .. 100 uL] = 5 uL, mode: String { ""fast"", ""slow"" } = ""fast""): Volume
  begin
    return volume * 2
  end
begin
  // three portions
  v = 0 mL
  t = 2 min
  n = 3
  p = (1 mm, 2 mm, 3 mm)
  tray = pal.Tray1
  for i = 1 to n step 1 do
    v = v + Aspirate(volume = 2.5 uL, mode = ""slow"")
  end
  if v > MaxVolume then
    v = MaxVolume
  else
    t = 1.5 s
    n = 2
  end
  do
    t = t + 30 s
  on DivideByZeroException do
    raise OverflowException with ""too slow""
  on exception do
    raise
  end
end";

        static ScriptRun()
        {
            // Runs once, before the first ScriptRun is created, so every parse finds the grammar
            // loaded.
            SyntaxAnalyzer.LoadGrammarAtStartup();
        }

        public ScriptRun(string text)
            : this(text, new OneTraySystem())
        {
        }

        public ScriptRun(string text, IStaticSystemDataProvider system)
        {
            // The context takes this logger, and tests read errors from this same instance after
            // both Parse and Validate.
            Logger = new ErrorLogger();
            Context = new ProcedureContext(system, Logger);
            Script = new PalScript(ScriptReturnValueType.None, new NestedSectionFactory()) { PlainTextScript = text };
            // Parsing happens here, once; Parsed keeps its result, and Root and Print work from
            // the tree the script holds.
            Parsed = Script.Parse(Context);
        }

        public ErrorLogger Logger { get; }

        public ProcedureContext Context { get; }

        public PalScript Script { get; }

        public bool Parsed { get; }

        /// <summary>
        /// The cast holds for texts that start with 'program'; tests read it only after a
        /// successful parse.
        /// </summary>
        public Program Root => (Program)Script.ParsedScript.SyntaxTree.Root;

        /// <summary>
        /// A new snapshot on each access, so errors logged by a later Validate show up on the next
        /// read.
        /// </summary>
        public IIssueLoggerEntry[] Errors => Logger.ToArray().Where(e => e.EntryType == IssueType.Error).ToArray();
    }

    internal sealed class NestedSectionFactory : INestedSectionFactory
    {
        /// <summary>
        /// Each call returns a new coordinator; the second overload hands the entering and leaving
        /// callbacks on to it.
        /// </summary>
        public INestedSection CreateNestedSection() => new NestedSectionsCoordinator();

        public INestedSection CreateNestedSection(Action onEnteringSection, Action onLeavingSection) => new NestedSectionsCoordinator(onEnteringSection, onLeavingSection);
    }

    /// <summary>
    /// A system with one machine object, the tray "Tray1".
    /// </summary>
    internal sealed class OneTraySystem : IStaticSystemDataProvider
    {
        /// <summary>
        /// The tray description carries the single interface name ITray and no parameters.
        /// </summary>
        private static readonly MachineObjectDescriptionData TrayDescription = new MachineObjectDescriptionData("TrayDescription", "Trays",
            Enumerable.Empty<IParameterDescription>(), new[] { "ITray" }, Enumerable.Empty<string>(), AccessLevels.All, VisibilityLevels.Public);

        /// <summary>
        /// Must come after TrayDescription, since static initializers run in textual order and this
        /// one uses it. The Guid is new in each process, so lookups compare against
        /// Tray.GetReference() and never a fixed id.
        /// </summary>
        private static readonly MachineObjectData Tray = new MachineObjectData(TrayDescription, Guid.NewGuid(), "Tray1",
            Enumerable.Empty<IParameter>(), Enumerable.Empty<MachineObjectReference>(), null);

        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions() => Enumerable.Empty<ICapabilityDescriptionData>();

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions() => new[] { TrayDescription };

        /// <summary>
        /// No capabilities or activities exist, so every such lookup yields null.
        /// </summary>
        public ICapabilityDescriptionData GetCapabilityDescription(string capabilityName) => null;

        public IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName) => descriptionName == TrayDescription.Name ? TrayDescription : null;

        public IActivityDescriptionData GetActivityDescription(string activityName) => null;

        public IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable) => null;

        public IMachineObjectData GetMachineObjectByName(string name) => name == Tray.Name ? Tray : null;

        /// <summary>
        /// Only a reference equal to the tray's own matches.
        /// </summary>
        public IMachineObjectData GetMachineObject(MachineObjectReference machineObjectReference) => machineObjectReference.Equals(Tray.GetReference()) ? Tray : null;
    }
}
