/*
 * What a module of the Talrovel base tells about itself (IModulInfo) and its message list
 * (IMessages; its base class Messages stands in Talrovel.Interface).
 * Written from their callers (IDenDPNI, HH, DHCIModulInfo, DHCIMessageHost, HHInstance).
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.Global
{
    public interface IModulInfo
    {
        string TradeName { get; }
        string ModulName { get; }
        int Version { get; }
        string Description { get; }
        string DateString { get; }
    }

    public interface IMessages
    {
        int Count { get; }
        IMsg this[int index] { get; }
        void Clear();
    }

    public static class TalrovelEnums
    {
        /// <summary>Who asks the CAD side to select (Project.OnSelectObjects): the heat-load module's building plan is module 4, as its message list.</summary>
        public enum ProjectSelectMode
        {
            GebaeudeplanSelect = 4,
        }
    }
}
