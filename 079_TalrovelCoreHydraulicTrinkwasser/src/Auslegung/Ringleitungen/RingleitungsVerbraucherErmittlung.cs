/*
 * Lists the consumers a ring main supplies by passing every section the ring supplies to the
 * consumer rule and flattening the end consumers found across all sections. One method returns the
 * main components as IVerbraucher, the other the end consumer entries themselves as
 * IEinzelVerbraucher.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
   public class RingleitungsVerbraucherErmittlung : IRingleitungsVerbraucherErmittlung
   {
      private readonly TeilstreckenVerbraucherErmittlungsRegel _teilstreckenVerbraucherErmittlungsRegel;

      public RingleitungsVerbraucherErmittlung(TeilstreckenVerbraucherErmittlungsRegel teilstreckenVerbraucherErmittlungsRegel)
      {
         _teilstreckenVerbraucherErmittlungsRegel = teilstreckenVerbraucherErmittlungsRegel;
      }

      public IEnumerable<IVerbraucher> ErmittleVomRingVersorgteVerbraucher(Ringleitung ringleitung)
      {
         // Distinct removes consumers reached through several supplied sections. OfType drops
         // entries whose main component is not an IVerbraucher.
         return ringleitung.ErmittleVomRingVersorgteTeilstrecken().SelectMany(ts => _teilstreckenVerbraucherErmittlungsRegel.ErmittleVonTeilstreckeVersorgteEndVerbraucher(ts).Select(v => v.HauptBauteil)).OfType<IVerbraucher>().Distinct().ToArray();
      }

      public IEnumerable<IEinzelVerbraucher> ErmittleVomRingVersorgteEinzelVerbraucher(Ringleitung ringleitung)
      {
         // Here OfType filters the end consumer entries themselves rather than their HauptBauteil,
         // so the result can hold different objects than the method above.
         return ringleitung.ErmittleVomRingVersorgteTeilstrecken().SelectMany(ts => _teilstreckenVerbraucherErmittlungsRegel.ErmittleVonTeilstreckeVersorgteEndVerbraucher(ts)).OfType<IEinzelVerbraucher>().Distinct().ToArray();
      }
   }

}
