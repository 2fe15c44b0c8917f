namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using System;
    using System.Drawing;

    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Services.Berechnung;

    public interface IBaugruppenImageGenerator : IDisposable
    {
        /// <summary>
        ///  Generiert ein Bitmap Image für die gegebene Baugruppe.
        ///  Wenn die Baugruppe keine Geometrie enthält wird ein leeres Image mit einem Hinweis zurück gegeben
        /// </summary>
        /// <param name="ktsBaugruppe"> Die zu visuallisierende Baugruppe</param>
        /// <param name="berechnungsOptionen">Die zu verwendenden Berechnungsoptionen. Diese beeinflußen das Erscheinungsbild der Bilder.</param>
        Bitmap GenerateBaugruppenImage(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen);

        /// <summary>
        ///  Generiert ein Bitmap Image für nicht verfügare Baugruppengeometrien
        /// </summary>
        Bitmap GenerateNoPreviewImage();


    }
}
