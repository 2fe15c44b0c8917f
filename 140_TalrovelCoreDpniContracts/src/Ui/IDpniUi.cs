using System;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.ViewManagement;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    /// <summary>
    /// Stellt die Benutzeroberfläche dar.
    /// </summary>
    public partial interface IDpniUi
    {
        /// <summary>
        /// Ereignis gibt an, dass eine Ansicht veraltet ist und bei Bedarf neu geladen werden muss.
        /// </summary>
        event EventHandler RefreshViewStates;
        /// <summary>
        /// Ereignis gibt an, dass Objekte im 3D-Netz optisch hervorgehoben werden sollen.
        /// </summary>
        event EventHandler<ComponentsAccentuationEventArgs> AccentuateComponents;


        /// <summary>
        /// Ruft die <see cref="IDpni"/>-Instanz ab.
        /// </summary>
        IDpni Dpni { get; }


        /// <summary>
        /// Ruft die Logik zum Selektieren des 3D-Netzes ab.
        /// </summary>
        IDpniSelection Selection { get; }


        /// <summary>
        /// Fabrikmethode für IQuickFix Instanzen.
        /// </summary>
        IQuickFixFactory CreateIQuickFixFactory();


        /// <summary>
        /// Ruft die Ansicht <paramref name="controlId"/> ab.
        /// </summary>
        object GetControl(ControlId controlId);

        /// <summary>
        /// Ruft ab, ob die Ansicht <paramref name="controlId"/> valide ist.
        /// </summary>
        bool IsControlValid(ControlId controlId);

        /// <summary>
        /// Registriert die Ansicht <paramref name="controlId"/>.
        /// </summary>
        void RegisterControl(ControlId controlId, Func<object> controlFactory, Func<bool> isValidFunction);


        /// <summary>
        /// Setzt das übergeordnete Fenster für die Anzeige modaler Dialoge.
        /// </summary>
        void SetParentWindowHandle(nint handle);


        /// <summary>
        /// Zeigt die Ansicht <paramref name="controlId"/> an.
        /// </summary>
        void ShowControl(ControlId controlId);

        /// <summary>
        /// Zeigt die Ansicht <paramref name="controlId"/> modal an.
        /// </summary>
        void ShowControlModal(ControlId controlId);


        /// <summary>
        /// Zeigt den Dialog <paramref name="dialogId"/> an.
        /// </summary>
        void ShowDialog(DialogId dialogId);
    }
}
