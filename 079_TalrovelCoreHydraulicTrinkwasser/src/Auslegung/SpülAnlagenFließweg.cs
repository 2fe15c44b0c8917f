/*
 * Builds one flushing path from the draw-off sections followed by the collecting flushing path in
 * reverse. It then gives every section a flushing case that carries the flow read from valve B.
 * SpülVolumenstrom must be set before InitialisiereSpülBetriebsFälle runs, because each section
 * copies it. Pressure-loss calculation then uses that flushing case.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	using System;
	using System.Linq;

	[Serializable]
	public class SpülAnlagenFließweg : EntnahmeFließweg, ISpülAnlagenFließweg
	{
		#region

		private readonly TrinkwasserTeilstrecke[] _entnahmeTeilstrecken;
		private readonly TrinkwasserTeilstrecke[] _sammelTeilstrecken;

		#endregion

		#region Constructor

		public SpülAnlagenFließweg(
			TrinkwasserTeilstrecke[] entnahmeTeilstrecken,
			ISammelSpülFließweg sammelSpülFließweg,
			ITeilstreckenVolumenstromDetailsFactory volumenstromDetailsFactory,
			bool normVolumenströmeVerwenden) : base(
												new Fließweg(
													entnahmeTeilstrecken.Concat(sammelSpülFließweg.Teilstrecken.Reverse()),
													sammelSpülFließweg.FließwegId), normVolumenströmeVerwenden)
		{
			_entnahmeTeilstrecken = entnahmeTeilstrecken;
			// Kept in the same reversed order as in the combined path.
			_sammelTeilstrecken = sammelSpülFließweg.Teilstrecken.Reverse().ToArray();

			var bauteile = sammelSpülFließweg.Bauteile.ToArray();

			// The last flushing valve on the collecting path is preferred. Without one, the
			// draw-off sections are searched, which can still give null.
			SpülventilA = bauteile.OfType<ISpülventil>().LastOrDefault() ?? GetKaltwasserRegulierventil(entnahmeTeilstrecken);
			// First throws if the collecting path holds no EntnahmeSpülventilB.
			EntnahmeSpülventilB = bauteile.OfType<EntnahmeSpülventilB>().First();
			// Value is read unchecked, so valve B must report a flow for flushing mixed water.
			SpülVolumenstrom = EntnahmeSpülventilB.TryGetVolumenstrom(Talrovel.Common.Domaintypes.Hydraulik.Medium.Gemischt).Value;
			InitialisiereSpülBetriebsFälle(volumenstromDetailsFactory);
		}

		private ISpülventil GetKaltwasserRegulierventil(TrinkwasserTeilstrecke[] teilstrecken)
		{
			// SingleOrDefault gives null for no valve and throws for more than one.
			return teilstrecken.SelectMany(ts => ts.Bauteile).OfType<ISpülventil>().SingleOrDefault();
		}

		#endregion

		#region public properties
		public System.Collections.Generic.IEnumerable<TrinkwasserTeilstrecke> EntnahmeTeilstrecken
		{
			get { return _entnahmeTeilstrecken; }
		}
		public System.Collections.Generic.IEnumerable<TrinkwasserTeilstrecke> SammelTeilstrecken
		{
			get { return _sammelTeilstrecken; }
		}

		public ISpülventil SpülventilA { get; }

		public EntnahmeSpülventilB EntnahmeSpülventilB { get; }

		public Volumenstrom SpülVolumenstrom { get; }
		#endregion

		#region private methods
		private void InitialisiereSpülBetriebsFälle(ITeilstreckenVolumenstromDetailsFactory volumenstromDetailsFactory)
		{
			// Teilstrecken is the combined list from the base call, so draw-off and collecting
			// sections all get the same flushing flow.
			foreach (var teilstrecke in Teilstrecken)
			{
				var betriebsFall = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Spülung);

				betriebsFall.Fließrichtung = teilstrecke.AuslegungsFall.Fließrichtung;

				var volumenstromDetails = volumenstromDetailsFactory.Create(SpülVolumenstrom, Common.Domaintypes.Verhältnis.Eins, 2, 3);

				betriebsFall.AddErgebnis<ITeilstreckenVolumenstromDetails>(volumenstromDetails);
				betriebsFall.GetTrinkwasserDaten().Volumenstrom = SpülVolumenstrom;
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Pressure loss on this path always uses the flushing case prepared in the constructor.
		/// </summary>
		public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
		{
			return teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Spülung);
		}

		#endregion
	}
}
