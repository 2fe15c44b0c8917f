/*
 * Loads a main menu from XML with one collection of two placeholder entries, then clones it. It
 * checks the copy's parent link and each entry's help topic postfixes, both as properties and when
 * written back to XML.
 */
using System.Linq;
using System.Xml.Linq;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Xunit;

namespace Dialogs.Tests
{
    // A ToolbarSet itself needs WPF's key gestures (its shortcuts), which Mono lacks: its main menu is
    // tested here as CreateDitaMapsCommand walks it.
    public class ToolBarSetTests
    {
        [Fact]
        public void MainMenuKeepsTheHelpTopicPostfixesOfItsEntriesThroughCopyAndWriting()
        {
            var menu = new TalrovelMenu();
            menu.LoadFromXElement(XElement.Parse(
                "<TalrovelMenu displayname=\"Menü\" visible=\"true\"><ToolbarItemCollection displayname=\"Datei\" visible=\"true\">" +
                "<ToolBarPlaceHolder id=\"Drucken\" ditapostfixes=\"Vorschau;Export\" /><ToolBarPlaceHolder id=\"Neu\" />" +
                "</ToolbarItemCollection></TalrovelMenu>"));

            var copy = (TalrovelMenu)menu.Clone();

            var datei = (ToolbarItemCollection)copy.Items.Single();
            // The cloned collection points at the copy as its parent, not at the original menu.
            Assert.Same(copy, datei.ParentCollection);
            Assert.Equal(new[] { "Vorschau;Export", null }, datei.Items.Select(i => i.DitaPostfixes));
            Assert.Equal("Vorschau;Export", (string)datei.Items[0].ToXElement().Attribute("ditapostfixes"));
            // An entry without postfixes writes no ditapostfixes attribute at all.
            Assert.Null(datei.Items[1].ToXElement().Attribute("ditapostfixes"));
        }
    }
}
