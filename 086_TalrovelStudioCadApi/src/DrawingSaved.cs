/*
 * Event data carrying a file name for saved and saving drawings; the saving variant inherits
 * Filename and adds no members.
 */
using System;

namespace Talrovel.Studio.CadApi
{
    public class DrawingSavedEventArgs : EventArgs
    {
        public string Filename { get; private set; }

        public DrawingSavedEventArgs(string filename)
        {
            Filename = filename;
        }
    }

    public class DrawingSavingEventArgs : DrawingSavedEventArgs
    {
        public DrawingSavingEventArgs(string filename) : base(filename)
        {
        }
    }
}
