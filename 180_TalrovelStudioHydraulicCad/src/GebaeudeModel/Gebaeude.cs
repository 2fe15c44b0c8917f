/*
 * Holds the building's reference floor number and the floor-top elevation of that floor, both
 * serialized as a data contract, and derives elevations and bounds from the floor entities of the
 * attached drawing. The floors are read lazily from the drawing's entity repository, sorted by
 * FloorNr, and cached until ErfasseEtagenLazy replaces the cache. CadDocument must be set before
 * Etagen is first read. Elevations are counted from the reference floor by summing floor heights
 * upward or downward.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using Talrovel.Studio.Hydraulic.Cad.Errors;
using Talrovel.Studio.Hydraulic.Cad.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Core.EntityModel;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.GebaeudeModel
{
    [DataContract]
    public class Gebaeude
    {
        /// <summary>
        /// This cache is non-null after construction or deserialization, but its array is only
        /// built on first use.
        /// </summary>
        private Lazy<EtagenEntity[]> _Etagen;

        public bool AreEtagenLoaded
        {
            get{ return _Etagen.IsValueCreated; }
        }

        [DataMember]
        public int BezugsGeschossnummer { get; set; }

        [DataMember]
        public double BezugsHoeheFussbodenOberkante { get; set; }

        public IDrawing CadDocument { get; set; }

        public IEnumerable<EtagenEntity> Etagen
        {
            get
            {
                return _Etagen.Value;
            }
        }

        public Gebaeude()
        {
            ErfasseEtagenLazy();
        }
        public void ErfasseEtagenLazy()
        {
            _Etagen = new Lazy<EtagenEntity[]>(GetEtagenEntities);
        }

        public EtagenEntity GetEtageFromPoint(Point3d point3d)
        {
            // Returns the first floor that contains the point, or null when none does.
            return Etagen.Where(etage => etage.IsPointInside(point3d)).FirstOrDefault();
        }

        public EtagenEntity GetEtagenDaten(Point3d position)
        {
            // Unlike GetEtageFromPoint, Single throws InvalidOperationException when no floor or
            // more than one floor contains the position.
            return Etagen.Where(etage => etage.IsPointInside(position)).Single();
        }

        public EtagenEntity GetEtagenDaten(int floorNr)
        {
            // Throws InvalidOperationException when the number is missing or used by several
            // floors.
            return Etagen.Where(etage => etage.FloorNr == floorNr).Single();
        }

        /// <summary>
        /// Etage, auf welcher Einrichtungen platziert sind
        /// </summary>
        public Plane GetEtagenPlane(int etagenNr, bool oberkanteFussboden)
        {
            // True gives a horizontal plane at the floor-top elevation. False raises that plane by
            // the floor's own height, which needs the floor number to exist.
            if (oberkanteFussboden)
            {
                return new Plane(new Point3d(0, 0, GetHoeheFussbodenOberkante(etagenNr)), Vector3d.ZAxis);
            }
            else
            {
                return new Plane(new Point3d(0, 0, GetHoeheFussbodenOberkante(etagenNr) + GetEtagenDaten(etagenNr).Hoehe), Vector3d.ZAxis);
            }
        }

        /// <summary>
        /// Retrieve absolute elevation from floor nr
        /// </summary>
        public double GetHoeheFussbodenOberkante(int etagenNr)
        {
            // Example: with reference floor 1 at 10.0 and floors 0, 1 and 2 of heights 3.0, 3.5
            // and 3.2, floor 3 adds floors 1 and 2 to reach 16.7, floor 1 adds nothing and stays
            // at 10.0, and floor 0 subtracts floor 0 to reach 7.0. Floor numbers that have no
            // entity add nothing.
            if (etagenNr >= BezugsGeschossnummer)
            {
                return BezugsHoeheFussbodenOberkante + Etagen
                    .Where(etage => etage.FloorNr < etagenNr && etage.FloorNr >= BezugsGeschossnummer)
                    .Select(etage => etage.Hoehe)
                    .Sum();
            }
            else
            {
                return BezugsHoeheFussbodenOberkante - Etagen
                    .Where(etage => etage.FloorNr >= etagenNr && etage.FloorNr < BezugsGeschossnummer)
                    .Select(etage => etage.Hoehe)
                    .Sum();
            }
        }

        public int GetVorschlagNaechsteEtagennummer()
        {
            // The cache is dropped first, so the suggestion reflects the floors that are in the
            // drawing now.
            ErfasseEtagenLazy();
            // The reference floor number is suggested while no floor has it; otherwise the
            // suggestion is one above the highest floor, so floors 0, 1 and 2 with reference 0
            // give 3, while floors 1 and 2 with reference 0 give 0.
            if (Etagen.Where(etage => etage.FloorNr == BezugsGeschossnummer).Any() == false)
            {
                return BezugsGeschossnummer;
            }
            else if (Etagen.Any() == false)
            {
                return 0;
            }
            else
            {
                return Etagen.Max(etage => etage.FloorNr) + 1;
            }
        }

        public BoundBlock3d GetWorldBoundBlock3D(Common.UiServices.Progress.IProgressIndicator progressIndicator)
        {
            BoundBlock3d bound2 = null;
            foreach (EtagenEntity etage in Etagen)
            {
                // Only X and Y come from the floor's CAD bounding box, and Z runs from the
                // floor-top elevation up by the floor's height.
                BoundingBox bound = etage.GetCadObject().GetBoundingBox();

                //bound box from base to top
                Point3d bottomLeftPoint = new Point3d(
                    bound.BottomLeft.X,
                    bound.BottomLeft.Y,
                    GetHoeheFussbodenOberkante(etage.FloorNr));
                Point3d topRightPoint = new Point3d(
                    bound.TopRight.X,
                    bound.TopRight.Y,
                    GetHoeheFussbodenOberkante(etage.FloorNr) + etage.Hoehe);
                // Both corners are shifted by the negative reference point, so each floor is
                // placed relative to its own reference point before the boxes are merged.
                var transformationvector = -etage.ReferencePoint.GetAsVector();
                bottomLeftPoint = bottomLeftPoint.TransformBy(Matrix3d.Displacement(transformationvector));
                topRightPoint = topRightPoint.TransformBy(Matrix3d.Displacement(transformationvector));
                // The first floor defines the box from its lower corner and edge vectors, and
                // later floors only extend it by their two corners. With no floors the result
                // stays null.
                if (bound2 == null)
                {
                    bound2 = new BoundBlock3d(
                        bottomLeftPoint,
                        bound.BottomRight - bound.BottomLeft,
                        bound.TopLeft - bound.BottomLeft,
                        Vector3d.ZAxis * (topRightPoint.Z - bottomLeftPoint.Z));
                    bound2.IsBox = true;
                }
                else
                {
                    bound2.Extend(bottomLeftPoint);
                    bound2.Extend(topRightPoint);
                }
            }
            return bound2;
        }

        private EtagenEntity[] GetEtagenEntities()
        {
            // The result is sorted by FloorNr and copied into an array, so the cache keeps the
            // floors as they were on first access.
            return CadDocument.GetEntityRepository().GetEntities<EtagenEntity>(null).OrderBy(item => item.FloorNr).ToArray();
        }

        /// <summary>
        /// Data-contract deserialization does not run the constructor, so this hook recreates the
        /// lazy cache that the constructor would have set.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            ErfasseEtagenLazy();
        }
    }
}
