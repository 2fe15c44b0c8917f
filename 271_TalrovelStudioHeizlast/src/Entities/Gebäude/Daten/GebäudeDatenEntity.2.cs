/*
 * Abstract base for building data entities placed in the CAD drawing, such as rooms, air flows and
 * the wind rose. It exposes an injected Haustechnik context, locates the heat-load trade view
 * model on demand, and declares virtual hooks for reading from and creating DHCI symbols, which
 * here do nothing or return null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Engine;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Contracts;
using Microsoft.Practices.Unity;
using Talrovel.Services;
using Talrovel.Studio.Services.Unity;
using Talrovel.Studio.ViewModel.Application;
using Talrovel.Studio.ViewModel.Workspace;
using Talrovel.Studio.Haustechnik.Util;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    public abstract class GebäudeDatenEntity : CadEntity
    {
        [XmlIgnore]
        [Browsable(false)]
        public override bool InsertIntoDefaultLayer => true;

        /// <summary>
        /// Filled by Unity property injection when the entity is built up through the container;
        /// otherwise it stays null.
        /// </summary>
        [Dependency]
        [XmlIgnore]
        [Browsable(false)]
        public IHaustechnikContext HaustechnikContext { get; set; }

        [XmlIgnore]
        [Browsable(false)]
        public HeizlastGewerkViewModel HeizlastGewerkViewModel
        {
            // Resolved anew on every read from the workspace's view models; yields null when no
            // HeizlastGewerkViewModel is present.
            get
            {
                var vm = ServiceLocator.Current.GetInstance<IWorkspaceViewModel>().ViewModels.FirstOrDefault(d =>
                    d is HeizlastGewerkViewModel) as HeizlastGewerkViewModel;

                return vm;
            }
        }

        /// <summary>
        /// Returns the origin (0, 0, 0); GetAbsolutePosition likewise returns the origin whatever
        /// localPosition is.
        /// </summary>
        public Point3d GetPosition()
        {
            return new Point3d();
        }

        public Point3d GetAbsolutePosition(Point3d localPosition)
        {
            return new Point3d();
        }

        public virtual Point3d? GetLocalDirectionPoint()
        {
            return null;
        }

        public virtual void SetPropertiesFromDhci(IDHCIPlan plan)
        {

        }

        public virtual void Init(IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {
        }

        public virtual void SetPropertiesFromDhci(IDHCIObj symbol)
        {
        }


        public virtual IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, Haustechnik.Entities.Building.EtagenEntity etagenDaten)
        {
            return null;
        }
    }
}
