/*
 * Checks that the snap options view model maps each boolean property onto one flag of the
 * document's osnapMode. It also checks that every set raises PropertyChanged, and that with no
 * document every property reads false.
 */
using System.Collections.Generic;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace StudioCad.Tests
{
    /// <summary>
    /// The object snap options of the CAD view (part 145), switched on and off one snap type at a time.
    /// </summary>
    public class SnapOptionsTests
    {
        [Fact]
        public void EachSnapTypeSwitchesOnlyItsOwnBitAndReportsTheChange()
        {
            var document = new vdDocument { osnapMode = OsnapMode.END | OsnapMode.CEN };
            var options = new SnapOptions(document);
            var changed = new List<string>();
            options.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Starting from END|CEN, clearing CEN and setting NEA gives END|NEA, and END is left
            // untouched.
            options.SnapCenter = false;
            options.SnapNearest = true;

            Assert.Equal(OsnapMode.END | OsnapMode.NEA, document.osnapMode);
            Assert.True(options.SnapEnd);
            Assert.False(options.SnapMiddle);
            Assert.Equal(new[] { "SnapCenter", "SnapNearest" }, changed);
        }

        [Fact]
        public void WithoutADocumentNothingIsSnappedAndSettingChangesNothing()
        {
            var options = new SnapOptions(null);
            var changed = new List<string>();
            options.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // The event still fires with no document, although the getter reads false afterwards.
            options.SnapEnd = true;

            Assert.False(options.SnapEnd);
            Assert.Equal(new[] { "SnapEnd" }, changed);
        }
    }
}
