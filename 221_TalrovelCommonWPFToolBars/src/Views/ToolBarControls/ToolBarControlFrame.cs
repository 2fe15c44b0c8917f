/*
 * Describes a toolbar item that embeds a control known only by its type; the control is made
 * through the ToolBarService singleton.
 */
using System.Windows;

using Talrovel.Common.WPF.ToolBars.Services;

using System;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarControlFrame
    /// </summary>
    public class ToolBarControlFrame : ToolBarControl {
        /// <summary>
        /// The ObjectType property
        /// </summary>
        private Type? _objectType;

        /// <summary>
        /// Gets or sets the type of the object.
        /// </summary>
        /// <value>The type of the object.</value>
        public Type? ObjectType {
            get {
                return _objectType;
            }
            set {
                if (_objectType == value) {
                    return;
                }
                _objectType = value;
                // The empty name refreshes all bindings, including Object, so a control for the
                // new type is requested.
                OnPropertyChanged(string.Empty);
            }
        }
        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <value>The object.</value>
        public object? Object {
            get {
                // Without a type the factory is not called.
                if (this.ObjectType == null) {
                    return null;
                }

                // Every read of Object calls ControlFactory again and reports the result through
                // OnControlCreated, so two reads make two calls.
                object? _object = ToolBarService.Instance.ControlFactory.Invoke(this.ObjectType);
                ToolBarService.Instance.OnControlCreated(this.ObjectType, _object);

                return _object;
            }
        }
    }
}
