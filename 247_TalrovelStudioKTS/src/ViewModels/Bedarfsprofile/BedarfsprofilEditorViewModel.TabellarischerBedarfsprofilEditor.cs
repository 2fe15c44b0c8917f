/*
 * Edits a BedarfsprofilZusätzlicheEntnahmen as an editable list of Entnahmen. The constructor
 * installs an empty profile and wires two commands: one appends an entry preset with the profile's
 * default Vorgang, the other removes SelectedEntnahme. CanOk accepts only a valid profile with at
 * least one entry, all valid.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System.Linq;
    using Talrovel.KTS.Services.Bedarfsermittlung;
    using System.Windows.Input;
    using Talrovel.Common.Patterns.MVVM;

    public class TabellarischerBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        public TabellarischerBedarfsprofilEditorViewModel()
        {
            this.Bedarfsprofil = new BedarfsprofilZusätzlicheEntnahmen();

            this.AddEntnahmeCommand = new DelegateCommand(this.AddEntnahme);
            // Deleting is allowed only while an entry is selected.
            this.DeleteEntnahmeCommand = new DelegateCommand(this.DeleteEntnahme, () => this.SelectedEntnahme != null);
        }

        public ICommand AddEntnahmeCommand { get; set; }

        /// <summary>
        /// This hides the base property; the getter returns null if the base holds a different
        /// profile type, because it casts with as.
        /// </summary>
        public new BedarfsprofilZusätzlicheEntnahmen Bedarfsprofil
        {
            get { return base.Bedarfsprofil as BedarfsprofilZusätzlicheEntnahmen; }
            set { base.Bedarfsprofil = value; }
        }

        public ICommand DeleteEntnahmeCommand { get; set; }

        public ZusätzlicheEntnahme SelectedEntnahme { get; set; }

        protected override bool CanOk()
        {
            if (!this.Bedarfsprofil.PropertyValidator.ValidateAllProperties())
            {
                return false;
            }

            // An empty Entnahmen list blocks OK even when the profile's own properties are valid.
            if (!this.Bedarfsprofil.Entnahmen.Any())
            {
                return false;
            }

            // All stops at the first entry that fails validation.
            return this.Bedarfsprofil.Entnahmen.All(entnahme => entnahme.PropertyValidator.ValidateAllProperties());
        }

        private void AddEntnahme()
        {
            this.Bedarfsprofil.Entnahmen.Add(new ZusätzlicheEntnahme { Vorgang = this.Bedarfsprofil.GetVorgangDefault() });
        }

        private void DeleteEntnahme()
        {
            this.Bedarfsprofil.Entnahmen.Remove(this.SelectedEntnahme);
        }
    }
}
