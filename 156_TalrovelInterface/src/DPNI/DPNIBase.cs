/*
 * The base of a pipe-network module (heating HZ, drinking water TW, wastewater AW, gas NG): it holds
 * the Talrovel base, the module's calculation host, its pipe data, project info and messages, and
 * tells the CAD side which of its dialogs to close. Written from its callers (DPNIPipeData, the
 * label and symbol dialogs, DPNIProjectInfo, the section dialog and the pipe-work analysers; the
 * section dialog and the members as IDenDPNI names them).
 */
using System;
using Talrovel.Interface.Delegates;
using Talrovel.Interface.DPNI.DataCache;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DPNI
{
    public class DPNIBase
    {
        public readonly TalrovelBase _talrovelBase;
        public readonly IDPNIBaseHost iBaseHost;

        public DPNIBase(TalrovelBase talrovelBase, int modulID, string modulString, string pipeTypes, IDPNIBaseHost baseHost)
        {
            _talrovelBase = talrovelBase;
            ModulID = modulID;
            ModulString = modulString;
            iBaseHost = baseHost;
            Messages = new DPNIMessages();
            ProjectInfo = new DPNIProjectInfo(this);
            SectionDialog = new DPNISectionDialog(this);
            PipeData = new DPNIPipeData(this, pipeTypes, CreateAnalyser());
        }

        public event CloseDialogDelegate CloseDialog;

        public int ModulID { get; }

        /// <summary>The module's trade ID in the pipe-network document (HZ, TW, AW, NG).</summary>
        public string ModulString { get; }

        public IDPNIPipeData PipeData { get; }

        public IDPNIProjectInfo ProjectInfo { get; }

        public IDPNISectionDialog SectionDialog { get; }

        public DPNIMessages Messages { get; }

        public int GetModulID()
        {
            return ModulID;
        }

        public void OnCloseDialog(DpniDialog dialog)
        {
            CloseDialog?.Invoke(ModulID, dialog);
        }

        /// <summary>Asks the CAD side to close every dialog of the module (before the network changes).</summary>
        public void CloseAllWindows(object sender)
        {
            foreach (DpniDialog dialog in Enum.GetValues(typeof(DpniDialog)))
                OnCloseDialog(dialog);
        }

        /// <summary>Asks the CAD side to select the symbols of a section (added to the selection with multiSelect).</summary>
        public void SelectSection(int section, bool multiSelect)
        {
            var project = _talrovelBase.ActiveProject;
            if (!multiSelect)
                project._selectedObjects.Clear();
            TeilstreckenInfo teilstrecke = ((DPNIPipeData)PipeData).TeilstreckenInfos.GetTeilstrecke(section);
            if (teilstrecke != null)
                foreach (SymbolInfo symbol in teilstrecke.Symbols)
                    project._selectedObjects.Add(new TalrovelSelectedObject(SelectionType.Object, symbol.SymbolId, 0, 0, 0));
            project.OnSelectObjects(ModulID);
        }

        DPNIPipeWorkAnalyser CreateAnalyser()
        {
            switch (ModulString.ToUpperInvariant())
            {
                case "HZ": return new DPNIPipeWorkAnalyser_HZ(this);
                case "TW": return new DPNIPipeWorkAnalyser_TW(this);
                case "AW": return new DPNIPipeWorkAnalyser_AW(this);
                case "NG": return new DPNIPipeWorkAnalyser_NG(this);
                default: return null;
            }
        }
    }

    /// <summary>The messages the calculation host gives; the message window shows them again on RefreshMessages.</summary>
    public class DPNIMessages : DPNIMessageList
    {
        public event EventHandler Refreshed;

        public void RefreshMessages()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }
    }
}
