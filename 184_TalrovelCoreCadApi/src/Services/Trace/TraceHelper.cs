/*
 * Resolves a route layout into the drawing's layers and each route's signed offset from the
 * leader. Init must run before Distances, TrassenLayerArray or LeaderLayer are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Services.Trace
{
    public class TraceHelper
    {
        private readonly IDrawing _drawing;
        
        public TraceHelper(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public double[] Distances { get; private set; }
        public ICadLayer[] TrassenLayerArray { get; private set; }
        public ICadLayer LeaderLayer { get; private set; }

        public void Init(IEnumerable<TrassenItem> trassenItems)
        {
            var trassenItemArray = trassenItems.ToArray();

            var cadLayerList = new List<ICadLayer>();
            LeaderLayer = null;
            int index = 0;
            int leaderIndex = -1;
            foreach (var item in trassenItemArray)
            {
                // Every drawing layer with the item's LayerID is added, and an item with no
                // matching layer adds nothing. So index counts matched layers, and it lines up
                // with the item index only when every item matches exactly one layer.
                foreach (var layer in _drawing.Layers)
                {
                    if (item.LayerID != layer.LayerId)
                        continue;
                    cadLayerList.Add(layer);
                    // Reading Leader needs the item's Parent to be set. A second leader throws.
                    if (item.Leader)
                    {
                        if (leaderIndex >= 0)
                            throw new InvalidOperationException();

                        leaderIndex = index;
                        LeaderLayer = layer;
                    }
            
                    ++index;
                }
            }

            if (LeaderLayer == null)
                throw new InvalidOperationException("Mehrfachlinie besitzt keine Führungslinie");

            TrassenLayerArray = cadLayerList.ToArray();
            int length = trassenItemArray.Count();
            Distances = new double[length];
            double leftDistance = 0.0;

            Distances[leaderIndex] = 0.0;
            double drawingScale = _drawing.DrawingInfo.DrawingScale;
            // Each item's Distance is its gap to the next item, multiplied by the drawing scale.
            // Items A, B (leader) and C with Distance 0.2, 0.3 and 0.1 at scale 100 give -20, 0
            // and 30; the last item's Distance is never used.
            for (int i = leaderIndex - 1; i >= 0; --i)
            {
                leftDistance -= trassenItemArray[i].Distance * drawingScale;
                Distances[i] = leftDistance;
            }

            double rightDistance = 0.0;
            for (int i = leaderIndex + 1; i < length; ++i)
            {
                rightDistance += trassenItemArray[i - 1].Distance * drawingScale;
                Distances[i] = rightDistance;
            }
        }
    }
}
