/*
 * COM-visible struct of public fields; a default instance has its three strings null and its four
 * doubles zero.
 */
using System;

namespace Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct Connection
    {
        public string GOID;
        public double X;
        public double Y;
        public double Z;
        public string Type;
        public string LayerTypes;
        public double GeoHeight;
    }
}
