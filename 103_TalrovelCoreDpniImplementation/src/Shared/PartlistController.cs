using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Partslist.Generator;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    ///     Erzeugt die Stückliste eines Gewerks aus dessen Auslegungsergebnis: jeder Stücklistengenerator des Gewerks
    ///     (Generator und Vervollständigung) trägt seine Stücke zu einer Stückliste bei. Die Gewerke liefern ihre
    ///     Generatoren.
    /// </summary>
    public abstract class PartlistController
    {
        private readonly DpniCalculationBase _dpni;

        protected PartlistController(DpniCalculationBase dpni, IMaterialRepository materialRepository, IBauteilFactory bauteilFactory)
        {
            _dpni = dpni;
            MaterialRepository = materialRepository;
            BauteilFactory = bauteilFactory;
        }

        protected IMaterialRepository MaterialRepository { get; }

        protected IBauteilFactory BauteilFactory { get; }

        /// <summary>Die Stückliste des berechneten Netzes; die Stücke tragen die Gewerke-Id und den Dokumentnamen.</summary>
        public Stückliste CreateStückliste(string gewerkId)
        {
            var documentFileNameWithoutPath = Path.GetFileName(_dpni.DocumentFileName ?? string.Empty);
            return new Stückliste(CreateGewerkStücklistenGeneratoren()
                .SelectMany(generator => generator.ErzeugeStückliste(_dpni.AuslegungsErgebnis, gewerkId, documentFileNameWithoutPath))
                .ToArray());
        }

        protected abstract IGewerkStücklistenGenerator[] CreateGewerkStücklistenGeneratoren();
    }
}
