/*
 * Maps a component type to its concrete entity class and hatch settings. It then builds and
 * initialises the matching graphic, either from points the user picked or from an existing DHCI
 * component, and returns the handle of the new CAD object. Floors, slabs, ceilings and the outline
 * come from one table and become HorizontalesBauteilGraphic. Roof and dormer types come from a
 * second table and become DachGraphic, and the roof window has a single fixed entry. Both methods
 * check the tables in the same order, so a type is handled by the first table that contains it.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using static Talrovel.Core.CadApi.TeighaExtensions.PolyLineCurveExtensions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using static Talrovel.Studio.Heizlast.ExtensionMethods.EtagenEntityExtensions;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Interface.DHCI;
using System;
using System.Collections.Generic;
using Teigha.Geometry;

using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    /// <summary>
    /// Pairs the entity class to create with the hatch pattern name and scale that are passed to
    /// the graphic's Init. Values live only in the static tables below.
    /// </summary>
    internal struct HorizontalesBauteilSettings
    {
        /// <summary>
        /// Created through Activator.CreateInstance, so the class needs a public parameterless
        /// constructor. It must also derive from the base the creating branch casts to, otherwise
        /// the as-cast yields null.
        /// </summary>
        internal Type Type { get; set; }

        internal double HatchScale { get; set; }

        internal string HatchPattern { get; set; }
    }

    /// <summary>
    /// Hilfsklasse zum anlegen eines horizontalen Bauteiles aufgrund der unterscheidung zwischen Dach und Decke.
    /// </summary>
    public static class HorizontalesBauteilGraphicFactory
    {
        #region private felder

        /// <summary>
        /// Types built as HorizontalesBauteilGraphic. Floor-like types share ANSI31 at 0.25 and
        /// ceiling types share CROSS at 0.10, while UM carries the pattern "None" with scale 0.
        /// </summary>
        private static readonly Dictionary<BauteilTyp, HorizontalesBauteilSettings> _HorizontaleBauteilKlassen = new Dictionary<BauteilTyp, HorizontalesBauteilSettings>
                                              {
                                                  { BauteilTyp.FB, new HorizontalesBauteilSettings{ Type = typeof(BodenEntity), HatchPattern = "ANSI31", HatchScale = 0.25 } },
                                                  { BauteilTyp.BA, new HorizontalesBauteilSettings{ Type = typeof(BodenplatteEntity), HatchPattern = "ANSI31", HatchScale = 0.25 } },
                                                  { BauteilTyp.BD, new HorizontalesBauteilSettings{ Type = typeof(VirtuellerBodenEntity), HatchPattern = "ANSI31", HatchScale = 0.25 } },
                                                  { BauteilTyp.AB, new HorizontalesBauteilSettings{ Type = typeof(AbzugsflaecheEntity), HatchPattern = "ANSI31", HatchScale = 0.25 } },

                                                  { BauteilTyp.DE, new HorizontalesBauteilSettings{ Type = typeof(DeckeEntity), HatchPattern = "CROSS", HatchScale = 0.10 } },
                                                  { BauteilTyp.DD, new HorizontalesBauteilSettings{ Type = typeof(VirtuelleDeckeEntity), HatchPattern = "CROSS", HatchScale = 0.10 } },
                                                  
                                                  { BauteilTyp.UM, new HorizontalesBauteilSettings{ Type = typeof(UmrissEntity), HatchPattern = "None", HatchScale = 0 } },
                                              };

        /// <summary>
        /// Roof and dormer types built as DachGraphic. The PR variants keep the HEX pattern but use
        /// scale 0.25 instead of 0.15.
        /// </summary>
        private static readonly Dictionary<BauteilTyp, HorizontalesBauteilSettings> _DachBauteilKlassen = new Dictionary<BauteilTyp, HorizontalesBauteilSettings>
                                              {
                                                  { BauteilTyp.DA, new HorizontalesBauteilSettings{ Type = typeof(DachEntity), HatchPattern = "HEX", HatchScale = 0.15 } },
                                                  { BauteilTyp.GA, new HorizontalesBauteilSettings{ Type = typeof(GaubeEntity), HatchPattern = "HEX", HatchScale = 0.15 } },
                                             
                                                  { BauteilTyp.PRDA, new HorizontalesBauteilSettings{ Type = typeof(PrimaerDachEntity), HatchPattern = "HEX", HatchScale = 0.25 } },
                                                  { BauteilTyp.PRGA, new HorizontalesBauteilSettings{ Type = typeof(PrimaerGaubeEntity), HatchPattern = "HEX", HatchScale = 0.25 } },
                                              };

        /// <summary>
        /// Used only by CreateManuelleGraphic for DF. CreateAutoGraphic has no branch for it and
        /// throws for DF.
        /// </summary>
        private static readonly HorizontalesBauteilSettings _DachfensterBauteilKlasse = new HorizontalesBauteilSettings { Type = typeof(DachfensterEntity), HatchPattern = "HEX", HatchScale = 0.05 };

        #endregion

        /// <summary>
        /// Erstellt ein neues horizontales Bauteil im aktiven Plan mit dem angegebenen Typ.
        /// </summary>
        public static string CreateManuelleGraphic(BauteilTyp uValueType, string uValueKurzBezeichnung, Point3d[] points, Point3d? neigungsBestimmungsPunkt, double neigung, bool abzugsflaeche)
        {
            // Fewer than three picked points cannot enclose an area, so the user must pick again
            // before anything is created.
            if (points.Length < 3)
            {
                throw new InvalidUserOperationException("Sie müssen mindestens 3 Punkte abgreifen.");
            }
            // The picked points are tested as a temporary polyline against the Heizlast tolerance,
            // and self-intersecting outlines are rejected.
            if (!(new CadPolyLine(points)).PolylineCurve3d.IsSimplePolygon(HeizlastTolerance.Instance.Tolerance))
            {
                throw new InvalidUserOperationException("Bitte greifen Sie nur einfache geschlossene Polygone ab.");
            }

            if (_HorizontaleBauteilKlassen.ContainsKey(uValueType))
            {
                var bauteilSettings = _HorizontaleBauteilKlassen[uValueType];
                var graphic = new HorizontalesBauteilGraphic(Activator.CreateInstance(bauteilSettings.Type) as HorizontalesBauteilEntity);
                // Non-roof types get no slope point and a slope of 0, while the caller's
                // deduction-area flag is passed through.
                graphic.Init(uValueType, uValueKurzBezeichnung, points, null, 0, abzugsflaeche, bauteilSettings.HatchScale, bauteilSettings.HatchPattern, false);
                return graphic.CadObject.Handle;
            }
            if (_DachBauteilKlassen.ContainsKey(uValueType))
            {
                // The key was checked with uValueType, but the settings are read with the result
                // of GetPrimaryType for it, so that result must also be a key of this table.
                var bauteilSettings = _DachBauteilKlassen[uValueType.GetPrimaryType()];
                var graphic = new DachGraphic(Activator.CreateInstance(bauteilSettings.Type) as DachBaseEntity);
                // Roof types keep the caller's slope point and slope, pass false as the
                // deduction-area flag and true as the last argument.
                graphic.Init(uValueType, uValueKurzBezeichnung, points, neigungsBestimmungsPunkt, neigung, false, bauteilSettings.HatchScale, bauteilSettings.HatchPattern, true);
                return graphic.CadObject.Handle;
            }
            if (uValueType == BauteilTyp.DF)
            {
                var graphic = new DachGraphic(Activator.CreateInstance(_DachfensterBauteilKlasse.Type) as DachfensterEntity);
                // The roof window passes true as the deduction-area flag and no slope point, but
                // still passes the slope value on.
                graphic.Init(BauteilTyp.DF, uValueKurzBezeichnung, points, null, neigung, true, _DachfensterBauteilKlasse.HatchScale, _DachfensterBauteilKlasse.HatchPattern, false);
                return graphic.CadObject.Handle;
            }
            // Reached by any type that is in neither table and is not DF. Callers get
            // InvalidOperationException, not the user-facing exception used for bad picks.
            throw new InvalidOperationException("Nicht definierter horizontaler Bauteiltyp!");
        }

        /// <summary>
        /// Builds the graphic from an existing DHCI component, so no point count or polygon check
        /// runs here; the geometry and data come from dhciDFBauteil inside Init.
        /// </summary>
        public static string CreateAutoGraphic(BauteilTyp uValueType, IDHCIObjDFBtl dhciDFBauteil)
        {
            if (_HorizontaleBauteilKlassen.ContainsKey(uValueType))
            {
                var bauteilSettings = _HorizontaleBauteilKlassen[uValueType];
                var graphic = new HorizontalesBauteilGraphic(Activator.CreateInstance(bauteilSettings.Type) as HorizontalesBauteilEntity);
                graphic.Init(dhciDFBauteil, bauteilSettings.HatchScale, bauteilSettings.HatchPattern);
                return graphic.CadObject.Handle;
            }
            if (_DachBauteilKlassen.ContainsKey(uValueType))
            {
                // Unlike the manual path, the roof settings here are read with uValueType itself.
                var bauteilSettings = _DachBauteilKlassen[uValueType];
                var graphic = new DachGraphic(Activator.CreateInstance(bauteilSettings.Type) as DachBaseEntity);
                graphic.Init(dhciDFBauteil, bauteilSettings.HatchScale, bauteilSettings.HatchPattern);
                return graphic.CadObject.Handle;
            }
            throw new InvalidOperationException("Nicht definierter horizontaler Bauteiltyp!");
        }
    }
}
