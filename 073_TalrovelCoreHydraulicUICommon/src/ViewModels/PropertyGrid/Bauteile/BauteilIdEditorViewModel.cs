/*
 * Dialog view model for entering a component ID, where OK is allowed only while the entered ID is
 * not used by another non-generated component. The set of IDs in use is built lazily from the
 * injected function on the first CanOk call and then cached for the life of the instance. Bauteil
 * must therefore be set before that first check, and later changes to the network are not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public class BauteilIdEditorViewModel : TalrovelDialogViewModel
    {
        private readonly Func<IEnumerable<IRohrnetzBauteil>> _bauteileFunc;
        private string _bauteilId;
        private ISet<string> _bauteilIds;

        public BauteilIdEditorViewModel(Func<IEnumerable<IRohrnetzBauteil>> bauteileFunc)
        {
            _bauteileFunc = bauteileFunc;
        }

        private ISet<string> BauteilIds => _bauteilIds ?? (_bauteilIds = CreateBauteilIds());

        private ISet<string> CreateBauteilIds()
        {
            // Leaving out the edited component keeps its current ID valid; duplicate IDs collapse
            // into one set entry.
            return new HashSet<string>(_bauteileFunc()
                .Where(b => !b.IstGeneriertesBauteil && b != Bauteil)
                .Select(x => x.BauteilId).ToArray());
        }

        public string BauteilId
        {
            get { return _bauteilId; }
            set
            {
                if (value != _bauteilId)
                {
                    _bauteilId = value;
                    OnPropertyChanged(nameof(BauteilId));
                }
            }
        }

        public IRohrnetzBauteil Bauteil { get; set; }

        protected override bool CanOk()
        {
            return !BauteilIds.Contains(BauteilId);
        }
    }
}
