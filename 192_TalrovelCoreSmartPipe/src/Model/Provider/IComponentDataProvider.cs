/*
 * Declares the rotation, connecting-line type and connection-side enums, plus the provider
 * interface that SmartPipeService queries by component ID and layer and hands on to its
 * positioning and pipe-generation services.
 */
namespace Talrovel.Core.SmartPipe.Model.Provider
{
    /// <summary>
    /// Zero is the explicit default in each enum, so None or Unassigned is what an uninitialised
    /// value reads as.
    /// </summary>
    public enum EinbauteilRotation
    {
        None = 0,

        VerticalAuto = 1,
        Top = 2,
        Bottom = 3,

        Horizontal1 = 4,
        Horizontal2 = 5
    }

    public enum AnbindeLeitungsTyp
    {
        Unassigned = 0,
        FirstVertical = 1,
        FirstHorizontal = 2,
        FirstVerticalFase = 3,
        FirstHorizontalFase = 4
    }

    public enum AnschlussSeite
    {
        None = 0,
        Links = 1,
        Rechts= 2
    }

    public interface IComponentDataProvider
    {
        AnbindeLeitungsTyp GetAnbindeLeitungsTyp(string verbraucherComponentId);
        bool HasAnbindungsDirection(string verbraucherComponentId);
        bool IsVerbraucher(string componentId);
        /// <summary>
        /// The result's second vector is nullable, so callers must handle an Einbauteil with only
        /// one connection vector.
        /// </summary>
        EinbauteilAnschlüsse GetEinbauteilAnschlüsse(string einbauteilComponentId, string layer);

        EinbauteilRotation GetEinbauteilRotation(string einbauteilComponentId, string verbraucherComponentId,
            string layer);

        string TryGetEinbauteilComponentId(string verbraucherComponentId, string layer);
        string TryGetFallbackEinbauteilComponentId(string verbraucherComponentId, string layer);
        AnschlussSeite GetAnschlussSeite(string verbraucherComponentId, string layer);
        /// <summary>
        /// Null means no extension value is given for this Verbraucher.
        /// </summary>
        double? GetOptionalAnschlussExtension(string verbraucherComponentId);


        string GetEinbauteilLayer(string einbauteilComponentId);
    }
}
