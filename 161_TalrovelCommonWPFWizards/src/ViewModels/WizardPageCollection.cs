/*
 * Holds a page's child pages in insertion order. On each Add it stamps the owning page as the
 * child's ParentPage, and the wizard's page flattening and its title and image fallback later walk
 * that link.
 */
using System.Collections;
using System.Collections.Generic;

namespace Talrovel.Common.WPF.Wizards.ViewModels
{
    public class WizardPageCollection : IEnumerable<WizardPageViewModel>
    {
        public WizardPageCollection(WizardPageViewModel parentPage)
        {
            ParentPage = parentPage;
        }

        public WizardPageViewModel ParentPage { get; private set; }
        private readonly List<WizardPageViewModel> _pages = new List<WizardPageViewModel>();

        public IEnumerator<WizardPageViewModel> GetEnumerator()
        {
            return _pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _pages.GetEnumerator();
        }

        public void Add(WizardPageViewModel page)
        {
            // Without this link, ViewTitle and ViewImage could not climb from the child to its
            // owner.
            page.ParentPage = ParentPage;
            _pages.Add(page);
        }
    }
}
