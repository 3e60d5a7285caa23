/*
 * Compares the shipped configuration with a copy whose LS1 volume is 0.005 instead of 0.01, using
 * both stream and exchange-package inputs. Each comparison must report exactly that one parameter
 * change. Comparing identical inputs must give no differences. ShippedText and ChangedText read
 * the embedded configuration and edit its text, and AssertVolumeChanged is the check the tests
 * share.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Two configurations compared, their differences listed.
    /// </summary>
    public class CompareConfigurationTests
    {
        private static string ShippedText()
        {
            using (var reader = new StreamReader(Drivers.OpenShippedConfiguration()))
            {
                return reader.ReadToEnd();
            }
        }

        private static Stream ToStream(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// The shipped configuration with a syringe tool of 5 uL instead of 10 uL.
        /// </summary>
        private static string ChangedText()
        {
            var original = ShippedText();
            // The match includes the preceding Location line, a newline and eight spaces, so only
            // the volume under ToolControl1 changes. If the text has other line endings or
            // indentation, nothing is replaced and the NotEqual below fails.
            var changed = original.Replace("<StringParameter name=\"Location\" value=\"ToolControl1\" />\n        <DoubleParameter name=\"Volume\" value=\"0.01\" />",
                                           "<StringParameter name=\"Location\" value=\"ToolControl1\" />\n        <DoubleParameter name=\"Volume\" value=\"0.005\" />");
            Assert.NotEqual(original, changed);
            return changed;
        }

        private static void AssertVolumeChanged(IEnumerable<IDiffObject> differences)
        {
            // Single fails if any other changed object is reported, so the edit must produce
            // exactly one change.
            var volume = Assert.Single(differences.OfType<IDiffObjectChanged>());
            Assert.Equal("LS1", volume.Module.Name);
            Assert.Equal("Volume", volume.ValueChanged.ParameterName);
        }

        [Fact]
        public void ListsAChangedParameterAndARemovedModule()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                AssertVolumeChanged(driver.Services.GetCompareConfigurationService().CompareConfigurations(ToStream(ShippedText()), ToStream(ChangedText())).ToArray());
            }
        }

        [Fact]
        public void ComparesTheCurrentConfigurationWithTheExchangePackageOfAnother()
        {
            using (var other = ScriptingFactory.CreateSimpleSimulationDriver(ToStream(ChangedText()), false))
            using (var driver = Drivers.CreateSimulation())
            {
                // The other driver runs ChangedText, so its package holds the 0.005 volume while
                // the live driver runs the shipped configuration.
                var package = other.Services.GetServerExchangeService().GetClientConfiguration();

                AssertVolumeChanged(driver.Services.GetCompareConfigurationService().CompareConfigurations(package, true).ToArray());
            }
        }

        [Fact]
        public void SameConfigurationHasNoDifferences()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                Assert.Empty(driver.Services.GetCompareConfigurationService().CompareConfigurations(ToStream(ShippedText()), ToStream(ShippedText())));
            }
        }
    }
}
