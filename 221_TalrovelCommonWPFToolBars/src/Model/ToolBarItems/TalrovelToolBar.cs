/*
 * A toolbar of a toolbar set: an item collection that sits in the tray named by TrayID. A change
 * of TrayID is announced before and after, so the set can move the toolbar between trays.
 */
using System;
using System.Xml.Linq;

namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class TalrovelToolBar : ToolbarItemCollection
    {
        private string _trayId;

        public TalrovelToolBar()
        {
        }

        public TalrovelToolBar(TalrovelToolBar obj) : base(obj)
        {
            _trayId = obj._trayId;
        }

        public event EventHandler BeforeTrayIdChanged;

        public event EventHandler AfterTrayIdChanged;

        public string TrayID
        {
            get => _trayId;
            set
            {
                if (_trayId == value)
                {
                    return;
                }
                BeforeTrayIdChanged?.Invoke(this, EventArgs.Empty);
                _trayId = value;
                AfterTrayIdChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged(nameof(TrayID));
            }
        }

        public override void LoadFromXElement(XElement element)
        {
            base.LoadFromXElement(element);
            TrayID = element.Attribute("trayid")?.Value;
        }

        public override XElement ToXElement()
        {
            XElement element = base.ToXElement();
            if (TrayID != null)
            {
                element.Add(new XAttribute("trayid", TrayID));
            }
            return element;
        }
    }
}
