/*
 * Turns a chain of 2D shape records into a Revit CurveArray for derived solid factories.
 * Get2DElements follows each record's Parameter1 to the next sibling index until an index repeats.
 * GetOptimized2DDaten then folds segments shorter than 0.0005 into their neighbour.
 * Create2DGeometrie picks a starting point with GetLastPoint and resolves one named
 * IGeometryFactory per record from the Unity container. It passes that point by reference through
 * every call, so each factory sees the point left by the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Microsoft.Practices.Unity;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries
{
    /// <summary>
    /// Adds chain building to SolidFactory; subclasses still implement CreateSolid and call
    /// Create2DGeometrie from it.
    /// </summary>
    internal abstract class ComplexFactory : SolidFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly ILogWriter _logWriter;

        protected ComplexFactory(IUnityContainer unityContainer, ILogWriter logWriter)
        {
            _unityContainer = unityContainer;
            _logWriter = logWriter;
        }

        /// <summary>
        /// elementIndex is the Index of the chain's first record. A record whose factory throws is
        /// logged and skipped, and a null curve is dropped, so the result can hold fewer curves
        /// than there are records.
        /// </summary>
        protected CurveArray Create2DGeometrie(Document document, Gestaltdaten gestaltdaten, int elementIndex)
        {
            CurveArray curveArray = new CurveArray();
            Gestaltdaten[] gestalltDaten2D = Get2DElements(elementIndex, gestaltdaten);
            // Computed before the loop because lastPoint is passed by ref and each factory may
            // replace it for the next record.
            XYZ lastPoint = GetLastPoint(gestalltDaten2D);
            foreach (Gestaltdaten refGestaltdaten in gestalltDaten2D)
            {
                try
                {
                    Curve part = _unityContainer.Resolve<IGeometryFactory>(refGestaltdaten.Bausteinform).Create(document, refGestaltdaten, ref lastPoint);
                    if (part != null)
                        curveArray.Append(part);
                }
                catch (Exception ex)
                {
                    _logWriter.LogMessage("Die 2D Geometrie '{0}' (Index {1}) der Armatur '{2}' (Index {3}) konnte nicht erstellt werden! (Message: {4})",
                        refGestaltdaten.Bausteinform,
                        refGestaltdaten.Index,
                        refGestaltdaten.ParentRecord.Komponentenbezeichnung,
                        refGestaltdaten.ParentRecord.Index,
                        ex.Message);
                }
            }

            return curveArray;
        }

        /// <summary>
        /// Needs at least one record, and with only one it returns that record's start (Parameter2,
        /// Parameter3). Otherwise, if the first record's start meets either end of the second, that
        /// shared point is taken as used and the first record's end is returned; if not, its start
        /// is returned. Example: first (0,0)-(1,0) and second (0,0)-(0,1) give (1,0).
        /// </summary>
        private static XYZ GetLastPoint(Gestaltdaten[] gestalltDaten2D)
        {
            XYZ result = default;

            Gestaltdaten gestalt0 = gestalltDaten2D[0];
            XYZ start0 = new XYZ(GeometrieHelper.GetParameterInFeet(gestalt0.Parameter2), GeometrieHelper.GetParameterInFeet(gestalt0.Parameter3), 0);

            if (gestalltDaten2D.Length < 2)
                return start0;

            XYZ end0 = new XYZ(GeometrieHelper.GetParameterInFeet(gestalt0.Parameter4), GeometrieHelper.GetParameterInFeet(gestalt0.Parameter5), 0);

            Gestaltdaten gestalt1 = gestalltDaten2D[1];
            XYZ start1 = new XYZ(GeometrieHelper.GetParameterInFeet(gestalt1.Parameter2), GeometrieHelper.GetParameterInFeet(gestalt1.Parameter3), 0);
            XYZ end1 = new XYZ(GeometrieHelper.GetParameterInFeet(gestalt1.Parameter4), GeometrieHelper.GetParameterInFeet(gestalt1.Parameter5), 0);

            if (start0.IsAlmostEqualTo(start1) || start0.IsAlmostEqualTo(end1))
            {
                result = end0;
            }
            else
            {
                result = start0;
            }

            return result;
        }

        /// <summary>
        /// Each step looks up the one sibling with the current Index and the same Satzart; Single
        /// throws if there is none or more than one. It stores that sibling and reads the next
        /// index from its Parameter1. The loop stops when an index repeats, so 5 → 7 → 9 → 5 yields
        /// records 5, 7 and 9.
        /// </summary>
        private Gestaltdaten[] Get2DElements(int startIndex, Gestaltdaten reference)
        {
            Dictionary<int, Gestaltdaten> result = new Dictionary<int, Gestaltdaten>();

            int elementIndex = startIndex;
            while (!result.ContainsKey(elementIndex))
            {
                Gestaltdaten gestalt = reference.ParentRecord.SubRecords.OfType<Gestaltdaten>().Single(item => item.Index == elementIndex && item.Satzart == reference.Satzart);
                result.Add(elementIndex, gestalt);
                elementIndex = (int)GeometrieHelper.GetParameter(gestalt.Parameter1);
            }

            return GetOptimized2DDaten(result.Values.ToArray());
        }

        /// <summary>
        /// Each segment shorter than 0.0005 is merged into its successor, which is the next entry
        /// or, for the last entry, the first, and is then removed. i is decremented after a removal
        /// so the entry that slid into slot i is checked too. A lone short record is merged into
        /// itself and removed, leaving an empty array. Successor records are changed in place.
        /// </summary>
        private Gestaltdaten[] GetOptimized2DDaten(Gestaltdaten[] gestaltdaten)
        {
            List<Gestaltdaten> buffer = new List<Gestaltdaten>();
            buffer.AddRange(gestaltdaten);

            for (int i = 0; i < buffer.Count; i++)
            {
                Gestaltdaten gestalt = buffer.ElementAt(i);
                if (GetDistance(gestalt) < 0.0005)
                {
                    Gestaltdaten nachfolgerGestalt = i == buffer.Count - 1 ? buffer.ElementAt(0) : buffer.ElementAt(i + 1);
                    AddGestalt(nachfolgerGestalt, gestalt);
                    buffer.Remove(gestalt);
                    i--;
                }
            }

            return buffer.ToArray();
        }

        /// <summary>
        /// The successor always becomes STRE, and the first matching test moves its touching end to
        /// the predecessor's far end. Example in feet: predecessor (0,0)-(0.0004,0) and successor
        /// (0.0008,0)-(1,0). The successor start meets the predecessor end, so the successor
        /// becomes (0,0)-(1,0). Comparisons use feet, but the raw parameters are copied.
        /// </summary>
        private void AddGestalt(Gestaltdaten nachfolger, Gestaltdaten vorgänger)
        {
            double nachfolgerStartX = GeometrieHelper.GetParameterInFeet(nachfolger.Parameter2);
            double nachfolgerStartY = GeometrieHelper.GetParameterInFeet(nachfolger.Parameter3);
            double nachfolgerEndeX = GeometrieHelper.GetParameterInFeet(nachfolger.Parameter4);
            double nachfolgerEndeY = GeometrieHelper.GetParameterInFeet(nachfolger.Parameter5);
            XYZ nachfolgerStart = new XYZ(nachfolgerStartX, nachfolgerStartY, 0);
            XYZ nachfolgerEnde = new XYZ(nachfolgerEndeX, nachfolgerEndeY, 0);

            double vorgängerStartX = GeometrieHelper.GetParameterInFeet(vorgänger.Parameter2);
            double vorgängerStartY = GeometrieHelper.GetParameterInFeet(vorgänger.Parameter3);
            double vorgängerEndeX = GeometrieHelper.GetParameterInFeet(vorgänger.Parameter4);
            double vorgängerEndeY = GeometrieHelper.GetParameterInFeet(vorgänger.Parameter5);
            XYZ vorgängerStart = new XYZ(vorgängerStartX, vorgängerStartY, 0);
            XYZ vorgängerEnde = new XYZ(vorgängerEndeX, vorgängerEndeY, 0);

            nachfolger.Bausteinform = "STRE";
            if (nachfolgerStart.DistanceTo(vorgängerStart) < 0.0005)
            {
                nachfolger.Parameter2 = vorgänger.Parameter4;
                nachfolger.Parameter3 = vorgänger.Parameter5;
            }
            else if (nachfolgerStart.DistanceTo(vorgängerEnde) < 0.0005)
            {
                nachfolger.Parameter2 = vorgänger.Parameter2;
                nachfolger.Parameter3 = vorgänger.Parameter3;
            }
            else if (nachfolgerEnde.DistanceTo(vorgängerStart) < 0.0005)
            {
                nachfolger.Parameter4 = vorgänger.Parameter4;
                nachfolger.Parameter5 = vorgänger.Parameter5;
            }
            else if (nachfolgerEnde.DistanceTo(vorgängerEnde) < 0.0005)
            {
                nachfolger.Parameter4 = vorgänger.Parameter2;
                nachfolger.Parameter5 = vorgänger.Parameter3;
            }
        }

        /// <summary>
        /// KREI records measure twice Parameter2; all others measure from (Parameter2, Parameter3)
        /// to (Parameter4, Parameter5), in feet.
        /// </summary>
        private double GetDistance(Gestaltdaten gestalt)
        {
            if (gestalt.Bausteinform == "KREI")
            {
                return GeometrieHelper.GetParameterInFeet(gestalt.Parameter2) * 2;
            }

            double startX = GeometrieHelper.GetParameterInFeet(gestalt.Parameter2);
            double startY = GeometrieHelper.GetParameterInFeet(gestalt.Parameter3);
            double endeX = GeometrieHelper.GetParameterInFeet(gestalt.Parameter4);
            double endeY = GeometrieHelper.GetParameterInFeet(gestalt.Parameter5);
            XYZ anfangspunkt = new XYZ(startX, startY, 0);
            XYZ endpunkt = new XYZ(endeX, endeY, 0);
            return anfangspunkt.DistanceTo(endpunkt);
        }
    }
}
