/*
 * Declares internal event handler delegates, each taking a sender and its own typed argument
 * object, for changing or selecting symbols, selecting sections and flow-path sections, and
 * scrolling to sections or flow paths.
 */
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    #region Delegates

    /// <summary>
    /// ComVisible(false) keeps each of these delegates out of what COM clients see.
    /// </summary>
    [ComVisible(false)]
    delegate void ChangeSymbolEventHandler(object sender, ChangeSymbolEventArgs e);
    [ComVisible(false)]
    delegate void SelectSymbolEventHandler(object sender, SelectSymbolEventArgs e);
    [ComVisible(false)]
    delegate void ScrollToSectionEventHandler(object sender, ScrollToSectionEventArgs e);
    [ComVisible(false)]
    delegate void SelectSectionEventHandler(object sender, SelectSectionEventArgs e);
    [ComVisible(false)]
    delegate void ScrollToFlowPathEventHandler(object sender, ScrollToFlowPathEventArgs e);
    [ComVisible(false)]
    delegate void SelectFlowPathSectionEventHandler(object sender, SelectFlowPathSectionEventArgs e);

    #endregion
}
