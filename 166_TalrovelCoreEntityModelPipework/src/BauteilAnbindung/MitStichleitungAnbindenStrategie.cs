/*
 * Connects a component by a single stub line from its connection point to the foot point on the
 * pipe, then splits the pipe there.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class MitStichleitungAnbindenStrategie : BauteilAnbindungsStrategie
    {
        public MitStichleitungAnbindenStrategie(string localizedName) : base(localizedName)
        {
        }

        public MitStichleitungAnbindenStrategie() : base("Einzelzuleitung")
        {
        }

        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr, IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            var rohrVerteilerLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            // The foot point comes from the pipe's line segment and the connection point. It
            // becomes both the stub's end and the split position.
            var fußPunkt = rohrVerteilerLeitung.LineSegment3d.GetClosestPointTo_(anzubindenderAnschluss.VerbindungsPunkt);
            var abzweigZurLeitung = new RohrsegmentSymbol(anzubindenderAnschluss.VerbindungsPunkt, fußPunkt,
                rohrVerteilerLeitung.LayerID)
            {
                DataEntity = {IstAutomatischEingebaut = true, Drawing = cadDocument}
            };
            // The stub is added to the drawing before the split and stays there even when the
            // split yields nothing.
            cadDocument.CadObjects.Add(abzweigZurLeitung.CadObject);

            RohrsegmentEntity restStuecke = OriginalLeitungAuftrennen(cadDocument, rohrVerteilerLeitung,
                (abzweigZurLeitung.CadObject as CadLine).EndPoint);

            // A null split result is turned into an empty array, so callers get an array from this
            // method rather than null.
            if (restStuecke == null)
            {
                return new RohrsegmentEntity[0];
            }

            return new[] {restStuecke};
        }
    }
}
