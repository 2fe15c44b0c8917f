/*
 * Copies a set of figures, given by handle strings, in a VectorDraw document and records which new
 * handle each original received. Execute looks up the figures, tags each one with its own handle
 * in an XProperties entry, collects them in a selection and runs the library copy command from a
 * base point that is either supplied or picked by the user. It then reads the tags back from the
 * newest entities in the active layout to build CopiedHandles, which maps each old handle to its
 * new one. The tags are removed from the originals in a finally block.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.UserActions
{
    public class CopyHandleAndInsertUserAction
    {
        /// <summary>
        /// Base point in world coordinates; when null, Execute asks the user for one, and
        /// afterwards this holds the point actually used.
        /// </summary>
        public Point3d? BasePoint { get; set; }

        private readonly vdDocument _vdDocument;
        private readonly CadDocument _cadDocument;

        private readonly List<string> _handlesToCopy;
        /// <summary>
        /// Marker entry written on the originals and read back from the copies, which is how each
        /// copy is matched to its source.
        /// </summary>
        private const string XdataName = "$DEND_HANDLE";

        public CopyHandleAndInsertUserAction(VectorDrawDocument vectorDrawDocument, IEnumerable<string> handles)
        {
            _cadDocument = vectorDrawDocument;
            _vdDocument = vectorDrawDocument.vdDocument;
            _handlesToCopy = handles.ToList();
        }

        private List<vdFigure> VdFiguresToCopy { get; set; }

        private vdSelection VdSelection { get; set; }
        public Dictionary<string, string> CopiedHandles { get; set; }

        private vdFigure GetvdFigureFromHandle(string handle)
        {
            // Yields null when the handle is not found or the object is not a figure.
            return _vdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
        }

        private void AddHandleInfoAsXData()
        {
            foreach (var f in VdFiguresToCopy)
            {
                f.XProperties[XdataName] = f.Handle.ToStringValue();
            }
        }

        private void RemoveHandleInfoFromXData()
        {
            foreach (var f in VdFiguresToCopy)
            {
                if (f.XProperties[XdataName] != null)
                {
                    f.XProperties.RemoveItem(f.XProperties.FindName(XdataName));
                }
            }
        }

        private void CreatevdFiguresFromvdHandles()
        {
            VdFiguresToCopy = new List<vdFigure>();
            foreach (var h in _handlesToCopy)
            {
                VdFiguresToCopy.Add(GetvdFigureFromHandle(h));
            }
        }

        private void CreatevdSelectionFromvdFigures()
        {
            VdSelection = new vdSelection();
            VdSelection.SetUnRegisterDocument(_vdDocument);
            foreach (var f in VdFiguresToCopy)
            {
                VdSelection.Add(f);
            }
        }

        private void CreateCopiedHandlesDictionary()
        {
            CopiedHandles = new Dictionary<string, string>();
            var vdFigureCount = VdFiguresToCopy.Count;
            var allVdFigureCount = _vdDocument.ActionLayout.Entities.Count;

            // Scans only the last vdFigureCount entities, on the basis that the copy appended one
            // entity per original at the end; e.g. 10 entities plus 3 copies gives 13, so indices
            // 12, 11 and 10 are read.
            for (int i = 0; i < vdFigureCount; i++)
            {
                var f = _vdDocument.ActionLayout.Entities[allVdFigureCount - i - 1];
                var xdata = f.XProperties[XdataName];
                if (xdata != null)
                {
                    var oldHandle = xdata.ToString();
                    var newHandle = f.Handle.ToStringValue();
                    // Add throws if the same old handle occurs twice, e.g. when the input handles
                    // contained duplicates.
                    CopiedHandles.Add(oldHandle, newHandle);
                    // The marker is stripped from the copy as well, so no copied figure keeps it.
                    f.XProperties.RemoveItem(f.XProperties.FindName(XdataName));
                }
            }
        }

        public Point3d Execute()
        {
            CreatevdFiguresFromvdHandles();
            AddHandleInfoAsXData();
            gPoint basePoint;
            try
            {
                CreatevdSelectionFromvdFigures();

                if (BasePoint == null)
                {
                    _cadDocument.Prompt("Basispunkt wählen");
                    // A null result, such as a cancelled pick, leads to the exception below.
                    basePoint = _vdDocument.ActionUtility.getUserPoint() as gPoint;
                    _vdDocument.Prompt(null);
                    if (basePoint == null)
                    {
                        throw new InvalidUserOperationException("Es wurde kein Basispunkt ausgewählt", false);
                    }
                }
                else
                {
                    // A supplied point is converted from world to user coordinates because CmdCopy
                    // is called with the "USER" system.
                    basePoint = BasePoint.Value.AsVdrawPoint().FromWorldToUserCoordinate(_vdDocument);
                }

                if (!_vdDocument.CommandAction.CmdCopy(VdSelection, basePoint, "USER"))
                {
                    throw new InvalidUserOperationException("Die selektierten Objekte konnten nicht kopiert werden.", false);
                }

                CreateCopiedHandlesDictionary();
            }
            finally
            {
                RemoveHandleInfoFromXData();
            }

            // Stored back in world coordinates, so a later Execute reuses this point without
            // prompting.
            BasePoint = basePoint.FromUserToWorldCoordinate(_vdDocument).AsTeighaPoint();
            return BasePoint.Value;
        }
    }
}
