/*
 * A Talrovel project as the modules use it: its working files (WorkingProject is the project's path
 * without extension, to which each module adds its own), language, company, its start parameters
 * ("name=value;..." as ITalrovelBase.ProjectNew takes them), its modified flag, the CAD window it
 * belongs to and the objects a module asks the CAD side to select, its norm (start parameter "Norm")
 * and its heat-load connection. Written from its callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.ProjectServices
{
    public partial class Project
    {
        readonly Dictionary<string, string> _params = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public readonly List<TalrovelSelectedObject> _selectedObjects = new List<TalrovelSelectedObject>();

        bool _modified;

        public Project(IntPtr parentHandle, string fileName, string language, string company, string startParams)
        {
            ParentHandle = parentHandle;
            WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(fileName));
            WorkingProject = Path.Combine(WorkingDirectory, Path.GetFileNameWithoutExtension(fileName));
            FileName = Path.GetFileName(fileName);
            Language = language;
            Company = company;
            foreach (string param in (startParams ?? string.Empty).Split(';'))
            {
                int eq = param.IndexOf('=');
                if (eq > 0)
                    _params[param.Substring(0, eq).Trim()] = param.Substring(eq + 1).Trim();
            }
        }

        /// <summary>Raised when a module asks the CAD side to select the objects in _selectedObjects (its module ID).</summary>
        public event Action<int> SelectObjects;

        /// <summary>Raised when the modified flag changes.</summary>
        public event EventHandler ModifyChanged;

        public IntPtr ParentHandle { get; }
        public string WorkingDirectory { get; }
        public string WorkingProject { get; }
        public string Language { get; }
        public string Company { get; }
        public string FileName { get; }
        public string Norm => GetParam("Norm");
        public IEnumerable<TalrovelSelectedObject> SelectedObjects => _selectedObjects;

        /// <summary>The project's heat-load connection (in the mode with a project file of its own), or null.</summary>
        public HHInstance HHInstance { get; set; }

        public bool Modified
        {
            get { return _modified; }
            set
            {
                if (_modified == value)
                    return;
                _modified = value;
                ModifyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The start parameter of that name, or null.</summary>
        public string GetParam(string name)
        {
            string value;
            return _params.TryGetValue(name, out value) ? value : null;
        }

        public void OnSelectObjects(int modulID)
        {
            SelectObjects?.Invoke(modulID);
        }
    }
}
