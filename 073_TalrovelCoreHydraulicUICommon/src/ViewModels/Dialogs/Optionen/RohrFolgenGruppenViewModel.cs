/*
 * Describes a pipe-sequence group for display, with a fixed id and a display name. One constructor
 * flag sets four column-visibility flags together. Equality and hash code use only the id, so two
 * instances with the same id but different display names are equal and collapse to one in sets or
 * dictionary keys.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// Repräsenatiert die Optionen im Baucine Editor für die Rohrfolge.
    /// </summary>
    public class RohrFolgenGruppenViewModel 
    {
        /// <summary>
        /// schreibgeschützte oder nicht änderbare Id, z.B. "Heizung"
        /// </summary>
        public string RohrFolgenGruppenId { get; }

        public bool IsColumnDämmschichtDickeInProzentVisible { get; }
        public bool IsColumnWärmeleitfähigkeitVisible { get; }
        public bool IsColumnSpezifischerWärmeverlustVisible { get; }
        public bool IsColumnMittlereWärmeleitfähigkeitVisible { get; }

        public string DisplayName { get; set; }

        public RohrFolgenGruppenViewModel(string rohrFolgenGruppenId, string displayName, bool sindSpezielleSpaltenVisible)
        {
            RohrFolgenGruppenId = rohrFolgenGruppenId;
            // A null display name falls back to the id.
            DisplayName = displayName ?? rohrFolgenGruppenId;
            IsColumnDämmschichtDickeInProzentVisible = sindSpezielleSpaltenVisible;
            IsColumnWärmeleitfähigkeitVisible = sindSpezielleSpaltenVisible;
            IsColumnSpezifischerWärmeverlustVisible = sindSpezielleSpaltenVisible;
            IsColumnMittlereWärmeleitfähigkeitVisible = sindSpezielleSpaltenVisible;
        }

        /// <summary>
        /// Any object that is not a RohrFolgenGruppenViewModel, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as RohrFolgenGruppenViewModel;
            if (other == null)
            {
                return false;
            }
            return RohrFolgenGruppenId == other.RohrFolgenGruppenId;
        }

        public override int GetHashCode()
        {
            // Requires a non-null id, since the hash is taken from the id string.
            return RohrFolgenGruppenId.GetHashCode();
        }

        public override string ToString()
        {
            return "RohrFolgenGruppenViewModel " + DisplayName;
        }
    }
}
