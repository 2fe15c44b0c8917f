/*
 * Adapts the VDI 3805 sheet 2 fitting data of a flow regulator to IVolumenstromRegler. Flow curves
 * for control differences of 1 K, 2 K or none are built once, on first use, from the
 * TypspezifischeDatenD sub-records of Bauteildaten through GetKennlinienPunkte, with values in
 * m³/h. A separate differential-pressure curve in hPa is built the same way from those records.
 * The minimum flow, maximum flow and differential-pressure methods all go through
 * GetVolumenstromKennlinie, which throws when the requested curve is empty or the control
 * difference is not offered.
 */
using AutoMapper;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class VolumenstromReglerAdapter :
        ArmaturMitTypSezifischenDatenAdapter,
        IVolumenstromRegler
    {
        /// <summary>
        /// Cached curves. Each stays null until its property below is read for the first time.
        /// </summary>
        private IKennlinieFürEinstellbaresVentil<Volumenstrom> _volumenstromKennlinie1K;
        private IKennlinieFürEinstellbaresVentil<Volumenstrom> _volumenstromKennlinie2K;
        private IKennlinieFürEinstellbaresVentil<Volumenstrom> _volumenstromKennlinieKeineRegelDifferenz;

        /// <summary>
        /// Builds the 1 K curve on the first read and stores it in the field, so later reads reuse
        /// the same instance.
        /// </summary>
        private IKennlinieFürEinstellbaresVentil<Volumenstrom> VolumenstromKennlinie1K
        {
            get
            {
                return _volumenstromKennlinie1K ?? (_volumenstromKennlinie1K = CreateKennlinie(1));
            }
        }

        private IKennlinieFürEinstellbaresVentil<Volumenstrom> VolumenstromKennlinie2K
        {
            get
            {
                return _volumenstromKennlinie2K ?? (_volumenstromKennlinie2K = CreateKennlinie(2));
            }
        }

        private IKennlinieFürEinstellbaresVentil<Volumenstrom> VolumenstromKennlinieKeineRegelDifferenz
        {
            get
            {
                return _volumenstromKennlinieKeineRegelDifferenz ?? (_volumenstromKennlinieKeineRegelDifferenz = CreateKennlinie());
            }
        }

        /// <summary>
        /// Gibt die Volumenstrom-Kennlinie zu der eingestellten Regeldifferenz zurück. Die Kennlinie stellt einen Zusammenhang zwischen
        /// Ventilstellung und Volumenstrom dar.
        /// </summary>
        /// <param name="regelDifferenz">Regeldifferenz der Volumenstromkennlinie in Kelvin</param>
        /// <returns>Die Kennlinie</returns>
        /// <exception cref="InvalidOperationException"></exception>
        public IKennlinieFürEinstellbaresVentil<Volumenstrom> GetVolumenstromKennlinie(double? regelDifferenz = null)
        {
            // The match is exact: 1.0 and 2.0 select their curves and null selects the curve
            // without a control difference, while a value such as 1.5 or 3 falls to default and
            // throws.
            switch (regelDifferenz)
            {
                case 1:
                    // Because the test is "!= true", both a null point list and an empty point
                    // list end in the exception.
                    if (VolumenstromKennlinie1K?.Kennlinie?.Any() != true)
                        throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");

                    return VolumenstromKennlinie1K;
                case 2:
                    if (VolumenstromKennlinie2K?.Kennlinie?.Any() != true)
                        throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");

                    return VolumenstromKennlinie2K;
                case null:
                    if (VolumenstromKennlinieKeineRegelDifferenz?.Kennlinie?.Any() != true)
                        throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");

                    return VolumenstromKennlinieKeineRegelDifferenz;
                default:
                    throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");
            }
        }

        /// <summary>
        /// Gibt eine Liste mit den standardmäßig verfügbaren Regeldifferenzen für die Volumenstrom-Kennlienien zurück.
        /// </summary>
        /// <returns><see cref="IEnumerable{T}"/> vom Typ <see cref="double"/></returns>
        public IEnumerable<double> TyrGetRegelDifferenzen()
        {
            // Only 1 and 2 are reported, each only if its curve has points. The curve without a
            // control difference is never listed, and the result is empty when neither curve has
            // points.
            var list = new List<double>();

            if (VolumenstromKennlinie1K?.Kennlinie?.Any() == true)
                list.Add(1);

            if (VolumenstromKennlinie2K?.Kennlinie?.Any() == true)
                list.Add(2);

            return list;
        }

        /// <summary>
        /// The argument is not read, so every control difference gets the same curve, which is
        /// built on the first call.
        /// </summary>
        public IKennlinieFürEinstellbaresVentil<DruckVerlust> GetWirkdruckKennlinie(double? regelDifferenz = null)
        {
            return _wirkdruckKennlinie.Value;
        }

        /// <summary>
        /// Filled in the constructor but evaluated only on first Value access, so the sub-records
        /// are read at that point rather than at construction.
        /// </summary>
        private Lazy<KennlinieFürEinstellbareVentile<DruckVerlust>> _wirkdruckKennlinie;

        /// <summary>
        /// Curve values are stored as plain doubles in m³/h and converted to and from Volumenstrom
        /// by the two delegates.
        /// </summary>
        private KennlinieFürEinstellbareVentile<Volumenstrom> CreateKennlinie(double? regelDifferenz = null)
        {
            var kennlinie = new KennlinieFürEinstellbareVentile<Volumenstrom>(
                GetKennlinienPunkte(Bauteildaten, regelDifferenz),
                (double value) => Volumenstrom.FromM3ProH(value),
                (Volumenstrom volumenstrom) => volumenstrom.InM3ProH);

            return kennlinie;
        }

        public VolumenstromReglerAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten)
            : base(datanormLink, bauteildaten)
        {
            // One point for each TypspezifischeDatenD record, with that record's Wirkdruck as the
            // y value, interpreted in hPa.
            _wirkdruckKennlinie = new Lazy<KennlinieFürEinstellbareVentile<DruckVerlust>>(() => new KennlinieFürEinstellbareVentile<DruckVerlust>(
                 Bauteildaten.SubRecords.OfType<TypspezifischeDatenD>().Select(td => new KennlinienPunkt()
                 {
                     EinstellungNumerisch = td.EinstellungNumerisch,
                     EinstellungAlphanumerisch = td.EinstellungAlphanumerisch,
                     Value = td.Wirkdruck,
                     SchritteEinstellung = td.SchritteEinstellung
                 }).ToArray(),
                value => DruckVerlust.FromHPa(value),
                value => value.InHPa));
        }

        /// <summary>
        /// This regulator gives no kvs value.
        /// </summary>
        public override KvWert? KvsWert => null;

        public override bool IsMediumAllowed(Medium medium)
        {
            // Only HWW and KW are accepted; every other medium returns false.
            return medium == Medium.HWW || medium == Medium.KW;
        }

        protected override KennlinienPunkt[] GetKennlinienPunkte(ArmaturenGrunddaten armaturenGrunddaten, double? regelDifferenz = default(double?))
        {
            // Every record of this type becomes one point, whatever regelDifferenz is passed.
            var typspezifischeDaten = armaturenGrunddaten.SubRecords.OfType<TypspezifischeDatenD>();
            var punkte = typspezifischeDaten.Select(td => new TypSpezifischeDatenDAufKennlinienPunktAdapter(td)).ToArray();

            return punkte;
        }

        #region Interface Implementation
        #region IKennlinienPunkt

        public Volumenstrom GetMinimalerVolumenstrom(double? regelDifferenz = null)
        {
            // Throws under the same conditions as GetVolumenstromKennlinie.
            return GetVolumenstromKennlinie(regelDifferenz).MinimalerYWert;
        }

        public override Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null)
        {
            return GetVolumenstromKennlinie(regelDifferenz).MaximalerYWert;
        }

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // Always throws, for any flow and control difference.
            throw new InvalidOperationException("Volumenstromregler: Es gibt keinen eindeutigen Druckverlust zu einem bestimmten Volumenstrom");
        }
        #endregion // IKennlinienPunkt


        #region IVolumenstromRegler
        public DruckVerlust GetMaximalerDifferenzDruckÜberVentil(double? regelDifferenz = null)
        {
            // A missing MaxP throws; otherwise the stored value is read as hPa.
            if (!Bauteildaten.MaxP.HasValue)
                throw new InvalidOperationException("Volumenstromregler: Es gibt keine Angabe des max. Differenzdrucks über Ventil (Satzart 700, Index 9)");

            return DruckVerlust.FromHPa(Bauteildaten.MaxP.Value);
        }

        public DruckVerlust GetWirkDruckVerlust(Volumenstrom volumenstrom, double? regelDifferenz = null)
        {
            // First maps the flow to a valve setting on the curve for the requested control
            // difference, which can throw. The Wirkdruck curve is then read at that setting.
            var einstellung = GetVolumenstromKennlinie(regelDifferenz).GetVentilEinstellung(volumenstrom);

            // Bei den temperaturunabhängigen Heizregelventilen liegt der prozentual zum Dp am Ventil sich einstellende Wirkdruck unabhängig von Q, Regeldifferenz und Nennweite auf einer individuellen Geraden.
            return _wirkdruckKennlinie.Value.GetYWert(einstellung);
        }
        #endregion // IVolumenstromRegler

        #endregion // Interface Implementation
    }
}
