/*
 * Keeps one HHInstance per project in a dictionary, plus one active instance that most public
 * members delegate to. ConnectToHC makes a new active instance bound to the active project.
 * CreateHHInstance builds, opens and registers an instance for a given project and drops it if its
 * project fails to open. HeizlastDocumentModus decides whether saving and closing touch only the
 * active instance or every registered one. The configuration is read lazily from DHCIConfig.XML in
 * the DLL folder and written back in Close.
 */
using System;
using System.ComponentModel.Design;
using Talrovel.Interface;
using Talrovel.Interface.LicenseServices;
using Talrovel.Interface.Global;
using Talrovel.Interface.Installation;
using System.Runtime.InteropServices;
using Talrovel.Interface.ProjectServices;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Interface.DHCI
{
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class HH : TalrovelModule, IDenHH
	{
		/// <summary>
		/// Created on the first LoadConfig call and saved in Close when present.
		/// </summary>
		internal Configuration configuration;
		
		/// <summary>
		/// Null after ProjectClose, after its closed event, or when the activated project has no
		/// entry.
		/// </summary>
		internal HHInstance activeHHInstance;
		public override string ModulString
		{
			get
			{
				return "HH";
			}
		}
		
		public bool HeizlastDocumentModus { get; set; }
		
		public IDHCIPlan DHCIPlan
		{
			get { return activeHHInstance.DHCIPlan; }
		}
		public HHInstance ActiveHHInstance
		{
			get { return activeHHInstance; }
		}
		
		/// <summary>
		/// A null value marks a project whose instance failed to open; ProjectSave and Close skip
		/// such entries.
		/// </summary>
		internal Dictionary<Project,HHInstance> hhInstances = new Dictionary<Project,HHInstance>();
		
		internal HH(TalrovelBase talrovelBase) : base(talrovelBase) {}

		public override Talrovel.Interface.Global.IModulInfo ModulInfo
		{
			get
			{
				// Built anew on each read from whatever instance is active at that moment, which
				// may be null.
				return new DHCIModulInfo(activeHHInstance);
			}
		}
		public void AktualisiereTitel(string titel)
		{
			// With no active instance the title update is silently dropped.
			if (activeHHInstance != null)
				activeHHInstance.PostDataAndGetHCReply(HCMessage.hcSetTitel, titel);
		}
		
		public string GetLicenseArguments()
		{
			// Four space-separated integers in fixed order; licence values 1, 0, 2, 0 give "1 0 2
			// 0".
			return String.Format("{0:D} {1:D} {2:D} {3:D}",
			                     (int) _talrovelBase.GetLicense(TalrovelLicenses.HH),
			                     (int) _talrovelBase.GetLicense(TalrovelLicenses.HH_MITDOCCAPTURETOOL),
			                     (int) _talrovelBase.GetLicense(TalrovelLicenses.HH_MITENERGIEAUSWEIS),
			                     (int) _talrovelBase.GetLicense(TalrovelLicenses.HH_MITSOLARDOCCAPTURETOOL));
		}
		
		public bool ConnectToHC(int processID)
		{
			LoadConfig();
			// This instance replaces the active one but is neither added to hhInstances nor
			// subscribed to the closed event.
			activeHHInstance = new HHInstance(this);
			activeHHInstance.Project = _talrovelBase.ActiveProject;
			activeHHInstance.DHCI_FileAction += new Delegates.DHCI_HCFileActionDelegate(_talrovelBase.DHCI_FileAction);
			return activeHHInstance.ConnectToHC(processID);
		}
		
		public HHInstance CreateHHInstance(ProjectServices.Project project)
		{
			HHInstance hhInstance = new HHInstance(this);
			// Adding a null first and then assigning leaves the key holding the new instance
			// either way, replacing any earlier entry.
			if (!hhInstances.ContainsKey(project))
				hhInstances.Add(project,null);
			hhInstance.Project = project;
			hhInstances[project] = hhInstance;
			project.HHInstance = hhInstance;	
			hhInstance.Open();
			// The closed handler is attached only on success, so a failed instance never calls
			// back into HHInstanceClosed.
			if (hhInstance.ProjectOpen())
			{
				hhInstance.DHCI_HCClosed += new Delegates.DHCI_HCClosedDelegate(HHInstanceClosed);
				return hhInstance;
			}	
			else
			{
				// Wenns nicht klappt ist der HHInstance nicht mehr brauchbar.
				hhInstances[project] = null;
				project.HHInstance = null;
				return null;
			}
		}
		
		public void ActivateHHInstance(Project project)
		{
			// An unregistered project leaves no active instance rather than keeping the previous
			// one.
			activeHHInstance = hhInstances.ContainsKey(project) ? hhInstances[project] : null;
		}
		
		public override bool ProjectOpen()
		{
			ActivateHHInstance(_talrovelBase.ActiveProject);
			// Reports success even when no instance was found.
			return true;
		}

		public override bool ProjectSave()
		{
			// In document mode only the active instance is saved; otherwise every live instance is
			// saved and, if that succeeds, its modified flag reset.
			bool allSaved = true;
			// The active instance's own result is returned, and its modified flag is left as is.
			if (HeizlastDocumentModus)
				return activeHHInstance.ProjectSave();
			else 
			{
				foreach (KeyValuePair<Project,HHInstance> pair in hhInstances.Where(item => item.Value != null))
				{
					if (pair.Value.ProjectSave())
						pair.Value.modified = false;
					else
						allSaved = false;
				}
			}
			// False if any instance failed to save; true when none are registered.
			return allSaved;
		}
		
		public override bool SaveProjectForSwitching()
		{
			return true;
		}
		
		internal override bool Open()
		{
			LoadConfig();
			return true;
		}
		
		internal override void Close()
		{
			if (configuration != null)
				configuration.Save();
			if (HeizlastDocumentModus)
			{
				if (activeHHInstance != null)
					activeHHInstance.Close();
			}
			else {
				foreach (KeyValuePair<Project,HHInstance> pair in hhInstances.Where(item => item.Value != null))
				{
					pair.Value.Close();
					if (pair.Value.Project != null)
						pair.Value.Project.HHInstance = null;
				}
				// Also clears projects whose instance is not in the dictionary.
				foreach (Project project in _talrovelBase.Projects)
				{
					project.HHInstance = null;
				}
				hhInstances.Clear();
			}
		}

		public override bool ProjectClose()
		{
			if (activeHHInstance == null)
				return true;
			// Project is still read after Close so that its dictionary entry and back-reference
			// can be removed before the field is cleared.
			activeHHInstance.ProjectClose();
			activeHHInstance.Close();
			hhInstances.Remove(activeHHInstance.Project);
			activeHHInstance.Project.HHInstance = null;
			activeHHInstance = null;
			return true;
		}
		
		private void HHInstanceClosed(HHInstance sender)
		{
			// Runs from an instance's closed event and clears both its dictionary entry and its
			// project's back-reference.
			hhInstances.Remove(sender.Project);
			sender.Project.HHInstance = null;
			if (sender == activeHHInstance)
				activeHHInstance = null;
		}
		
		public void Focus()
		{
			activeHHInstance.Focus();
		}
		private void LoadConfig()
		{
			// Only the first call touches the file; a missing file yields defaults instead of a
			// load.
			if (configuration == null)
			{
				string filePath = System.IO.Path.Combine(_talrovelBase.DLLPath,"DHCIConfig.XML");
				configuration = new Configuration(filePath);
				if (!configuration.FileExists())
				{
					configuration.SetDefault();
				}
				else {
					configuration.Load();
				}
			}
		}
		public bool ShowBuildingData()
		{
			return activeHHInstance.ShowBuildingData();
		}
		public bool ShowTypRooms()
		{
			return activeHHInstance.ShowTypRooms();
		}
		
		internal override bool LoadManufacturer(int ParentHandle, string language, string company, string norm)
		{
			// Does nothing and always succeeds; manufacturer data reaches an instance only through
			// ChangeManufacturer.
			return true;
		}
		
		internal override bool ChangeManufacturer(string language, string company, string norm)
		{
			if (activeHHInstance == null)
				return false;
			// Sends language, resolved company and norm joined by "|", for example
			// "de|<company>|N1"; returns false with no active instance.
			return activeHHInstance.PostDataAndGetHCReply(HCMessage.hcChangeManufacturer,language +"|"+ _talrovelBase.GetToStartHHCompany(company,norm,language)+"|"+norm);
		}
		
		internal override void ReleaseManufacturer()
		{
		}
		
		internal override void CloseAllWindows(object sender)
		{
		}
		
		public bool SaveForHeizlastDocumentModus(string filename)
		{
			return ActiveHHInstance.ProjectSaveAs(filename);
		}
		
		public string GetGUID()
		{
			return activeHHInstance.GetGUID();
		}
		
		public string GetHCProjectname()
		{
			return activeHHInstance.GetHCProjectname();
		}

	}
}
