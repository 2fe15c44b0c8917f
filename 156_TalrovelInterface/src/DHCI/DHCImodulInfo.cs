/*
 * Describes the heating-load module. Without an instance it holds a placeholder text and version
 * 0. With an instance it asks the calculation process for the module info on the window's UI
 * thread. The reply is split on '|' into description, date string and version, and only the first
 * character of the version field becomes the number.
 */
using System.Runtime.InteropServices;
using System;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DHCI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIModulInfo : IModulInfo
    {
        private readonly HHInstance _HhInstance;

        #region Interface IModulInfo

        public string TradeName => "Heizlast/Heizflächen";
        public string ModulName => "Heizlast/Heizflächen";

        public int Version { get; set; }
        public string Description { get; set; }              //Modulbeschreibung
        public string DateString { get; set; }                //Typ UTF8

        #endregion

        #region IModulInfo Members

        internal DHCIModulInfo(HHInstance hhInstance)
        {
            _HhInstance = hhInstance;


            if (_HhInstance == null)
            {
                string desc = $"Bitte starten Sie die {ModulName}"; //Anzeige im Fehlerfall
                Description = desc;
                DateString = desc;
                Version = 0;
            }
            else
            {
                //Bei den letztendlichen HHInstancen muss über den UI-Thread gegangen werden        
                if (_HhInstance.DHCIMasterWin.InvokeRequired)
                    _HhInstance.DHCIMasterWin.Invoke(new Action(() => { SetModulInfos(); }));
                else
                    SetModulInfos();
            }

        }

        /// <summary>
        /// Runs on the UI thread. If the process does not answer positively, Description and
        /// DateString stay null and Version stays 0.
        /// </summary>
        private void SetModulInfos()
        {
            using (new DhciObserver(_HhInstance))
            {
                if (_HhInstance.PostDataAndGetHCReply(HCMessage.hcGetModulInfo))    // liefert bei positiver Antwort die Modulinfo.
                {
                    // The reply string is read only after pending events have been handled.
                    _HhInstance.DoDhciEvents();
                    string[] splitDat =_HhInstance._ModulInfoString.Split('|');    // Trenner ist ein "|.
                    Description = splitDat[0];                              //Modulbeschreibung
                    DateString = splitDat[1];                               //Druckdatum desWerkes kompilierten Modules.
                    // Only the first character counts: a third field of "52" gives version 5. A
                    // reply with fewer than three fields, or one whose version field starts with a
                    // non-digit, throws here.
                    Version = int.Parse(splitDat[2].Substring(0, 1));
                }
            }
        }

        #endregion
    }
}
