/*
 * Erases room label texts from the drawing one room bounding box at a time. The constructor
 * collects the CadText objects on layer DEND_A_Raumbeschriftung once. Each
 * EntferneRaumbeschriftungen call erases the texts whose position the box reports as inside and
 * drops them from that collection, so later calls leave them alone.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzBeschriftungsCleanUpService
    {
        private readonly IDrawing _cadDocument;
        public const string Textlayer = "DEND_A_Raumbeschriftung";
        private IEnumerable<CadText> _alleRaumBeschriftungen;

        public RbzBeschriftungsCleanUpService(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
            _alleRaumBeschriftungen = cadDocument.CadObjects.GetCadObjects(Textlayer).OfType<CadText>();
        }

        public void EntferneRaumbeschriftungen(BoundingBox roomBoundingBox)
        {
            var zuEntfernendeBeschriftungen = new List<CadText>();
            foreach (var text in _alleRaumBeschriftungen)
            {
                if (roomBoundingBox.IsPointInside(text.Position))
                {
                    _cadDocument.CadObjects.Erase(text.Handle);
                    zuEntfernendeBeschriftungen.Add(text);
                }
            }

            // Except is deferred and also removes duplicates, so the field becomes a growing query
            // chain that is evaluated again on each later enumeration.
            _alleRaumBeschriftungen = _alleRaumBeschriftungen.Except(zuEntfernendeBeschriftungen);
        }
    }
}
