using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Dpni.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public abstract partial class DpniCalculationBase
    {
        /// <summary>
        ///     Die Stückliste des Gewerks, wie sie seine Generatoren aus dem Auslegungsergebnis erzeugen; null, solange
        ///     das Gewerk nicht berechnet ist oder keine Stückliste hat. Die Stücke tragen die übergebene Gewerke-Id (die
        ///     Stücklistenbefehle geben die des aktiven Gewerks), sonst die des Gewerks.
        /// </summary>
        public Stückliste GetRohStückliste(string gewerkId = null)
        {
            if (ProjectState != ProjectState.Calculated)
            {
                return null;
            }

            return CreatePartlistController()?.CreateStückliste(gewerkId ?? Gewerk.Id);
        }

        /// <summary>
        ///     Die Stückliste, die mit dem Dokument gespeichert wird (die Projektstückliste liest sie aus dem Archiv und
        ///     wendet ihre Regeln selbst an): die des berechneten Gewerks.
        /// </summary>
        public Stückliste GetFertigeStückliste()
        {
            return GetRohStückliste();
        }

        /// <summary>Der Stücklisten-Controller des Gewerks; ein Gewerk ohne Stückliste hat keinen.</summary>
        protected virtual PartlistController CreatePartlistController()
        {
            return null;
        }
    }
}
