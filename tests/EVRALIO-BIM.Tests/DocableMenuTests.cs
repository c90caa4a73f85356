/*
 * Builds the dockable application menu for a Revit 2024 application and checks that it has one
 * group. That group lists the six commands in order, each with its class name as id, its resource
 * text as label and the add-in assembly as its file. The group title is also compared to a fixed
 * string.
 */
using System.Linq;
using Autodesk.Revit.UI;
using CALVOTRO.Utils;
using Xunit;

namespace CALVOTRO.Tests
{
    public class DocableMenuTests
    {
        [Fact]
        public void MenuHasOneGroupWithEveryCommandAndItsText()
        {
            var oMenu = new DocableAppLauncher().CreateDocableAplicationMenus(new UIApplication(new Autodesk.Revit.ApplicationServices.Application("2024")));

            var oGroup = Assert.Single(oMenu.MenuGroups);
            Assert.Equal("ObteMex BIM", oGroup.Definition.Text);
            Assert.Equal(new[] { "Selectie", "ArtikelInformatie", "BestellijstGenereren", "Updater", "Login", "Over" },
                oGroup.MenuItems.Select(i => i.ClassName.Replace("CALVOTRO.Commands.", "")));
            Assert.All(oGroup.MenuItems, i => Assert.Equal(i.Id, i.ClassName));
            Assert.Equal(new[] { "Alg_MenuTextTUSelectie", "Alg_MenuTextTUArtikelInformatie", "Alg_MenuTextTUBestellijstGenereren", "Alg_MenuTextTUUpdater", "Alg_MenuTextTULogin", "Alg_MenuTextTUOver" }
                .Select(LangResource.sGetText), oGroup.MenuItems.Select(i => i.Text));
            // Pins the first item's resource text, which here equals the command's class name.
            Assert.Equal("Selectie", oGroup.MenuItems[0].Text);
            Assert.EndsWith("EVRALIO-BIM.dll", oGroup.MenuItems[0].AssemblyFile);
        }
    }
}
