/*
 * Checks the toolbar layout model. A nested ToolbarItemCollection is read from XML, keeps parent
 * links and joined display names, and writes back out to XML that reads in again to the same
 * result. Setting the large-button flag on a sub-collection survives a save and load without
 * reaching the top collection. Clone gives a deep copy whose sub-collections point at the copy.
 */
using System.Linq;
using System.Xml.Linq;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Xunit;

namespace WpfControls.Tests
{
    public class ToolBarLayoutTests
    {
        /// <summary>
        /// A top collection with a placeholder, a separator and a hidden, collapsed sub-collection
        /// that has perspectives and its own placeholder; the order ids start again inside the
        /// sub-collection.
        /// </summary>
        private const string Layout =
            "<ToolbarItemCollection id=\"file\" orderid=\"0\" displayname=\"Datei\" visible=\"true\">" +
            "<ToolBarPlaceHolder id=\"cmd.open\" orderid=\"1\" />" +
            "<ToolBarSeparator orderid=\"2\" />" +
            "<ToolbarItemCollection orderid=\"3\" displayname=\"Export\" visible=\"false\" expanded=\"false\" perspectives=\"plan;schema\">" +
            "<ToolBarPlaceHolder id=\"cmd.pdf\" orderid=\"1\" />" +
            "</ToolbarItemCollection>" +
            "</ToolbarItemCollection>";

        [Fact]
        public void LayoutIsReadIntoNestedCollectionsAndWrittenBackUnchanged()
        {
            var menu = new ToolbarItemCollection();
            menu.LoadFromXElement(XElement.Parse(Layout));

            // Enumerating the collection yields its direct items in the order of the layout.
            Assert.Equal(new[] { typeof(ToolBarPlaceHolder), typeof(ToolBarSeparator), typeof(ToolbarItemCollection) }, menu.Select(i => i.GetType()));
            var export = (ToolbarItemCollection)menu.Items[2];
            Assert.Same(menu, export.ParentCollection);
            // The full name joins the parent's and the sub-collection's display names with " | ".
            Assert.Equal("Datei | Export", export.FullName);
            Assert.False(export.IsVisible);
            Assert.False(export.IsExpanded);
            Assert.Equal("plan;schema", export.Perspectives);
            // The index is the position among direct items, 0 for cmd.open even though its order
            // id is 1.
            Assert.Equal(0, menu.IndexOfToolBarControl("cmd.open"));
            // A placeholder inside a sub-collection is not found from the top collection, giving
            // -1.
            Assert.Equal(-1, menu.IndexOfToolBarControl("cmd.pdf"));
            // MenuList holds the collection itself and its sub-collection, not the placeholders or
            // the separator.
            Assert.Equal(new[] { "Datei", "Export" }, menu.MenuList.Select(m => m.DisplayName));

            var written = menu.ToXElement();
            var reread = new ToolbarItemCollection();
            reread.LoadFromXElement(written);
            // The comparison is between two written forms, not with the source string, so
            // attributes written differently from the input don't matter.
            Assert.True(XNode.DeepEquals(written, reread.ToXElement()));
        }

        [Fact]
        public void LargeButtonsStayOnWhenALayoutIsSavedAndLoaded()
        {
            var menu = new ToolbarItemCollection();
            menu.LoadFromXElement(XElement.Parse(Layout));
            ((ToolbarItemCollection)menu.Items[2]).UseLargeButtons = true;

            var reread = new ToolbarItemCollection();
            reread.LoadFromXElement(menu.ToXElement());

            // The flag set on the sub-collection is written and read back.
            Assert.True(((ToolbarItemCollection)reread.Items[2]).UseLargeButtons);
            // The top collection keeps its own flag, false.
            Assert.False(reread.UseLargeButtons);
        }
    

        [Fact]
        public void CopyOfALayoutIsDeepAndItsSubMenusPointAtTheCopy()
        {
            var menu = new ToolbarItemCollection();
            menu.LoadFromXElement(XElement.Parse(Layout));

            // Clone copies the nested items too, so the sub-collection below is a new object.
            var copy = (ToolbarItemCollection)menu.Clone();
            var exportCopy = (ToolbarItemCollection)copy.Items[2];
            exportCopy.DisplayName = "Ausgabe";

            Assert.NotSame(menu.Items[2], exportCopy);
            // The copied sub-collection's parent is the copy, not the original.
            Assert.Same(copy, exportCopy.ParentCollection);
            Assert.Equal("Datei | Ausgabe", exportCopy.FullName);
            // Renaming the copy leaves the original's full name unchanged.
            Assert.Equal("Datei | Export", ((ToolbarItemCollection)menu.Items[2]).FullName);
            // The copy keeps the sub-collection's placeholder id.
            Assert.Equal("cmd.pdf", exportCopy.Items[0].ID);
        }
    }
}
