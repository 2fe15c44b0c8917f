/*
 * Delegate that yields a PwcStrömungsteilerAnalyseResult from an INormVolumenstromRepository and a
 * Strömungsteiler; IKennlinienViewModelFactory takes one as a parameter.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  public delegate PwcStrömungsteilerAnalyseResult PwcStrömungsteilerAnalyseResultGetter(
    INormVolumenstromRepository normVolumenstromRepository,
    Strömungsteiler strömungsteiler);
}
