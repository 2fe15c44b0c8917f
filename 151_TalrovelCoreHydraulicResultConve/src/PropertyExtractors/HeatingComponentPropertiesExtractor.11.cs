using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Contracts.HeatingScheme;
using Talrovel.Core.Hydraulic.Contracts.Summary;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.BaseType;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger.Heizkessel;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger.Speicher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Netz;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Netz.EnergieübertragungsBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Sonstiges;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.BaseTypes;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.DataBase;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extractors;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extractors.Summary;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.ExtractResults;
using Talrovel.Core.Hydraulic.ResultConverter.Utils;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating.EnergieübertragungsBauteil;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating.Erzeuger;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating.Verbraucher.HausÜbergabeStation;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating.VerbraucherKVS;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Heating.WärmeKälteBereitstellung;
using Talrovel.Core.Simulation.Contracts.SimulationResults.NodeInfos;
using Talrovel.Core.Simulation.Contracts.SimulationResults.Pumps;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
  public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
  {
  }
}
