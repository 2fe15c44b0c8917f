/*
 * Immutable pair of a file name and a display name for a room book file, both set only by the
 * constructor.
 */
using System.Windows;

namespace Talrovel.Studio.Raumbuch.ViewModels.RaumbuchSelection
{
    public class RaumbuchDatei
    {
        public string DateiName { get; }
        public string Name { get; }

        public RaumbuchDatei( string dateiName, string name )
       {
            DateiName = dateiName;
            Name = name;
        }
    }
}
