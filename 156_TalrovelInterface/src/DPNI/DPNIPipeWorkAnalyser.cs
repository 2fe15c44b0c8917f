/*
 * Describes the analyses an analyser offers and the base class concrete analysers extend: GetItems
 * lists the available entries as id, group and name, and Analyse runs one with a window owner for
 * its UI. DPNIPipeData hands its analyser to the analyse dialog.
 */
using System;
using System.Windows.Forms;
using Talrovel.Interface.DPNI.PipeWork;
using System.Collections.Generic;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// Values are set only by the constructor and exposed read-only.
    /// </summary>
    public class AnalyserItem
    {
        public int ID
        {
            get
            {
                return id;
            }
        }
        public string Group
        {
            get
            {
                return group;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
        }
        private int id;
        private string group = String.Empty;
        private string name = String.Empty;

        public AnalyserItem(int id, string group, string name)
        {
            this.id = id;
            this.group = group;
            this.name = name;
        }
    }
    /// <summary>
    /// Adds nothing to List&lt;AnalyserItem&gt;; it only gives GetItems a named return type.
    /// </summary>
    public class AnalyserItemList : List<AnalyserItem>
    {
        public AnalyserItemList()
        { }
    }

    public abstract class DPNIPipeWorkAnalyser
    {
        protected DPNIBase dpnibase;

        public DPNIPipeWorkAnalyser(DPNIBase dpnibase)
        {
            this.dpnibase = dpnibase;
        }

        public abstract AnalyserItemList GetItems();
        public abstract void Analyse(IWin32Window owner, int index);
    }
}
