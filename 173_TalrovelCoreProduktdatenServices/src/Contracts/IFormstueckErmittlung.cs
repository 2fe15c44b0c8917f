/*
 * Defines the variants a two-connection fitting may come in. It also defines the contract for
 * picking one matching fitting product from a given set of links, and exposes
 * StandardEckventilAnschlussDn15 as a ready-made connection.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Core.Produktdaten.Services.Contracts
{
    public enum ProduktFormstückZusatz
    {
        /// <summary>
        /// Normal is the value used when a caller names no variant.
        /// </summary>
        Normal,
        BottomTurn,
        BackFlip,
        Carve
    }

    /// <summary>
    /// The class constraint on TFormstück is what allows null as the no-match result, so callers
    /// must check the return value before using it.
    /// </summary>
    public interface IFormstückErmittlung
    {
        /// <summary>
        /// Die Methode gibt zu einer Formstückgeometrie mit 2 Anschlüssen (FormstückArt z.B. Bogen) ein passendes DatanormLink zurück,
        /// das die angegebenen Spezifikationen erfüllt. Wenn es kein passendes Teil gibt, wird ein null geliefert.
        /// </summary>
        /// <param name="anschlussAmEingang"></param>
        /// <param name="anschlussAmAusgang"></param>
        /// <param name="kurzzeichen"></param>
        /// <param name="availableFormstücke"></param>
        /// <param name="erlaubeNippNipp"> Gibt an ob das Ergebnis nur Nipp/Nipp Formstücke enthalten darf. (siehe https://msdn.microsoft.com/de-de/library/87677zd4%28v=vs.90%29.aspx ) </param>
        /// <param name="erlaubeMuffMuff"> Gibt an ob das Ergebnis nur Muff/Muff Formstücke enthalten darf. (siehe https://msdn.microsoft.com/de-de/library/87677zd4%28v=vs.90%29.aspx )</param>
        /// <param name="formstückZusatz"></param>
        /// <returns></returns>
        TFormstück TryGetFormstückMit2Anschlüssen<TFormstück>(IGeometrieAnschlussDaten anschlussAmEingang, IGeometrieAnschlussDaten anschlussAmAusgang,
            EinzelwiderstandsKurzzeichen kurzzeichen, IEnumerable<DatanormLink> availableFormstücke, bool erlaubeNippNipp = false,
            bool erlaubeMuffMuff = false, ProduktFormstückZusatz formstückZusatz = ProduktFormstückZusatz.Normal)
            where TFormstück : class, IFormstückMit2Anschlüssen;

        /// <summary>
        /// Typed as a connection description, so it can be passed straight into this interface's
        /// search and into the compatibility checks that take IGeometrieAnschlussDaten.
        /// </summary>
        IGeometrieAnschlussDaten StandardEckventilAnschlussDn15 { get; }
    }
}
