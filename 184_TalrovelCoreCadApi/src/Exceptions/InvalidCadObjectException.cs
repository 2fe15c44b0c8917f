using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Exceptions
{
    /// <summary>
    /// Diese Exception wird immer dann geworfen, wenn ein CadObject nicht den Inhalten / Regeln entspricht, die
    /// erforderlich sind. Z.B. ParkplatzSymbol muss mindestens 5 Punkte besitzen, ein Pin muss wie folgt aussehen..
    /// -> Also immer bei Drawing.ValidateSave() bzw. PinManipulator.Save() wird sichergestellt, dass die Regeln und 
    /// Inhalte der CadObjekte korrekt ist, bzw. ob ein CadObjekt an sich überhaupt korrekt ist!
    /// </summary>
    [Serializable]
    public class InvalidCadObjectException : Exception, IHasCadHandles
    {
        public string Handle { get; }

        public InvalidCadObjectException()
        {
        }

        public InvalidCadObjectException(string message) : base(message)
        {
        }

        public InvalidCadObjectException(string message, Exception inner) : base(message, inner)
        {
        }
        public Point3D PositionInDrawingUnits { get; set; }

        /// <summary>
        /// Keeps the object's handle so GetHandles can report it; cadObject must not be null.
        /// </summary>
        public InvalidCadObjectException(string message, CadGraphicObject cadObject, Exception inner) : this(message, inner)
        {
            this.Handle = (string)cadObject.Handle;
        }

        public virtual IEnumerable<string> GetHandles()
        {
            // Returns an empty list rather than null when no handle was given.
            if (Handle == null)
            {
                return new string[0];
            }
            return new []{Handle};
        }
    }
}
