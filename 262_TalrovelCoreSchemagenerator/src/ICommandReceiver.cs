/*
 * Callbacks for caption text, a module toolbar hook, closing, help, and three dialogs returning a
 * string.
 */
namespace Talrovel.Core.Schemagenerator
{
    public interface ICommandReceiver
    {
        void setCaptuteText(string strText);

        void setModulToolStripHook(Modul modul);

        void closeApp();

        void ShowHelp();

        string ShowSaveFloorDlg();

        string ShowOpenFloorDlg();

        string ShowSaveFileDlg();
    }
}
