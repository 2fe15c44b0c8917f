using System;
using Talrovel.Interface.Global;

using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// section dialog
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    class DPNISectionDialog : IDPNISectionDialog
    {
        protected DPNIBase dpnibase;

        public DPNISectionDialog(DPNIBase dpnibase)
        {
            this.dpnibase = dpnibase;
        }

        /// <summary>
        /// index of current section
        /// </summary>
        public int Index
        {
            get
            {
                return dpnibase.iBaseHost.GetCurrentTSNr();
            }
            set
            {
                Show(value);
            }
        }


        /// <summary>
        /// Displays dialog.
        /// </summary>
        /// <returns></returns>
        public bool Show()
        {
            return Show(1);
        }
        /// <summary>
        /// Displays dialog for a certain Section ID.
        /// </summary>
        /// <param name="ID">Unique ID</param>
        /// <returns></returns>
        public bool Show(int ID)
        {
            return Show(ID, false);
        }

        public bool Show(int ID, bool MultiSelect)
        {
            dpnibase.CloseAllWindows(this);

            if (dpnibase.iBaseHost.ShowSectionData(ID, -1, MultiSelect))
            {
                dpnibase._talrovelBase.ActiveProject.Modified = true;
                dpnibase.SelectSection(ID, MultiSelect);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// closes dialog.
        /// </summary>
        public void Close()
        {
            dpnibase.iBaseHost.CloseSectionData();

            if (dpnibase != null)
                dpnibase.OnCloseDialog(DpniDialog.SECDLG);
        }

        /// <summary>
        /// Returns true if dialog is visible, false otherwise.
        /// </summary>
        public bool Visible
        {
            get
            {
                return dpnibase.iBaseHost.SectionDataVisible();
            }
        }
    }
}
