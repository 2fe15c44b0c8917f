/*
 * Groups the drinking-water consumers of all pipe sections by building usage type and gives each
 * group a display name and a colour. Hydrants and both kinds of flush valve are left out. A
 * consumer without its own usage type is counted under the default usage type from the flow
 * calculation options. After the items are built, they are passed to the base class's
 * BerechneFarbverlauf together with the start and end colours set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class NutzungsartenAnalyseRegel : ErfassungsAnalyseRegel
    {
        public NutzungsartenAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter) : base(
            Resources.NutzungsartenAnalyseRegel_Nutzungsarten, Resources.NutzungsartenAnalyseRegel_Nutzungsarten_ToolTip, getTeilstrecken,
            optionsGetter)
        {
            // Execute passes these two colours to BerechneFarbverlauf, so they have to be set here
            // before any run.
            StartFarbe = Colors.LightGreen;
            EndFarbe = Colors.DarkGreen;
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // The cast throws InvalidCastException when the current options are not drinking-water
            // options. It is needed to reach the default usage type.
            var berechnungsOptions = (TrinkwasserOptionen)Options;

            // Unlike the flow rule, this one does not filter sections by medium. Sorting before
            // GroupBy makes the groups appear in key order, because GroupBy keeps the order in
            // which keys first occur. For example, keys B, A, B give the groups A then B.
            var verwendeteNutzungsarten = GetBauteile(GetTeilstrecken()).OfType<IVerbraucher>()
                .Where(bauteil => bauteil is not Hydrant and not EntnahmeSpülventil and not EntnahmeSpülventilMitDoppelAnschluss)
                .Select(bauteil => new
                {
                    nutzungsart = bauteil.Merkmale.NutzungsartId ?? berechnungsOptions.VolumenstromBerechnungsOptionen.DefaultNutzungsartId,
                    bauteil = bauteil.ObjectId
                })
                .OrderBy(verbraucher => verbraucher.nutzungsart)
                .GroupBy(verbraucher => verbraucher.nutzungsart)
                .Select(grouping => new AnalyseErgebnisItem
                {
                    Name = NutzungsartOptionen.TryGetNameWennStandardNutzungsart(grouping.Key),
                    ObjectIds = grouping.Select(g => g.bauteil), Color = GetColor(grouping.Key)
                }).ToArray();

            // Runs after every item already holds the colour from GetColor, which is null for keys
            // outside the standard list.
            BerechneFarbverlauf(verwendeteNutzungsarten, StartFarbe, EndFarbe);

            return new RohrnetzAnalyseResult { Items = verwendeteNutzungsarten };
        }

        /// <summary> Vergibt Farben, welche aus C# Color Bibliothek ausgewählt sind.</summary>
        private static Color? GetColor(string key)
        {
            // Compares the usage key with the standard usage type names from the contracts
            // resources; a custom usage type matches none of them and gets null. Example: a
            // consumer without its own usage type, whose default key equals the
            // residential-building name, ends up in a group coloured blue.
            if (key == Contracts.Properties.Resources.StandardNutzungsart_Schule)
                return Color.FromArgb(255, 255, 180, 0);
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Verwaltungsgebäude)
                return Color.FromArgb(255, 255, 240, 0);
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Betreutes_Wohnen)
                return Color.FromArgb(255, 0, 169, 255);
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Hotel)
                return Colors.Red;
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Krankenhaus)
                return Color.FromArgb(255, 255, 120, 0);
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Seniorenheim)
                return Color.FromArgb(255, 0, 255, 209);
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Pflegeheim)
                return Colors.LightGreen;
            if(key == Contracts.Properties.Resources.StandardNutzungsart_Wohngebäude)
                return Colors.Blue;
            if (key == Contracts.Properties.Resources.StandardNutzungsart_Linear_100_Prozent)
                return Color.FromArgb(255, 203, 0, 255);

            return default;
        }
    }
}
