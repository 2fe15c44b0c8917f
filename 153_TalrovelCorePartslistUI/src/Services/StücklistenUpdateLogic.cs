/*
 * Decides how a document's parts list is updated. A modified document needs asking before saving.
 * An unmodified one is saved only when it has no parts list yet.
 */
namespace Talrovel.Core.Partslist.UI.Services
{
    public static partial class StücklistenUpdateLogic
    {
        public enum Action
        {
            Nothing = 0,
            Save = 1,
            AskAndSave = 2
        }

        public static Action UpdateDokumentStückliste(bool isDocumentModified, bool doesDocumentPartsListExist)
        {
            // Modification is checked first, so a modified document with an existing parts list
            // still gives AskAndSave.
            if(isDocumentModified)
                return Action.AskAndSave;

            if(doesDocumentPartsListExist)
                return Action.Nothing;
                
            return Action.Save;
        }
    }
}
