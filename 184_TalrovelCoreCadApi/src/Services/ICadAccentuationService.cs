using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace Talrovel.Core.CadApi.Services
{
    /// <summary>
    /// Defines a service to accentuate the specified CAD objects.
    /// </summary>
    public interface ICadAccentuationService
    {
        /// <summary>
        /// Gets or sets the <see cref="ICadEditor" />.
        /// </summary>
        ICadEditor CadEditor { get; set; }

        /// <summary>
        /// Clears the accentuations with given priority.
        /// </summary>
        /// <param name="redraw">If redraw should be called after clearing accentuations.</param>
        void ClearAccentuations(bool redraw = true);

        /// <summary>
        /// Clears the all accentuations.
        /// </summary>
        /// <param name="handles">The handles.</param>
        void ClearAllAccentuations(IEnumerable<CadHandle> handles);

        /// <summary>
        /// Requests a redraw from AutoCAD Managed API for showing the currently accentuated elements.
        /// </summary>
        void RequestRedraw();

        /// <summary>
        /// Accentuates the specified handle with the given color and priority.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="color">The color.</param>
        /// <param name="selectionThickness">Defines the thickness that should be used for accentuation.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If redraw should be called after accentuation.</param>
        void Accentuate(string handle, Color color, SelectionThickness selectionThickness, int priority = 0, bool redraw = true);

        /// <summary>
        /// Accentuates the specified <see cref="ICadObjectRepository"/> -handles with the given color and priority.
        /// </summary>
        /// <param name="handles">The handles.</param>
        /// <param name="color">The color.</param>
        /// <param name="selectionThickness">Defines the thickness that should be used for accentuation, <see cref="SelectionThickness"/>.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If <c>true</c> a redraw command will be issued in order to show the accentuated elements.</param>
        void AccentuateFast(IEnumerable<string> handles, Color color, SelectionThickness selectionThickness = SelectionThickness.Large, int priority = 0, bool redraw = true);

        /// <summary>
        /// Accentuates the specified <see cref="ICadObjectRepository" />-handles with the given color and priority.
        /// </summary>
        /// <param name="handles">The handles.</param>
        /// <param name="color">The color.</param>
        /// <param name="selectionThickness">Defines the thickness that should be used for accentuation.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If redraw should be called after accentuation.</param>
        void Accentuate(IEnumerable<string> handles, Color color, SelectionThickness selectionThickness, int priority = 0, bool redraw = true);

        /// <summary>
        /// Accentuates the specified <see cref="ICadObjectRepository" />-handles with the given color and priority.
        /// </summary>
        /// <param name="handlesAndColors">The handles.</param>
        /// <param name="selectionThickness">Defines the thickness that should be used for accentuation.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If <c>true</c> a redraw command will be issued in order to show the accentuated elements.</param>
        void Accentuate(IEnumerable<KeyValuePair<string, Color>> handlesAndColors, SelectionThickness selectionThickness = SelectionThickness.Large, int priority = 0, bool redraw = true);

        /// <summary>
        /// Clears the accentuation.
        /// In case an element has more than one accentuation,
        /// the color of the last accentuation will be used.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If redraw should be called after clearing accentuations.</param>
        void RemoveAccentuation(string handle, int priority = 0, bool redraw = true);

        /// <summary>
        /// Clears the accentuation.
        /// In case an element has more than one accentuation,
        /// the color of the last accentuation will be used.
        /// </summary>
        /// <param name="handles">The handles.</param>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If redraw should be called after clearing accentuations.</param>
        void RemoveAccentuations(IEnumerable<string> handles, int priority = 0, bool redraw = true);

        /// <summary>
        /// Clears all accentuations.
        /// </summary>
        /// <param name="redraw">If <c>true</c> a redraw command will be issued in order to display the accentuations.</param>
        void RemoveAccentuations(bool redraw = true);

        /// <summary>
        /// Clears all accentuations.
        /// </summary>
        /// <param name="priority">The accentuation priority.</param>
        /// <param name="redraw">If <c>true</c> a redraw command will be issued in order to display the accentuations.</param>
        void RemoveAccentuations(int priority, bool redraw = true);

        /// <summary>
        /// Gets the current accentuations.
        /// </summary>
        /// <returns>A Dictionary where the key represents a handle and the value represents the color, if accentuations exist for a handle.
        /// If no accentuation exists for the handle the value will be null.</returns>
        IReadOnlyDictionary<string, System.Drawing.Color?> GetCurrentAccentuations();
    }
}
