/*
 * Turns an ordered list of connection strategies into positioning attempts and returns the first
 * one that succeeds. Each strategy value maps to one PositioningStrategie subclass, built from the
 * same component, connection, matching pipe segment and data provider. The loop stops at the first
 * non-null result.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    //this algorithm implement the Strategy Pattern
    internal class EinbauteilPositioningService
    {
        /// <summary>
        /// The list order is the priority. StichleitungsStrategie returns a result without any
        /// checks, so entries after Stichleitung are never tried. The method returns null when the
        /// list is empty or every strategy declines.
        /// </summary>
        public EinbauteilPositioningResult GetEinbauteilPositioningResult(IReadOnlyCollection<SpAnbindungsStrategie> anbindungStrategien,
            SpComponent curComponent, SpConnection curConnection,
            LineSegment3d matchingPipeLineSegment, IComponentDataProvider componentDataProvider, bool hasAnbindungsDirection)
        {
            foreach(var strategie in anbindungStrategien)
            {
                PositioningStrategie positioningStrategie;

                switch (strategie)
                {
                    case SpAnbindungsStrategie.Stichleitung:
                        positioningStrategie = new StichleitungsStrategie(curConnection.Position);
                        break;
                    case SpAnbindungsStrategie.Einbauteil:
                        positioningStrategie =
                            new EinbauteilStrategie(curComponent, curConnection, matchingPipeLineSegment, componentDataProvider, hasAnbindungsDirection);
                        break;
                    case SpAnbindungsStrategie.AlternativEinbauteil:
                        positioningStrategie = new AlternativEinbauteilStrategie(curComponent,
                            curConnection, matchingPipeLineSegment, componentDataProvider, hasAnbindungsDirection);
                        break;
                    case SpAnbindungsStrategie.TstückDurchgang:
                        positioningStrategie = new TstückDurchgangsStrategie(curConnection, curComponent.ComponentId, matchingPipeLineSegment, componentDataProvider, hasAnbindungsDirection);
                        break;
                    case SpAnbindungsStrategie.TstückAbgang:
                        positioningStrategie = new TstückAbgangsStrategie(curConnection, matchingPipeLineSegment, hasAnbindungsDirection);
                        break;
                    case SpAnbindungsStrategie.Keine:
                        // Keine moves on to the next entry instead of ending the search.
                        continue;
                    // Any unlisted enum value throws NotImplementedException, which aborts the
                    // whole loop.
                    default: throw new NotImplementedException();
                }

                var positioningResult = positioningStrategie.TryGetEinbauteilPositioningResult();

                if (positioningResult !=null)
                {
                    return positioningResult;
                }
            }

            return null;
        }
    }




}
