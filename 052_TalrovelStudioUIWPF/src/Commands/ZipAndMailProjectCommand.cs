/*
 * Extends the zip-archive command: after the base class has written the archive, it opens a mail
 * dialog with the zip file attached. Input handling is inherited unchanged, so ZipFileName is
 * already set when MailZipFile runs.
 */
using Talrovel.Common;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel;

using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Talrovel.Common.WPF.Dialogs;

using System.IO;


namespace Talrovel.Studio.UI.WPF.Commands
{
    [CommandRegistration( "ZipAndMailProject", PermittedNodeTypes = new[] { typeof( Project ) }, CommandAdapterType = typeof( ProjectIsOpenAdapter ) )]
    public class ZipAndMailProjectCommand : SaveProjectAsZipFileCommand
    {
        public ZipAndMailProjectCommand( IProjectServices projectServices, IApplicationFolders applicationFolders,ITalrovelFileDialog saveProjectFileDialog)
            : base( projectServices, applicationFolders, saveProjectFileDialog )
        {
            ID = "04";
        }

        public override void ExecuteNonInteractive()
        {
            // If the base throws, for example when zipping fails, the exception propagates and no
            // mail dialog is shown.
            base.ExecuteNonInteractive();

            // Versandmail zusätzlich öffnen
            MailZipFile();
        }

        private void MailZipFile()
        {
            // Mail zusammenbauen und verschicken
            var mmm = new MapiMailMessage();
            mmm.AddAttachment( ZipFileName );
            // The subject quotes only the archive's file name, e.g. C:\Desk\Alpha.zip gives
            // 'Alpha.zip'.
            mmm.ShowSendMailDialog( string.Format( "Ausgelagertes Talrovel Projekt: '{0}'", Path.GetFileName( ZipFileName ) ), "In der Anlage finden Sie das ausgelagerte Talrovel Projekt" );
        }
    }
}
