using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class SicherheitsVentilAdapter : ArmaturAdapterBase, ISicherheitsVentil
    {
        private TypspezifischeDatenI TypDatenI { get; }

        private IGeometrieAnschlussDaten _anschlussDaten;

        public SicherheitsVentilAdapter(
            DatanormLink datanormLink,
            VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
            : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            TypDatenI = bauteildaten.SubRecords.OfType<TypspezifischeDatenI>().FirstOrDefault();
        }

        public Leistung? MaximaleHeizleistungWärmeerzeuger
        {
            get
            {
                // A stored value of 24 becomes Leistung.FromKW(24). A null value yields null
                // instead of zero.
                if (TypDatenI?.MaximaleHeizleistungWärmeerzeuger != null)
                {
                    return Leistung.FromKW(TypDatenI.MaximaleHeizleistungWärmeerzeuger.Value);
                }

                return null;
            }
        }

        public Volumen? NennvolumenTrinkwassererwärmer
        {
            get
            {
                if (TypDatenI?.NennvolumenTrinkwassererwärmer != null)
                {
                    // The stored number is read as litres, for example 300 becomes
                    // Volumen.FromLtr(300).
                    return Volumen.FromLtr(TypDatenI.NennvolumenTrinkwassererwärmer.Value);
                }

                return null;
            }
        }

        public IGeometrieAnschlussDaten AnschlussDaten
        {
            get
            {
                // Only connection index 0 is used. It is wrapped in the plain geometry adapter on
                // first read and cached.
                return _anschlussDaten ??= new GeometrieAnschlussDatenAdapter(GetAnschlussDaten(0));
            }
        }

        /// <summary>
        /// The list always holds exactly one entry, the same cached connection object.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            return new IGeometrieAnschlussDaten[]
            {
                AnschlussDaten,
            };
        }
    }
}
