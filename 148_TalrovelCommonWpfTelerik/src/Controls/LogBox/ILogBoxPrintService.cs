namespace Talrovel.Common.WpfTelerik.Controls.LogBox;

public interface ILogBoxPrintService
{
    /// <summary>
    ///   Печатает текст
    /// </summary>
    void Print(string text);
}
