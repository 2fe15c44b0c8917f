/*
 * Wraps a differential pressure regulator read from VDI 3805 sheet 02 records as an
 * IDifferenzDruckRegler. The pressure-loss curve comes from the type-specific B records. The Kv
 * curve and the Kv bounds come from the C records. The maximum pressure loss is the highest
 * SollWertDp among the B records. CreateKennlinien fills all five cached fields in one pass, and
 * each lazy getter calls it while its own field is still null. Pressure loss can only be looked up
 * through the overload that takes a valve setting.
 */
using System;
using System.Linq;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class DifferenzdruckReglerAdapter : ArmaturMitTypSezifischenDatenAdapter, IDifferenzDruckRegler
    {
        /// <summary>
        /// These five fields are filled together by CreateKennlinien and act as the cache behind
        /// the public getters.
        /// </summary>
        IKennlinieFürEinstellbaresVentil<DruckVerlust> _differenzDruckKennlinie;
        IKennlinieFürEinstellbaresVentil<KvWert> _kvWertKennlinie;
        DruckVerlust? _maximalerDruckVerlust;
        KvWert? _maximalerKvWert;
        KvWert? _minimalerKvWert;


        public DifferenzdruckReglerAdapter(DatanormLink datanormLink, ArmaturenGrunddaten armaturenGrunddaten) : base(datanormLink, armaturenGrunddaten) { }


        public IKennlinieFürEinstellbaresVentil<DruckVerlust> DifferenzDruckKennlinie
        {
            get
            {
                // This getter checks only the pressure-loss curve, because CreateKennlinien always
                // assigns that field.
                if (_differenzDruckKennlinie == null)
                    CreateKennlinien();

                return _differenzDruckKennlinie;
            }
        }


        void CreateKennlinien()
        {
            // Maps each B record to a point whose Y value is in hPa. FromHPa and InHPa convert
            // between the stored double and DruckVerlust.
            _differenzDruckKennlinie = new KennlinieFürEinstellbareVentile<DruckVerlust>(GetDruckVerlustKennlinienPunkte(),
                DruckVerlust.FromHPa, value => value.InHPa, false);

            // The result may be null, but the Kv bounds are set inside TryCreateKvWertKennlinie
            // either way.
            _kvWertKennlinie = TryCreateKvWertKennlinie();

            // Runs last and reads the B records again on its own.
            BerechneMaximalenDruckverlust();
        }


        KennlinienPunkt[] GetDruckVerlustKennlinienPunkte()
        {
            var typspezifischeDatens = GetTypspezifischeDatens<TypspezifischeDatenB>(Bauteildaten);

            var kennlinienPunkts =
                typspezifischeDatens.Select(td => new TypSpezifischeDatenBAufKennlinienPunktAdapter(td))
                    .Cast<KennlinienPunkt>().ToArray();

            return kennlinienPunkts;
        }


        IKennlinieFürEinstellbaresVentil<KvWert> TryCreateKvWertKennlinie(double? regelDifferenz = null)
        {
            var kennlinenpunkte = GetKennlinienPunkte(Bauteildaten, regelDifferenz);
            // A curve is built only if every point carries a numeric setting or non-empty text. An
            // empty point list also passes this check.
            var hasKvKennlinien = kennlinenpunkte.All(kp => kp.EinstellungNumerisch.HasValue || !string.IsNullOrEmpty(kp.EinstellungAlphanumerisch));

            KennlinieFürEinstellbareVentile<KvWert> kv = null;
            if (hasKvKennlinien)
            {
               // Points with a numeric setting are compared as VentilEinstellung, points with only
               // an alphanumeric setting by that text.
               var einstellungen = kennlinenpunkte.Select(kp => kp.EinstellungNumerisch.HasValue ? (object)new VentilEinstellung(kp.EinstellungNumerisch.Value, false, kp.IsStufenloseEinstellung) : kp.EinstellungAlphanumerisch).ToArray();

                // If every point shares one setting, for example three C records all set to 3, the
                // curve is built from the first point alone.
                if (einstellungen.Length > 0 && einstellungen.Distinct().Count() == 1)// Theoretischen Fall abfangen indem der einstellungen.Length größer Null sein sollte. Man weiß aber nie.
                {
                    kv = new KennlinieFürEinstellbareVentile<KvWert>(new[] {kennlinenpunkte.First()},
                        KvWert.FromM3ProH, value => value.InM3ProH, false);
                }
                else
                {
                    kv = new KennlinieFürEinstellbareVentile<KvWert>(kennlinenpunkte, KvWert.FromM3ProH, value => value.InM3ProH,
                        false);
                }

            }

            // The bounds are taken over all C points, whether or not a curve was built above.
            _maximalerKvWert = KvWert.FromM3ProH(kennlinenpunkte.Max(kp => kp.Value.Value));
            _minimalerKvWert = KvWert.FromM3ProH(kennlinenpunkte.Min(kp => kp.Value.Value));

            return kv;
        }


        public IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie
        {
            get
            {
                // Checks the pressure-loss field rather than _kvWertKennlinie, which can
                // legitimately stay null. Checking that field would rebuild every curve on every
                // read.
                if (_differenzDruckKennlinie == null)
                    CreateKennlinien();

                return _kvWertKennlinie;
            }
        }


        /// <summary>
        /// Nennkvwert des Bauteils
        /// </summary>
        public override KvWert? KvsWert
        {
            // A Kvs value in the base data takes precedence. Otherwise the largest Kv value among
            // the C records is used.
            get { return Bauteildaten.Kvs == null ? MaximalerKvWert : KvWert.FromM3ProH(Bauteildaten.Kvs.Value); }
        }

        public KvWert MaximalerKvWert
        {
            get
            {
                // Reading any single bound builds both curves and all the other cached values as
                // well.
                if (_maximalerKvWert == null)
                    CreateKennlinien();

                return _maximalerKvWert.Value;
            }
        }

        public override bool IsMediumAllowed(Medium medium)
        {
            // Only this one medium is accepted, and every other Medium value returns false.
            return medium == Medium.HeizwasserWasserRotBraun;
        }

        /// <summary>
        /// Der typspezifische Datensatz B enhält den Maximalen Druckverlust.
        /// </summary>
        void BerechneMaximalenDruckverlust()
        {
            var typspezifischeDatens = GetTypspezifischeDatens<TypspezifischeDatenB>(Bauteildaten);

            // Resetting here means a repeated CreateKennlinien starts from scratch. If no B record
            // has SollWertDp, the field stays null.
            _maximalerDruckVerlust = null;

            foreach (var typspezifischeDatenB in typspezifischeDatens)
            {
                _maximalerDruckVerlust = GetMaximalerDruckverlust(typspezifischeDatenB, _maximalerDruckVerlust);
            }

            // Keeps the larger of the running maximum and this record's SollWertDp in hPa. Records
            // without SollWertDp leave the value unchanged, so values 150, none and 200 give 200.
            DruckVerlust? GetMaximalerDruckverlust(TypspezifischeDatenB typspezifischeDatenB, DruckVerlust? druckVerlust)
            {
                if (typspezifischeDatenB.SollWertDp != null)
                {
                    if (druckVerlust == null ||
                        DruckVerlust.FromHPa(typspezifischeDatenB.SollWertDp.Value) > druckVerlust.Value)
                    {
                        druckVerlust = DruckVerlust.FromHPa(typspezifischeDatenB.SollWertDp.Value);
                    }

                }

                return druckVerlust;
            }
        }


        protected override KennlinienPunkt[] GetKennlinienPunkte(ArmaturenGrunddaten armaturenGrunddaten, double? regelDifferenz)
        {
            // Kv points come from the C records, while the pressure-loss points in
            // GetDruckVerlustKennlinienPunkte come from the B records.
            var typspezifischeDatens = GetTypspezifischeDatens<TypspezifischeDatenC>(armaturenGrunddaten);

            var kennlinenPunkts =
                typspezifischeDatens.Select(td => new TypSpezifischeDatenC_KvWert_AufKennlinienPunktAdapter(td)).Cast<KennlinienPunkt>().ToArray();


            return kennlinenPunkts;
        }


        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, VentilEinstellung einstellung, double? regelDifferenz = null)
        {
            // The result is the Y value of the pressure-loss curve at the given setting.
            var druckVerlust = this.DifferenzDruckKennlinie.GetYWert(einstellung);

            return druckVerlust;
        }


        protected override Volumenstrom GetMaximalerVolumenstromAusMaximalenDruckverlust(double? regelDifferenz = null)
        {
            // Always returns zero for this valve type.
            return Volumenstrom.Zero;
        }


        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // Callers must use the overload that takes a VentilEinstellung.
            throw new InvalidOperationException("Die Druckverlustberechnung für Differenzdruckregler benötigt die Übergabe der Ventileinstellung.");
        }

        public KvWert MinimalerKvWert
        {
            get
            {
                if (_minimalerKvWert == null)
                    CreateKennlinien();

                return _minimalerKvWert.Value;
            }
        }

        public DruckVerlust? MaximalerDruckVerlust
        {
            get
            {
                // A null result leaves this field null, so each read runs CreateKennlinien again.
                if (_maximalerDruckVerlust == null)
                    CreateKennlinien();

                return _maximalerDruckVerlust;
            }
        }
    }
}
