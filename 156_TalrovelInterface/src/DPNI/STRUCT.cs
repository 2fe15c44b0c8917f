/*
 * COM-visible structs that carry one graphic object or one connection in and out of IDPNIPipeData.
 * Their fields match the parameters of the longest AddGraphicObject overload and of AddConnection
 * one for one, in the same order.
 */
using System;
using System.Runtime.InteropServices;
using Talrovel.Core.Schemagenerator.UniversalPipework;


namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// Sequential layout keeps fields in declared order when marshalled, so reordering fields
    /// changes the layout COM clients see.
    /// </summary>
    [ComVisible(true), StructLayout(LayoutKind.Sequential)]
    public struct GraphicObject
    {
        public String ID;
        public String Class;
        public String SymID;
        public String LayerID;
        public Double X;
        public Double Y;
        public Double Z;
        public Double RX;
        public Double RY;
        public Double RZ;
        public Double SX;
        public Double SY;
        public Double SZ;
        public ObjectDataType DataType;
        public Double Length;
        public int Angle45;
        public int Angle90;
        public String TechnicalData;
    }

    [ComVisible(true), StructLayout(LayoutKind.Sequential)]
    public struct Connection
    {
        public String GOID;
        public Double X;
        public Double Y;
        public Double Z;
        public String Type;
        public String LayerTypes;
        public Double GeoHeight;
    }
}
