/*
 * Drives an external heating-load process: it starts or attaches to w32_hhdd.exe, exchanges custom
 * window messages with that process's main window, and passes serialized objects through two
 * shared-memory regions named after the hidden message window's handle. Outgoing commands go
 * through Post or PostData, which first ping the process until it echoes a Responding message;
 * GetHCReply then polls for the WM_HCRES reply and forwards interim requests to HandleWM_HC while
 * it waits. Requests and data pushed by the process arrive as WM_HC messages. HandleWM_HC reads
 * each payload with RequestData and either stores it in DHCIPlan or raises a DHCI event, and
 * DoDhciEvents drains these messages after a reply so callers can read the stored result. Open or
 * ConnectToHC must run first because most other methods use the process object, and the polling
 * uses PeekMessage on the master window, so it only sees messages on the thread that owns that
 * window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Talrovel.Interface.DHCI.Dialogs;
using Talrovel.Interface.Global;
using Talrovel.Interface.ProjectServices;


namespace Talrovel.Interface.DHCI
{
    using System;
    using Talrovel.Interface.Delegates;

    /// <summary>
    /// One instance serves one connected heating-load process. The attributes keep the class from
    /// generating a COM class interface and hide it from COM.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HHInstance
    {
        /// <summary>
        /// Path of the executable, set in the constructor from the DLL directory.
        /// </summary>
        private string hcPath = "";
        /// <summary>
        /// Written by the hcGetHCProjectname case of HandleWM_HC. ConnectToHC polls this field
        /// until it is non-empty.
        /// </summary>
        private string hcProjectname = "";
        /// <summary>
        /// Receiving end for data that the process pushes. HandleWM_HC writes its fields, and
        /// callers read them after DoDhciEvents returns.
        /// </summary>
        internal DHCIPlan DHCIPlan;

        #region Properties

        public IDHCIPlan Plan
        {
            get { return this.DHCIPlan; }
        }

        /// <summary>
        /// The constructor sets this to a DHCIMessageHost. The hcGetMessages case casts it back to
        /// that type, so assigning any other IMessages implementation would make that cast throw.
        /// </summary>
        public IMessages DHCIMessages { get; set; }

        // ReSharper disable once MemberCanBePrivate.Global
        internal Form DHCIMasterWin
        {
            // The hidden PMsg window. Its handle names both shared-memory regions and is the
            // target the process posts its messages to.
            get { return this.pmsg; }
        }

        /// <summary>
        /// Dereferenced without a null check by Open, the file-name helpers and hcShowCounterpart.
        /// It is refreshed from ActiveProject after every file action.
        /// </summary>
        internal Talrovel.Interface.ProjectServices.Project Project { get; set; }

        #endregion

        #region DHCI-Interface

        public event DHCI_CreateCADObjectDelegate DHCI_CreateCADObject;

        public event DHCI_ChangeCADObjectDelegate DHCI_ChangeCADObject;

        public event DHCI_DeleteCADObjectDelegate DHCI_DeleteCADObject;

        public event DHCI_HCClosedDelegate DHCI_HCClosed;

        public event DHCI_SplitBtlsDelegate DHCI_SplitBtls;

        public event DHCI_HCFileActionDelegate DHCI_FileAction;

        public event DHCI_VerbraucherChangedDelegate DHCI_VerbraucherChanged;

        public event DHCI_UValuesChangedDelegate DHCI_UValuesChanged;

        public event DHCI_HlReportDelegate DHCI_HlReport;

        /// <summary>
        /// Each OnDHCI_ raiser in this region invokes its event only when a handler is attached and
        /// otherwise does nothing.
        /// </summary>
        public void OnDHCI_CreateCADObject(IDHCIObj dhciObject)
        {
            if (DHCI_CreateCADObject != null) DHCI_CreateCADObject(dhciObject);
        }

        public void OnDHCI_ChangeCADObject(IDHCIObj dhciObject)
        {
            if (DHCI_ChangeCADObject != null) DHCI_ChangeCADObject(dhciObject);
        }

        public void OnDHCI_DeleteCADObject(string id)
        {
            if (DHCI_DeleteCADObject != null) DHCI_DeleteCADObject(id);
        }

        public void OnDHCI_HCClosed()
        {
            if (DHCI_HCClosed != null) DHCI_HCClosed(this);
        }

        /// <summary>
        /// _issplitting stays true while the handler runs, and the finally block clears it even if
        /// the handler throws. With no handler attached, both out values stay false.
        /// </summary>
        public void OnDHCI_SplitBtls(IDHCIObjSplBtls SplBtls, out bool Ok, out bool gaubeSplittet)
        {
            _issplitting = true;
            try
            {
                Ok = false;
                gaubeSplittet = false;
                if (DHCI_SplitBtls != null) DHCI_SplitBtls(SplBtls, out Ok, out gaubeSplittet);
            }
            finally
            {
                _issplitting = false;
            }
        }

        public void OnDHCI_FileAction(DHCIObjFileAction Action)
        {
            // The handler receives Answer by ref, so it writes straight into the Action object.
            // The hcFileAction case then sends that same object back to the process.
            if (!this.hh.HeizlastDocumentModus) return; //eine Projektauswahl erfolgt im Den PL-Modus nicht
            if (DHCI_FileAction != null)
                DHCI_FileAction(Action.FileActionAttribute, Action.Filename, Action.Guid, ref Action.Answer);
        }

        public void OnDHCI_VerbraucherChanged()
        {
            if (DHCI_VerbraucherChanged != null) DHCI_VerbraucherChanged();
        }

        /// <summary>
        /// called after file|save
        /// </summary>
        public void OnDHCI_HlReport()
        {
            if (DHCI_HlReport != null) DHCI_HlReport();
        }

        public void OnDHCI_UValuesChanged()
        {
            if (DHCI_UValuesChanged != null) DHCI_UValuesChanged();
        }


        #endregion

        #region Membervariables

        /// <summary>
        /// Owner that supplies the configuration, the license arguments, the active project and the
        /// document-mode switch.
        /// </summary>
        internal HH hh;
        /// <summary>
        /// Set by Open or ConnectToHC. Every send, receive and reply path dereferences it.
        /// </summary>
        private Process hcProcess;
        internal Brush DenPink = new SolidBrush(Color.FromArgb(253, 225, 240));

        /// <summary>
        /// Mirrors the last hcGetModifiedFlag request: true when its LParam is greater than zero.
        /// </summary>
        internal bool modified = false;
        /// <summary>
        /// Filled by the hcGetModulInfo case and stays null until that message arrives.
        /// </summary>
        internal string _ModulInfoString = null;

        /// <summary>
        /// Created in the constructor before anything reads DHCIMasterWin.Handle.
        /// </summary>
        private PMsg pmsg;
        /// <summary>
        /// sm_to_dhci carries objects from the process to this side and is read by RequestData;
        /// sm_from_dhci carries objects the other way and is written by SendData.
        /// </summary>
        private SharedMemory sm_to_dhci, sm_from_dhci;
        /// <summary>
        /// Seconds. 600 allows ten minutes for GetHCReply and WaitForLogin.
        /// </summary>
        private int timeout = 600;
        internal int processId;
        /// <summary>
        /// WaitForLogin refreshes this dialog while it loops, then hides it if it is set and clears
        /// the reference.
        /// </summary>
        private WaitForLogIn waitForLogIn = null;

        /// <summary>
        /// Re-entrancy flags. _issplitting covers the split handler, _IsEventHandling covers the
        /// consumer and U-value events, _IsHCTransacting spans a transaction granted to the
        /// process, and StartHCTransaction reads _IsDhciTransacting.
        /// </summary>
        internal bool _issplitting;
        internal bool _IsDhciTransacting;
        internal bool _IsHCTransacting;
        internal bool _IsEventHandling;

        #endregion

        #region Message-Names and Constants

        // Constants below must be identical with HH PRO !
        internal const int WM_HC_First = 0x8001; // first used HC-Message
        /// <summary>
        /// IsDhciMessage and DoDhciEvents filter on WM_HC through this value, so 0x8008 falls
        /// inside the range even though no constant here uses it.
        /// </summary>
        internal const int WM_HC_Last = 0x8008; // last used HC-Message

        /// <summary>
        /// A command or request. WParam holds the HCMessage code; LParam holds the payload byte
        /// count in the shared region, or a plain value.
        /// </summary>
        internal const int WM_HC = 0x8001;
        /// <summary>
        /// A reply. Bit 0 of WParam means success, and bits 8 to 15 carry an extra info byte.
        /// </summary>
        internal const int WM_HCRES = 0x8002;
        /// <summary>
        /// A nested data exchange that can arrive while a reply is awaited. GetHCReply hands it to
        /// HandleWM_HC.
        /// </summary>
        internal const int WM_HCInterim = 0x8003;
        /// <summary>
        /// Transaction requests, answered by StartHCTransaction and StopHCTransaction through
        /// HandleWM_HC_Messages.
        /// </summary>
        internal const int WM_HC_StartTransaction = 0x8004;
        internal const int WM_HC_StopTransaction = 0x8005;

        internal const int WM_HC_TransactionStopped = 0x8006;
        /// <summary>
        /// Ping that the process echoes back. WaitUntilIsResponding uses it before every command it
        /// posts.
        /// </summary>
        internal const int WM_HC_Responding = 0x8007;

        #endregion

        internal List<DhciObserver> DhciObservers
        {
            get { return this.dhciObservers; }
            set { this.dhciObservers = value; }
        }

        /// <summary>
        /// Filled by the hcGetGUID case. GetGUID clears it before each request.
        /// </summary>
        private string guid;

        private List<DhciObserver> dhciObservers = new List<DhciObserver>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hh"></param>
        public HHInstance(HH hh)
        {
            this.hh = hh;
            // The executable is expected next to the interface DLLs.
            this.hcPath = Path.Combine(hh._talrovelBase.DLLPath, "w32_hhdd.exe");
            // The message window must exist before the two SharedMemory names are built from its
            // handle. For example, a handle of 6699 gives MMF-TO-DHCI-6699 and MMF-FROM-DHCI-6699.
            this.pmsg = new PMsg(this);

            this.sm_to_dhci = new SharedMemory(string.Format("MMF-TO-DHCI-{0}", (int) this.DHCIMasterWin.Handle));
            this.sm_from_dhci = new SharedMemory(string.Format("MMF-FROM-DHCI-{0}", (int) this.DHCIMasterWin.Handle));


            this.DHCIMessages = new DHCIMessageHost(this);

            this.DHCIPlan = new DHCIPlan();
            // Back-reference that lets the plan issue commands through this instance.
            this.DHCIPlan.HHInstance = this;
        }

        /// <summary>
        /// Dispatches on the HCMessage code in WParam. Most Get cases pass LParam to RequestData as
        /// the payload size and store the object in a DHCIPlan field, where the caller that
        /// triggered the request picks it up after DoDhciEvents.
        /// </summary>
        internal void HandleWM_HC(Message wm_HC)
        {
            IDHCIObj dhciObj = null;
            switch ((HCMessage) (int) wm_HC.WParam)
            {
                case HCMessage.hcGetModifiedFlag:
                    // An LParam of 1 sets modified to true, and an LParam of 0 sets it to false.
                    // The value is copied to the project when one is attached.
                    this.modified = ((int) wm_HC.LParam > 0);
                    if (this.Project != null)
                        this.Project.Modified = this.modified;
                    // Acknowledges with WParam 1, so the process sees success.
                    Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCRES, 1, 0 /*disabled*/);
                    break;
                case HCMessage.hcFileAction: 
                    // Reads the file action, lets the handler fill in its Answer, then returns the
                    // same object as an interim message so the process receives the answer.
                    using (new DhciObserver(this))
                    {
                        IDHCIObj dhciIObj = null;
                        RequestData((int) wm_HC.LParam, out dhciIObj);
                        OnDHCI_FileAction((DHCIObjFileAction) dhciIObj);
                        this.Project = hh._talrovelBase.ActiveProject; //Wird ausgeführt wenn im HH ein anderes Projekt geöffnet wird.
                        PostDataInterim(HCMessage.hcFileAction, dhciIObj);
                    }
                    break;
                case HCMessage.hcHlReport:
                    using (new DhciObserver(this))
                    {
                        OnDHCI_HlReport();
                    }
                    break;
                case HCMessage.hcGetCadObjects:
                    IDHCIObj cadObjs = null;
                    RequestData((int) wm_HC.LParam, out cadObjs);
                    // These cases use as-casts, so a payload of a different type stores null. The
                    // hcGetUValues and hcGetSymbol cases use direct casts, which throw instead.
                    this.DHCIPlan.cadObjects = cadObjs as IDHCIObjs;
                    break;
                case HCMessage.hcGetSplittedBtls:
                    IDHCIObj befo = null;
                    RequestData((int) wm_HC.LParam, out befo);
                    this.DHCIPlan.splittedbtls = befo as IDHCIObjSplBtls;
                    break;

                case HCMessage.hcGetUValues:
                    IDHCIObj uW = null;
                    RequestData((int) wm_HC.LParam, out uW);
                    this.DHCIPlan.uvalues = (IDHCIObjUValues) uW;
                    break;
                case HCMessage.hcGetMessages:
                    // The previous message list is cleared before the new one is read. An element
                    // that is not an IMsg is passed on as null.
                    this.DHCIMessages.Clear();
                    DHCIObjs messages = null;
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    messages = dhciObj as DHCIObjs;
                    if (messages != null)
                    {
                        for (var i=0; i<messages.Count; i++)
                        {
                            IMsg msg = messages[i] as IMsg;
                            ((DHCIMessageHost) this.DHCIMessages).AddMessage(msg);
                        }
                    }
                    break;
                case HCMessage.hcGetBtl:
                    IDHCIObj btl = null;
                    RequestData((int) wm_HC.LParam, out btl);
                    this.DHCIPlan.btl = btl as DHCIObjBtlBase;
                    break;

                case HCMessage.hcGetSymbol:
                    IDHCIObj symbol = null;
                    RequestData((int) wm_HC.LParam, out symbol);
                    this.DHCIPlan.symbol = (DHCIObjSymbolBase) symbol;
                    break;

                case HCMessage.hcGetLookUpList:
                    IDHCIObj liste = null;
                    RequestData((int) wm_HC.LParam, out liste);
                    this.DHCIPlan.lookuplist = liste as IDHCIObjStrings;
                    break;

                case HCMessage.hcGetNextRoomNr:
                    RequestStringData((int) wm_HC.LParam, out this.DHCIPlan.ranr);
                    break;

                case HCMessage.hcShowCounterpart:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    IDHCIObjStrings dhciObjs = dhciObj as IDHCIObjStrings;
                    // Replaces the current selection with the object links parsed from the string
                    // at index 1, then raises a building-plan selection on the project.
                    if (dhciObjs == null) break;
                    Project._selectedObjects.Clear();
                    var objectLinks = ObjectLink.CreateObjectLinks(dhciObjs[1].Data);
                    foreach (var objLink in objectLinks)
                    {
                        Project._selectedObjects.Add(new TalrovelSelectedObject(SelectionType.Object, objLink, 0d, 0d, 0d, SelectionState.Selected));
                    }
                    Project.OnSelectObjects((int) TalrovelEnums.ProjectSelectMode.GebaeudeplanSelect);
                    break;

                case HCMessage.hcClosed:
                    // The project's reference to this instance is removed before HCClosed handlers
                    // run.
                    if (Project != null) Project.HHInstance = null;
                    OnDHCI_HCClosed();
                    break;

                case HCMessage.hcLoggedIn:
                    // WaitForLogin only peeks this message without removing it, so it is this case
                    // that records the login once the queue is drained.
                    this.DHCIPlan.isLoggedIn = true;
                    break;

                case HCMessage.hcResetSymbolProposals:
                    this.DHCIPlan.ResetProposals();
                    break;

                case HCMessage.hcGetHCProjectname:
                    RequestStringData((int) wm_HC.LParam, out this.hcProjectname);
                    break;

                case HCMessage.hcGetConnectedBtls:
                    RequestStringData((int) wm_HC.LParam, out this.DHCIPlan.ids);
                    break;

                case HCMessage.hcGetGUID:
                    RequestStringData((int) wm_HC.LParam, out this.guid);
                    break;

                case HCMessage.hcGet3DData:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    this.DHCIPlan._3dData = dhciObj as IDHCIObjs;
                    break;

                case HCMessage.hcRoomNrExists:
                    RequestStringData((int) wm_HC.LParam, out string ranr);
                    // Any non-empty reply string counts as the room number already existing.
                    this.DHCIPlan.ranr_exists = (ranr != "");
                    break;
                case HCMessage.hcGetLimitingBtlsTop:
                    // The limiting top and bottom lists and the connected-element list all share
                    // DHCIPlan.ids, so whichever of these arrives last wins.
                    RequestStringData((int) wm_HC.LParam, out this.DHCIPlan.ids);
                    break;
                case HCMessage.hcGetLimitingBtlsBottom:
                    RequestStringData((int) wm_HC.LParam, out this.DHCIPlan.ids);
                    break;
                // Both codes deliver the same kind of list into one field.
                case HCMessage.hcGetVerbraucherDaten:
                case HCMessage.hcGetVerbraucher:
                    IDHCIObj verbraucherListe = null;
                    RequestData((int) wm_HC.LParam, out verbraucherListe);
                    this.DHCIPlan._verbraucherList = verbraucherListe as IDHCIObjs;
                    break;
                case HCMessage.hcVerbraucherChanged:
                    this._IsEventHandling = true;
                    try
                    {
                        // im Zusatzmodus wird die Berechnung nur von der Schnittstelle übernommen.
                        if (!this.DHCIPlan.isRecording)
                        {
                            OnDHCI_VerbraucherChanged();
                        }

                        Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCRES, 1,
                            0 /*kein Wechsel des Berechnungsverfahren notwendig*/);
                    }
                    finally
                    {
                        this._IsEventHandling = false;
                    }

                    break;
                case HCMessage.hcUWerteChanged:
                    this._IsEventHandling = true;
                    try
                    {
                        // Unlike the consumer case, the acknowledgement goes out before the event
                        // is raised.
                        Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCRES, 1,
                            0 /*kein Wechsel des Berechnungsverfahren notwendig*/);
                        OnDHCI_UValuesChanged();
                    }
                    finally
                    {
                        this._IsEventHandling = false;
                    }

                    break;
                case HCMessage.hcGetIntersectionArea:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    this.DHCIPlan._Area = (dhciObj as IDHCIObjDouble).Value;
                    break;
                case HCMessage.hcGetModulInfo:
                    RequestStringData((int) wm_HC.LParam, out this._ModulInfoString);
                    break;
                case HCMessage.hcGetUmrisse:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    this.DHCIPlan._Result = dhciObj;
                    break;
                case HCMessage.hcTesteRaumnummernForCopy:
                    RequestStringData((int) wm_HC.LParam, out var resultString);
                    // The reply text is parsed as an integer and stored boxed in _Result;
                    // int.Parse throws on non-numeric text.
                    this.DHCIPlan._Result = int.Parse(resultString);
                    break;
                case HCMessage.hcGetUmrissDefekterGaube:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    this.DHCIPlan._Result = dhciObj;
                    break;
                case HCMessage.hcGetUeberstroemungsDaten:
                    RequestData((int) wm_HC.LParam, out dhciObj);
                    this.DHCIPlan._rltData = dhciObj as IDHCIObjs;
                    break;

                // These codes are commands sent from this side to the process, so receiving one
                // here does nothing.
                case HCMessage.hcClose:
                case HCMessage.hcFocus:
                case HCMessage.hcTransmitProcessID:
                case HCMessage.hcTransmitMsgWndHandle:
                case HCMessage.hcChangeManufacturer:
                case HCMessage.hcRecordData:
                case HCMessage.hcProjectSave:
                case HCMessage.hcSetNewIDs:
                case HCMessage.hcSetUValueGroup:
                case HCMessage.hcSetUValueKBez:
                case HCMessage.hcGetRaumSortierungNumerisch:
                case HCMessage.hcSetBtl:
                case HCMessage.hcSetSymbol:
                case HCMessage.hcShowGebData:
                case HCMessage.hcShowTypRooms:
                case HCMessage.hcRecordAgain:
                case HCMessage.hcFocusCAD:
                case HCMessage.hcActualize:
                case HCMessage.hcDeleteObject:
                case HCMessage.hcRecordSingleBtl:
                case HCMessage.hcAddSingleBtl:
                case HCMessage.hcActualizeLookUpList:
                case HCMessage.hcReset:
                case HCMessage.hcSetLimitingBtlsTop:
                case HCMessage.hcSetLimitingBtlsBottom:
                case HCMessage.hcRegisterBtls:
                case HCMessage.hcSetVerbraucherDaten:
                case HCMessage.hcResetHeizflaechenZuordnung:
                case HCMessage.hcCopyObjects:
                case HCMessage.hcResetAllHeizflaechenZuordnungenToExternalDocuments:
                case HCMessage.hcSetDeckblattDaten:
                default:
                    break;
            }
        }

        #region Logging in and out

        /// <summary>
        /// Waits until the user logs in
        /// </summary>
        private void WaitForLogin()
        {
            // The clock starts here and bounds the loop by the timeout seconds.
            Stopwatch waitForLogInTimer = new Stopwatch();
            waitForLogInTimer.Start();

            Win32.WndMsg wndMsg = new Win32.WndMsg();
            var loggedIn = false;
            // This loop runs until a WM_HC message with hcLoggedIn is at the front of the range,
            // the heating-load process exits or the reply timeout elapses.
            while (!loggedIn && !this.hcProcess.HasExited &&
                   waitForLogInTimer.Elapsed < new TimeSpan(0, 0, this.timeout))
            {
                // Polls about every 10 ms.
                System.Threading.Thread.Sleep(10);
                // PM_NOREMOVE leaves the message queued so HandleWM_HC can process it later and
                // set isLoggedIn.
                if (Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HC, 
                        WM_HC, Win32.RemoveFlags.PM_NOREMOVE))
                    loggedIn = (int) wndMsg.WParam == (int) HCMessage.hcLoggedIn;
                if (waitForLogIn != null)
                    waitForLogIn.Refresh();
            }

            if (waitForLogIn != null) waitForLogIn.Hide();
            waitForLogIn = null;
        }

        /// <summary>
        /// Starts the heating load program.
        /// Heating load Product.
        /// </summary>
        internal void Open()
        {
            // Starts the process, waits until it has a main window, tells it this process's id and
            // the message window handle, then waits for login and sends the logo texts.
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(this.hcPath);
                psi.WindowStyle = ProcessWindowStyle.Normal;
                var license = this.hh.GetLicenseArguments();
                // Arguments are the project language, the company string built from company, norm
                // and language, the fixed text " - 5 - - ", and the license arguments.
                psi.Arguments = $"{this.Project.Language}{this.hh._talrovelBase.GetToStartHHCompany(this.Project.Company, this.Project.Norm, this.Project.Language)} - 5 - - {license}";
                try
                {
                    this.hcProcess = Process.Start(psi);
                    // After input idle, the loop waits 100 ms per round until a main window handle
                    // exists, because messages can only be posted to that window.
                    this.hcProcess.WaitForInputIdle();
                    while (this.hcProcess.MainWindowHandle == IntPtr.Zero)
                    {
                        System.Threading.Thread.CurrentThread.Join(100);
                    }
                    this.processId = this.hcProcess.Id;
                    // The process id and the window handle must be posted before WaitForLogin,
                    // since the login notice is sent to that handle.
                    Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) HCMessage.hcTransmitProcessID,
                        Process.GetCurrentProcess().Id);
                    Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) HCMessage.hcTransmitMsgWndHandle,
                        (int) this.DHCIMasterWin.Handle);
                    WaitForLogin();
                    TransmitLogo();
                }
                catch (Exception e)
                {
                    // Any failure after the start info is built is wrapped with the HCStartError
                    // text. The outer handler only sees Win32Exceptions raised while the start
                    // info is being built.
                    throw new ApplicationException(Talrovel_Interface_DHCI.HCStartError + " " + e.Message);
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw new ApplicationException(Talrovel_Interface_DHCI.HCStartError + " " + e.Message);
            }
        }

        /// <summary>
        /// Connect to the heating load program.
        /// Heating load Product.
        /// </summary>
        internal bool ConnectToHC(int ProcessID)
        {
            // Attaches to a running process instead of starting one. It returns true only if the
            // process is still alive at the end.
            bool ok = false;
            try
            {
                try
                {
                    this.hcProcess = Process.GetProcessById(ProcessID);
                }
                catch (ArgumentException)
                {
                    this.hcProcess = null;
                }
                // GetProcessById throws rather than returning null for an unknown id; that
                // exception is caught above and leaves the process null.
                if (this.hcProcess != null)
                {
                    this.hcProcess.WaitForInputIdle();
                    while (this.hcProcess.MainWindowHandle == IntPtr.Zero)
                    {
                        System.Threading.Thread.CurrentThread.Join(100);
                    }
                    this.processId = this.hcProcess.Id;
                    Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) HCMessage.hcTransmitProcessID,
                        Process.GetCurrentProcess().Id);
                    Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) HCMessage.hcTransmitMsgWndHandle,
                        (int) this.DHCIMasterWin.Handle);
                    this.hcProcess.WaitForInputIdle();
                    WaitForLogin();
                    TransmitLogo();
                    Stopwatch waitOnHHLicense = new Stopwatch();
                    waitOnHHLicense.Start();
                    // Cleared first so a stale name cannot end the loop early. The loop then asks
                    // for the name every 100 ms until one arrives or the process exits.
                    this.hcProjectname = "";
                    while (this.hcProjectname == "" && !this.hcProcess.HasExited)
                    {
                        System.Threading.Thread.Sleep(100);
                        GetHCProjectname();
                    }

                    // Builds the file action this side would have received from the process:
                    // faClose when no project is open, otherwise faOpen with the project's GUID.
                    var faAttribute = new DHCIObjFileAction() { Filename = hcProjectname };
                    if (string.IsNullOrEmpty(hcProjectname))
                        faAttribute.FileActionAttribute = DHCIFileActionAttribute.faClose;
                    else
                    {
                        faAttribute.FileActionAttribute = DHCIFileActionAttribute.faOpen;
                        faAttribute.Guid = this.GetGUID();
                    }

                    // Raised the same way as a real hcFileAction, so it only has an effect in
                    // document mode.
                    OnDHCI_FileAction(faAttribute);
                    this.Project = hh._talrovelBase.ActiveProject;
                    ok = (!this.hcProcess.HasExited);
                }
                else
                {
                    // Reached when no process has the given id.
                    MessageBox.Show(Talrovel_Interface_DHCI.HCProcessConnectionError,
                        Talrovel_Interface_DHCI.Error, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    ok = false;
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Win32 errors from the process calls are reported to the user instead of being
                // thrown.
                MessageBox.Show(e.Message, Talrovel_Interface_DHCI.HCProcessConnectionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Sends the three configured logo lines in order. When the reply is positive, it drains
        /// any messages the process posted in the meantime.
        /// </summary>
        private void TransmitLogo()
        {
            using (new DhciObserver(this))
            {
                DHCIObjStrings texts = new DHCIObjStrings();
                texts.Add(new DHCIObjString(hh._talrovelBase.GetConfigurationParameter("TextLogo1")));
                texts.Add(new DHCIObjString(hh._talrovelBase.GetConfigurationParameter("TextLogo2")));
                texts.Add(new DHCIObjString(hh._talrovelBase.GetConfigurationParameter("TextLogo3")));
                if (PostDataAndGetHCReply(HCMessage.hcSetLogo, texts))
                {
                    DoDhciEvents();
                }
            }
        }

        #endregion

        #region Project

        #region Project

        /// <summary>
        /// Starts a new heat load project
        /// </summary>
        /// <param name="projectName">Only project name (No ending...)</param>
        internal bool ProjectNew(string projectName)
        {
            using (new DhciObserver(this))
            {
                // The file name sent depends on the document mode; see GetFilenameForHCMessages.
                return PostDataAndGetHCReply(HCMessage.hcProjectNew, GetFilenameForHCMessages());
            }
        }

        /// <summary>
        /// Load the heat loss project
        /// </summary>
        internal bool ProjectOpen()
        {
            using (new DhciObserver(this))
            {
                // When the wh4 file does not exist yet, a new project is created instead of
                // loaded.
                return !File.Exists(HHFilename)
                    ? ProjectNew(HHFilename)
                    : PostDataAndGetHCReply(HCMessage.hcProjectLoad, GetFilenameForHCMessages());
            }
        }

        /// <summary>
        /// Save Project
        /// </summary>
        /// <returns></returns>
        internal bool ProjectSave()
        {
            // Delete message list
            this.DHCIMessages.Clear();
            using (new DhciObserver(this))
            {
                // Invoke runs the exchange on the master window's thread, because PeekMessage only
                // finds messages queued for that thread. The save result is returned; after a
                // positive hcGetMessages reply, DoDhciEvents fills DHCIMessages.
                return (bool) this.DHCIMasterWin.Invoke(new Func<bool>(() =>
                {
                    var res = PostDataAndGetHCReply(HCMessage.hcProjectSave);
                    if (PostDataAndGetHCReply(HCMessage.hcGetMessages)) DoDhciEvents();
                    return res;
                }));
            }
        }

        /// <summary>
        /// Save as
        /// </summary>
        /// <param name="projectName">full filename, 'wh4' last</param>
        /// <returns>True if project has been saved.</returns>
        internal bool ProjectSaveAs(string projectName)
        {
            // Delete message list
            this.DHCIMessages.Clear();
            using (new DhciObserver(this))
            {
                // Same sequence as ProjectSave, but with the given full file name as payload.
                return (bool) this.DHCIMasterWin.Invoke(new Func<bool>(() =>
                {
                    var res = PostDataAndGetHCReply(HCMessage.hcProjectSaveAs, projectName);
                    if (PostDataAndGetHCReply(HCMessage.hcGetMessages)) DoDhciEvents();
                    return res;
                }));
            }
        }

        /// <summary>
        /// Close Project
        /// </summary>
        internal void ProjectClose()
        {
            using (new DhciObserver(this))
            {
                // The reply is awaited on the window thread, but its result is discarded.
                this.DHCIMasterWin.Invoke(new Action(() => { PostDataAndGetHCReply(HCMessage.hcProjectClose); }));
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Bring app to front of desktop
        /// </summary>
        internal void Focus()
        {
            using (new DhciObserver(this))
            {
                // Posts without waiting for a reply.
                this.Post(HCMessage.hcFocus);
            }
        }

        ///<summary>
        /// Returns the filename of the HH file including the path.
        /// </summary>
        private string HHFilename
        {
            // For a WorkingProject of House, this returns House.wh4.
            get { return $"{this.Project.WorkingProject}.wh4"; }
        }

        ///<summary>
        /// Returns the filename passed to the HH file functions.
        /// In HH-document-mode this is the wh4 file,
        /// In Den-Pl-mode this is the wh4 file plus the dpl file separated by '|'.
        /// </summary>
        private string GetFilenameForHCMessages()
        {
            if (hh.HeizlastDocumentModus)
                return HHFilename;
            // Outside document mode, the result is House.wh4 followed by a '|' and
            // Project.FileName.
            return $"{HHFilename}|{this.Project.FileName}";
        }

        /// <summary>
        /// Command: Show Building Data Dialog (modeless)
        /// </summary>
        /// <returns>Ok</returns>
        public bool ShowBuildingData()
        {
            return PostDataAndGetHCReply(HCMessage.hcShowGebData);
        }
        /// <summary>
        /// Command: Show Type Rooms Dialog
        /// </summary>
        /// <returns>Ok</returns>
        public bool ShowTypRooms()
        {
            return PostDataAndGetHCReply(HCMessage.hcShowTypRooms);
        }

        /// <summary>
        /// Gives the GUID of the hh-project associated with the talrovel-Project.
        /// </summary>
        internal string GetGUID()
        {
            // Cleared first so a failed request returns an empty string. On success, DoDhciEvents
            // handles the pushed hcGetGUID message that writes this field.
            this.guid = "";
            if (PostDataAndGetHCReply(HCMessage.hcGetGUID))
                DoDhciEvents();
            return this.guid;
        }

        #region Communication with Heating Load program 

        #region Receiving

        /// <summary>
        /// Receive Reply from HH
        /// </summary>
        private bool GetHCReply()
        {
            // The parameterless and partial overloads fill in the default timeout and discard the
            // info byte.
            byte info; // not used here
            return GetHCReply(this.timeout, out info);
        }

        // Receive Reply from HH
        private bool GetHCReply(int timeout)
        {
            byte info; // not used here
            return GetHCReply(timeout, out info);
        }

        // Receive Reply from HH
        private bool GetHCReply(out byte info)
        {
            return GetHCReply(timeout, out info);
        }

        /// <summary>
        /// Receive Reply from HH
        /// </summary>
        /// <param name="timeout">timeout in seconds</param>
        /// <param name="info">HIBYTE: more information</param>
        /// <returns>Ok</returns>
        private bool GetHCReply(int timeout, out byte info)
        {
            // Polls without sleeping. Each round takes a WM_HCRES reply if one is queued,
            // otherwise handles one WM_HCInterim request. The loop ends on a reply, on process
            // exit, or when the process has been unresponsive for timeout seconds.
            info = 0;
            TimeSpan spanTimeout = new TimeSpan(0, 0, timeout);

            bool ok = false;
            Win32.WndMsg wndMsg = new Win32.WndMsg();
            bool Msg_Available = false;
            TimeSpan mySpan = new TimeSpan();
            DateTime respondingTime = DateTime.Now;

            do
            {
                Msg_Available =
                    Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HCRES,
                        WM_HCRES, Win32.RemoveFlags.PM_REMOVE);
                if (Msg_Available)
                {
                    // For example, WParam 0x0301 yields ok true and info 3, and WParam 0x0300
                    // yields ok false with info 3.
                    ok = (((int) wndMsg.WParam & 1) == 1);
                    info = (byte) (((int) wndMsg.WParam) >> 8);
                }
                else if (Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HCInterim,
                             WM_HCInterim, Win32.RemoveFlags.PM_REMOVE))
                {
                    var Nachricht = new Message();
                    Nachricht.HWnd = wndMsg.WndHandle;
                    Nachricht.Msg = (int) wndMsg.Message;
                    Nachricht.WParam = wndMsg.WParam;
                    Nachricht.LParam = wndMsg.LParam;
                    HandleWM_HC(Nachricht);
                }

                // The timeout counts from the last moment the process reported Responding, so a
                // busy but responsive process never times out here.
                if (this.hcProcess.Responding)
                    respondingTime = DateTime.Now;
                mySpan = DateTime.Now - respondingTime;
            } while (!Msg_Available && (mySpan < spanTimeout && !this.hcProcess.HasExited));
            // Throws only on a timeout without success. If the process exits first, the method
            // returns false instead.
            if (!ok && !(mySpan < spanTimeout))
                throw new HCReplyException(Talrovel_Interface_DHCI.Timeout);

            return ok;
        }


        /// <summary>
        /// Removes queued Responding echoes so an old echo is not taken as the answer to a new
        /// ping.
        /// </summary>
        private void EraseAllRespondingMessages()
        {
            Win32.WndMsg wndMsg = new Win32.WndMsg();
            while ((Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HC_Responding,
                WM_HC_Responding, Win32.RemoveFlags.PM_REMOVE)))
            {
            }
        }

        /// <summary>
        /// Pings the process every ~10 ms until an echo arrives or the process exits; there is no
        /// upper time limit. After 3 seconds a progress form appears, showing that the wait is
        /// still going on.
        /// </summary>
        private void WaitUntilIsResponding()
        {
            Win32.WndMsg wndMsg = new Win32.WndMsg();
            ProgressForm progressBar = null;
            Stopwatch waitForRespondingControl = new Stopwatch();
            waitForRespondingControl.Start();
            EraseAllRespondingMessages();
            do
            {
                Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC_Responding, 0, 0);
                System.Threading.Thread.Sleep(10);
                if (progressBar == null && waitForRespondingControl.Elapsed > new TimeSpan(0, 0, 3))
                {
                    progressBar = new ProgressForm();
                    progressBar.Show();
                }

                if (progressBar != null)
                {
                    // Advances by 2 and wraps. With Maximum 100, the value goes 98, 100, then back
                    // to 0.
                    progressBar.Value = progressBar.Value >= progressBar.Maximum ? 0 : progressBar.Value + 2;
                    progressBar.Refresh();
                }
            } while (!Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HC_Responding,
                         WM_HC_Responding, Win32.RemoveFlags.PM_REMOVE) && !this.hcProcess.HasExited);

            if (progressBar != null)
                progressBar.Close();
            // Removes the surplus echoes left by pings posted in earlier rounds.
            EraseAllRespondingMessages();
        }

        #endregion

        #region Interim Sending

        /// <summary>
        /// Writes the object to the outgoing region and posts WM_HCInterim with the message code
        /// first and the byte count in the last argument.
        /// </summary>
        private void PostDataInterim(HCMessage hcMessage, IDHCIObj data)
        {
            var wParam = SendData(data);
            Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCInterim, (int) hcMessage, wParam);
        }

        /// <summary>
        /// Writes the type name (length-prefixed by BinaryWriter) and then the object's own Store
        /// output, copies them into a region created at exactly that size, and returns the size. A
        /// null object writes nothing and returns 0. Code page 1252 matches the encoding
        /// RequestData uses.
        /// </summary>
        private unsafe int SendData(IDHCIObj data)
        {
            var wParam = 0;
            if (data != null)
            {
                MemoryStream stream1 = new MemoryStream();
                BinaryWriter writer1 = new BinaryWriter(stream1, System.Text.Encoding.GetEncoding(1252));
                writer1.Write(data.GetType().Name);
                data.Store(writer1);
                writer1.Flush();
                this.sm_from_dhci.CreateForWrite((int) stream1.Length);
                UnmanagedMemoryStream stream2 = new UnmanagedMemoryStream(this.sm_from_dhci.Address, stream1.Length,
                    stream1.Length, FileAccess.Write);
                stream1.WriteTo(stream2);
                stream1.Flush();
                this.sm_from_dhci.Flush();
                wParam = (int) stream1.Length;
            }

            return wParam;
        }

        #endregion

        #region Sending

        private void Post(HCMessage hcMessage)
        {
            // The command is posted only after the process has answered a Responding ping.
            WaitUntilIsResponding();
            Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) hcMessage, 0);
        }

        private void PostData(HCMessage hcMessage, IDHCIObj data)
        {
            // The payload is written to shared memory before the responsiveness wait, and its size
            // goes out as the message's last argument.
            var wParam = SendData(data);

            WaitUntilIsResponding();
            Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HC, (int) hcMessage, wParam);
        }

        private void PostStringData(HCMessage hcMessage, string message)
        {
            PostData(hcMessage, new DHCIObjString(message));
        }

        internal bool PostDataAndGetHCReply(HCMessage hcMessage)
        {
            Post(hcMessage);
            return GetHCReply();
        }

        internal bool PostDataAndGetHCReply(HCMessage hcMessage, IDHCIObj data, out byte info)
        {
            info = 0;
            SendData(data);
            PostData(hcMessage, data);

            // info receives the high byte of the WM_HCRES reply.
            return GetHCReply(out info);
        }

        internal bool PostDataAndGetHCReply(HCMessage hcMessage, IDHCIObj data)
        {
            byte info = 0;
            return PostDataAndGetHCReply(hcMessage, data, out info);
        }

        internal bool PostDataAndGetHCReply(HCMessage hcMessage, string message)
        {
            PostStringData(hcMessage, message);
            return GetHCReply();
        }

        #endregion

        #region Interim Receiving

        /// <summary>
        /// Opens the incoming region at the given size and reads a type name, for example
        /// DHCIObjString. It then creates Talrovel.Interface.DHCI.DHCIObjString from this assembly,
        /// lets it load the rest of the stream and sets its Owner to the plan. It returns false
        /// when no such type exists.
        /// </summary>
        private unsafe bool RequestData(
            int size, 
            out IDHCIObj data)
        {
            this.sm_to_dhci.CreateForRead(size);
            BinaryReader reader1 = new BinaryReader((Stream) new UnmanagedMemoryStream(this.sm_to_dhci.Address, (long) size,
                (long) size, FileAccess.Read), System.Text.Encoding.GetEncoding(1252));
            string typeName = reader1.ReadString();
            data = (IDHCIObj) this.GetType().Assembly.CreateInstance(this.GetType().Namespace + "." + typeName);
            if (data == null) return false;

            data.Load(reader1);
            data.Owner = this.DHCIPlan;
            this.sm_to_dhci.Close();
            return true;
        }

        private bool RequestStringData(
            int size, 
            out string message)
        {
            // Stays empty when no object could be created. Any object that is not a DHCIObjString
            // makes the cast throw.
            message = "";
            IDHCIObj dhciO;
            bool result = RequestData(size, out dhciO);
            if (dhciO != null)
                message = ((DHCIObjString) dhciO).Data;
            return result;
        }

        #endregion

        #endregion

        #region Send Commands to HH

        /// <summary>
        /// Read Project Name from HH
        /// </summary>
        /// <returns>Project Name</returns>
        public string GetHCProjectname()
        {
            using (new DhciObserver(this))
            {
                // Returns an empty string when the reply is negative.
                string result = "";
                if (PostDataAndGetHCReply(HCMessage.hcGetHCProjectname))
                {
                    DoDhciEvents();
                    result = this.hcProjectname;
                }

                return result;
            }
        }

        /// <summary>
        /// Close HH
        /// </summary>
        internal void Close()
        {
            using (new DhciObserver(this))
            {
                // Posts without a reply. The process later reports hcClosed, which HandleWM_HC
                // handles.
                Post(HCMessage.hcClose);
            }
        }

        #endregion
        /// <summary>
        /// Handle dhci messages while dhci is waiting for a reply
        /// </summary>
        internal void DoDhciEvents()
        {
            // Removes and dispatches every queued message from WM_HC to WM_HC_Last, then returns
            // once none is left. It must run on the master window's thread.
            Win32.WndMsg wndMsg = new Win32.WndMsg();
            while ((Win32.PeekMessage(ref wndMsg, (int) this.DHCIMasterWin.Handle, WM_HC, WM_HC_Last,
                 Win32.RemoveFlags.PM_REMOVE)))
            {
                Message m = new Message();
                m.Msg = (int) wndMsg.Message;
                m.HWnd = wndMsg.WndHandle;
                m.LParam = wndMsg.LParam;
                m.WParam = wndMsg.WParam;
                HandleWM_HC_Messages(m);
            }
        }

        internal void StartHCTransaction(Message m)
        {
            // Refuses with WParam 0 while either side already holds a transaction, and that
            // includes a second start request from the process itself.
            if (this._IsDhciTransacting ||
                this._IsHCTransacting) // if dhci currently executes dhci commands the transaction will be postponed
                Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCRES, 0, 0);
            else
            {
                this._IsHCTransacting = true;
                // Grants the request with WParam 1 and marks the process as transacting until
                // StopHCTransaction.
                Win32.PostMessage(this.hcProcess.MainWindowHandle, WM_HCRES, 1, 0);
            }
        }

        internal void StopHCTransaction()
        {
            // Clears the flag even when no transaction was granted.
            this._IsHCTransacting = false;
        }

        internal bool IsDhciMessage(int message)
        {
            // 0x8001 to 0x8008 count as interface messages. For example, 0x8007 returns true and
            // 0x8009 returns false.
            return (message >= WM_HC) && (message <= WM_HC_Last);
        }

        /// <summary>
        /// Windows Message Handler for messages sent from heat load program to dhci.
        /// </summary>
        /// <param name="m">Message</param>
        internal void HandleWM_HC_Messages(Message m)
        {
            // Replies and interim messages are ignored here because GetHCReply consumes them while
            // it waits. Responding echoes have no case at all, so messages that DoDhciEvents
            // drains are discarded.
            switch (m.Msg)
            {
                case WM_HC:
                    HandleWM_HC(m);
                    break;
                case WM_HC_StartTransaction:
                    StartHCTransaction(m);
                    break;
                case WM_HC_StopTransaction:
                    StopHCTransaction();
                    break;
                case WM_HCRES: // Responding to HC -> Abfrage. Reply besteht aus Idendifier und Ergebnis (wenn true)
                case WM_HCInterim: // Wenn DHCI parallel zu HH Anfragen stellt (z.B. hcGetCadObjects)
                    break;
            }
        }
    }
}
