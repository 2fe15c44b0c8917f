/*
 * Connects a .wh4 file in the studio with the external heat-load program that edits it. Open
 * builds and initialises a TalrovelBase and subscribes to its project's change and selection
 * events. StarteHc, which needs that TalrovelBase, starts the program on the file, connects to it
 * and registers the document with the shared HeizflaechenProvider. The program's events then flow
 * back: its closing closes the document, file actions are filtered and report requests run the
 * print command. Close tears everything down through CloseHeizlast, which treats a null
 * TalrovelBase as its already-closed flag.
 */
using System;
using System.IO;
using System.Reflection;
using Talrovel.Common.Commands;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Delegates;
using Talrovel.Interface.Global;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.Graphics;
using Microsoft.Practices.Unity;
using System.Diagnostics;
using Talrovel.Core.Material.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Commands;
using Talrovel.Studio.Heizlast.Configuration;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Reports.Commands;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Studio.HeizlastProvider.Commands;
using Talrovel.Studio.HeizlastProvider.Settings;
using Path = System.IO.Path;
using Talrovel.Studio.Heizlast.MaterialSelection;

namespace Talrovel.Studio.HeizlastProvider
{
   public partial class HeizlastDocument : Document, IHeizlastDocument
   {
      #region Dependencies

      /// <summary>
      /// Unity fills these by property injection after construction, so they are null inside the
      /// constructor; Open reads LicenseService and needs it injected before it runs.
      /// </summary>
      [Dependency]
      public ILicenseService LicenseService { get; set; }

      [Dependency]
      public PartsXToStücklisteConverter PartsXToStücklisteConverter { get; set; }

      [Dependency]
      public IMaterialRepository MaterialRepository { get; set; }

      #endregion      

      #region Constructor

      public HeizlastDocument(string fileName)
         : base(fileName)
      {
         // Both commands are resolved from the interpreter, pointed at this document and added to
         // its command list; the edit command also becomes the default command.
         var ci = ServiceLocator.Resolve<ICommandInterpreter>();
         var editHlHch = ci.ResolveCommand<EditHeizlastCommand>();
         editHlHch.DocumentToEdit = this;
         _commands.Add(editHlHch);
         DefaultCommand = editHlHch;

         _printHlCommand = (PrintHeizlastReportCommand) ci.ResolveCommand("PrintHeizlastReport");
         _printHlCommand.Image = ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/PrintHeizlastReportCommand.png");
         _printHlCommand.HeizlastDocument = this;
         _commands.Add(_printHlCommand);

      }

      #endregion

      #region Properties

      public TalrovelBase TalrovelBase { get; set; }

      /// <summary>
      /// The HH instance that was active when StarteHc connected; it is passed along when the
      /// document is registered with the provider.
      /// </summary>
      private HHInstance _hhInstance;
      /// <summary>
      /// Within this class it is assigned only in StarteHc, just before connecting, so it stays
      /// null until the program has been started.
      /// </summary>
      public IDenHH HH { get; set; }

      private readonly PrintHeizlastReportCommand _printHlCommand;

      /// <summary>
      /// Returns the shared instance from GetInstance on every read instead of storing its own.
      /// </summary>
      public HeizflaechenProvider HeizflaechenProvider
      {
         get { return HeizflaechenProvider.GetInstance(); }
      }

      #endregion

      #region Private methods      

      /// <summary>
      /// True for a zero-byte file, which makes StarteHc pass "N" instead of "-"; FileInfo.Length
      /// throws FileNotFoundException if the file is missing.
      /// </summary>
      private bool IsEmptyFile()
      {
         return new FileInfo(FileName).Length == 0; 
      }

      protected override void ActivateDocumentUnityContainer()
      {
         // Nothing to do, Documents from other plugins cannot be injected
      }

      public override void Activate()
      {
      }

      private void InitHeizflaechenprovider()
      {
          // Guid.Parse throws a FormatException unless HH.GetGUID() returns a GUID string. When
          // the toolbar view model is null, clearing the messages is skipped; the consumer list is
          // refreshed only after this document is registered.
          HeizflaechenProvider.RegisterDocument(this, Guid.Parse(HH.GetGUID()), _hhInstance);
          HaustechnikContext.Instance.HaustechnikToolbarViewModel?.HeizlastMessages.Clear();
          HeizflaechenProvider.RefreshVerbraucherListe();
      }
      #endregion

      #region Public methods

      public void StarteHc()
      {
          // The settings file sits beside the document, e.g. C:\p\Haus.wh4 gives
          // C:\p\Haus.settings; the second callback returns "" while it does not exist, and the
          // third writes the chosen option id there.
          var settingsFilename = Path.ChangeExtension(FileName, ".settings");
          var startParam = TalrovelBase.GetStartParam(
              optionId => MaterialSelector.SelectMaterialConfiguration(ApplicationFolders.ProgramData, optionId).OptionsId,
              () => File.Exists(settingsFilename) ? SettingsRepository.LoadSettings(settingsFilename).OptionId : "",
              optionId => SettingsRepository.SaveSettings(settingsFilename, new Settings.Settings {OptionId = optionId} ));
          // A null or empty start parameter starts no program and attaches no handlers.
          if (string.IsNullOrEmpty(startParam))
          {
              return;
          }

          // Expects at least three ';'-separated parts (company id, partial start parameter,
          // options id); with fewer parts the indexing throws IndexOutOfRangeException.
          var args = startParam.Split(';');
          var companyId = args[0];
          var partialStartParam = args[1];
          var optionsId = args[2];
          partialStartParam = TalrovelBase.GetToStartHHCompany(partialStartParam, optionsId, companyId);


          // Disposing the Process object at the end of the using only releases its handle; the
          // started program keeps running, and its closing reaches this document through the
          // DHCI_HCClosed handler.
          using (Process hk = new Process())
         {
            hk.EnableRaisingEvents = false;            
            hk.StartInfo.FileName = Path.Combine(Interface.TalrovelBase.GetTalrovelCalculationPath(), "W32_hhdd.exe");
            hk.StartInfo.UseShellExecute = false;
            var licenseArguments = TalrovelBase.HH.GetLicenseArguments();
            // With company "A", partial "B", an empty C:\p\Haus.wh4 and licence text L this gives:
            // AB "C:\p" 6 N "Haus" L, with the company and partial parameter joined without a
            // space.
            hk.StartInfo.Arguments = string.Format("{0}{1} \"{2}\" {3} {4} \"{5}\" {6}",companyId, partialStartParam, Path.GetDirectoryName(FileName), 
               6, IsEmptyFile() ? "N" : "-", Path.GetFileNameWithoutExtension(FileName), licenseArguments);
            hk.Start();
            // Waits until the program's message loop is idle before ConnectToHC looks for it;
            // WaitForInputIdle throws InvalidOperationException for a process without a graphical
            // interface.
            hk.WaitForInputIdle();
            HH = TalrovelBase.HH;
            // On success the instance is stored and registered before the handlers are attached;
            // on failure no handlers are attached and an InvalidUserOperationException is thrown.
            if (HH.ConnectToHC(hk.Id))
            {
               _hhInstance = HH.ActiveHHInstance;
               InitHeizflaechenprovider();

               TalrovelBase.HH.ActiveHHInstance.DHCI_HCClosed += HcClosed;
               TalrovelBase.HH.ActiveHHInstance.DHCI_FileAction += ActiveHHInstance_DHCI_FileAction;

               // A report request from the program runs the print command when it can execute, and
               // otherwise shows an error box.
               TalrovelBase.HH.ActiveHHInstance.DHCI_HlReport += () =>
               {
                  if (_printHlCommand.CanExecute(null))
                     _printHlCommand.Execute(null);
                  else
                  {
                     MessageBox.Show("Heizlastreport kann nicht gestartet werden.", "Fehler", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error,
                                     TalrovelMessageBoxResult.OK);
                  }
               };
            }
            else
            {
               throw new InvalidUserOperationException("Die Heizlast/Heizfläche konnte nicht gestartet werden.", false);
            }
         }
      }

      public override void OnAddedToProject()
      {
         base.OnAddedToProject();

         var fileBytes = File.ReadAllBytes(FileName);
         // Writes the five characters _NEW_ over bytes 2 to 6 of the file in place; the length
         // check guarantees that index 6 exists, so files of six bytes or fewer stay unchanged.
         if(fileBytes.Length > 6)
         {
            fileBytes[2] = (byte)'_';
            fileBytes[3] = (byte)'N';
            fileBytes[4] = (byte)'E';
            fileBytes[5] = (byte)'W';
            fileBytes[6] = (byte)'_';
            File.WriteAllBytes(FileName, fileBytes);
         }
      }

      /// <summary>
      /// TalrovelBase must exist and be initialised before base.Open, and the project events are
      /// subscribed only after it.
      /// </summary>
      public override void Open()
      {
         // The BauteilLibrary folder under the program-data folder becomes the working folder of
         // the new TalrovelBase.
         var talrovelBaseFolder = Path.Combine(ServiceLocator.Resolve<Common.Services.Contracts.Configuration.IApplicationFolders>().ProgramData, "BauteilLibrary");
         TalrovelBase = new TalrovelBase(Heizlast.Plugin.GetTalrovelInterfaceLicenses(), LicenseService.InstallationInfo, talrovelBaseFolder) { };

         LogoConfigurationSection.Default.Configure(TalrovelBase);

         TalrovelBase.InitHHForHeizlastDocument();
         base.Open();
         TalrovelBase.ActiveProject.ModifyChanged += ActiveProject_ModifyChanged;
         TalrovelBase.ActiveProject.SelectObjects += ActiveProject_SelectObjects;
      }

      private void ActiveProject_SelectObjects(int modulId)
      {
         // Forwards the project's current selection list to the shared provider instance.
         HeizflaechenProvider.GetInstance().SelectObjects(TalrovelBase.ActiveProject.SelectedObjects);
      }

      private void ActiveProject_ModifyChanged(object sender, EventArgs e)
      {
         // Guards against change events arriving after CloseHeizlast has released TalrovelBase.
         if (TalrovelBase == null) return;
         // Copies the project's modified flag onto the document, so the document's Modified state
         // follows changes made in the external program.
         Modified = TalrovelBase.ActiveProject.Modified;
      }

      /// <summary>
      /// Only the first call does anything. Later calls find TalrovelBase null and return, so a
      /// repeated close is harmless.
      /// </summary>
      private void CloseHeizlast()
      {
         if (TalrovelBase == null)
            return;

         // Unregistering and refreshing happen before the program is closed, while TalrovelBase
         // still exists.
         HeizflaechenProvider.UnRegisterDocument(this);
         HeizflaechenProvider.RefreshVerbraucherListe();

         TalrovelBase.CloseHH();
         TalrovelBase.Dispose();
         // Cleared last, because this null is what makes later calls and late ModifyChanged events
         // return early.
         TalrovelBase = null;
      }

      public override bool Close(bool canCancel = false)
      {
         // The base close runs first; the external program and the provider registration are
         // released unless the document stays open (a close that was cancelled or vetoed).
         var result = base.Close(canCancel);
         if (result || !IsOpen)
            CloseHeizlast();

         return result;
      }

      #endregion

      #region EventHandler

      /// <summary>
      /// A file action of the heat-load program: it runs for this document's file only, so it may not create or open
      /// another file in its place; saving and changing the file are taken (the Talrovel base marks the document's
      /// project changed or saved).
      /// </summary>
      private void ActiveHHInstance_DHCI_FileAction(DHCIFileActionAttribute fileAction, string filename, string guid, ref bool answer)
      {
         answer = fileAction != DHCIFileActionAttribute.faNew && fileAction != DHCIFileActionAttribute.faOpen;
      }

      private void HcClosed(HHInstance sender)
      {
         if (!IsOpen) //Gibt es bereits einen Exit-Befehl?
            return;

         Modified = false; // Damit das Dokument schließen kein "Speichern" anzeigt.
         // Going through Close means CloseHeizlast also unregisters the document, closes the
         // program's HH and disposes TalrovelBase.
         Close(false);
      }      
      #endregion
   }
}
