/*
 * Names a flowpath and lists the section ids it runs through; Map.GetIds4Flowpath resolves these
 * ids against Map.Sections.
 */
namespace Talrovel.Api.Upw.HydraulicMap
{
    public class Flowpath
    {
        public Flowpath(string id, string[] sectionIds)
        {
            Id = id;
            SectionIds = sectionIds;
        }

        public string[] SectionIds { get; }
        
        public string Id { get; }

    }
}
