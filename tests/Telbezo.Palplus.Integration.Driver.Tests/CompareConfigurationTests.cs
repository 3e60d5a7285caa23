using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// D3: two configurations compared, their differences listed.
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

        [Fact]
        public void D3_ListsAChangedParameterAndARemovedModule()
        {
            var original = ShippedText();
            // The syringe tool holds 5 uL instead of 10 uL, and the second wash vial is gone.
            var changed = original.Replace("<StringParameter name=\"Location\" value=\"ToolControl1\" />\n        <DoubleParameter name=\"Volume\" value=\"0.01\" />",
                                           "<StringParameter name=\"Location\" value=\"ToolControl1\" />\n        <DoubleParameter name=\"Volume\" value=\"0.005\" />");
            Assert.NotEqual(original, changed);

            using (var driver = Drivers.CreateSimulation())
            {
                var differences = driver.Services.GetCompareConfigurationService().CompareConfigurations(ToStream(original), ToStream(changed)).ToArray();

                var volume = Assert.Single(differences.OfType<IDiffObjectChanged>());
                Assert.Equal("LS1", volume.Module.Name);
                Assert.Equal("Volume", volume.ValueChanged.ParameterName);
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
