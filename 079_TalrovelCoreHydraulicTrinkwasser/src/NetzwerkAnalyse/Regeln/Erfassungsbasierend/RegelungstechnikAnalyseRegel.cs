/*
 * Groups the network's fittings by control type. Execute takes the components that GetBauteile
 * yields for the current pipe sections and keeps those with control features. It groups them by a
 * name built in GetAnalyseGruppenName, turns each group into a result item coloured by GetColor,
 * and sorts the items by name. Name and colour both depend on the same RegelungsTyp substrings and
 * the IsRegelungHinzugefügt flag, so both methods must change together when a control type is
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class RegelungstechnikAnalyseRegel : ErfassungsAnalyseRegel
    {
        /// <summary>
        /// This is held as a factory and invoked once per component during grouping, so each lookup
        /// uses whatever repository the factory returns at that moment.
        /// </summary>
        private readonly Func<IGefiltertesPickerDataRepository> _pickerDataRepository;

        public RegelungstechnikAnalyseRegel(Func<IGefiltertesPickerDataRepository> pickerDataRepository, Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter)
            : base(Resources.RegelungstechnikAnalyseRegel_Regelungstypen, Resources.RegelungstechnikAnalyseRegel_Regelungstypen_ToolTip, getTeilstrecken, optionsGetter)
        {
            _pickerDataRepository = pickerDataRepository;
        }

        public override RohrnetzAnalyseResult Execute()
        {
            var items =
                GetBauteile(GetTeilstrecken())
                    .OfType<IBauteilMitRegelungsMerkmalen>()
                    .GroupBy(GetAnalyseGruppenName)
                    .Select(
                        ErzeugeAnalyseGruppe)
                    .OrderBy(g => g.Name)
                    .ToArray();

            return new RohrnetzAnalyseResult { Items = items };
        }

        private string GetAnalyseGruppenName(IBauteilMitRegelungsMerkmalen bauteil)
        {
            var merkmale = bauteil.GetRegelungsMerkmale();
            // Looks up the localized name among the picker values for the component's
            // PickerDataTypeId. If the key is absent or has no display name, the raw RegelungsTyp
            // is used instead.
            var regelungstypName = _pickerDataRepository().GetAvailableValues(merkmale.PickerDataTypeId).FirstOrDefault(pv => pv.Key == merkmale.RegelungsTyp)?.DisplayName;
            if (string.IsNullOrEmpty(regelungstypName))
                regelungstypName = merkmale.RegelungsTyp;

            string suffix;
            // The order matters: a type containing "Autark" always gets the own-control suffix
            // whatever the flag says, and "Thermostation" gets no suffix. For every other type the
            // nullable flag counts only when it is exactly true, so null and false both give the
            // connected suffix; a master type with a null flag, for example, becomes "<name>,
            // <Aufgeschaltet text>".
            if (merkmale.RegelungsTyp.Contains("Autark"))
            {
                suffix = string.Format(", {0}", Resources.RegelungstechnikAnalyseRegel_Eigene_Steuerung);
            }
            else if (merkmale.RegelungsTyp.Contains("Thermostation"))
            {
                suffix = string.Empty;
            }
            else
            {
                suffix = string.Format(", {0}", merkmale.IsRegelungHinzugefügt == true
                    ? Resources.RegelungstechnikAnalyseRegel_Eigene_Steuerung
                    : Resources.RegelungstechnikAnalyseRegel_Aufgeschaltet);
            }

            return string.Concat(regelungstypName, suffix);
        }


        private AnalyseErgebnisItem ErzeugeAnalyseGruppe(IGrouping<string, IBauteilMitRegelungsMerkmalen> arg)
        {
            // The colour comes from the first member only. For members of one RegelungsTyp this
            // matches the rest of the group, because the flag that changes the colour is part of
            // the group name. The exceptions are Autark and Thermostation, whose colours ignore
            // the flag.
            var regelungsMerkmale = arg.First().GetRegelungsMerkmale();

            return new AnalyseErgebnisItem
            {
                Name = arg.Key,
                ObjectIds = arg.Select(t => t.ObjectId),
                Color =
                    GetColor(regelungsMerkmale.RegelungsTyp,
                        regelungsMerkmale.IsRegelungHinzugefügt == true)
            };
        }

        /// <summary>
        /// The checks are case-sensitive substring tests in a fixed order, and the first match
        /// wins, so a type containing both "Hs2" and "Master" is LawnGreen. A type that matches
        /// none of the substrings gets no colour.
        /// </summary>
        private Color? GetColor(string regelungsTyp, bool hatEigeneSteuerung)
        {
            if (regelungsTyp.Contains("Autark"))
                return Colors.DarkGreen;

            if (regelungsTyp.Contains("Hs2"))
                return Colors.LawnGreen;

            if (regelungsTyp.Contains("Thermostation"))
                return Colors.Aqua;

            if (regelungsTyp.Contains("Master"))
                return hatEigeneSteuerung ? Colors.Blue : Colors.LightSkyBlue;

            if (regelungsTyp.Contains("Slave"))
                return hatEigeneSteuerung ? Colors.Red : Color.FromRgb(255, 126, 126);

            if (regelungsTyp.Contains("Timerset"))
                return hatEigeneSteuerung ? Colors.Purple : Colors.MediumPurple;

            if (regelungsTyp.Contains("Leckageset"))
                return hatEigeneSteuerung ? Colors.DeepPink : Colors.LightPink;

            if (regelungsTyp.Contains("Logic"))
                return hatEigeneSteuerung ? Colors.DarkOrange : Colors.Yellow;

            if (regelungsTyp.Contains("GLT"))
                return hatEigeneSteuerung ? Colors.Brown : Color.FromRgb(165, 109, 109);

            return null;
        }
    }
}
