using Telbezo.Palplus.Resources;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void MessagesAndModelTextsAreFoundAndUnknownKeysGiveNull()
        {
            Assert.Equal("Message Export Completed 3", ModelTranslations.FormatMessage(MessagesKeys.MessageExportCompleted, 3));
            Assert.Null(ModelTranslations.FormatMessage("NoSuchMessageKey"));

            Assert.Equal("MO Categories Tools",
                ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories", "Tools", null));
            Assert.Null(ModelTranslations.ResolveText(CoreMachineObjectResources.ResourceManager, "MOCategories", "NoSuchCategory", null));
        }

        [Fact]
        public void ImagesIconAndStringTablesLoad()
        {
            Assert.NotNull(ControlsImages.ResourceManager.GetObject("CADToolLCMS"));
            Assert.NotNull(TerminalImages.InsertPlunger);
            Assert.NotNull(TerminalImages.RobotInformationCenter);
            Assert.NotNull(ControlsResources.ResourceManager.GetString("ToolConfiguration_SyringeListGaugeColumn"));
            Assert.Equal("Menu Item New Module {0}", TerminalResources.MenuItem_NewModule);
        }
    }
}
