/*
 * Opens the online help of the running program in the default browser, from the help button of a
 * window or of one of its pages. The help address is built by OnlineHelpUtils from the program's
 * version; the pages have no topics of their own, so every page opens the help's start page.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using Talrovel.Common.OnlineHelp;

namespace Talrovel.Common.WPF.Help
{
    public class WpfHelpProvider
    {
        public void ShowHelp()
        {
            ShowHelp(null);
        }

        public void ShowHelp(FrameworkElement element)
        {
            var program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Process.Start(OnlineHelpUtils.GetOnlineHelpBaseUrl(program.GetName().Version.ToString(), OnlineHelpProductId.None));
        }
    }
}
