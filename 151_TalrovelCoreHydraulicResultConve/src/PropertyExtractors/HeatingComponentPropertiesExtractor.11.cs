using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
  public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
  {
  }
}
