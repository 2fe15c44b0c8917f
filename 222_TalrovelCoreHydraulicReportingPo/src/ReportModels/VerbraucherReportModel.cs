/*
 * Builds the per-consumer rows of the potable-water report from one withdrawal flow path.
 * VerbraucherReportModel takes the consumer from the path and resolves its usage type through a
 * chain of fallbacks. It reads the design result of the path's last section to supply the design,
 * calculation and sum flow rates, a usage-type label and a component description. The static
 * utilities pick which flow figure counts as the calculation flow for each component kind, and
 * they classify pressure reducers and booster units.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// Every property is recomputed from Fließweg on each read. Only VerbraucherNutzungsart can be
    /// overridden by assignment.
    /// </summary>
    public class VerbraucherReportModel
    {

        private readonly TrinkwasserOptionen _trinkwasserOptionen;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Optional usage type id passed by the caller. When it is not null it takes precedence
        /// over the consumer's own usage type in NutzungsartId.
        /// </summary>
        private readonly string _nutzungsartIdDruckMindererOderNormaleDea;

        public VerbraucherReportModel(IPwcPwhEntnahmeFließweg fließweg1,
            TrinkwasserOptionen trinkwasserOptionen, IMaterialRepository materialRepository,
            string nutzungsartIdDruckMindererOderNormaleDea = null)
        {
            Fließweg = fließweg1;
            _trinkwasserOptionen = trinkwasserOptionen;
            _materialRepository = materialRepository;
            _nutzungsartIdDruckMindererOderNormaleDea = nutzungsartIdDruckMindererOderNormaleDea;
        }

        public IPwcPwhEntnahmeFließweg Fließweg { get; }

        /// <summary>
        /// Null whenever Fließweg is null. Most properties below then fall back to zero, an empty
        /// string or null.
        /// </summary>
        public IEinzelVerbraucher Verbraucher => Fließweg?.GetVerbraucher();

       

        /// <summary>
        /// Three-step fallback: the constructor override first, then the consumer's own usage type,
        /// then the default from the flow-rate options.
        /// </summary>
        public string NutzungsartId => _nutzungsartIdDruckMindererOderNormaleDea ?? Verbraucher?.Merkmale.NutzungsartId ?? _trinkwasserOptionen.VolumenstromBerechnungsOptionen.DefaultNutzungsartId;

        public Bauteile.DurchflussBerechnungsTyp? DurchflussBerechnungsTyp => Verbraucher?.Merkmale.GetDurchflussBerechnungsTyp();

        /// <summary>
        /// Counts as a booster consumer when the main component is a separation station or a
        /// pressure booster. This decides which continuous-flow label VerbraucherNutzungsart shows.
        /// </summary>
        private bool IstDeaVerbraucher => Verbraucher?.HauptBauteil is Trennstation || VerbraucherReportModelUtilities.IstDeaVerbraucher(Verbraucher);

        private bool IstAnschlussteil => Verbraucher?.HauptBauteil is Anschlussteil;

        public bool IstDruckMindererOderNormaleDea
        {
            get
            {
                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(Verbraucher))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Only the last section's design result is read, so the path is assumed to have at least
        /// one section.
        /// </summary>
        public ITeilstreckenVolumenstromNachDin1988 VolumentromDetails => Fließweg?.Teilstrecken.Last().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();

        public Volumenstrom AuslegungsVolumenstrom => VolumentromDetails?.AuslegungsVolumenstrom ?? Volumenstrom.Zero;

        public Volumenstrom BerechnungsVolumenstrom =>
            VerbraucherReportModelUtilities.GetBerechnungsVolumenstrom(Verbraucher, VolumentromDetails, NutzungsartId);

        /// <summary>
        /// For connection parts, the sum flow stored on the part wins, and without one the sum over
        /// all usage types from the design result is used. Every other consumer reports its
        /// calculation flow here.
        /// </summary>
        public Volumenstrom Summenvolumenstrom =>
           IstAnschlussteil ? (((Anschlussteil)Verbraucher).Merkmale.SummenVolumenstrom ?? VolumentromDetails.SummenVolumenstromAllerNutzungsarten) : BerechnungsVolumenstrom;

        private string _verbrauchernutzungsart;
        public string VerbraucherNutzungsart
        {
            get
            {
                // A non-empty assigned value overrides the derived label. Assigning null or an
                // empty string brings the derived one back.
                if( !string.IsNullOrEmpty(_verbrauchernutzungsart))
                    return _verbrauchernutzungsart;
                // A null flow-calculation type also takes this branch. Standard usage types are
                // shown by name and others by their raw id.
                if (DurchflussBerechnungsTyp != Bauteile.DurchflussBerechnungsTyp.Dauerverbraucher)
                {
                    var standardNutzungsartName = NutzungsartOptionen.TryGetNameWennStandardNutzungsart(NutzungsartId);
                    return standardNutzungsartName ?? NutzungsartId;
                }
                else
                {
                    return IstDeaVerbraucher ? DruckstufeUndTrennstationReportModel.DauerdurchflussDeaNutzungsart : DruckstufeUndTrennstationReportModel.DauerdurchflussEntnahmeNutzungsart;
                }
            }
            set => _verbrauchernutzungsart = value;
        }


        public string Benennung
        {
            get
            {
                var hauptBauteil = (IBauteilMitProdukt)Verbraucher?.HauptBauteil;
                if (hauptBauteil == null)
                    return string.Empty;
                IDruckstufe druckstufe = null;
                // Only pressure reducers and booster units with normal flow calculation are named
                // after the pressure stage that follows them on the path. When no such stage is
                // found, the product description is used.
                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(Verbraucher?.HauptBauteil))
                {
                    druckstufe = Fließweg.TryGetNachfolgerDruckstufe();
                }

                if (druckstufe != null)
                {
                   return string.Format(Properties.Resources.Druckstufe_FormatString, druckstufe.Nummer);
                }
                return hauptBauteil.GetBauteilBeschreibung(_materialRepository);
            }
        }
        
    }

    public static class VerbraucherReportModelUtilities
    {
        public static Volumenstrom GetBerechnungsVolumenstrom(IVerbraucher verbraucher, ITeilstreckenVolumenstromNachDin1988 volumentromDetails, string nutzungsartId)
        {
            // Without a design result there is nothing to read, so zero is returned before
            // verbraucher is touched.
            if (volumentromDetails == null)
                return Volumenstrom.Zero;

            var durchflussBerechnungsTyp = verbraucher.Merkmale.GetDurchflussBerechnungsTyp();
            // Continuous consumers are checked first, so this case wins over every component kind
            // below.
            if (durchflussBerechnungsTyp == Bauteile.DurchflussBerechnungsTyp.Dauerverbraucher)
            {
                return volumentromDetails.VolumenstromAllerDauerVerbraucher;
            }
            // The kind checks run before the Ignorieren check. A connection part, safety
            // separation station or pressure-regulation unit set to Ignorieren therefore still
            // gets its kind's figure.
            if (verbraucher.HauptBauteil is Anschlussteil)
                return volumentromDetails.VolumenstromDesGrößtenVerbrauchers;
         
            else if (verbraucher.HauptBauteil is Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated.Sicherheitstrennstation)
            {
                return volumentromDetails.SummenVolumenstromAllerVerbraucher;

            }

            else if (verbraucher.HauptBauteil is DruckRegulierungsEinheit)
            {
                // Picks the per-usage-type entry whose id matches nutzungsartId. For example, if
                // only usage types A and B are listed and nutzungsartId is C, zero is returned.
                return volumentromDetails.VolumenstromProNutzungsart.FirstOrDefault(nav =>
                        nav.Nutzungsart.NutzungsartId == nutzungsartId)?
                        .SummenVolumenstrom ?? Volumenstrom.Zero;
            }
           
            if(durchflussBerechnungsTyp == Bauteile.DurchflussBerechnungsTyp.Ignorieren)
                return Volumenstrom.Zero;

            // Every remaining consumer uses the flow of the largest single consumer.
            return volumentromDetails.VolumenstromDesGrößtenVerbrauchers;


        }

        public static bool IstDruckMindererOderNormalerDeaVerbraucher(IRohrnetzBauteil bauteil)
        {
            if (bauteil != null)
            {
                if (bauteil.HauptBauteil is DruckMinderer)
                {
                    return true;
                }

                // A booster unit qualifies only when its own single consumer uses Normal flow
                // calculation. A continuous or ignored one does not.
                if (bauteil.HauptBauteil is DruckErhöhungsAnlage dea)
                {
                    return dea.Merkmale.EinzelVerbraucher.GetDurchflussBerechnungsTyp() ==
                           Bauteile.DurchflussBerechnungsTyp.Normal;
                }
            }

            // Reached for null and for every other component kind.
            return false;
        }


        /// <summary>
        /// Unlike the model's IstDeaVerbraucher, separation stations are not counted here.
        /// </summary>
        public static bool IstDeaVerbraucher(IEinzelVerbraucher verbraucher)
        {
            return verbraucher?.HauptBauteil is DruckErhöhungsAnlage;
        }
    }
}
