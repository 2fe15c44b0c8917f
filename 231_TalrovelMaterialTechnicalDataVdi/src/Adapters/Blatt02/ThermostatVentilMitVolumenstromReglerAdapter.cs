/*
 * Builds the hydraulic characteristic curves of a thermostatic valve with flow regulator from a
 * VDI 3805 fittings record and answers queries about them for a control difference of 1 K or 2 K.
 * The constructor and AddAdapterData both feed a record into CreateKennlinien, which fills
 * per-difference slots with a flow-rate curve, a differential-pressure curve and the record's
 * type-A sub-records. A slot is only filled while it is empty, so the first record that supplies a
 * difference wins. The query methods pick a slot by control difference, and GetWirkDruckVerlust
 * chains the flow curve to the pressure curve. The small KennlinienPunkt subclasses at the end
 * copy the setting fields and one value out of a sub-record.
 */
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Records;
using System.Linq;


namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
	public class ThermostatVentilMitVolumenstromReglerAdapter : HeizungsArmaturAdapterBase, Talrovel.Material.TechnicalData.HeizungsArmaturen.IThermostatVentilMitVolumenstromRegler, IMergeAbleAdapter
	{
		public ThermostatVentilMitVolumenstromReglerAdapter(Talrovel.Common.Domaintypes.DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
		{
			CreateKennlinien(bauteildaten);
		}

		private void CreateKennlinien(ArmaturenGrunddaten bauteildaten)
		{
			double[] gültigeRegelDifferenzen = GetRegelDifferenzen(bauteildaten);
			switch (gültigeRegelDifferenzen.Length)
			{
				// default(int) is 0, so this branch runs when no type-A sub-record carries a
				// control difference; the same curves are then offered to both the 1 K and the 2 K
				// slot.
				case default(int):
					//Vorzugsweise 1K, 2K wird aber auch unterstützt, wenn nur 2K enthalten ist.
					CreateKennlinienFürRegelDifferenz(1, bauteildaten);
					CreateKennlinienFürRegelDifferenz(2, bauteildaten);
					break;
				// A single difference that is neither 1 nor 2, such as 1.5, reaches the default
				// branch of CreateKennlinienFürRegelDifferenz and stores nothing.
				case 1:
					CreateKennlinienFürRegelDifferenz(gültigeRegelDifferenzen[0], bauteildaten);
					break;
				case 2:
					CreateKennlinienFürRegelDifferenz(gültigeRegelDifferenzen[0], bauteildaten);
					CreateKennlinienFürRegelDifferenz(gültigeRegelDifferenzen[1], bauteildaten);
					break;
				// Three or more distinct differences, for example {1, 2, 3}, end up here, and the
				// constructor or AddAdapterData fails.
				default:
					throw new System.ArgumentException($"Es werden nur 2 Regeldifferenzen (1K und 2K) unterstützt. Artikel: {DatanormLink.ArtikelId}; Index 700: {bauteildaten.Index}");
			}
		}

		/// <summary>
		/// The curves are built from every type-B and type-C sub-record of the record, with no
		/// filter by control difference; the difference only decides which slot receives them.
		/// </summary>
		private void CreateKennlinienFürRegelDifferenz(double regelDifferenz, ArmaturenGrunddaten bauteildaten)
		{
			KennlinieFürEinstellbareVentile<Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom> volumenstromKennlinie;
			KennlinieFürEinstellbareVentile<Common.Domaintypes.Thermodynamik.DruckVerlust> wirkdruckKennlinie;

			// Each type-C sub-record becomes a point whose value is its MaximalerVolumenstrom, and
			// the converter pair tells the curve that the raw value is in m³/h.
			var volumenstromKennlinienPunkte = bauteildaten.SubRecords.OfType<TypspezifischeDatenC>().Select(td => new TypSpezifischeDatenC_Volumensrom_AufKennlinienPunktAdapter(td)).ToArray();
			volumenstromKennlinie = new KennlinieFürEinstellbareVentile<Common.Domaintypes.Hydraulik.Volumenstrom>(volumenstromKennlinienPunkte, Common.Domaintypes.Hydraulik.Volumenstrom.FromM3ProH, value => value.InM3ProH);
			
			var druckverlustKennlinienPunkte = bauteildaten.SubRecords.OfType<TypspezifischeDatenB>().Select(td=>new KennlinienPunkt()
			{
				EinstellungNumerisch = td.EinstellungNumerisch,
				EinstellungAlphanumerisch = td.EinstellungAlphanumerisch,
				Value = td.SollWertDp,
				SchritteEinstellung = td.SchritteEinstellung
			}).ToArray();

			wirkdruckKennlinie = new KennlinieFürEinstellbareVentile<Common.Domaintypes.Thermodynamik.DruckVerlust>(druckverlustKennlinienPunkte, Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa, value => value.InHPa);

			switch (regelDifferenz)
			{
				case 1:
                    // The two curves of a slot are always assigned together, so this return keeps
                    // an already filled slot, and a later merged record cannot overwrite it.
                    if (!(_volumenstromKennlinie1K is null || _wirkdruckKennlinie1K is null))
                        return;

					_volumenstromKennlinie1K = volumenstromKennlinie;
					_wirkdruckKennlinie1K = wirkdruckKennlinie;
                    // Stores all type-A sub-records unfiltered;
                    // GetMaximalerDifferenzDruckÜberVentil later selects the ones whose
                    // Regeldifferenz matches.
                    _typspezifischeDatenA1K = bauteildaten.SubRecords.OfType<TypspezifischeDatenA>().ToArray();
					break;
				case 2:
                    if (!(_volumenstromKennlinie2K is null || _wirkdruckKennlinie2K is null))
                        return;

					_volumenstromKennlinie2K = volumenstromKennlinie;
					_wirkdruckKennlinie2K = wirkdruckKennlinie;
                    _typspezifischeDatenA2K = bauteildaten.SubRecords.OfType<TypspezifischeDatenA>().ToArray();
                    break;
				// The curves built above are discarded for any difference other than exactly 1 or
				// 2.
				default:
					//Unbekannte Regeldifferenz.
					return;
			}
		}


		/// <summary>
		/// These slots stay null until CreateKennlinien fills them, so the getters below can return
		/// null for a difference no record supplied.
		/// </summary>
		KennlinieFürEinstellbareVentile<Common.Domaintypes.Hydraulik.Volumenstrom> _volumenstromKennlinie1K;
		KennlinieFürEinstellbareVentile<Common.Domaintypes.Hydraulik.Volumenstrom> _volumenstromKennlinie2K;
		KennlinieFürEinstellbareVentile<Common.Domaintypes.Thermodynamik.DruckVerlust> _wirkdruckKennlinie1K;
		KennlinieFürEinstellbareVentile<Common.Domaintypes.Thermodynamik.DruckVerlust> _wirkdruckKennlinie2K;
        TypspezifischeDatenA[] _typspezifischeDatenA1K;
        TypspezifischeDatenA[] _typspezifischeDatenA2K;


		#region Interface (ohne Kollisionsbehandlung)

		/// <summary>
		/// Recomputes the differences on each call from the record exposed by Bauteildaten, not
		/// from records merged later through AddAdapterData.
		/// </summary>
		public System.Collections.Generic.IEnumerable<double> TyrGetRegelDifferenzen()
		{
			return GetRegelDifferenzen(Bauteildaten);
		}

		public override Common.Domaintypes.Hydraulik.KvWert? KvsWert => null;

        /// <summary>
        /// Collects the distinct non-null Regeldifferenz values in first-seen order, comparing
        /// doubles exactly; type-A entries with 2, 1, 2 and null yield [2, 1].
        /// </summary>
        private double[] GetRegelDifferenzen(ArmaturenGrunddaten armaturenGrunddaten)
        {
            var regelDifferenzen = new System.Collections.Generic.List<double>();
            var boostKennlinienPunkte = armaturenGrunddaten.SubRecords.OfType<TypspezifischeDatenA>().ToArray();
            foreach (var kl in boostKennlinienPunkte.Where(t => t.Regeldifferenz.HasValue))
            {
                if (!regelDifferenzen.Contains(kl.Regeldifferenz.Value))
                    regelDifferenzen.Add(kl.Regeldifferenz.Value);
            }

            return regelDifferenzen.ToArray();
        }

        /// <summary>
        /// The constant patterns match only exactly 1.0 or 2.0, and a null argument is rejected
        /// before the switch is reached.
        /// </summary>
        public IKennlinieFürEinstellbaresVentil<Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust> GetWirkdruckKennlinie(double? regelDifferenz = null)
		{
            if (regelDifferenz == null)
                throw new System.InvalidOperationException("Es wird die Angabe der Regeldifferenz erwartet.");

            switch (regelDifferenz)
			{
				case 1: 
					return _wirkdruckKennlinie1K;
				case 2:
					return _wirkdruckKennlinie2K;
				default:
					throw new System.InvalidOperationException($"Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");
            }
		}

		public IKennlinieFürEinstellbaresVentil<Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom> GetVolumenstromKennlinie(double? regelDifferenz = default)
        {
            if (regelDifferenz == null)
                throw new System.InvalidOperationException("Es wird die Angabe der Regeldifferenz erwartet.");

            switch (regelDifferenz)
			{
				case 1:
					return _volumenstromKennlinie1K;
				case 2:
					return _volumenstromKennlinie2K;
				default:
					throw new System.InvalidOperationException($"Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");
            }
		}

        /// <summary>
        /// Uses the same selection rules as the two curve getters, but for the stored type-A
        /// sub-records.
        /// </summary>
        private TypspezifischeDatenA[] GetTypspezifischeDatenA(double? regelDifferenz = default)
        {
            if (regelDifferenz == null)
                throw new System.InvalidOperationException("Es wird die Angabe der Regeldifferenz erwartet.");

            switch (regelDifferenz)
			{
				case 1:
					return _typspezifischeDatenA1K;
				case 2:
					return _typspezifischeDatenA2K;
				default:
					throw new System.InvalidOperationException($"Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt");
            }
        }

        /// <summary>
        /// Takes the largest Dpmax, in hPa, among the type-A entries of the chosen difference;
        /// entries (1 K, 600), (1 K, 1000) and (2 K, 800) give 1000 hPa for 1 K.
        /// </summary>
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust GetMaximalerDifferenzDruckÜberVentil(double? regelDifferenz)
        {
            return GetTypspezifischeDatenA(regelDifferenz).Where(a => a.Dpmax != null && a.Regeldifferenz == regelDifferenz).Max(a => Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa((double)a.Dpmax));
        }

		/// <summary>
		/// Looks up the valve setting that delivers the given flow on the flow curve, then reads
		/// the target differential pressure for that setting off the pressure curve of the same
		/// difference.
		/// </summary>
		public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust GetWirkDruckVerlust(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom, double? regelDifferenz = null)
		{
			var ventilEinstellung = GetVolumenstromKennlinie(regelDifferenz:regelDifferenz).GetVentilEinstellung(volumenstrom);

			return GetWirkdruckKennlinie(regelDifferenz:regelDifferenz).GetYWert(ventilEinstellung);
		}

		/// <summary>
		/// A null or unsupported difference throws inside GetVolumenstromKennlinie before the curve
		/// is read.
		/// </summary>
		public Common.Domaintypes.Hydraulik.Volumenstrom GetMinimalerVolumenstrom(double? regelDifferenz = null)
		{
			return GetVolumenstromKennlinie(regelDifferenz:regelDifferenz).MinimalerYWert;
		}

		/// <summary>
		/// Always throws; a pressure value for a flow rate is available through
		/// GetWirkDruckVerlust, which needs a control difference.
		/// </summary>
		public override Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckverlust(Common.Domaintypes.Hydraulik.Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
		{
			throw new System.InvalidOperationException("Thermostatventil mit Volumenstromregler: Es gibt keinen eindeutigen Druckverlust zu einem bestimmten Volumenstrom");
		}

		/// <summary>
		/// Returns the largest flow on the curve of the given difference, and a null difference
		/// throws rather than returning null.
		/// </summary>
		protected override Common.Domaintypes.Hydraulik.Volumenstrom? GetMaximalenKennlinienVolumenstrom(double? regelDifferenz = null)
		{
			return GetVolumenstromKennlinie(regelDifferenz).MaximalerYWert;
		}

        /// <summary>
        /// Accepts a record only if the base check passes and at least one type-A sub-record has a
        /// Dpmax for 1 K or 2 K; a record without any difference fails here even though
        /// CreateKennlinien would handle it.
        /// </summary>
        public override bool IsMatchingBauteilDaten(ArmaturenGrunddaten armaturenGrunddaten)
        {
            if (!base.IsMatchingBauteilDaten(armaturenGrunddaten))
                return false;

            // Reads the sub-records of the record passed in.
            var subRecords = armaturenGrunddaten.SubRecords.OfType<TypspezifischeDatenA>().ToArray();

            bool ventilMitRegeldifferenz1K = subRecords.Any(a => a.Dpmax != null && a.Regeldifferenz == 1);
            bool ventilMitRegeldifferenz2K = subRecords.Any(a => a.Dpmax != null && a.Regeldifferenz == 2);

            

            return ventilMitRegeldifferenz1K || ventilMitRegeldifferenz2K;
        }

        /// <summary>
        /// The cast throws if the record is not ArmaturenGrunddaten, and only slots that are still
        /// empty receive the new curves.
        /// </summary>
        public void AddAdapterData(IProdukt product, Talrovel.VDI3805.Blatt01.Bauteildaten bauteildaten)
        {
            CreateKennlinien((ArmaturenGrunddaten)bauteildaten);
        }


        /// <summary>
        /// Filled lazily by the properties below; a null result is not cached, so the next access
        /// tries again.
        /// </summary>
        private IGeometrieAnschlussDaten _eingang;
        private IGeometrieAnschlussDaten _ausgang;

        public IGeometrieAnschlussDaten Eingang
        {
            get
            {
                return _eingang ?? (_eingang = TryCreateGeometrieAnschlussDatenAdapter(AnschlussFunktion.E));
            }
        }

		public IGeometrieAnschlussDaten Ausgang
		{
			get
			{
                return _ausgang ?? (_ausgang = TryCreateGeometrieAnschlussDatenAdapter(AnschlussFunktion.A));
            }
		}

		#endregion
	}

	/// <summary>
	/// Maps a type-A sub-record onto a curve point, using its Kv as the value.
	/// </summary>
	class TypSpezifischeDatenAAufKennlinienPunktAdapter : KennlinienPunkt
	{
		public TypSpezifischeDatenAAufKennlinienPunktAdapter(TypspezifischeDatenA typspezifischeDatenA)
		{
			EinstellungNumerisch = typspezifischeDatenA.EinstellungANumerisch;
			EinstellungAlphanumerisch = typspezifischeDatenA.EinstellungAAlphanumerisch;
			SchritteEinstellung = typspezifischeDatenA.SchrittweiteDerEinstellung;
            Value = typspezifischeDatenA.Kv;
		}
	}

	/// <summary>
	/// Sets the same fields as the inline projection in CreateKennlinienFürRegelDifferenz, using
	/// SollWertDp as the value.
	/// </summary>
	class TypSpezifischeDatenBAufKennlinienPunktAdapter : KennlinienPunkt
	{
		public TypSpezifischeDatenBAufKennlinienPunktAdapter(TypspezifischeDatenB typspezifischeDatenB)
		{
			EinstellungNumerisch = typspezifischeDatenB.EinstellungNumerisch;
			EinstellungAlphanumerisch = typspezifischeDatenB.EinstellungAlphanumerisch;
			SchritteEinstellung = typspezifischeDatenB.SchritteEinstellung;
			Value = typspezifischeDatenB.SollWertDp;
		}
	}

	/// <summary>
	/// Maps a type-C sub-record with its KvWert as the value, whereas the flow curve uses the
	/// variant below.
	/// </summary>
	class TypSpezifischeDatenC_KvWert_AufKennlinienPunktAdapter : KennlinienPunkt
	{
		public TypSpezifischeDatenC_KvWert_AufKennlinienPunktAdapter(TypspezifischeDatenC typspezifischeDatenC)
		{
			EinstellungNumerisch = typspezifischeDatenC.EinstellungNumerisch;
			EinstellungAlphanumerisch = typspezifischeDatenC.EinstellungAlphanumerisch;
			SchritteEinstellung = typspezifischeDatenC.SchritteEinstellung;
			Value = typspezifischeDatenC.KvWert;
		}
	}

	/// <summary>
	/// Maps a type-C sub-record with its MaximalerVolumenstrom as the value;
	/// CreateKennlinienFürRegelDifferenz builds the flow curve from these points.
	/// </summary>
	class TypSpezifischeDatenC_Volumensrom_AufKennlinienPunktAdapter : KennlinienPunkt
	{
		public TypSpezifischeDatenC_Volumensrom_AufKennlinienPunktAdapter(TypspezifischeDatenC typspezifischeDatenC)
		{
			EinstellungNumerisch = typspezifischeDatenC.EinstellungNumerisch;
			EinstellungAlphanumerisch = typspezifischeDatenC.EinstellungAlphanumerisch;
			SchritteEinstellung = typspezifischeDatenC.SchritteEinstellung;
			Value = typspezifischeDatenC.MaximalerVolumenstrom;
		}
	}

	/// <summary>
	/// Maps a type-D sub-record onto a curve point, using its Sollwert as the value.
	/// </summary>
	class TypSpezifischeDatenDAufKennlinienPunktAdapter : KennlinienPunkt
	{
		public TypSpezifischeDatenDAufKennlinienPunktAdapter(TypspezifischeDatenD typspezifischeDatenD)
		{
			EinstellungNumerisch = typspezifischeDatenD.EinstellungNumerisch;
			EinstellungAlphanumerisch = typspezifischeDatenD.EinstellungAlphanumerisch;
			SchritteEinstellung = typspezifischeDatenD.SchritteEinstellung;
			Value = typspezifischeDatenD.Sollwert;
		}
    }
}
