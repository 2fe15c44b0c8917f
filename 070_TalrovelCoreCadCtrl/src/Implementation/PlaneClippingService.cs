/*
 * Clips the active layout to the band between a chosen floor plane and the next higher one, using
 * two named section clips. ClipPlane first disables every section; then, for a plane with an
 * elevation, it places sections at that plane and at the next plane up and redraws. Sections are
 * reused by name, so repeated calls move the same two clips.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Core.CadCtrl.Implementation
{
    class PlaneClippingService
    {
        private vdDocument _document;

        public void ClipPlane(vdDocument document, IEnumerable<PlaneInfo> availablePlanes, PlaneInfo planeToClip)
        {
            if (document == null)
                return;

            this._document = document;

            DisableAllSections();

            // Because all sections were disabled above, a null plane or one without an elevation
            // shows the whole model.
            if (null == planeToClip || !planeToClip.Elevation.HasValue)
            {
                // Redraw without applying sections:
                document.Redraw(true);
                return;
            }

            // Sort all available planes - ascending:
            var planeInfosSorted = availablePlanes.Where(f => f.Elevation.HasValue).OrderBy(f => f.Elevation).ToList();

            // Get next plane in the list, if any:
            var indexOfTopmostPlane = planeInfosSorted.Count - 1;
            // IndexOf compares by reference, since PlaneInfo does not override Equals, so
            // planeToClip must be an instance from availablePlanes. Example: elevations 0, 3 and 6
            // with 3 selected give index 1 and next plane 6; selecting 6 gives no next plane.
            var indexOfCurrent = planeInfosSorted.IndexOf(planeToClip);
            var nextPlaneInfo = indexOfCurrent >= indexOfTopmostPlane ? null : planeInfosSorted[indexOfCurrent + 1];

            ClipView(planeToClip, nextPlaneInfo);
            document.Redraw(true);
        }

        private void ClipView(PlaneInfo planeToClip, PlaneInfo nextPlaneInfo)
        {
            var directionTop = new Vector(0, 0, 1);
            var directionBottom = new Vector(0, 0, -1);

            // Plane: 1 mm cut off - avoid flickering on floor/ceiling level
            var originPointTop = new gPoint(0, 0, (double)planeToClip.Elevation - 0.001);
            // Example: elevation 3.0 puts topdir at z 2.999, facing up.
            SetOrCreateSection("topdir", originPointTop, directionTop);

            // Bottom:
            if (nextPlaneInfo != null)
            {
                // Set only when a higher plane exists; for the topmost plane bottomdir stays
                // disabled, so nothing above is cut.
                var originPointBottom = new gPoint(0, 0, (double)nextPlaneInfo.Elevation);
                SetOrCreateSection("bottomdir", originPointBottom, directionBottom);
            }
        }

        private void SetOrCreateSection(string name, gPoint originPoint, Vector direction)
        {
            var section = _document.ActiveLayOut.Sections.FindName(name);
            if (section == null)
            {
                section = new vdSectionClip(name, originPoint, direction);
                _document.ActiveLayOut.Sections.AddItem(section);
            }
            else
            {
                section.OriginPoint = originPoint;
                section.Direction = direction;
            }

            section.Enable = true;
        }

        private void DisableAllSections()
        {
            foreach (var section in _document.ActiveLayOut.Sections)
            {
                // Every section in the layout must be a vdSectionClip, including ones this class
                // did not create.
                var sectionTyped = (vdSectionClip)section;
                sectionTyped.Enable = false;
            }
        }
    }
}
