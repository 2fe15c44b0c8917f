/*
 * Models an aeration valve that adds no data of its own. Both constructors pass everything,
 * including the flow path number, straight to WasteWaterConsumer, either as loose values or as one
 * ComponentData plus that number.
 */
using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

using Talrovel.Api.Hydraulic.Common.ComponentData;

using System;

using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    [Serializable]
    public sealed class Belüftungsventil : WasteWaterConsumer
    {
        /// <summary>
        /// The base call takes artikelnummer before ausgelegterartikel and puts fließwegnummer just
        /// before ortsKennzeichnungsSystem.
        /// </summary>
        public Belüftungsventil(int fließwegnummer, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid , string bauteilklasse , string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
              :base(artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, fließwegnummer, ortsKennzeichnungsSystem)
        {

        }

        public Belüftungsventil(ComponentData.ComponentData componentdata, int fließwegnummer)
            : base(componentdata, fließwegnummer)
        {

        }
    }
}
