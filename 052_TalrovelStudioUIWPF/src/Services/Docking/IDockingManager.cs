using System;
using System.Collections.Generic;
using System.Windows;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.UI.WPF.Services.Docking
{
    /// <summary>
    /// This interface defines an abstraction to RadDocking.
    /// </summary>
    /// <remarks>Direct access to RadDocking component is not recommended.</remarks>
    public interface IDockingManager
    {
        #region Asynchronous document activation

        /// <summary>
        /// Gets or sets a value indicating whether [asynchronous document activation is enabled].
        /// </summary>
        /// <value><c>true</c> if [asynchronous document activation is enabled]; otherwise, <c>false</c>.</value>
        bool IsAsynchronousDocumentActivationEnabled { get; set; }

        #endregion

        /// <summary>
        /// Raised after the active document view of the <see cref="DockingManager"/> was changed.
        /// </summary>
        event EventHandler<ViewEventArgs<DocumentView>> ActiveDocumentViewChanged;

        /// <summary>
        /// Raised after the active tool view of the <see cref="DockingManager"/> was changed.
        /// </summary>
        event EventHandler<ViewEventArgs<ToolView>> ActiveToolViewChanged;

        /// <summary>
        /// Raised after a layout is loaded.
        /// </summary>
        event EventHandler LayoutLoaded;

        /// <summary>
        /// Raised after a layout is saved.
        /// </summary>
        event EventHandler LayoutSaved;

        /// <summary>
        /// Gets or sets the active document view.
        /// </summary>
        /// <value>The active document view.</value>
        DocumentView ActiveDocumentView { get; set; }

        /// <summary>
        /// Activates the view of the specified document.
        /// </summary>
        /// <param name="document">The document to activate.</param>
        /// <remarks>
        /// Normally document activation is performed through a <see cref="DocumentView"/>.
        /// However, occasionally it might be necessary to activate a document but no view.
        /// In such situations you can perform a call to this method.
        ///</remarks>
        void ActivateViewOfDocument(IDocument document);

        /// <summary>
        /// Gets or sets the active tool view.
        /// </summary>
        /// <value>The active tool view.</value>
        ToolView ActiveToolView { get; set; }

        /// <summary>
        /// Gets or sets the visibility.
        /// </summary>
        /// <value>The visibility.</value>
        Visibility Visibility { get; set; }

        /// <summary>
        /// Gets the views.
        /// </summary>
        /// <typeparam name="TView">The type of the view.</typeparam>
        /// <returns>A list of views.</returns>
        IEnumerable<TView> GetViews<TView>()
            where TView : BaseView;

        /// <summary>
        /// Loads the layout.
        /// </summary>
        /// <param name="layout">The layout.</param>
        void LoadLayout(string layout);

        /// <summary>
        /// Resets the layout.
        /// </summary>
        void ResetLayout();

        /// <summary>
        /// Saves the layout.
        /// </summary>
        /// <returns>The saved layout.</returns>
        string SaveLayout();

        /// <summary>
        /// Configures all views to auto hide.
        /// </summary>
        void SetAllViewToAutoHide();

        /// <summary>
        /// Activates the full screen layout.
        /// </summary>
        void ActivateFullScreenLayout();

        /// <summary>
        /// Deactivates the full screen layout.
        /// </summary>
        void DeactivateFullScreenLayout();

        /// <summary>
        /// Reset underlying <see cref="DockingManager"/> groups for removing width setting applied by
        /// automatic fullscreen switch.
        /// </summary>
        void ResetGroups();

        /// <summary>
        /// Hide all tool views for overlay mode, return hidden array for later revert
        /// </summary>
        /// <param name="hiddenViews">hidden views for later revert</param>
        void HideViewsForOverlay(out ToolView[] hiddenViews);

        /// <summary>
        /// Restore hidden tool view by overlay mode
        /// </summary>
        /// <param name="hiddenViews">hidden views</param>
        void RestoreViews(ToolView[] hiddenViews);
    }
}
