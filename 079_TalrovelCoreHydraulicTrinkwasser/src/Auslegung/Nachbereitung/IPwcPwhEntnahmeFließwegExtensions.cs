/*
 * Finds the successor pressure stage that belongs to the same consumer as a withdrawal flow path.
 * It looks through the successors of the path's Druckstufe and resolves each one's start component
 * to its HauptBauteil as a pressure regulation unit. It returns the first successor whose unit has
 * the path's consumer, or null.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
public static class IPwcPwhEntnahmeFließwegExtensions
{
    public static IDruckstufe? TryGetNachfolgerDruckstufe(this IPwcPwhEntnahmeFließweg entnahmeFließweg)
    {
        // Materialised once so the emptiness check and the query enumerate the same snapshot.
        IDruckstufe[] nachfolgerDruckstufen = entnahmeFließweg.Druckstufe.Nachfolger.ToArray();

        if (!nachfolgerDruckstufen.Any())
        {
            return null;
        }

        // Only reached when successors exist.
        IEinzelVerbraucher verbraucher = entnahmeFließweg.GetVerbraucher();

        IDruckstufe? nachfolgerDruckstufe =
            nachfolgerDruckstufen
            //ermittel zu jedem nachfolger das hauptbauteil
            .Select(nachfolger => new
            {
                nachfolger,
                druckRegulierungsEinheit = (IDruckRegulierungsEinheit)((IRohrnetzBauteil)nachfolger.StartBauteil).HauptBauteil
            })

            //hole den nachfolger, der den gleichen verbraucher hat
            .Where(a => verbraucher == a.druckRegulierungsEinheit.Verbraucher)
            .Select(a => a.nachfolger)
            .FirstOrDefault();

        return nachfolgerDruckstufe;
    }
}
}
