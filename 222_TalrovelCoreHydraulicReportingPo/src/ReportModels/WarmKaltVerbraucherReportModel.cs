/*
 * Combines up to two withdrawal flow paths into one report row by putting each into one of four
 * medium slots (PWC, PWH, NPW, Löschwasser). From those slots it derives the consumers, usage
 * type, label and flow rates. Most lookups take the first filled slot in the order PWC, NPW,
 * Löschwasser, PWH. ToString, Summenvolumenstrom's Anschlussteil branch and GrößterVerbraucher use
 * the order PWC, PWH, NPW, Löschwasser instead. Consumers and DIN 1988 flow details are fetched
 * again from the stored paths on every access, and the only writable state is the optional
 * usage-type label override.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class WarmKaltVerbraucherReportModel
    {
        private readonly TrinkwasserOptionen _trinkwasserOptionen;

        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Optional usage type id. When it is non-null, NutzungsartId returns it ahead of every
        /// consumer's own usage type and the configured default.
        /// </summary>
        private readonly string _nutzungsartIdDruckMindererOderNormaleDea;

        /// <summary>
        /// Label override written through the VerbraucherNutzungsart setter. While it is null or
        /// empty, the getter computes the label instead.
        /// </summary>
        private string _verbrauchernutzungsart;

        #region Constructor

        /// <summary>
        /// Each path goes into the slot that matches its Medium. If both paths share a medium,
        /// fließweg1 wins and fließweg2 is dropped. A null path or a medium outside the four leaves
        /// every slot it could fill null. Example: passing (PWH path, PWC path) gives PwcFließweg =
        /// the second path and PwhFließweg = the first.
        /// </summary>
        public WarmKaltVerbraucherReportModel(IPwcPwhEntnahmeFließweg fließweg1, IPwcPwhEntnahmeFließweg fließweg2,
            TrinkwasserOptionen trinkwasserOptionen, IMaterialRepository materialRepository,
            string nutzungsartIdDruckMindererOderNormaleDea = null)
        {
            _trinkwasserOptionen = trinkwasserOptionen;

            _materialRepository = materialRepository;

            _nutzungsartIdDruckMindererOderNormaleDea = nutzungsartIdDruckMindererOderNormaleDea;

            // The property pattern is false for a null reference, so a null argument simply fails
            // every test.
            PwcFließweg = fließweg1   is { Medium: Medium.PWC } ? fließweg1 :
                          fließweg2 is { Medium: Medium.PWC } ? fließweg2 : null;

            PwhFließweg = fließweg1   is { Medium: Medium.PWH } ? fließweg1 :
                          fließweg2 is { Medium: Medium.PWH } ? fließweg2 : null;

            NpwFließweg = fließweg1   is { Medium: Medium.NPW } ? fließweg1 :
                          fließweg2 is { Medium: Medium.NPW } ? fließweg2 : null;

            HydrFließweg = fließweg1   is { Medium: Medium.Löschwasser } ? fließweg1 :
                           fließweg2 is { Medium: Medium.Löschwasser } ? fließweg2 : null;
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Appends "path (consumer) " for each filled slot in the order PWC, PWH, NPW, Löschwasser,
        /// so the result ends with a space. With no slot filled it is the empty string.
        /// </summary>
        public override string ToString()
        {
            var toString = String.Empty;

            if (PwcFließweg != null)
            {
                toString += $"{PwcFließweg} ({PwcVerbraucher}) ";
            }

            if (PwhFließweg != null)
            {
                toString += $"{PwhFließweg} ({PwhVerbraucher}) ";
            }

            if (NpwFließweg != null)
            {
                toString += $"{NpwFließweg} ({NpwVerbraucher}) ";
            }

            if (HydrFließweg != null)
            {
                toString += $"{HydrFließweg} ({HydrVerbraucher}) ";
            }

            return toString;
        }

        #endregion

        #region Properties

        public IPwcPwhEntnahmeFließweg PwcFließweg { get; }

        public IPwcPwhEntnahmeFließweg PwhFließweg { get; }

        public IPwcPwhEntnahmeFließweg NpwFließweg { get; }

        public IPwcPwhEntnahmeFließweg HydrFließweg { get; }

        /// <summary>
        /// Fallback chain: explicit id, then the PWC, NPW, Löschwasser and PWH consumers, then the
        /// default from the flow calculation options. A consumer whose NutzungsartId is null also
        /// falls through. Example: with only a PWH path and no explicit id, the PWH consumer's id
        /// is used.
        /// </summary>
        public string NutzungsartId =>
            _nutzungsartIdDruckMindererOderNormaleDea ??
            PwcVerbraucher?.Merkmale.NutzungsartId ??
            NpwVerbraucher?.Merkmale.NutzungsartId ??
            HydrVerbraucher?.Merkmale.NutzungsartId ??
            PwhVerbraucher?.Merkmale.NutzungsartId ??
            _trinkwasserOptionen.VolumenstromBerechnungsOptionen.DefaultNutzungsartId;

        /// <summary>
        /// Null when no consumer exists or none of them yields a type. A null here sends
        /// VerbraucherNutzungsart to its default branch.
        /// </summary>
        public DurchflussBerechnungsTyp? DurchflussBerechnungsTyp =>
            PwcVerbraucher?.Merkmale.GetDurchflussBerechnungsTyp() ??
            NpwVerbraucher?.Merkmale.GetDurchflussBerechnungsTyp() ??
            HydrVerbraucher?.Merkmale.GetDurchflussBerechnungsTyp() ??
            PwhVerbraucher?.Merkmale.GetDurchflussBerechnungsTyp();

        /// <summary>
        /// Only the first present consumer decides, and later slots are not consulted even when it
        /// is not a DruckErhöhungsAnlage. With no consumer at all the result is false.
        /// </summary>
        private bool IstDeaVerbraucher
        {
            get
            {
                if (PwcVerbraucher != null)
                {
                    return PwcVerbraucher.HauptBauteil is DruckErhöhungsAnlage;
                }

                if (NpwVerbraucher != null)
                {
                    return NpwVerbraucher.HauptBauteil is DruckErhöhungsAnlage;
                }

                if (HydrVerbraucher != null)
                {
                    return HydrVerbraucher.HauptBauteil is DruckErhöhungsAnlage;
                }

                return PwhVerbraucher?.HauptBauteil is DruckErhöhungsAnlage;
            }
        }

        /// <summary>
        /// Same first-present-consumer rule as IstDeaVerbraucher, but it tests the main component
        /// for Anschlussteil. Summenvolumenstrom relies on it.
        /// </summary>
        private bool IstAnschlussteil
        {
            get
            {
                if (PwcVerbraucher != null)
                {
                    return PwcVerbraucher.HauptBauteil is Anschlussteil;
                }

                if (NpwVerbraucher != null)
                {
                    return NpwVerbraucher.HauptBauteil is Anschlussteil;
                }

                if (HydrVerbraucher != null)
                {
                    return HydrVerbraucher.HauptBauteil is Anschlussteil;
                }

                return PwhVerbraucher?.HauptBauteil is Anschlussteil;
            }
        }

        /// <summary>
        /// Unlike the two properties above, this checks every slot and is true as soon as any
        /// consumer qualifies. Each consumer, possibly null, is handed to the shared helper.
        /// </summary>
        public bool IstDruckMindererOderNormaleDea
        {
            get
            {
                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(PwcVerbraucher))
                {
                    return true;
                }

                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(NpwVerbraucher))
                {
                    return true;
                }

                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(HydrVerbraucher))
                {
                    return true;
                }

                return VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(PwhVerbraucher);
            }
        }

        /// <summary>
        /// A non-empty override wins. Otherwise a Dauerverbraucher gets one of two fixed labels,
        /// chosen by whether the first consumer's main component is a DruckErhöhungsAnlage.
        /// </summary>
        public string VerbraucherNutzungsart
        {
            get
            {
                if (!string.IsNullOrEmpty(_verbrauchernutzungsart))
                {
                    return _verbrauchernutzungsart;
                }

                switch (DurchflussBerechnungsTyp)
                {
                    case Bauteile.DurchflussBerechnungsTyp.Dauerverbraucher:
                        return IstDeaVerbraucher
                            ? DruckstufeUndTrennstationReportModel.DauerdurchflussDeaNutzungsart
                            : DruckstufeUndTrennstationReportModel.DauerdurchflussEntnahmeNutzungsart;
                    default:
                        // Also reached when DurchflussBerechnungsTyp is null. A standard usage
                        // type is shown by its name, and any other id is shown as the raw id.
                        return NutzungsartOptionen.TryGetNameWennStandardNutzungsart(NutzungsartId) ?? NutzungsartId;
                }
            }
            set { _verbrauchernutzungsart = value; }
        }

        #region Verbraucher    

        /// <summary>
        /// GetVerbraucher runs on each access, so repeated reads in one getter query the path
        /// again. The value is null when the slot is empty.
        /// </summary>
        public IEinzelVerbraucher PwcVerbraucher => PwcFließweg?.GetVerbraucher();

        public IEinzelVerbraucher PwhVerbraucher => PwhFließweg?.GetVerbraucher();

        public IEinzelVerbraucher NpwVerbraucher => NpwFließweg?.GetVerbraucher();

        public IEinzelVerbraucher HydrVerbraucher => HydrFließweg?.GetVerbraucher();

        #endregion

        /// <summary>
        /// The label comes from the main component of the first consumer in PWC, NPW, Löschwasser,
        /// PWH order. It is an empty string when there is no main component.
        /// </summary>
        public string Benennung
        {
            get
            {
                var hauptBauteil = (PwcVerbraucher?.HauptBauteil ?? NpwVerbraucher?.HauptBauteil ?? HydrVerbraucher?.HauptBauteil) ?? PwhVerbraucher?.HauptBauteil;
                // Casting null yields null, so the check below catches the case with no main
                // component.
                var bauteilMitProdukt = (IBauteilMitProdukt)hauptBauteil;
                if (bauteilMitProdukt == null)
                {
                    return string.Empty;
                }

                // The first slot whose main component is a pressure reducer or normal DEA chooses
                // which path is searched for a following pressure stage. The other slots are not
                // searched after that.
                IDruckstufe druckstufe = null;
                if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(PwcVerbraucher?.HauptBauteil))
                {
                    druckstufe = PwcPwhEntnahmeFließwegExtensions.TryGetNachfolgerDruckstufe(PwcFließweg);
                }
                else if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(NpwVerbraucher?.HauptBauteil))
                {
                    druckstufe = PwcPwhEntnahmeFließwegExtensions.TryGetNachfolgerDruckstufe(NpwFließweg);
                }
                else if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(HydrVerbraucher?.HauptBauteil))
                {
                    druckstufe = PwcPwhEntnahmeFließwegExtensions.TryGetNachfolgerDruckstufe(HydrFließweg);
                }
                else if (VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(PwhVerbraucher?.HauptBauteil))
                {
                    druckstufe = PwcPwhEntnahmeFließwegExtensions.TryGetNachfolgerDruckstufe(PwhFließweg);
                }

                // A found pressure stage replaces the product description with the formatted stage
                // number. Without one, the product description is built with the material
                // repository.
                if (druckstufe != null)
                {
                    return string.Format(Resources.Druckstufe_FormatString, druckstufe.Nummer);
                }

                return bauteilMitProdukt.GetBauteilBeschreibung(_materialRepository);
            }
        }

        #region Volumenstrom
        /// <summary>
        /// Each medium passes its consumer, the DIN 1988 details of its path's last section and the
        /// shared NutzungsartId. All four media are therefore evaluated under the same usage type.
        /// </summary>
        public Volumenstrom BerechnungsVolumenstromPwc => VerbraucherReportModelUtilities.GetBerechnungsVolumenstrom(PwcVerbraucher, PwcVolumentromDetails, NutzungsartId);

        public Volumenstrom BerechnungsVolumenstromPwh => VerbraucherReportModelUtilities.GetBerechnungsVolumenstrom(PwhVerbraucher, PwhVolumentromDetails, NutzungsartId);

        public Volumenstrom BerechnungsVolumenstromNpw => VerbraucherReportModelUtilities.GetBerechnungsVolumenstrom(NpwVerbraucher, NpwVolumentromDetails, NutzungsartId);

        public Volumenstrom BerechnungsVolumenstromHydr => VerbraucherReportModelUtilities.GetBerechnungsVolumenstrom(HydrVerbraucher, HydrVolumentromDetails, NutzungsartId);

        /// <summary>
        /// When the first present consumer is an Anschlussteil, the sum stored in its Merkmale is
        /// used. If that is null, the sum over all usage types from the DIN 1988 details is used
        /// instead. Otherwise the four calculation flows are added.
        /// </summary>
        public Volumenstrom Summenvolumenstrom
        {
            get
            {
                if (IstAnschlussteil)
                {
                    // This branch picks its slot in PWC, PWH, NPW, Löschwasser order, while
                    // IstAnschlussteil checks PWC, NPW, Löschwasser, PWH.
                    if (PwcVerbraucher != null)
                    {
                        return (PwcVerbraucher as Anschlussteil).Merkmale.SummenVolumenstrom ??
                               PwcVolumentromDetails.SummenVolumenstromAllerNutzungsarten;
                    }

                    if (PwhVerbraucher != null)
                    {
                        return (PwhVerbraucher as Anschlussteil).Merkmale.SummenVolumenstrom ??
                               PwhVolumentromDetails.SummenVolumenstromAllerNutzungsarten;
                    }

                    if (NpwVerbraucher != null)
                    {
                        return (NpwVerbraucher as Anschlussteil).Merkmale.SummenVolumenstrom ??
                               NpwVolumentromDetails.SummenVolumenstromAllerNutzungsarten;
                    }

                    if (HydrVerbraucher != null)
                    {
                        return (HydrVerbraucher as Anschlussteil).Merkmale.SummenVolumenstrom ??
                               HydrVolumentromDetails.SummenVolumenstromAllerNutzungsarten;
                    }
                }

                // All four slots are added, including empty ones, which reach the helper with a
                // null consumer and null details.
                return BerechnungsVolumenstromPwc + BerechnungsVolumenstromPwh + BerechnungsVolumenstromNpw + BerechnungsVolumenstromHydr;
            }
        }

        /// <summary>
        /// Zero when the slot is empty or the last section has no DIN 1988 result.
        /// </summary>
        public Volumenstrom AuslegungsVolumenstromPwc => PwcVolumentromDetails?.AuslegungsVolumenstrom ?? Volumenstrom.Zero;

        public Volumenstrom AuslegungsVolumenstromPwh => PwhVolumentromDetails?.AuslegungsVolumenstrom ?? Volumenstrom.Zero;

        public Volumenstrom AuslegungsVolumenstromNpw => NpwVolumentromDetails?.AuslegungsVolumenstrom ?? Volumenstrom.Zero;

        public Volumenstrom AuslegungsVolumenstromHydr => HydrVolumentromDetails?.AuslegungsVolumenstrom ?? Volumenstrom.Zero;

        /// <summary>
        /// Read from the calculation result of the last section of the path. Last() throws on a
        /// path without sections, and an empty slot gives null.
        /// </summary>
        public ITeilstreckenVolumenstromNachDin1988 PwcVolumentromDetails => PwcFließweg?.Teilstrecken.Last().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();

        public ITeilstreckenVolumenstromNachDin1988 PwhVolumentromDetails => PwhFließweg?.Teilstrecken.Last().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();

        public ITeilstreckenVolumenstromNachDin1988 NpwVolumentromDetails => NpwFließweg?.Teilstrecken.Last().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();

        public ITeilstreckenVolumenstromNachDin1988 HydrVolumentromDetails => HydrFließweg?.Teilstrecken.Last().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();

        /// <summary>
        /// Returns the largest "largest consumer" flow across the filled slots, starting from zero.
        /// Each filled slot's details are dereferenced directly, so they must exist whenever the
        /// consumer does. Example: PWC 0.2 and PWH 0.3 give 0.3, and no filled slot gives zero.
        /// </summary>
        public Volumenstrom GrößterVerbraucher
        {
            get
            {
                var groessterVerbraucher = Volumenstrom.Zero;

                // The strict comparison keeps the earlier slot on a tie.
                if (PwcVerbraucher != null && PwcVolumentromDetails.VolumenstromDesGrößtenVerbrauchers > groessterVerbraucher)
                {
                    groessterVerbraucher = PwcVolumentromDetails.VolumenstromDesGrößtenVerbrauchers;
                }

                if (PwhVerbraucher != null && PwhVolumentromDetails.VolumenstromDesGrößtenVerbrauchers > groessterVerbraucher)
                {
                    groessterVerbraucher = PwhVolumentromDetails.VolumenstromDesGrößtenVerbrauchers;
                }

                if (NpwVerbraucher != null && NpwVolumentromDetails.VolumenstromDesGrößtenVerbrauchers > groessterVerbraucher)
                {
                    groessterVerbraucher = NpwVolumentromDetails.VolumenstromDesGrößtenVerbrauchers;
                }

                if (HydrVerbraucher != null && HydrVolumentromDetails.VolumenstromDesGrößtenVerbrauchers > groessterVerbraucher)
                {
                    groessterVerbraucher = HydrVolumentromDetails.VolumenstromDesGrößtenVerbrauchers;
                }

                return groessterVerbraucher;
            }
        }
        #endregion

        #endregion
    }
}
