/*
 * The demand-profile manager that the hidden command ShowDemandProfileManagement opens: the building types and their
 * profiles of the reference or the special profiles, with adding (from measured CSV files) and deleting a type.
 */
using System.IO;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Controls.Bedarfsprofile
{
    public partial class BedarfsprofilVerwaltung : TalrovelDialog
    {
        public BedarfsprofilVerwaltung(BedarfsprofilVerwaltungViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Opens the manager on the profiles under the program data folder, where the view model writes new types.
        /// </summary>
        public static void EditBedarfsprofile(string programDataPath)
        {
            var bedarfsprofile = new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(ProfilOrdner(programDataPath, "Bedarfsprofile"));
            var sonderprofile = new BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>(ProfilOrdner(programDataPath, "Sonderprofile"));
            var viewModel = new BedarfsprofilVerwaltungViewModel(bedarfsprofile, sonderprofile, bedarfsprofile,
                new MesswertImportfilter(new MesswertAufbereitung()), programDataPath);
            new BedarfsprofilVerwaltung(viewModel).ShowDialog();
        }

        private static string ProfilOrdner(string programDataPath, string profilArt)
        {
            var ordner = Path.Combine(programDataPath, @"KtsDaten\Profile", profilArt);
            Directory.CreateDirectory(ordner);
            return ordner;
        }
    }
}
