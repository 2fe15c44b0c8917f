/*
 * Runs a heat-load document through its life in a project. When the document is created
 * (OnAddedToProject) or opened (Open), it builds a HeizflaechenProvider, a TalrovelBase core and a
 * DenHH object for FileName. It reads existing content only when the XML file has content, and
 * then derives HeizlastInfo from the core. Both paths finish with StarteHc and SelectModul and
 * subscribe to the project's selection and modify events. Close removes those subscriptions,
 * closes and unloads HH, and sets it to null.
 */
namespace Talrovel.Studio.HeizlastProvider
{
    using Talrovel.Interface;
    using Talrovel.Interface.DHCI;
    using Talrovel.Licensing.Service;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Engine.Services.Licensing;
    using Talrovel.Studio.Engine.UndoRedoModel;
    using Talrovel.Studio.Heizlast.AnyBus;
    using Talrovel.Studio.Heizlast.Contracts;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.Projekt;
    using Talrovel.Util;
    using System;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Stellt ein Heizlastdokument dar.
    /// </summary>
    public class HeizlastDocument : Document, IHeizlastDocument
    {
        /// <summary>
        /// Set only in InitHeizflaechenprovider, so HeizflaechenProvider returns null until
        /// OnAddedToProject or Open has run.
        /// </summary>
        private HeizflaechenProvider _heizflaechenProvider;

        /// <summary>
        /// Liefert den auf Lizenz prüfenden Dienst
        /// </summary>
        [Microsoft.Practices.Unity.Dependency]
        public ILicenseService LicenseService
        {
            get;
            set;
        }

        /// <summary>
        /// Liefert den eigentlichen Heizlastkern
        /// </summary>
        public TalrovelBase TalrovelBase
        {
            get;
            set;
        }

        /// <summary>
        /// Liefert den eigentlichen Dhci-DenHH
        /// </summary>
        public IDenHH HH
        {
            get;
            set;
        }

        /// <summary>
        /// Liefert den Flächenprovider
        /// </summary>
        public HeizflaechenProvider HeizflaechenProvider
        {
            get { return _heizflaechenProvider; }
        }

        /// <summary>
        /// Testet, ob die Datei leer ist
        /// </summary>
        /// <returns>True, wenn es sich um eine leere Datei handelt</returns>
        private bool IsEmptyFile()
        {
            // The whole file at FileName is loaded as XML, so a missing file or malformed XML
            // throws here. The result is true only when the root element has no child nodes, e.g.
            // "<root/>" gives true, while a root holding any element, text or comment gives false.
            var xc = new XmlDocument();
            xc.Load(FileName);
            var root = xc.DocumentElement;
            var childs = root != null ? root.ChildNodes : null;
            return childs != null && childs.Count == 0;
        }

        /// <summary>
        /// Initialisiert die Bibliothek
        /// </summary>
        private void InitHeizflaechenprovider()
        {
            _heizflaechenProvider = new HeizflaechenProvider();
        }

        /// <summary>
        /// Startet die Heizlast
        /// </summary>
        public void StarteHc()
        {
            // Nothing happens without a CommandManager. Otherwise undo/redo is activated with
            // true, and each processed command then deactivates the document with false, sets
            // Modify and calls ActiveProject.Modified. Exceptions raised here do not reach the
            // caller.
            try
            {
                if (CommandManager != null)
                {
                    _undoRedoManager.Activate(true);
                    CommandManager.CommandProcessed += delegate
                    {
                        DeactivateDocument(false);
                        Modify = true;
                        ActiveProject.Modified();
                    };
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Tritt auf, nachdem ein Dokument zu einem Projekt hinzugefügt wurde.
        /// </summary>
        public override void OnAddedToProject()
        {
            // Order matters: TalrovelBase.Create takes FileName by ref, and the DenHH built next
            // uses the resulting FileName together with the project's BVH3File.
            InitHeizflaechenprovider();

            var heizlastPlugin = new Talrovel.Studio.Heizlast.Heizlast();
            heizlastPlugin.ActiveProject = ActiveProject;

            TalrovelBase = new TalrovelBase();
            TalrovelBase.ActiveProject = ActiveProject;
            TalrovelBase.Create(ref FileName, ActiveProject);
            TalrovelBase.Schreib_Prj();

            HH = new DenHH(FileName, ActiveProject.BVH3File);

            // tradh2 runs only when the file has content; for an empty file it is skipped, but
            // Activate and Cleanup still run.
            if (!IsEmptyFile())
                HH.tradh2();

            HH.Activate();
            HH.Cleanup();

            // TalrovelBase.st must implement IHeizlastVersion8, otherwise this cast throws
            // InvalidCastException.
            var st = (IHeizlastVersion8)TalrovelBase.st;
            HeizlastInfo = TalrovelBase.PrjABK(st);

            StarteHc();

            // These are the same three subscriptions that Open makes; Close removes them.
            ActiveProject.SelectObjects += ActiveProject_SelectObjects;
            ActiveProject.ModifyChanged += ActiveProject_ModifyChanged;
            ViewModel.ModifyChanged += ActiveProject_ModifyChanged;

            SelectModul();
        }

        /// <summary>
        /// Öffnet das Dokument
        /// </summary>
        public override void Open()
        {
            // Undo/redo starts here with Activate(false); StarteHc at the end calls
            // Activate(true).
            _undoRedoManager.Activate(false);

            ActiveProject.SelectObjects += ActiveProject_SelectObjects;
            ActiveProject.ModifyChanged += ActiveProject_ModifyChanged;
            ViewModel.ModifyChanged += ActiveProject_ModifyChanged;

            InitHeizflaechenprovider();

            var heizlastPlugin = new Talrovel.Studio.Heizlast.Heizlast();
            heizlastPlugin.ActiveProject = ActiveProject;

            // This DenHH is activated and cleaned up before PrjAuf and is not the instance later
            // stored in HH.
            var denHH = new DenHH(FileName, ActiveProject.BVH3File);

            if (!IsEmptyFile())
                denHH.tradh2();

            denHH.Activate();
            denHH.Cleanup();

            TalrovelBase = new TalrovelBase();
            TalrovelBase.ActiveProject = ActiveProject;
            // PrjAuf takes FileName by ref, so the later DenHH, the IsEmptyFile check and the
            // Filename stored on HeizlastInfo all use the value it leaves.
            TalrovelBase.PrjAuf(ActiveProject, ref FileName);

            IHeizlastVersion8 info = null;

            // Loading is true only around the RaeumeInit call.
            Loading = true;

            // Picks the key for RaeumeInit. With an empty AkR the fixed "H20" is used. If AkR
            // contains "_tmp", its last entry is used; otherwise the second-to-last, e.g. for AkR
            // = [A, B, C] without "_tmp" the key is B.
            if (TalrovelBase.AkR.Count != 0)
            {
                if (!TalrovelBase.AkR.Contains("_tmp"))
                {
                    info = TalrovelBase.RaeumeInit(TalrovelBase.AkR[TalrovelBase.AkR.Count - 2], ref TalrovelBase.st);
                }
                else
                {
                    info = TalrovelBase.RaeumeInit(TalrovelBase.AkR[TalrovelBase.AkR.Count - 1], ref TalrovelBase.st);
                }
            }
            else
            {
                info = TalrovelBase.RaeumeInit("H20", ref TalrovelBase.st);
            }

            Loading = false;

            // ComputeFboutputFile and PrjABK both work from the info returned by RaeumeInit;
            // HeizlastInfo is then cast to HeizlastInformationModel to record the final FileName.
            TalrovelBase.ComputeFboutputFile(info);

            HeizlastInfo = TalrovelBase.PrjABK(info);
            ((HeizlastInformationModel)HeizlastInfo).Filename = FileName;

            // HH is created after PrjAuf, so it uses the current FileName; RaumeAnfordernVonInit
            // then receives info, this HH and this document.
            HH = new DenHH(FileName, ActiveProject.BVH3File);

            if (!IsEmptyFile())
                HH.tradh2();

            HeizlastInfo.RaumeAnfordernVonInit(info, HH, this);

            StarteHc();
            SelectModul();

            var refBauks = TalrovelBase.TabelleExistiert(FileName, "BAuKSTAB");
        }

        #region Events

        /// <summary>
        /// Setzt die Selektion in den Heizlastpart
        /// </summary>
        /// <param name="modulId">Legt die zu öffnende ModulID fest</param>
        private void ActiveProject_SelectObjects(int modulId)
        {
            // Does nothing until HH is set. Only module ids 14152 and 14164 run the close, update,
            // reactivate and repaint sequence; every id, those two included, ends with
            // HHPropRefresh.
            if (HH == null)
                return;

            if (modulId == 14152 || modulId == 14164)
            {
                // The project's id is closed in HH before Update and reactivation; after the
                // UltraGL repaint and view refresh, AktuelleRes is raised with this document as
                // sender.
                HH.Project_Close(ActiveProject.GetId(HeizlastInfo));

                Update();
                HH.Activate();
                HH.FormActiv();

                PolarLib.PolarGl.PglRepaint(TalrovelBase.UltraGL.Handle);
                TalrovelBase.UltraGL.Refresh();
                TalrovelBase.AnsichtRefresh();
                HH.VerfeinerungPLClear();

                AktuelleRes(sender: this, e: new EventArgs());
            }

            TalrovelBase.HHPropRefresh();
        }

        /// <summary>
        /// Tritt auf, wenn sich die Änderungsanzeige ändert.
        /// </summary>
        /// <param name="sender">Der Auslöser</param>
        /// <param name="e">Das Ereignisargument</param>
        private void ActiveProject_ModifyChanged(object sender, EventArgs e)
        {
            // With no main views there is no tab to retitle. Both ActiveProject and ViewModel
            // events land here, but only ActiveProject.Modify decides. A leading "*" is added once
            // when it is true, e.g. "Haus" becomes "*Haus" and stays so on repeat calls, and is
            // stripped when it is false.
            if (MainViewCollection.Count <= 0)
                return;

            if (ActiveProject.Modify)
                ActiveView.TabTitle = ActiveView.TabTitle.StartsWith("*") ? ActiveView.TabTitle : "*" + ActiveView.TabTitle;
            else
                ActiveView.TabTitle = ActiveView.TabTitle.StartsWith("*") ? ActiveView.TabTitle.Substring(1) : ActiveView.TabTitle;
        }

        /// <summary>
        /// Schließt den Heizlastpart
        /// </summary>
        private void CloseHeizlast()
        {
            // The HH flags are set before Project_Close. FensterForm is hidden only when
            // FensterFormString is non-zero, and Cleanup_Final runs before Schact is closed.
            if (HH == null)
                return;

            HH.PropertyRefresh = null;
            HH.SicherungsKz = false;
            HH.PostVisible = false;
            HH.PostSichtbar = false;
            HH.ResNoEvent = true;
            HH.DlgNoCheck = true;

            HH.Project_Close(ActiveProject.GetId(HeizlastInfo));

            if (FensterFormString != 0)
                FensterForm.Hide();

            HH.Cleanup_Final();
            HH.Schact.Close();
        }

        /// <summary>
        /// Schließt das Dokument
        /// </summary>
        /// <param name="canCancel">Kann auf Abbrechen geklickt werden</param>
        /// <returns>True, wenn das Dokument erfolgreich geschlosssen wird</returns>
        public override bool Close(bool canCancel = false)
        {
            try
            {
                // Handlers are removed first, so selection and modify events no longer reach this
                // document while it closes.
                ActiveProject.SelectObjects -= ActiveProject_SelectObjects;
                ActiveProject.ModifyChanged -= ActiveProject_ModifyChanged;
                ViewModel.ModifyChanged -= ActiveProject_ModifyChanged;

                // The document found for HeizlastInfo becomes the active one. Unless it is the
                // last module, ViewModel.Close(false) is asked, and a Cancel result makes Close
                // return false.
                var activeDocument = ActiveProject.FindDocument(HeizlastInfo);
                ViewModel.ActiveDocument = activeDocument;

                if (!ViewModel.ActiveDocument.IsLastModule())
                {
                    if (DialogResult.Cancel == ViewModel.Close(false))
                        return false;
                }

                ViewModel.ViewClosing(HeizlastInfo);

                // After HH is unloaded and set to null, later SelectObjects calls, CloseHeizlast
                // and the export filter's SaveDocument all return early.
                if (HH != null)
                    HH.Mutex = null;

                CloseHeizlast();

                if (HH == null)
                    return true;

                HH.Unload();
                HH = null;
            }
            catch (Exception exc)
            {
                // Any exception during closing makes Close report failure with false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tritt auf, wenn die Heizlast geschlossen wird.
        /// </summary>
        /// <param name="sender">Der Auslöser</param>
        private void HcClosed(HHInstance sender)
        {
            // Shuts down the active view if one exists; otherwise nothing happens.
            var activeView = ActiveView;

            if (activeView != null)
                activeView.ShutDown();
        }

        #endregion
    }
}
