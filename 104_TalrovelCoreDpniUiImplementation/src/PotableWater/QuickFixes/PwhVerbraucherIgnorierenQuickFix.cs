/*
 * Quick fix that keeps the two hot-water consumers with the largest flow among those named in the
 * "consumerIds" parameter. Every other named consumer is set to be ignored in the flow
 * calculation, and the changed components are then reported to the UI layer.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater.QuickFixes
{
    [ApplyQuickfixTo("IgnoreAllConsumersButFirstTwo", false)]
    internal class PwhVerbraucherIgnorierenQuickFix : QuickFix
    {
        private readonly Func<IAuslegungsErgebnis>? _auslegungsErgebnis;
        private readonly DpniUiBase _dpniUiBase;

        public override string Description => Resources.PwhVerbraucherIgnorierenQuickFix_Setzt_alle_Misch_bzw_PWH_Verbraucher_bis_auf_die_2_Größten_auf_ignorieren;

        public PwhVerbraucherIgnorierenQuickFix(Func<IAuslegungsErgebnis>? auslegungsErgebnis, DpniUiBase dpniUiBase)
        {
            _auslegungsErgebnis = auslegungsErgebnis;
            _dpniUiBase = dpniUiBase;
        }

        public override void Execute(object? parameter)
        {
            var consumerIds = Converter.IdsFromString(GetSolutionParameter("consumerIds")).ToHashSet();
            var productData = _dpniUiBase.Dpni.ProductData;
            // Each consumer of the design result is mapped to its single PWH consumer. Consumers
            // without one, or not listed, are dropped; the rest are sorted by flow in litres per
            // second, largest first, and the first two are skipped. Example: flows of 0.3, 0.2,
            // 0.15 and 0.1 leave the 0.15 and 0.1 consumers to be ignored. Equal flows keep their
            // order from the design result.
            var consumerToIgnore = _auslegungsErgebnis!()
                .Bauteile
                .OfType<IVerbraucher>()
                .Select(verbraucher => (verbraucher, einzelPwh: verbraucher.TryGetEinzelVerbraucherPwhFromBauteil()))
                .Where(a => a.einzelPwh != null && consumerIds.Contains(a.einzelPwh.HauptBauteil.ObjectId))
                .OrderByDescending(a => a.einzelPwh!.GetVolumenstromEinzelVerbraucherPwh(productData).InLtrProSek)
                .Select(a => a.einzelPwh!)
                .Skip(2)
                .ToArray();

            // The cast expects VerbraucherMerkmale characteristics; any other type throws
            // InvalidCastException.
            foreach (var c in consumerToIgnore)
            {
                ((VerbraucherMerkmale)c.Merkmale).DurchflussBerechnungsTyp = DurchflussBerechnungsTyp.Ignorieren;
            }

            var bts = consumerToIgnore.Select(v => v.HauptBauteil).ToArray();
            // With two or fewer matches nothing changes and no notification is sent, but the
            // problem is still marked solved.
            if (bts.Any())
            {
                _dpniUiBase.HandleBauteilPropertyChanged(bts, true, false);
            }

            HasProblemBeenSolved = true;
        }
    }
}
