/*
 * Exports data of drinking-water pipe series as C# `new PipeData(...)` constructor lines, shown in
 * a message box for copying. GetUserInput does all the work: GetRohrfolgen picks the series,
 * FilterNennweiteBetween keeps their pipes of nominal size 12 to 20, and HandleRohr turns each
 * pipe into either an error text or a code line. HandleRohr relies on GetZetaWerte, which looks up
 * the fitting resistance values among that series' own products. If any pipe is missing a value,
 * only the errors are shown and no code lines are shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Wasserbeschaffenheit;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using IRohr = Talrovel.Material.TechnicalData.RohreFormstücke.IRohr;

namespace Talrovel.Studio.InternalTools.Commands
{
    [CommandRegistration("ExportPipeData", Hidden = true)]
    internal class ExportPipeDataCommand : StudioCommand
    {
        private readonly IProductData _productData;
        private readonly IProductServices _productServices;
        private readonly IMessageBox _messageBox;

        public ExportPipeDataCommand(
            IProductData productData,
            IProductServices productServices,
            IMessageBox messageBox)
        {
            // All three dependencies are required, so a null fails at construction instead of
            // later inside GetUserInput.
            _productData = productData ?? throw new ArgumentNullException(nameof(productData));
            _productServices = productServices ?? throw new ArgumentNullException(nameof(productServices));
            _messageBox = messageBox ?? throw new ArgumentNullException(nameof(messageBox));
        }

        /// <summary>
        /// Intentionally empty, because the whole export runs and shows its result inside
        /// GetUserInput.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            List<string> pipeData = new List<string>();
            List<string> errorList = new List<string>();

            // The two callbacks route each pipe's outcome into one of two lists, so HandleRohr
            // never needs to know how results are collected.
            foreach (var rohrfolge in GetRohrfolgen().ToArray())
            {
                foreach (var rohr in FilterNennweiteBetween(12, 20, _productData.TechnischeDatenRepository.GetProdukte<IRohr>(rohrfolge.Produkte.Select(p => p.DatanormLink))).ToArray())
                {
                    HandleRohr(rohrfolge, rohr, resultError => errorList.Add(resultError), resultOk => pipeData.Add(resultOk));
                }
            }

            // A single failing pipe stops the whole export: the error list is shown and false is
            // returned, even though other pipes produced lines.
            if (errorList.Any())
            {
                _messageBox.Show(
                    $"Folgende Rohrreihen enthalten nicht alle notwendigen Werte zum Exportieren:\r\n{string.Join("\r\n", errorList)}",
                    "ExportPipeData");
                return false;
            }

            // Joining with a comma and a line break makes the text paste directly as a
            // comma-separated list of constructor calls.
            _messageBox.Show(
                string.Join(",\r\n", pipeData),
                icon: TalrovelMessageBoxImage.Question);

            return true;
        }

        private void HandleRohr(IProduktfolge produktfolge, IRohr rohr, Action<string> actionError, Action<string> actionOk)
        {
            ZetaWerte zetaWerte = GetZetaWerte(produktfolge, rohr);

            // All four values are needed for the output line; if any one is null, this pipe
            // reports an error and produces no line.
            if (zetaWerte.ZetaWinkel == null ||
                zetaWerte.ZetaTStückAbgang == null ||
                zetaWerte.ZetaTStückDurchgang == null ||
                zetaWerte.ZetaDoppelDose == null)
            {
                actionError($"Es fehlen Zetawerte in '{produktfolge.Name} DN{rohr.Nennweite}'.");
                return;
            }

            // Placeholders are not in argument order: {2} (roughness) comes near the end of the
            // text, and {12} (specific heat loss) fills zetaW. The invariant culture keeps dots as
            // decimal separators. Wall thickness is half the difference of the diameters, e.g.
            // outer 20 mm and inner 15.5 mm give 2.25, printed with at most two decimals.
            actionOk(string.Format(CultureInfo.InvariantCulture,
                "new PipeData(name: \"{0}\", nominalDiameter: {1}, innerDiameter: {3}, pipeThickness: {4:0.##}, meanThermalConductivityOfPipe: {5}, hasInsulation: {6}, meanThermalConductivityOfInsulation: {7}, insulationThickness: {8}, roughness: {2}, zetaElbow: {9}, zetaThroughTee: {10}, zetaBranchTee: {11}, zetaW: {12})",
                produktfolge.Name,
                rohr.Nennweite,
                rohr.Rohrrauhigkeit.InMilliMeter,
                rohr.Innendurchmesser.InMilliMeter,
                (rohr.Aussendurchmesser.InMilliMeter - rohr.Innendurchmesser.InMilliMeter) / 2,
                rohr.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin,
                rohr.IsVorgedämmt ? "true" : "false",
                rohr.MittlereWärmeleitfähigkeitDämmung?.InWattProMeterKelvin.ToString(CultureInfo.InvariantCulture) ?? "null",
                rohr.WanddickeDämmung?.InMilliMeter.ToString(CultureInfo.InvariantCulture) ?? "null",
                zetaWerte.ZetaWinkel.Value.Value,
                zetaWerte.ZetaTStückDurchgang.Value.Value,
                zetaWerte.ZetaTStückAbgang.Value.Value,
                zetaWerte.ZetaDoppelDose.Value.Value,
                rohr.SpezifischerWärmeverlustInWProMK));
        }

        /// <summary>
        /// The elbow value comes from a two-connection fitting lookup. The tee values, through and
        /// branch, come from a T-piece whose three connections all equal the pipe's Anschluss1, and
        /// the double-socket value comes from its T2Abgang entry. Every lookup is limited to the
        /// series' own products, and a failed lookup leaves its field null.
        /// </summary>
        private ZetaWerte GetZetaWerte(
            IProduktfolge produktfolge,
            IRohr rohr)
        {
            ZetaWerte result = new ZetaWerte();
            var zetaWinkelDatenblatt =
                _productServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(
                    rohr.Eingang, rohr.Ausgang, EinzelwiderstandsKurzzeichen.Undefined,
                    produktfolge.Produkte.Select(p => p.DatanormLink), false, false);

            var zetaWinkel =
                _productServices.VerzweigungsBauteilProduktErmittlungsService
                    .GetProdukt<IVerzweigungMit3AnschlüssenProdukt>(VerzweigungsBauteilTyp.T_Stueck,
                        rohr.Anschluss1, rohr.Anschluss1, rohr.Anschluss1, null,
                        produktfolge.Produkte.Select(p => p.DatanormLink));

            result.ZetaWinkel = zetaWinkelDatenblatt?.ZetaWert;
            result.ZetaTStückAbgang = zetaWinkel?.Produkt?.GetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen.TAbgang);
            result.ZetaTStückDurchgang = zetaWinkel?.Produkt?.GetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen.TDurchgang);

            var doppelDoseZeta =
                _productServices.VerzweigungsBauteilProduktErmittlungsService
                    .GetProdukt<IVerzweigungMit3AnschlüssenProdukt>(VerzweigungsBauteilTyp.DoppelDose,
                        rohr.Anschluss1, rohr.Anschluss1, rohr.Anschluss1, null,
                        produktfolge.Produkte.Select(p => p.DatanormLink));

            result.ZetaDoppelDose = doppelDoseZeta?.Produkt?.GetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen.T2Abgang);

            // This runs after the lookup, so a series whose name contains "Rolle" always gets an
            // elbow value of zero, and its elbow check in HandleRohr passes.
            if (produktfolge.Name.Contains("Rolle"))
            {
                result.ZetaWinkel = ZetaWert.Zero;
            }

            return result;
        }

        private static IEnumerable<IRohr> FilterNennweiteBetween(int minNennweite, int maxNennweite, IEnumerable<IRohr> rohre)
        {
            // Both bounds are inclusive: with 12 and 20, DN12, DN15 and DN20 are kept, and DN25 is
            // dropped.
            return rohre.Where(r => r.Nennweite >= minNennweite && r.Nennweite <= maxNennweite);
        }

        private IEnumerable<IProduktfolge> GetRohrfolgen()
        {
            // string.Contains is case-sensitive, so only names containing exactly "Schutzrohr" or
            // "Innen" are excluded from the group.
            return _productData.ProduktfolgenGruppenRepository
                .TryGetProduktfolgenGruppe("TW-ROHRSYSTEM")
                .Produktfolgen
                .ToArray()
                .Where(produktfolge =>
                    !produktfolge.Name.Contains("Schutzrohr") &&
                    !produktfolge.Name.Contains("Innen"));
        }

        /// <summary>
        /// Each value is nullable so that HandleRohr can tell a missing lookup apart from a real
        /// zero.
        /// </summary>
        private struct ZetaWerte
        {
            public ZetaWert? ZetaWinkel { get; set; }

            public ZetaWert? ZetaTStückAbgang { get; set; }

            public ZetaWert? ZetaTStückDurchgang { get; set; }

            public ZetaWert? ZetaDoppelDose { get; set; }
        }
    }
}
