/*
 * Counts failed sizing attempts per section in a dictionary keyed by the section. Each
 * registration either creates an entry with count 1 or increments the existing count, and always
 * stores the latest reason. As soon as one section's count exceeds the limit, it builds a
 * ZuGeringerDruckException naming the flow path, the count, the section id and the last reason,
 * empties the dictionary and throws. Clear lets the caller reset all counts between runs.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Services.DitaTextFactory;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	/// <summary>
	/// Zählt die erfolglosen Dimensionierungsversuche je Teilstrecke und bricht die Dimensionierung mit einer Exception ab,
	/// sobald eine Teilstrecke zu oft fehlgeschlagen ist.
	/// </summary>
	internal class DimensionierungsProblemeZähler
	{
		/// <summary>
		/// The check below uses strictly greater, so the exception is thrown on the 1001st
		/// registration for the same section, not on the 1000th.
		/// </summary>
		public const int MaxDimensionierungsProblemeProTeilstrecke = 1000;

		/// <summary>
		/// Method for counting failures based on the reason for the exception
		/// </summary>
		/// <param name="reason"></param>
		/// <param name="fließweg"></param>
		/// <param name="teilstrecke"></param>
		public void RegistriereDimensionierungsFehlschlag(IFluidFließweg fließweg, Teilstrecke teilstrecke, TalrovelException reason)
		{
			DimensionierungsTeilstreckenFehlschlag fehlschlag;
			if (!_fehlschlägeProTeilstrecke.TryGetValue(teilstrecke, out fehlschlag))
			{
				fehlschlag = new DimensionierungsTeilstreckenFehlschlag { AnzahlFehlschläge = 1, LastReason = reason };
				_fehlschlägeProTeilstrecke.Add(teilstrecke, fehlschlag);
			}
			else
			{
				fehlschlag.AnzahlFehlschläge++;
				// Only the latest reason is kept, so the abort message shows the last failure and
				// not the first.
				fehlschlag.LastReason = reason;
			}
			if (fehlschlag.AnzahlFehlschläge > MaxDimensionierungsProblemeProTeilstrecke)
			{
				var ausnahme = new ZuGeringerDruckException(fließweg, teilstrecke, DitaText.FliesswegNichtDimensionierbar(string.Format("Dimensionierung von Fließweg {0} nach {1} erfolglosen Versuchen für Teilstrecke '{2}' abgebrochen ({3}).", fließweg, fehlschlag.AnzahlFehlschläge, teilstrecke.TeilstreckenId, fehlschlag.LastReason.Message)), null);
				// Emptying the dictionary before throwing means the next run starts with every
				// count at zero and does not fail again immediately on the first registration.
				_fehlschlägeProTeilstrecke.Clear();
				throw ausnahme;
			}
		}

		public void Clear() => _fehlschlägeProTeilstrecke.Clear();

		private readonly Dictionary<Teilstrecke, DimensionierungsTeilstreckenFehlschlag> _fehlschlägeProTeilstrecke = new Dictionary<Teilstrecke, DimensionierungsTeilstreckenFehlschlag>();

		/// <summary>
		/// Hält den Dimensionierungsfehlschlag für eine Teilstrecke
		/// </summary>
		private class DimensionierungsTeilstreckenFehlschlag
		{
			public IFluidFließweg Fließweg { get; private set; }

			public Teilstrecke Teilstrecke { get; private set; }

			/// <summary>
			/// Overwritten on every failure and read only when the message for the abort exception
			/// is built.
			/// </summary>
			public TalrovelException LastReason { get; set; }

			public int AnzahlFehlschläge { get; set; }
		}
	}
}
