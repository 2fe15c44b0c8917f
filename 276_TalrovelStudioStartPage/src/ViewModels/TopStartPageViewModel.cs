/*
 * Backs the top area of the start page. It provides project commands that forward to the command
 * interpreter, removal of a recent project by path, and a welcome text built from the
 * installation's display name. It also keeps the workbench perspective in step with the project
 * state. Whenever the active project changes, or an active-document change arrives without a
 * sender, it switches to the project perspective if a project is open and to the default
 * perspective otherwise. Both subscriptions are made in the constructor, and this class removes
 * neither.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.Utilities;
using Talrovel.Studio.Engine.Commands;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;
using Talrovel.Studio.StartPage.Properties;
using Talrovel.Studio.UI.WPF.Commands;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using OpenProjectCommand = Talrovel.Studio.UI.WPF.Commands.OpenProjectCommand;
using OpenLastProjectCommand = Talrovel.Studio.UI.WPF.Commands.OpenLastProjectCommand;

namespace Talrovel.Studio.StartPage.ViewModels
{
    public class TopStartPageViewModel : INotifyPropertyChanged
    {
        #region fields

        private readonly ILicenseService _licenseService;
        private readonly IPerspectiveController _perspectiveController;

        #endregion

        #region constructors

        public TopStartPageViewModel(IProjectServices projectServices, RecentProjectListViewModel recentRecentProjectListViewModel, ICommandInterpreter commandInterpreter, IGlobalEventAggregator globalEventAggregator, IPerspectiveController perspectiveController, ILicenseService licenseService)
        {
            this.ProjectServices = projectServices;
            this.RecentProjectListViewModel = recentRecentProjectListViewModel;

            // Each command only names a command type. The interpreter locates and runs it, so this
            // class needs no reference to the command implementations.
            this.OpenProjectCommand = new DelegateCommand(() => { commandInterpreter.ExecuteCommand<OpenProjectCommand>(); });
            this.CreateProjectCommand = new DelegateCommand(() => { commandInterpreter.ExecuteCommand<CreateProjectCommand>(); });
            this.RestoreProjectFromZipCommand = new DelegateCommand(() => { commandInterpreter.ExecuteCommand<RestoreProjectFromZipCommand>(); });
            this.OpenLastProjectCommand = new DelegateCommand(() =>
            {
                commandInterpreter.ExecuteCommand<OpenLastProjectCommand>();

            });
            // Unlike RecentProjectListViewModel, which removes by list item, this command takes
            // the project as a string from the command parameter.
            this.RemoveProjectCommand = new DelegateCommand<string>((string project) =>
            {
                projectServices.RecentProjects.RemoveRecentProject(project);
            });

            _licenseService = licenseService;
            _perspectiveController = perspectiveController;

            // These two subscriptions are the only triggers for UpdatePerspective.
            globalEventAggregator.Subscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChanged);
            projectServices.ActiveProjectChanged += OnActiveProjectChanged;
        }

        #endregion

        #region properties

        public RecentProjectListViewModel RecentProjectListViewModel { get; }

        public ICommand CreateProjectCommand { get; }

        public ICommand OpenLastProjectCommand { get; }

        public ICommand OpenProjectCommand { get; }

        public ICommand RemoveProjectCommand { get; }

        public ICommand RestoreProjectFromZipCommand { get; }

        public IProjectServices ProjectServices { get; }

        public string StudioVersion
        {
            get
            {
                return _licenseService.InstallationInfo.Installation.DisplayName;
            }
        }

        public string Willkommen
        {
            get
            {
                // The display name is inserted into the resource format. For example, a format of
                // "Welcome to {0}" with the name "X" would give "Welcome to X".
                return string.Format(Resources.NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion, StudioVersion);
            }
        }

        #endregion

        #region event-handlers

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Returns false and raises nothing when the new value equals the current one by the
        /// default comparer. Otherwise it stores the value, notifies under the caller's property
        /// name and returns true.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #endregion  

        #region methods

        private void OnActiveDocumentChanged(ActiveDocumentChangedEvent e)
        {
            // Events that carry a sender are ignored. Only a sender-less change re-evaluates the
            // perspective.
            if (e.Sender != null)
                return;
            this.UpdatePerspective();
        }

        private void OnActiveProjectChanged(object sender, ProjectEventArgs args)
        {
            this.UpdatePerspective();
        }

        /// <summary>
        /// The choice depends only on whether an active project exists, not on which document is
        /// active. Repeated calls with the same state activate the same perspective again.
        /// </summary>
        private void UpdatePerspective()
        {
            if (this.ProjectServices.ActiveProject != null)
                this._perspectiveController.ActivatePerspective("ProjectPerspective");
            else
                this._perspectiveController.ActivatePerspective("DefaultPerspective");
        }
        #endregion
    }
}
