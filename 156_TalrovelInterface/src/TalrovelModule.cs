/*
 * A module of the Talrovel base (the heat-load connection HH): its name, what it tells about itself,
 * and what the base asks of it when the project or the manufacturer changes and when it closes.
 * Written from its callers (HH overrides these members, TalrovelBase calls them).
 */
using System.Runtime.InteropServices;
using Talrovel.Interface.Global;

namespace Talrovel.Interface
{
    [ComVisible(false)]
    public abstract class TalrovelModule
    {
        internal readonly TalrovelBase _talrovelBase;

        internal TalrovelModule(TalrovelBase talrovelBase)
        {
            _talrovelBase = talrovelBase;
        }

        public abstract string ModulString { get; }

        public abstract IModulInfo ModulInfo { get; }

        public abstract bool ProjectOpen();

        public abstract bool ProjectSave();

        public abstract bool SaveProjectForSwitching();

        public abstract bool ProjectClose();

        internal abstract bool Open();

        internal abstract void Close();

        internal abstract bool LoadManufacturer(int ParentHandle, string language, string company, string norm);

        internal abstract bool ChangeManufacturer(string language, string company, string norm);

        internal abstract void ReleaseManufacturer();

        internal abstract void CloseAllWindows(object sender);
    }
}
