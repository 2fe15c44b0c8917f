/*
 * Rohr filter with priority 7 that narrows the candidate pipes for circulating sections whose
 * medium is TWW or TWK and whose section type is not Trinkwasser. For these it keeps only pipes of
 * Nennweite 15 or more and adds a note to the section's design reasons. In every other case it
 * returns the input array unchanged.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
public class EntnahmeVorZirkulationRohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
{
	/// <summary>
	/// The type name serves as the filter's Id and is passed to the base constructor.
	/// </summary>
	public const string Id = nameof(EntnahmeVorZirkulationRohrFilter);

	public override int Priority => 7;
	
	public EntnahmeVorZirkulationRohrFilter() : base(Id)
	{
	}

    #region Überschreibungen

    protected override IRohr[] FiltereZulässigeRohre(
        IRohr[] verfügbareRohre,
        Teilstrecke teilstrecke,
        IFluid fluid,
        Medium? fließwegMedium,
        IRohrFilterArgs args)
    {
		if (teilstrecke.IstZirkulierend)
		{
			if (teilstrecke.Medium is Medium.TWW or Medium.TWK)
			{
				if (verfügbareRohre.Any())
				{
					if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser)
					{
						int mindestNennweite = 15;
						IRohr[] passendeRohre = verfügbareRohre.Where(rohr => rohr.Nennweite >= mindestNennweite).ToArray();

						// Narrows only when something is removed and something is left. For
						// example, sizes 10, 15 and 20 become 15 and 20 with a note. If every pipe
						// is below 15, the full list is kept. If none is below 15, no note is
						// added.
						if (passendeRohre.Any() && passendeRohre.Length < verfügbareRohre.Length)
						{
							teilstrecke.AuslegungsGründe.AddHinweis($"Mindestnennweite für zirkulierende Entnahmeleitung: {mindestNennweite}");

							return passendeRohre;
						}
					}
				}
			}
		}
		
        // Returns the same array instance that was passed in.
        return verfügbareRohre;
    }
    #endregion
}
}
