/*
 * Specialises the fluid rule for nominal-width-dependent components to heating networks. All
 * dependencies go straight to the base class. The two overrides take the design volume flow from
 * each section's heating data and limit the product lookup for nominal-width-independent
 * components to heating filters.
 */
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    internal class HeizungNennweitenAbhängigeBauteileAuslegungsRegel : FluidNennweitenAbhängigeBauteileAuslegungsRegel
    {
            
        public HeizungNennweitenAbhängigeBauteileAuslegungsRegel(IProductServices productServices, IProduktErmittlungsRegel produktErmittlungsRegel,
                                                    IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection,
                                                    IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel, TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel) 
            : base(productServices, produktErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection, verzweigungsBauteilAuslegungsRegel, teilstreckenAdapterErmittlungsRegel)
        {
        }

        protected override Volumenstrom GetAuslegungsVolumenstrom(Teilstrecke teilstrecke)
        {
            // The heating data must already hold a volume flow, because Value throws when it is
            // null.
            return teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom!.Value;
        }

        protected override void BestimmeBauteileMitNennweitenUnabhängigerDruckverlustBerechnung(Teilstrecke teilstrecke)
        {
            // Only HeizungsFilter components get products determined here, and other component
            // types are not handled by this override.
            ErmittleBauteilProdukte<HeizungsFilter>(teilstrecke, null);
        }
    }
}
