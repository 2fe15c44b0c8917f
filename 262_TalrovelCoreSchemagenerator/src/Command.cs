/*
 * Commands delivered through IDropReceiver.OnReceiveCommand with two integer arguments; cmdNone is
 * 0 and every later member counts up from 1 in declaration order.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Command
    {
        cmdNone = 0,
        cmdNew_Handler_Floor,
        cmdSave_Handler_Floor,
        cmdLoad_Handler_Floor,
        cmdLoad_OpenLibrary,
        cmdRemove_Handler_Floor,
        cmdRemoveAndCopy_Handler_Floor,
        cmdMirror_Handler_Floor,
        cmdCopyDlg_Handler_Floor,
        cmdImport_Handler_Floor,
        cmdClone_Handler_Floor,
        cmdInsert_Floor_Strand,
        cmdDelete_Floor_Strand,
        cmdDelete_Room_Label,
    };
}
