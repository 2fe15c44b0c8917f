/*
 * Names a section and lists the component ids it contains; Map returns these for section and
 * flowpath lookups.
 */
namespace Talrovel.Api.Upw.HydraulicMap
{
    public class Section
    {
        public Section(string id, string[] componentIds)
        {
            Id = id;
            ComponentIds = componentIds;
        }

        public string[] ComponentIds { get; }

        public string Id { get; }
    }
}
