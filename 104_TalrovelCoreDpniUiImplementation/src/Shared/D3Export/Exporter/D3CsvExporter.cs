/*
 * Flattens a D3Model into a UTF-8 text file with a header line and one semicolon-separated line
 * per component. Lookups built once from rooms, control valves, pumps and circulation valves are
 * keyed by component Id, so each line joins the values that refer to its component; Format turns
 * each Value into text and Escape quotes each field before joining.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Exporter
{
    /// <summary>
    /// Writes one line per component (separated by ';'): its room, its article and the values that refer to it
    /// (valve setting, pump flow rate and head, circulation valve temperature, adjustment and flow rate).
    /// </summary>
    public class D3CsvExporter : ID3Exporter
    {
        private static readonly string[] Header =
        {
            "Component", "Productlabeling", "SymbolId", "Manufacturer", "ArticleNumber", "OKS", "Building", "Floor", "Room",
            "Setting", "FlowRate", "DeliveryHead", "Temperature", "Adjustment", "CirculationFlowRate"
        };

        public void Export(D3Model model, string fileName)
        {
            // ToDictionary throws if two rooms share an Id, while the lookups below accept several
            // entries per component and yield an empty sequence for a component with none.
            var rooms = model.OksNumbers.ToDictionary(o => o.Id);
            var settings = model.ControlValves.ToLookup(cv => cv.ComponentId);
            var pumps = model.Pumps.ToLookup(p => p.ComponentId);
            var circulationValves = model.CirculationSystems.SelectMany(c => c.CirculationValves).ToLookup(cv => cv.ComponentId);
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(";", Header));
            foreach (Component component in model.Components)
            {
                // A null OksNumberId is replaced because a dictionary key cannot be null; with no
                // match, room stays null and the building, floor and room columns stay empty.
                rooms.TryGetValue(component.OksNumberId ?? string.Empty, out OksNumber room);
                // Only the first pump, circulation valve or control valve of a component is
                // written.
                var pump = pumps[component.Id].FirstOrDefault();
                var circulationValve = circulationValves[component.Id].FirstOrDefault();
                var fields = new List<string>
                {
                    component.Id, component.Productlabeling, component.TalrovelSymbolId, component.ManufacturerId, component.ArticleNumber,
                    component.OksNumberId, room?.BuildingName, room?.FloorName, room?.RoomName,
                    Format(settings[component.Id].FirstOrDefault()?.Setting), Format(pump?.FlowRate), Format(pump?.DeliveryHead),
                    Format(circulationValve?.Temperature), Format(circulationValve?.Adjustment), Format(circulationValve?.FlowRate)
                };
                sb.AppendLine(string.Join(";", fields.Select(Escape)));
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        private static string Format(Value value)
        {
            if (value?.Content == null)
                return null;
            // Content "2.5" with unit "m" gives "2.5 m"; without a unit only "2.5".
            return value.Unit == null ? value.Content : value.Content + " " + value.Unit;
        }

        private static string Escape(string field)
        {
            if (string.IsNullOrEmpty(field))
                return string.Empty;
            // A field holding a separator, quote or line break is wrapped in quotes with its inner
            // quotes doubled.
            return field.IndexOfAny(new[] { ';', '"', '\n', '\r' }) >= 0 ? "\"" + field.Replace("\"", "\"\"") + "\"" : field;
        }
    }
}
