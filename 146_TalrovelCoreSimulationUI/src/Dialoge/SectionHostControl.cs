/*
 * Hosts a WPF SectionControl inside a Windows Forms ElementHost so a form can show network
 * sections. The control is created once with the host, set as Child in the constructor, and
 * Sections reads and writes go straight through to it.
 */
using System.Windows.Forms.Integration;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    /// <summary>
    /// Klasse, die das Hosting für den SectionControl enthält
    /// </summary>
    public class SectionHostControl : ElementHost
    {
        #region Properties

        /// <summary>
        /// Das SectionControl welches angezeigt wird.
        /// </summary>
        protected WpfControls.SectionControl SectionControl = new WpfControls.SectionControl();

        /// <summary>
        /// Die Sections welche angezeigt werden sollen.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Network.Section> Sections
        {
            // Stores nothing itself; the value lives on the hosted control.
            get => SectionControl.Sections;
            set => SectionControl.Sections = value;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Erzeugt ein sauberes Host, bei dem ein neues Child gesetzt wird.
        /// </summary>
        public SectionHostControl() => Child = SectionControl;

        #endregion
    }
}
