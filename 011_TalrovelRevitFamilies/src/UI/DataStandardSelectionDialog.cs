/*
 * The data-standard dialog is the configuration dialog: culture and configuration are the data
 * standard of the generation.
 */
using Talrovel.Revit.Families.Contracts.Interfaces;

namespace Talrovel.Revit.Families.UI
{
    public class DataStandardSelectionDialog : ConfigurationDialog, IDataStandardSelectionDialog
    {
        public DataStandardSelectionDialog(ISettings settings, IVdi3805Library vdi3805Library)
            : base(settings, vdi3805Library)
        {
        }
    }
}
