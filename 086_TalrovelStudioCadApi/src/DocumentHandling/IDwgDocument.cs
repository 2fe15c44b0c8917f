using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.Engine.DocumentModel;
using System;

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    /// <summary>
    /// The engine-side DWG document. CadDocument links it to its CAD counterpart, and Edit creates
    /// that counterpart for a given CAD version.
    /// </summary>
    public interface IDwgDocument : IDocument
    {
        #region properties

        /// <summary>
        /// Gibt die 2D-DrawingInfo zurück.
        /// </summary>
        IDrawingInfo DrawingInfo { get; }

        #endregion



        /// <summary>
        /// CadDocument, welches dieses IDocument repräsentiert
        /// </summary>
        CadDocument CadDocument { get; set; }



        #region methods

        /// <summary>
        /// CadDocument aus EngineDokument herstellen
        /// </summary>
        void Edit(CadVersion cadVersion);

        #endregion

        /// <summary>
        /// Recovery file name kept next to the regular archive.
        /// </summary>
        string RecoveryFileName { get; }
        PinkArchiv Archive { get; }
        /// <summary>
        /// A separate archive for autosave data, held apart from the main Archive.
        /// </summary>
        PinkArchiv AutoSaveArchive { get; }

        Guid GetDocumentGuid();

        /// <summary>
        /// Settable flag that decides whether the user must confirm migrating a drawing saved in an
        /// older version.
        /// </summary>
        bool MustConfirmMigrationOfOldVersion { get; set; }
    }
}
