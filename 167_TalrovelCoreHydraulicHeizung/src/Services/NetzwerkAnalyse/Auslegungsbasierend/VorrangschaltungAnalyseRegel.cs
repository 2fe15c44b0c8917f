/*
 * Analysis rule that puts each pipe section into a yes or no group for priority switching. The
 * choice rests on the two priority mass flows in the heating data of the section's design case.
 */
#region Using directives
using System;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Common.Services.Contracts.Analyse;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Model;
using T = Talrovel.Core.Hydraulic.Heizung.Properties.Resources;

#endregion Using directives

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    internal class VorrangschaltungAnalyseRegel : TeilstreckenAnalyseRegel
    {
        #region Constructors
        public VorrangschaltungAnalyseRegel(IHeizungsAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(T.VorrangschaltungAnalyseRegel_Name, T.VorrangschaltungAnalyseRegel_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            // Nothing
        }
        #endregion Constructors

        #region Protected Methods
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // Both flows come from the same heating data of the design case, and only their sum is
            // tested.
            Massenstrom massenstromVorrangHeizung = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromTweZentralVorrang;
            Massenstrom massenstromVorrangTW = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromTweDezentralVorrang;

            // Example: flows 0 and 0.2 give a sum above zero, so the section goes to Ja.
            if (massenstromVorrangHeizung + massenstromVorrangTW > Massenstrom.Zero)
            {
                // Ja gets the lower sort key, 0.0, and blue.
                return new AnalyseGruppe(T.VorrangschaltungAnalyseRegel_Ja)
                {
                    SortableValue = 0.0,
                    Color = Colors.Blue
                };
            }

            // Reached when the sum is zero or below, e.g. both flows zero; Nein gets sort key 1.0
            // and green.
            return new AnalyseGruppe(T.VorrangschaltungAnalyseRegel_Nein)
            {
                SortableValue = 1.0,
                Color = Colors.Green
            };
        }
        #endregion Protected Methods
    }
}
