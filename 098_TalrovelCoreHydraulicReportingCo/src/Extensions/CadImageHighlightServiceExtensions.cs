using System.Collections.Generic;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Image = System.Drawing.Bitmap;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Reporting.Common.Extensions
{
    public static class CadImageHighlightServiceExtensions
    {
        /// <summary>
        /// Es wird das Bild eines Fließwegs mit Hilfe des <see cref="ICadImageHighlightService"/> 
        /// erstellt. 
        /// Dabei werden die Bauteile, die kein generiertes Bauteil sind oder 
        /// ein <see cref="GrundrissOffsetRohr"/> das generiert ist, im hervorgehobenen Medium 
        /// Farbe angezeigt.
        /// </summary>
        /// <remarks>
        /// Dazu werden für jedes Bauteil, welches die Bedingung erfüllt, ein Key Value Pair in eine Liste 
        /// hinzugefügt, wobei der <paramref name="markierungsFarbe"/>  der Value ist.
        /// Der Key ist die ObjectId des Bauteils aus dem modellierten Netz [<seealso cref="IRohrnetzBauteil"/> ].
        /// </remarks>
        /// <param name="cadImageHighlightService">
        ///     Service zum Markieren der Objekte im verwendeten CAD-System
        /// </param>
        /// <param name="markierungsFarbe">die Farbe mit der das Bauteil hervorgehoben werden sollen</param>
        /// <param name="teilstrecken">
        ///     ist die list an Objekten die im CAD zu markieren sind.
        /// </param>
        /// <returns>
        ///     Bild vom Fließweg.
        /// </returns>
        public static Image GetFließwegImage(this ICadImageHighlightService cadImageHighlightService,
          IEnumerable<Teilstrecke> teilstrecken, Color markierungsFarbe)
        {
            var keyValuePairs = new List<KeyValuePair<string, Color>>();
            //Bauteile mit der Farbe hervor heben
            foreach (var ts in teilstrecken)
            {
                foreach (var bt in ts.Bauteile)
                {
                    //alle Bauteile die nicht generiert sind bzw. generierte GrundrissOffsetRohr's 
                    //markieren in Mediumfarbe
                    var wennDasBauteilNichtGeneriertIstOderEinfacherGrundrissOffsetist = !bt.IstGeneriertesBauteil
                                                                                         || bt is GrundrissOffsetRohr;
                    if (wennDasBauteilNichtGeneriertIstOderEinfacherGrundrissOffsetist)
                    {
                        //Es gibt leider Bauteile ohne Key meistens mit einer zu geringen Genauigkeit
                        if (bt.ObjectId != null && !string.IsNullOrEmpty(bt.ObjectId))
                        {
                            string bauteilHandle = bt.ObjectId;

                            var keyValuePair = new KeyValuePair<string, Color>(bauteilHandle, markierungsFarbe);
                            keyValuePairs.Add(keyValuePair);
                        }
                    }
                }
            }

            return cadImageHighlightService.RenderHandlesToImage(keyValuePairs, 1700, 800);
        }

        public static Image GetFlächeImage(this ICadImageHighlightService cadImageHighlightService,
            Freifläche freifläche, Freifläche[] allFreiflächen)
        {
           var keyValuePairs = new List<KeyValuePair<string,Color>>();
            //Bauteile mit der Farbe hervor heben

            string bauteilHandle = ((Entwässerungsfläche)freifläche).Handle;
            var keyValuePair = new KeyValuePair<string, Color>(bauteilHandle, Colors.Red);
            keyValuePairs.Add(keyValuePair);

            return cadImageHighlightService.RenderHandlesToImage(keyValuePairs, 1700, 800);
        }

        public static Image GetFlächeImage(this ICadImageHighlightService cadImageHighlightService,
            Dachfläche dachfläche, Dachfläche[] allDachflächen)
        {
            var keyValuePairs = new List<KeyValuePair<string, Color>>();
            //Bauteile mit der Farbe hervor heben

            string bauteilHandle = ((Entwässerungsfläche)dachfläche).Handle;
            var keyValuePair = new KeyValuePair<string, Color>(bauteilHandle, Colors.Red);
            keyValuePairs.Add(keyValuePair);

            return cadImageHighlightService.RenderHandlesToImage(keyValuePairs, 1700, 800);
        }
    }
}
