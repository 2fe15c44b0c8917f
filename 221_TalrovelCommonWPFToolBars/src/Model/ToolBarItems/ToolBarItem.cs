/*
 * Base of every entry of a toolbar layout: an id, the texts shown for it, its place in
 * the order, its visibility and the perspectives it belongs to. Each entry is written to and read
 * from an XElement named after its class, so a layout file names the classes to create, and an
 * entry is cloned through the copy constructor of its own class.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Talrovel.Common.WPF.ToolBars.Services;

namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
    public class ToolBarItem : INotifyPropertyChanged
    {
        private string _displayName;
        private bool _isVisible = true;

        public ToolBarItem()
        {
        }

        public ToolBarItem(ToolBarItem obj)
        {
            ID = obj.ID;
            _displayName = obj._displayName;
            ToolTip = obj.ToolTip;
            OrderID = obj.OrderID;
            _isVisible = obj._isVisible;
            Perspectives = obj.Perspectives;
            DitaPostfixes = obj.DitaPostfixes;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ID { get; set; }

        public virtual string DisplayName
        {
            get => _displayName;
            set
            {
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public string ToolTip { get; set; }

        public int OrderID { get; set; }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// The ids of the perspectives this entry is shown in, separated by ';'; empty means all.
        /// </summary>
        public string Perspectives { get; set; }

        /// <summary>
        /// The postfixes of the help topics of this entry, separated by ';'; empty means one topic named after the id.
        /// </summary>
        public string DitaPostfixes { get; set; }

        public bool IsAvailableInCurrentPerspective =>
            string.IsNullOrEmpty(Perspectives) || Perspectives.Split(';').Contains(ToolBarService.Instance.Perspective);

        public ToolBarItem Clone()
        {
            return (ToolBarItem)Activator.CreateInstance(GetType(), this);
        }

        public virtual void LoadFromXElement(XElement element)
        {
            ID = element.Attribute("id")?.Value;
            OrderID = int.TryParse(element.Attribute("orderid")?.Value, out var orderId) ? orderId : 0;
            Perspectives = element.Attribute("perspectives")?.Value;
            DitaPostfixes = element.Attribute("ditapostfixes")?.Value;
        }

        public virtual XElement ToXElement()
        {
            var element = new XElement(GetType().Name);
            if (ID != null)
            {
                element.Add(new XAttribute("id", ID));
            }
            element.Add(new XAttribute("orderid", OrderID));
            if (!string.IsNullOrEmpty(Perspectives))
            {
                element.Add(new XAttribute("perspectives", Perspectives));
            }
            if (!string.IsNullOrEmpty(DitaPostfixes))
            {
                element.Add(new XAttribute("ditapostfixes", DitaPostfixes));
            }
            return element;
        }

        public override string ToString() => DisplayName ?? ID;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
