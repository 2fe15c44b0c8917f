/*
 * Contract for a strategy that connects a component's connection to a pipe segment. CanConnect
 * tells whether the strategy applies, and ErstelleAnbindung builds the connecting segments in the
 * drawing and returns the resulting pipe entities.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public interface IBauteilAnbindungsStrategie
    {
        bool CanConnect(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, IComponentRepository bauteilRepository);

        RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity rohr, IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository);
    }
}
