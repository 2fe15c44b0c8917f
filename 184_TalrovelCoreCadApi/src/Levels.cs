/*
 * Offers eight default levels from -5 cm to 120 cm as an observable list sorted highest first, so
 * the first entry is 120 cm and the last is -5 cm. OrderByDescending orders the Länge values with
 * the default comparer.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using System.Runtime.Serialization;

namespace Talrovel.Core.CadApi {
    [DataContract(IsReference = true)]
    public class Levels {
        
        /// <summary>
        /// Not a DataMember, so only LevelsList is serialized. DataContractSerializer does not run
        /// constructors, so a deserialized instance gets its list from the data rather than from
        /// these defaults.
        /// </summary>
        private readonly ObservableCollection<Level> _defaultLevels = new ObservableCollection<Level>{
            new Level(Länge.FromCm(-5)), new Level(Länge.FromCm(0)), new Level(Länge.FromCm(5)),
            new Level(Länge.FromCm(10)), new Level(Länge.FromCm(15)), new Level(Länge.FromCm(30)),
            new Level(Länge.FromCm(110)), new Level(Länge.FromCm(120))};

        public Levels() {
            //Also sortieren absteigend für die weitere Verwendung
            var defaultLevelsOrdered = _defaultLevels.OrderByDescending(l => l.Height);
            this.LevelsList = new ObservableCollection<Level>(defaultLevelsOrdered);
        }
        
        [DataMember]
        public ObservableCollection<Level> LevelsList { get; set; }
    }
}
