/*
 * Runs a material determination, lets the user review it in a dialog and, after a yes/no
 * confirmation, generates a material list into the current workspace. The injected service does
 * the calculation. Cast to MaterialErmittlungsViewModel, it is also the dialog's data source and
 * supplies Holen, Bringen and Auslegung to the list generator. The last generated list is kept in
 * a field, so each run replaces it in the workspace instead of adding another one.
 */
using System;
using System.Windows;
using Talrovel.KTS.Exports;
using Talrovel.Product.Reports.Materialauszug;
using Talrovel.Product.Reports.Materialauszug.Views.DialogModels;
using Talrovel.Studio.Gui.Services;
using Talrovel.Studio.Services;
using Talrovel.Util.WPF.Windows;

namespace Talrovel.Studio.KTS.Commands {
   class ErmittleMaterialCommand : KtsCommand, IDisposable {
      #region Private-Felder

      readonly StücklistenGeneratorService _stücklistenGenerator;
      readonly IKtsMaterialErmittlungsService _ktsMaterialErmittlung;
      /// <summary>
      /// The last list this command added to the workspace; it stays null until a run generates
      /// one.
      /// </summary>
      Stückliste _materialListe;
      readonly IProjectServices _ProjectServices;

      #endregion

      #region c'tors

      public ErmittleMaterialCommand(IKtsMaterialErmittlungsService ktsMaterialErfassung, StücklistenGeneratorService stücklistenGenerator, IProjectServices projectServices) {
         _ktsMaterialErmittlung = ktsMaterialErfassung;
         _stücklistenGenerator = stücklistenGenerator;
         _ProjectServices = projectServices;
      }
      #endregion

      public override bool CanExecute(object parameter) {
         return true;
      }

      #region ICommand-Members

      /// <summary>
      /// Interactive path: Ermittle runs before the dialog opens, so the view model already holds
      /// results. Any exception in the sequence, including an InvalidCastException from the hard
      /// casts, is caught and shown.
      /// </summary>
      public override void OnStartingCommand() {
         // These values are used only in the catch block. After a failure it resets the saved
         // material window size to 750 by 700 and turns off maximized.
         int width = 750;
         int height = 700;
         try {
            _ktsMaterialErmittlung.Ermittle();
            var sheet = new DividedMaterialErfassungFenster();


            sheet.DataContext = _ktsMaterialErmittlung as MaterialErmittlungsViewModel;
            if (sheet.DialogSheet(true)) {
               var projekt = _ProjectServices.ProjectService.CurrentWorkspace as IStateHolder;
               if (projekt == null)
                  return;
               if (MessageBox.Show("Sollen Materialangaben erstellt werden?", "Fortsetzen?", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                  // The previous list is removed before generating. If Generate2 returns null or
                  // something other than a Stückliste, the workspace is left with no list from
                  // this command.
                  if (_materialListe != null)
                     projekt.RemoveObject(_materialListe as IState);
                  _materialListe = _stücklistenGenerator.Generate2(((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Holen, ((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Bringen, ((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Auslegung) as Stückliste;
                  if (_materialListe != null) {
                     projekt.AddObject(_materialListe as IState);
                     Application.Current.Dispatcher.Invoke(new Action(() => _ProjectServices.ProjectService.RefreshViews()));   // andernfalls erscheint die neue Materialliste nicht im Tree/Outliner
                  }

               }
            }

         }
         catch (Exception ex) {
            MessageBox.Show("Fehler bei der Materialermittlung: " + ex.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
            Settings.Default.MaterialMaximized = false;
            Settings.Default.MaterialWidth = width;
            Settings.Default.MaterialHeight = height;
            Settings.Default.Save();
         }
      }

      /// <summary>
      /// Non interaktiver Aufruf
      /// </summary>
      public override void ExecuteNonInteractive() {
         // Same steps as the confirmed branch of OnStartingCommand, but with no dialog, no
         // confirmation and no exception handling, so errors reach the caller.
         _ktsMaterialErmittlung.Ermittle();
         var projekt = _ProjectServices.ProjectService.CurrentWorkspace as IStateHolder;
         if (projekt == null)
            return;
         if (_materialListe != null)
            projekt.RemoveObject(_materialListe as IState);
         _materialListe = _stücklistenGenerator.Generate2(((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Holen, ((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Bringen, ((MaterialErmittlungsViewModel)_ktsMaterialErmittlung).Auslegung) as Stückliste;
         if (_materialListe != null) {
            projekt.AddObject(_materialListe as IState);
            Application.Current.Dispatcher.Invoke(new Action(() => _ProjectServices.ProjectService.RefreshViews()));   // andernfalls erscheint die neue Materialliste nicht im Tree/Outliner
         }
      }

      public override void OnTerminatingCommand() {
      }
      #endregion

      #region Implementation of IDisposable

      public void Dispose() {
         // Disposing the command also disposes the injected calculation service.
         _ktsMaterialErmittlung.Dispose();
      }

      #endregion
   }
}
