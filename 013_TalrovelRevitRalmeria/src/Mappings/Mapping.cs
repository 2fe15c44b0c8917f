using System.Collections.Generic;

namespace Talrovel.Revit.Ralmeria.Mappings
{
    public class Mapping
    {
        public string Id { get; set; }
        public List<string> Mappings { get; set; }

        /// <summary>
        /// Ersetzt <see cref="object.ToString"/>.
        /// </summary>
        /// <returns>dieses Mapping als Zeichenkette</returns>
        public override string ToString() => $"'{Id}': {Mappings?.Count ?? 0} Mapping(s)";
    }
}
