/*
 * A ceiling that has no component type of its own. It always reports itself as a ceiling and as
 * ceiling-or-roof, never as a floor, and GetBauteilTyp gives null. The three flags are XML-ignored
 * because they are fixed by the class rather than stored with it.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    using System;
    using System.Windows;
    using System.Windows.Media.Media3D;
    using System.Xml.Serialization;

    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
    using Talrovel.Studio.Heizlast.Entities.Normauslegung;

    using Teigha.Geometry;

    [Serializable]
    public class VirtuelleDeckeEntity : HorizontalesBauteilEntity
    {
        [XmlIgnore]
        public override bool IsDeckeOrDach => true;
        [XmlIgnore]
        public override bool IsDecke => true;
        [XmlIgnore]
        public override bool IsBoden => false;

        #region Public Methods and Operators

        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }

        #endregion
    }
}
