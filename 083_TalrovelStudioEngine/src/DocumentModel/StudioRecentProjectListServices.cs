/*
 * Supplies the recent-project list with its storage and images. The list text is read from and
 * written to the RecentProjects property of the engine settings, cover sheets come from Project,
 * and previews come from ProjectImageProvider. The settings object is resolved from the
 * configuration repository on first use and then cached statically; the fallback logo is cached
 * the same way.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.StartPage.Model;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Settings;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Stellt Strategien bereit um eine RecentProjektList in der Studio Fassung auf der Festplatte abzulegen.
    /// </summary>
    internal class StudioRecentProjectListServices : IRecentProjectListServices
    {
        /// <summary>
        /// Shared by all instances. After the first load, every read and write goes to this same
        /// object, and saving only assigns the property.
        /// </summary>
        private static EngineSettings _settings;

        private static EngineSettings Settings
        {
            get
            {
                if (_settings == null)
                {
                    var configurationDataRepository = ServiceLocator.Resolve<IConfigurationDataRepository>();
                    _settings = configurationDataRepository.GetObject<EngineSettings>();
                }
                return _settings;
            }
        }

        public string LoadRecentProjectsString()
        {
            return Settings.RecentProjects;
        }

        public void SaveRecentProjectsString(string recentProjects)
        {
            Settings.RecentProjects = recentProjects;
        }

        public ProjektDeckblatt LoadProjektDeckblatt(string projektDateiName)
        {
            return Project.LadeProjektDeckblatt(projektDateiName);
        }

        public ImageSource TryGetProjectImage(string projektDateiName)
        {
            return ProjectImageProvider.GetProjectImage(projektDateiName);
        }

        private static ImageSource _noPreviewImage;

        /// <summary>
        /// Built on first read and reused for every later read.
        /// </summary>
        public ImageSource NoPreviewImage
        {
            get
            {
                if (_noPreviewImage == null)
                {
                    _noPreviewImage = new BitmapImage(new Uri("pack://application:,,,/Talrovel.Studio.StartPage.plugin;component/Images/TalrovelLogo.png"));
                }
                return _noPreviewImage;
            }
        }
    }
}
