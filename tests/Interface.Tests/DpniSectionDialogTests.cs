using System;
using System.IO;
using System.Linq;
using Talrovel.Interface;
using Talrovel.Interface.DPNI;
using Talrovel.Interface.Global;
using Talrovel.Interface.ProjectServices;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The section dialog of the DPNI module (156): a section the calculation host shows marks the
    /// project modified and has the CAD side select the section's symbols (added to the selection
    /// with multi-select); a section the host refuses changes nothing.
    /// </summary>
    public class DpniSectionDialogTests
    {
        [Fact]
        public void AShownSectionIsSelectedAndARefusedOneChangesNothing()
        {
            var project = new Project(IntPtr.Zero, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "labels.prj"), "de", "Talrovel", null);
            var heating = new DPNIBase(new TalrovelBase { ActiveProject = project }, 1, "HZ", "Stahlrohr;Kupferrohr", new DpniLabelTests.OneSectionHost());
            int selects = 0;
            project.SelectObjects += modulID => selects += modulID;
            project._selectedObjects.Add(new TalrovelSelectedObject(SelectionType.Object, "X", 0, 0, 0));

            Assert.False(heating.SectionDialog.Show(8));
            Assert.False(project.Modified);
            Assert.Equal(0, selects);

            Assert.True(heating.SectionDialog.Show(7, true));
            Assert.True(project.Modified);
            Assert.Equal(new[] { "X", "S1", "S2", "S3" }, project._selectedObjects.Select(o => o.ID));
            Assert.True(heating.SectionDialog.Show(7));
            Assert.Equal(new[] { "S1", "S2", "S3" }, project._selectedObjects.Select(o => o.ID));
            Assert.Equal(2, selects);
        }
    }
}
