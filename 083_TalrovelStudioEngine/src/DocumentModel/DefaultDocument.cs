/*
 * Fallback document type whose constructor wires an edit command as its default command. Save does
 * nothing, and the image is the file's shell icon, or the missing-document image once the file no
 * longer exists.
 */
using System.IO;
using System.Windows.Media;
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DefaultDocument : Document
    {
        public DefaultDocument(string fileName) : base(fileName)
        {
            // Resolved through the service locator, so the command interpreter must be registered
            // before any DefaultDocument is built.
            var editDocumentCommand = ServiceLocator.Resolve<CommandModel.ICommandInterpreter>()
                .ResolveCommand<Commands.DocumentHandling.EditDocumentCommand>();
            editDocumentCommand.DocumentToEdit = this;
            editDocumentCommand.ID = "00";
            _commands.Add(DefaultCommand = editDocumentCommand);
        }

        public override void Save()
        {
        }

        public override ImageSource Image
        {
            get
            {
                return File.Exists(FileName) ? ShellIcon.GetSmallIcon(FileName) : GetMissingDocumentImage();
            }
        }
    }
}
