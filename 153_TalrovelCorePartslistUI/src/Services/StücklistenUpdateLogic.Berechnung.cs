namespace Talrovel.Core.Partslist.UI.Services
{
    public static partial class StücklistenUpdateLogic
    {
        /// <summary>
        /// For a calculated trade (223's PartsListUpdater): a parts list stored before the project was
        /// reported finished is out of date and counts as missing; a modification still asks first.
        /// </summary>
        public static Action UpdateDokumentStückliste(bool isProjectFinished, bool isDocumentModified, bool doesDocumentPartsListExist)
        {
            return UpdateDokumentStückliste(isDocumentModified, doesDocumentPartsListExist && isProjectFinished);
        }
    }
}
