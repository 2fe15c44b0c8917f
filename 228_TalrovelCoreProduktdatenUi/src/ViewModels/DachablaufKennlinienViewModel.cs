/*
 * Shows a roof drain's discharge against water depth. The product's curve is converted to the
 * user's length and flow units, prefixed with an origin point, and paired with one operating
 * point; the axes are then sized from the data.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;
using LängeGlobalizer = Talrovel.Common.DomainTypes.Globalization.LängeMmGlobalizer;
using WpfConverters = Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
   public class DachablaufKennlinienViewModel : KennlinienViewModel
   {
      private readonly WertePaar _betriebspunkt;

      public DachablaufKennlinienViewModel(IDachablauf produkt, IMaterialRepository materialRepository, WertePaar betriebspunkt)
         : base(materialRepository,
                string.Format(Resources.Kennlinie_Dachablauf_Stauhöhe_in, LängeGlobalizer.Global.Unit),
                string.Format(Resources.Kennlinie_Dachablauf_Abflussvermögen_in, VolumenstromLsGlobalizer.Global.Unit),
                LängeGlobalizer.Global.Unit,
                VolumenstromLsGlobalizer.Global.Unit)
      {
         _betriebspunkt = betriebspunkt;
         XvalueKennung = WpfConverters.CommonValueConverterTag.LängeMm;
         YvalueKennung = WpfConverters.CommonValueConverterTag.VolumenstromLs;
         // _betriebspunkt has to be assigned before this call, because SetKennlinie puts it into
         // Betriebspunkt.
         SetKennlinie(produkt);
         DatanormLink = produkt.DatanormLink;
         DataPointToolTipLabelXAxis = Resources.Kennlinie_Dachablauf_Stauhöhe;
         DataPointToolTipLabelYAxis = Resources.Kennlinie_Dachablauf_Abflussvermögen;
      }

      protected override void SetKennlinie(IProdukt produkt)
      {
         var dachablauf = (IDachablauf) produkt;

         Kennlinie = new DatenReihe();
         // The origin is always the first pair, so the curve starts at zero depth and zero
         // discharge.
         var datanormWertePaar = new WertePaar(0, 0);
         Kennlinie.WertePaare.Add(datanormWertePaar);

         foreach (WertePaar<Länge, Volumenstrom> wp in dachablauf.AblaufLeistung.WertePaare)
         {
            var wertePaarKennlinie = new WertePaar(wp.X.GetGlobalValueInMm(), wp.Y.GetGlobalValueInLs());
            Kennlinie.WertePaare.Add(wertePaarKennlinie);
         }

         // Uses the last pair's depth plus 1.1 mm, converted to the user's length unit, as room to
         // the right.
         XAxisProperties.Maximum = Kennlinie.WertePaare.Last().X + Länge.FromMilliMeter(1.1).GetGlobalValueInMm();
         XAxisProperties.Minimum = XAxisProperties.Maximum > 1 ? 0 : Kennlinie.WertePaare.First().X;
         // Adds 20% headroom above the largest discharge.
         YAxisProperties.Maximum = Kennlinie.WertePaare.Max(m => m.Y) * 1.2;
         // Wrapped in a one-element list so the operating point can be bound like any other
         // series.
         Betriebspunkt = new List<WertePaar> {_betriebspunkt};
      }
   }
}
