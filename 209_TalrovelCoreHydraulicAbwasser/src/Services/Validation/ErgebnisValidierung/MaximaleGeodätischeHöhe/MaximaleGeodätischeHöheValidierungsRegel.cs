/*
 * Checks rainwater flow paths against the maximum geodetic height of the installed pipe system.
 * For each section whose pipe system has a known limit, BerechneUngültigeTeilstrecken subtracts
 * the height of the section's outlet from the highest start point among the flow paths through it.
 * Any difference above the limit is returned as a pair of the section and the difference. Execute
 * groups these pairs by manufacturer and pipe system. It yields one Information message per group,
 * listing all the group's sections and its largest difference. Results are produced lazily, so
 * nothing is computed until the messages are enumerated.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Model.Durchflüsse;
using Talrovel.Core.Hydraulic.Model.Durchflüsse.Immutable;
using Talrovel.Common.Domaintypes.Physics;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe
{
    using Messages = Talrovel.Messages.Services.DitaTextFactory;
    internal class MaximaleGeodätischeHöheValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        private readonly IMaximaleGeodätischeHöheErmittlungsService _maximaleGeodätischeHöheErmittlungsService;

        public MaximaleGeodätischeHöheValidierungsRegel(IMaximaleGeodätischeHöheErmittlungsService maximaleGeodätischeHöheErmittlungsService)
            : base("MaximaleGeodätischeHöheValidierung", "MaximaleGeodätischeHöheValidierung")
        {
            _maximaleGeodätischeHöheErmittlungsService = maximaleGeodätischeHöheErmittlungsService;
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // The cast requires a drainage design result. Only paths carrying a medium compatible
            // with rainwater are checked.
            var regenwasserFließwege = ((IAbwasserAuslegungsErgebnis)auslegungsErgebnis).Fließwege.Where(fw => fw.Medium.IstRegenwasserKompatiblesMedium());
            // Materialising the pairs here makes the lazy height calculation run only once.
            var ungültigeTeilstrecken = BerechneUngültigeTeilstrecken(regenwasserFließwege).ToArray();

            // The group key joins the manufacturer id and the pipe system without a separator, so
            // all sections in a group share both values.
            var fehlerGruppen = ungültigeTeilstrecken.GroupBy(kv => ((Talrovel.Material.TechnicalData.IProdukt)kv.Key.Rohr).DatanormLink.HerstellerId + ((Talrovel.Material.TechnicalData.RohreFormstücke.IRohrSystemProdukt)kv.Key.Rohr).Rohrsystem);

            foreach (var gruppe in fehlerGruppen)
            {
                // Because the group shares manufacturer and pipe system, the first section is
                // enough to look up the display name and the manufacturer reference.
                var erstesUngültigesBauteil = gruppe.First().Key;
                // The message reports the worst difference in the group.
                var maximaleHöheInTeilstrecken = gruppe.Max(g => g.Value);

                // The null-forgiving access below relies on every section in the group having been
                // yielded only after this same lookup returned a value.
                var maxGetth = _maximaleGeodätischeHöheErmittlungsService.TryGetMaximaleGeodätischeHöhe(((Talrovel.Material.TechnicalData.IProdukt)erstesUngültigesBauteil.Rohr).DatanormLink.HerstellerId, ((Talrovel.Material.TechnicalData.RohreFormstücke.IRohrSystemProdukt)erstesUngültigesBauteil.Rohr).Rohrsystem, out var rohrSystemDisplayName, out var herstellerVerweis);
                // A non-empty reference appears as " [reference]" after the other text. Otherwise
                // nothing is added.
                var herstellerVerweisString = !string.IsNullOrEmpty(herstellerVerweis) ? $" [{herstellerVerweis}]" : string.Empty;

                // The measured difference is printed in metres with one decimal place in the
                // current culture, for example 12.34 m becomes "12.3".
                yield return MessageFactory.CreateMessage(
                                new Talrovel.Core.Hydraulic.Teilstrecken.Exceptions.InvalidTeilstreckenException(gruppe.Select(g => g.Key), Messages.RW_EinsatzRohrsystemStauhoehe(LängeMGlobalizer.Global.GetDisplayString(maxGetth!.Value), rohrSystemDisplayName, maximaleHöheInTeilstrecken.InMeter.ToString("F1"), herstellerVerweisString)),
                              MessageLevel.Information);
            }
        }

        private IEnumerable<KeyValuePair<Teilstrecke, Länge>> BerechneUngültigeTeilstrecken(IEnumerable<IAbwasserFließweg> regenwasserFließwege)
        {
            // Each entry pairs one section with the flow paths that pass through it.
            var teilstreckenFließwege = FließwegeAnalysator<IAbwasserFließweg>.BerechneTeilstreckenFließwege(regenwasserFließwege);
            foreach (var teilstreckenFließweg in teilstreckenFließwege)
            {
                var teilstrecke = teilstreckenFließweg.Key;
                var maximaleGeodätischeHöhe = _maximaleGeodätischeHöheErmittlungsService.TryGetMaximaleGeodätischeHöhe(((Talrovel.Material.TechnicalData.IProdukt)teilstrecke.Rohr).DatanormLink.HerstellerId, ((Talrovel.Material.TechnicalData.RohreFormstücke.IRohrSystemProdukt)teilstrecke.Rohr).Rohrsystem,
                    out _, out _);

                // Sections whose pipe system has no stored limit are not checked.
                if (maximaleGeodätischeHöhe is null)
                {
                    continue;
                }

                var höchsteHöheAllerNachfolgerBauteile = teilstreckenFließweg.Value
                    .Select(fw => GetFließwegHöhe(fw))
                    .Max();

                // The Z coordinate of the outlet, in the design flow direction, is read as metres.
                var höheBauteil = Länge.FromMeter(teilstrecke.GetAusgangsPosition(teilstrecke.AuslegungsFließrichtung).Z);

                // For example, a highest start point of 15 m and an outlet at 3 m give 12 m.
                // Against a limit of 10 m, the section is reported.
                var differenzhöhe = höchsteHöheAllerNachfolgerBauteile - höheBauteil;

                // The test is strict, so a difference equal to the limit passes.
                if (differenzhöhe > maximaleGeodätischeHöhe)
                {
                    yield return new KeyValuePair<Teilstrecke, Länge>(teilstrecke, differenzhöhe);
                }
            }
        }

        private Länge GetFließwegHöhe(IAbwasserFließweg fließweg)
        {
            // The inlet Z of the first section in flow direction, meaning where the path begins,
            // is taken as the height of the path.
            var endteilstrecke = (Teilstrecke)fließweg.TeilstreckenInFließrichtung().First();
            var endpunkt = Länge.FromMeter(endteilstrecke.GetEingangsPosition(endteilstrecke.AuslegungsFließrichtung).Z);
            return endpunkt;
        }
    }
}
