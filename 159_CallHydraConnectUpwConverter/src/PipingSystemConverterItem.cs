/*
 * Pairs a Revit piping system with the UPW medium under which its pipes and fittings are
 * converted.
 */
using Autodesk.Revit.DB.Plumbing;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter
{
    public class PipingSystemConverterItem
    {
        public PipingSystemConverterItem(PipingSystem pipingSystem, UpwMedium medium)
        {
            PipingSystem = pipingSystem;
            Medium       = medium;
        }

        public UpwMedium Medium { get; }

        public PipingSystem PipingSystem { get; }
    }
}
