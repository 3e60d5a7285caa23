/*
 * Exercises the typed object model on the simulated machine loaded with the shipped configuration:
 * machine objects and activities converted to model classes, activities built by ActivityFactory
 * and run through ActivityExecutorHelper, and the calculators of DurationCalculatorRegistry with
 * their XML store of learned durations. The duration tests build their own AspirateSyringe
 * description, so they need no machine. Mismatches differ by kind: a machine object of another
 * type gives null, while a mismatched or unconfigured activity throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Offline;
using Telbezo.Palplus.PalPlusObjects.Activities;
using Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Xunit;

namespace Telbezo.Palplus.PalPlusObjects.Tests
{
    public class MachineObjectsAndActivitiesTests
    {
        /// <summary>
        /// The simulated machine loaded with the configuration that ships with the API.
        /// </summary>
        private static IServiceFactory SimulatedMachine()
        {
            // A new factory per call keeps tests from sharing machine state; stream and provider
            // are disposed once the configuration is read.
            var factory = PalPlusMachineServiceFactory.CreateSimulatedOffline();
            using (var stream = typeof(PalPlusMachineServiceFactory).Assembly.GetManifestResourceStream("Telbezo.Palplus.PalPlusApi.Configuration.moduleConfig.xml"))
            using (var provider = new StreamPalPlusDataProvider(stream))
            {
                factory.GetService<IMachineOfflineService>().ReadConfiguration(provider);
            }

            return factory;
        }

        [Fact]
        public void TypedMachineObjectsGiveTheirParameters()
        {
            var data = SimulatedMachine().GetService<IMachineDataService>();

            // The generic ToModelObject gives the object typed as Rack; RackType holds a reference
            // whose ObjectName is compared.
            var tray = data.GetMachineObjectByName("Tray1").Single().ToModelObject<Rack>();
            Assert.Equal(54, tray.PositionCount.Value);
            Assert.Equal("Rack54Type", tray.RackType.Value.ObjectName);

            // The non-generic ToModelObject is cast to the concrete tool class; Location is
            // reached through IMountable.
            var tool = (ToolLiquidD7_65)data.GetMachineObjectByName("LS1").Single().ToModelObject();
            Assert.Equal("ToolControl1", ((IMountable)tool).Location.Value);
            // The volume is compared in µL to nine decimal places, so a value held in another
            // volume unit still passes.
            Assert.Equal(10.0, tool.Volume.QuantityValue.ConvertTo("µL").ValueUnit, 9);
        }

        [Fact]
        public void ActivityFromTheFactoryRunsOnTheSimulatedMachine()
        {
            var helper = new ActivityExecutorHelper(SimulatedMachine());

            var readBarcode = helper.Create<ReadBarcode>();
            // ExecuteActivity takes the head and a session name, so no session is opened by hand
            // here.
            var result = helper.ExecuteActivity(readBarcode, RobotResources.LeftHead, "ActivityTest");

            Assert.False(result.HasFailed);
            // Only the prefix of the simulated barcode is fixed.
            Assert.StartsWith("TELBEZO_", result.GetValue<string>("ReturnValue"));
        }

        [Fact]
        public void DurationOfAnActivityIsComputedFromItsParameters()
        {
            var activity = AspirateSyringeActivity(4.0);

            // 10 uL at 4 uL/s plus a 1 s pull-up delay: 2.5 s + 1 s, rounded up to 4 s.
            Assert.Equal(4, DurationCalculatorRegistry.Instances["AspirateSyringe"].CalculateDuration(activity, 0));
        }

        [Fact]
        public void DurationIsZeroWhenAParameterIsUnsetOrTheFlowRateIsZero()
        {
            // Both calls must give 0; an unset FlowRate keeps its default of 0, so both reach the
            // same zero rate.
            var calculator = DurationCalculatorRegistry.Instances["AspirateSyringe"];

            Assert.Equal(0, calculator.CalculateDuration(AspirateSyringeActivity(null), 0));
            Assert.Equal(0, calculator.CalculateDuration(AspirateSyringeActivity(0.0), 0));
        }

        [Fact]
        public void LearnedDurationForAParameterBasedCalculatorIsRefused()
        {
            var document = new XmlDocument();
            // The writer's content reaches the document only when it is disposed, so OuterXml is
            // read after the using block.
            using (var writer = document.CreateNavigator().AppendChild())
            {
                DurationCalculatorRegistry.SaveToXml(writer);
            }

            var xml = document.OuterXml;
            // MoveToObject is an entry the registry writes; renaming it to AspirateSyringe makes
            // the XML give a learned duration to a calculator that works from parameters, which
            // LoadFromXml refuses.
            Assert.Contains("MoveToObject", xml);
            using (var reader = XmlReader.Create(new StringReader(xml.Replace("MoveToObject", "AspirateSyringe"))))
            {
                Assert.Throws<PalInvalidOperationException>(() => DurationCalculatorRegistry.LoadFromXml(reader));
            }
        }

        [Fact]
        public void LearnedDurationsAreReadBackFromWithinALargerDocument()
        {
            var document = new XmlDocument();
            using (var writer = document.CreateNavigator().AppendChild())
            {
                writer.WriteStartElement("settings");
                DurationCalculatorRegistry.SaveToXml(writer);
                writer.WriteElementString("after", "kept");
                writer.WriteEndElement();
            }

            using (var reader = XmlReader.Create(new StringReader(document.OuterXml)))
            {
                // ReadStartElement leaves the reader on the first child of settings, where
                // LoadFromXml starts.
                reader.ReadStartElement("settings");
                DurationCalculatorRegistry.LoadFromXml(reader);

                // The content after the durations is still there to be read.
                Assert.Equal("kept", reader.ReadElementString("after"));
            }
        }

        [Fact]
        public void ActivityUnknownToTheMachineOrOfAnotherKindIsRefused()
        {
            var data = SimulatedMachine().GetService<IMachineDataService>();

            // Wait is not among the shipped machine's activities, so the factory cannot build it.
            Assert.Throws<PalInvalidResourceException>(() => ActivityFactory.Create<Wait>(data));

            var readBarcode = ActivityFactory.Create<ReadBarcode>(data);
            // Converting a ReadBarcode activity to Wait throws, unlike machine objects, where a
            // type mismatch gives null.
            Assert.Throws<PalInvalidResourceException>(() => readBarcode.ToModelObject<Wait>());
        }

        [Fact]
        public void MachineObjectOfAnotherTypeGivesNull()
        {
            var data = SimulatedMachine().GetService<IMachineDataService>();

            // LS1 is a tool, so asking for a Rack gives null rather than an exception.
            Assert.Null(data.GetMachineObjectByName("LS1").Single().ToModelObject<Rack>());
        }

        /// <summary>
        /// An AspirateSyringe activity of 10 uL with a 1 s pull-up delay and the given flow rate in uL/s (null leaves it unset).
        /// </summary>
        private static ActivityData AspirateSyringeActivity(double? flowRate)
        {
            // Built in code so the duration tests need no machine; Volume, FlowRate and
            // PullupDelay are the parameters the calculator reads.
            var description = new ActivityDescriptionData(
                "AspirateSyringe",
                string.Empty,
                new IParameterDescription[]
                {
                    new ParameterFactory<double> { Unit = UnitPool.GetUnit("µL"), MinValue = 0, MaxValue = 1, DefaultValue = 0 }.Create("Volume"),
                    new ParameterFactory<double> { Unit = UnitPool.GetUnit("µL/s"), MinValue = 0, MaxValue = 1, DefaultValue = 0 }.Create("FlowRate"),
                    new ParameterFactory<double> { Unit = UnitPool.GetUnit("s"), MinValue = 0, MaxValue = 100, DefaultValue = 0 }.Create("PullupDelay")
                },
                null,
                null,
                VisibilityLevels.Public,
                true);
            var activity = new ActivityData(description);
            activity.SetQuantity("Volume", new Quantity(10, "µL"));
            activity.SetQuantity("PullupDelay", new Quantity(1, "s"));
            // Without a value FlowRate stays at its default of 0.
            if (flowRate.HasValue)
            {
                activity.SetQuantity("FlowRate", new Quantity(flowRate.Value, "µL/s"));
            }

            return activity;
        }
    }
}
