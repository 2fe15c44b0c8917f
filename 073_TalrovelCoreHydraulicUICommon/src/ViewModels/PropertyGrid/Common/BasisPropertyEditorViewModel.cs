using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Common.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    public abstract class BasisPropertyEditorViewModel : ViewModelWithModel
    {
        [TalrovelPropertyGridDependencyAttribute]
        public IPropertyGridRefreshController RefreshController { get; set; }

        /// <summary>
        /// Ruft nach dem Setzen des Models OnSetModel auf.
        /// </summary>
        public override object Model
        {
            get { return base.Model; }
            set
            {
                base.Model = value;
                OnSetModel();
            }
        }

        protected virtual void OnSetModel()
        {
        }

        /// <summary>
        /// Benachrichtigt den PropertyGridRefreshController davon, dass sich ein PropertyEditerViewModel geändert hat,
        /// sodass ggf. ein Refresh aller PropertyGrids ausgeführt werden muss.
        /// </summary>
        /// <param name="propertyName">Name der Property, auf die sich die Benachrichtigung bezieht</param>
        /// <param name="refreshAllPropertyGrids">Sollen alle PropertyGrids aktualisiert werden?</param>
        public void OnSetProperty([CallerMemberName] string propertyName = null, bool refreshAllPropertyGrids = false)
        {
            // With no refresh controller set, the notification is silently dropped.
            RefreshController?.OnSetProperty(propertyName, refreshAllPropertyGrids);
        }
    }
}
