using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Services;

using Teigha.DatabaseServices;
using Bricscad.ApplicationServices;

namespace Talrovel.Core.CadApi.BricsCad.Adapters
{
    public class BricsCadObjectCollection : BricsCadAdapter
    {
        public BricsCadObjectCollection(Document document) : base(document)
        {
        }

        protected CadGraphicObjectCollection GraphicObjects { get => this.GraphicPrimitive as CadGraphicObjectCollection; }

        public override void SubmitTo(IDrawing document)
        {
            foreach(CadGraphicObject cadGraphicObject in GraphicObjects)
            {
                document.GetAdapter(cadGraphicObject, document.DrawingInfo.DrawingScale).SubmitTo(document);
            }
        }
    }
}
