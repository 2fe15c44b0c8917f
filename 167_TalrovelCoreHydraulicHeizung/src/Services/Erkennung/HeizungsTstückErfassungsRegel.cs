/*
 * Makes the T-piece detection rule produce heating T-pieces by overriding CreateTstück to return a
 * new HeizungsTstück.
 */
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung
{
	public class HeizungsTstückErfassungsRegel : TstückErfassungsRegel
	{
		protected override Tstück CreateTstück()
		{
			return new HeizungsTstück();
		}
	}
}
