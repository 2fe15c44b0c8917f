/*
 * Strategy for "no connection": building a connection leaves the drawing untouched and returns
 * null.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class NichtAnbindenStrategie : BauteilAnbindungsStrategie
    {
        public NichtAnbindenStrategie() : base("Keine Anbindung")
        {
        }

        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr, IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            // Returns null, unlike the empty array that MitStichleitungAnbindenStrategie returns
            // when its split yields nothing.
            return null;
        }
    }
}
