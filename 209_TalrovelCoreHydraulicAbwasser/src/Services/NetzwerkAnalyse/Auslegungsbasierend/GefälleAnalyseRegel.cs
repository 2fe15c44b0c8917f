/*
 * Sorts network sections into fixed slope bands for a design-based analysis. For each section,
 * TryGetGruppe skips sections without a section type, sections whose medium is plain Abwasser and
 * sections that cannot have a slope. It then asks TeilstreckenGefälleOptionErmittlungsRegel for
 * the slope taken from the waste water section options. GetBereich turns that ratio into a band
 * label, which becomes the group name.
 */
using System.Windows.Media;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Auslegungsbasierend
{
	public class GefälleAnalyseRegel : TeilstreckenAnalyseRegel
	{
		public GefälleAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, System.Func<IImmutableOptions> optionsGetter) : base(
			Resources.GefälleAnalyseRege_Gefälle,
			Resources.GefälleAnalyseRege_Gefälle_ToolTip,
			auslegungsErgebnis,
			optionsGetter)
		{
			this.StartFarbe = Colors.Green;
			this.EndFarbe = Colors.Red;
		}

		/// <summary>
		/// Returning null leaves the section out of every group; a group is returned only when a
		/// slope is found.
		/// </summary>
		protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke)
		{
			if (teilstrecke.Merkmale.TeilstreckenTyp == null || teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser)
			{
				return null;
			}

			// The provider reads the section options from this.Options cast to AbwasserOptionen,
			// not from the options argument; options of any other type would make this cast throw.
			var gefälleOptionProvider =
				new TeilstreckenGefälleOptionErmittlungsRegel(((AbwasserOptionen)this.Options).DimensioningOptions.AbwasserTeilstreckenOptionen);

			var teilstreckenTyp = teilstrecke.Merkmale.TeilstreckenTyp.Value;
			Verhältnis? gefälle;

			// Sections that can have a slope take it from the options. Every other section type is
			// left out (this version's section types have no retention type, which another version
			// placed in the top band with a ratio of one).
			if (TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
			{
				// A section with no configured slope gives a null ratio, which the check below
				// turns into no group.
				gefälle = gefälleOptionProvider.TryGetGefälle((AbwasserTeilstrecke)teilstrecke);
			}
			else
			{
				return null;
			}


			if (!gefälle.HasValue)
			{
				return null;
			}



			return new AnalyseGruppe(this.GetBereich(gefälle.Value));


		}

		/// <summary>
		/// Bands are half-open, with the lower bound included, except the top band, which also
		/// includes 100 percent. For example, a slope of 1.2 percent fails the first two tests and
		/// matches the third, giving the "1,0 … &lt; 1,5" label. Exactly 2 percent lands in the top
		/// band. Negative slopes and slopes above 100 percent match no band and give null.
		/// </summary>
		private string GetBereich(Verhältnis gefälle)
		{
			if (gefälle >= Verhältnis.Zero && gefälle < Verhältnis.FromProzent(0.5))
			{
				return "0 " + Resources.GefälleAnalyseRegel_Bis + " < 0,5";
			}

			if (gefälle >= Verhältnis.FromProzent(0.5) && gefälle < Verhältnis.FromProzent(1))
			{
				return "0,5 " + Resources.GefälleAnalyseRegel_Bis + " < 1,0";
			}

			if (gefälle >= Verhältnis.FromProzent(1) && gefälle < Verhältnis.FromProzent(1.5))
			{
				return "1,0 " + Resources.GefälleAnalyseRegel_Bis + " < 1,5";
			}

			if (gefälle >= Verhältnis.FromProzent(1.5) && gefälle < Verhältnis.FromProzent(2))
			{
				return "1,5 " + Resources.GefälleAnalyseRegel_Bis + " < 2,0";
			}

			if (gefälle >= Verhältnis.FromProzent(2) && gefälle <= Verhältnis.FromProzent(100))
			{
				return "2,0 " + Resources.GefälleAnalyseRegel_Bis + " 100";
			}

			return null;
		}
	}
}
