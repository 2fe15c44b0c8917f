/*
 * Pairs a key gesture with a tool id, renders the gesture as text through KeyGestureConverter, and
 * finds the tool's control by that id in the shared ToolBarService registry. ToXElement writes the
 * key, modifiers and toolid attributes as enum names, and FromXElement parses those names back, so
 * a saved element round-trips. Clone rebuilds the shortcut from the same parts.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Xml.Linq;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Model
{
    public class ShortCut : INotifyPropertyChanged
    {
        private readonly KeyGestureConverter _converter = new KeyGestureConverter();

        /// <summary>
        /// The KeyGesture constructor throws NotSupportedException for combinations it rejects,
        /// such as a letter key with no modifier.
        /// </summary>
        public ShortCut(Key key, ModifierKeys modifier, string toolId) : this(new KeyGesture(key, modifier), toolId) { }


        public ShortCut(KeyGesture keyGesture, string toolId) : this()
        {
            KeyGesture = keyGesture;
            ToolId = toolId;
        }

        public ShortCut() { }

        public KeyGesture KeyGesture { get; set; }
        public string ToolId { get; set; }
        public string KeyText => _converter.ConvertToString(KeyGesture);

        public ToolBarControl ToolBarControl
        {
            get
            {
                // Returns null rather than throwing when no control is registered under ToolId.
                if (!ToolBarService.Instance.ToolBarControls.ContainsKey(ToolId)) return null;
                return ToolBarService.Instance.ToolBarControls[ToolId];
            }
        }

        public static ShortCut FromXElement(XElement element)
        {
            var key = (Key)Enum.Parse(typeof(Key), element.Attribute("key").Value);
            // A missing attribute makes .Value throw, and an unknown enum name makes Enum.Parse
            // throw.
            var modifiers = (ModifierKeys)Enum.Parse(typeof(ModifierKeys), element.Attribute("modifiers").Value);
            return new ShortCut(key, modifiers, element.Attribute("toolid").Value);
        }

        public virtual XElement ToXElement()
        {
            var element = new XElement("shortcut");
            // XAttribute stores the enum's name, such as "Control, Shift" for combined flags,
            // which Enum.Parse reads back.
            element.Add(new XAttribute("key", KeyGesture.Key));
            element.Add(new XAttribute("modifiers", KeyGesture.Modifiers));
            element.Add(new XAttribute("toolid", ToolId));
            return element;
        }

        public ShortCut Clone()
        {
            // Builds a new KeyGesture rather than sharing the existing instance.
            return new ShortCut(KeyGesture.Key, KeyGesture.Modifiers, ToolId);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
