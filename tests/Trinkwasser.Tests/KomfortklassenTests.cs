using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// Comfort class of a draw-off point after VDI 6003: the outlet's symbol is found in the tables through the
    /// component library's "Vdi6003KomfortklassenVerbraucherTyp", then flow and ejection time pick the level.
    /// </summary>
    public class KomfortklassenTests
    {
        private class Bibliothek : IComponentRepository
        {
            public IEnumerable<IComponent> Components { get; set; }
            public IComponent GetComponent(ComponentId componentId) => Components.Single(c => c.Id.Equals(componentId));
            public IComponent TryGetComponent(ComponentId componentId) => Components.SingleOrDefault(c => c.Id.Equals(componentId));
        }

        [Fact]
        public void WashbasinGetsTheHighestLevelItMeets_UnknownOutletsAndSlowOnesAreNotRated()
        {
            var waschtisch = new Component { Id = new ComponentId("WT-1"), Name = "Waschtisch" };
            waschtisch.ComponentData.Properties["Vdi6003KomfortklassenVerbraucherTyp"] = "Waschtisch";
            var regel = new KomfortklassenErmittlungsRegel(null, new Bibliothek { Components = new IComponent[] { waschtisch } });

            // 0.065 l/s within 15 s meets level I (60 s, 0.03 l/s) and II (18 s, 0.06 l/s), not III (10 s).
            Assert.Equal(AnforderungsstufeNachVdi6003.II, regel.BerechneKomfortklasse("WT-1", Volumenstrom.FromLtrProSek(0.065), TimeSpan.FromSeconds(15)));
            // 70 s exceeds every row of the washbasin table.
            Assert.Equal(AnforderungsstufeNachVdi6003.Null, regel.BerechneKomfortklasse("WT-1", Volumenstrom.FromLtrProSek(0.065), TimeSpan.FromSeconds(70)));
            // An outlet in no table is not rated at all.
            Assert.Equal(AnforderungsstufeNachVdi6003.Keine, regel.BerechneKomfortklasse("XY-9", Volumenstrom.FromLtrProSek(0.065), TimeSpan.FromSeconds(15)));
        }
    }
}
