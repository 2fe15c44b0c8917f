/*
 * Base for product adapters that pair VDI 3805 component data with a Datanorm link. The
 * connections are computed once by CalculateConnectionsService from the data and the article id,
 * then cached. Lookups by index or by connection function read that cached array: Get variants
 * throw InvalidProductDataException when nothing is found, and TryGet variants return null.
 * Subclasses supply name, description, category and the geometry connections, and the public
 * connection list drops null entries and caches the result. The TGA number is likewise computed on
 * first use.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;

using System.Collections.Generic;
using System.Linq;
using Common.Domaintypes;
using ProductCategories;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Services;

public abstract class ProduktAdapter<TBauteildaten> : IProdukt where TBauteildaten : Bauteildaten
{
    private Anschlussdaten[]? _anschlüsse;
    private IGeometrieAnschlussDaten?[]? _anschlussDaten;
    private TgaNummer? _tgaNummer;

    public abstract string Produktname { get; }
    public abstract string? Beschreibung { get; }

    public abstract ProductCategory ProductCategory { get; }

    internal ProduktAdapter(DatanormLink datanormLink, TBauteildaten bauteildaten)
    {
        DatanormLink = datanormLink;
        Bauteildaten = bauteildaten;
    }
    public virtual DatanormLink DatanormLink { get; }
    protected TBauteildaten Bauteildaten { get; }
    protected TgaNummer TgaNummer => _tgaNummer ??= TgaNumberCalculationService.GetTgaNummer<TgaNummer>(Bauteildaten, DatanormLink.ArtikelId);


    /// <summary>
    /// The base accepts any component data.
    /// </summary>
    public virtual bool IsMatchingBauteilDaten(TBauteildaten bauteildaten)
    {
        return true;
    }

    /// <summary>
    /// A mask of all zeros or all question marks is a wildcard for every index; any other mask is
    /// parsed as an integer, so "012" matches index 12, and non-digit characters make int.Parse
    /// throw.
    /// </summary>
    protected static bool IsTgaMatching(int index, string mask)
    {
        if (mask.All(s => s == '0')) // mask == "000..."
        {
            return true;
        }

        if (mask.All(s => s == '?')) // mask == "???..."
        {
            return true;
        }

        return int.Parse(mask) == index;
    }

    protected Anschlussdaten GetAnschlussDaten(int anschlussIndex)
    {
        var anschlüsse = GetAnschlüsse();
        // Only the upper bound is checked; a negative index fails on the array access instead.
        if (anschlussIndex >= anschlüsse.Length)
        {
            throw new InvalidProductDataException($"Interner Fehler: Produkt {Produktname}. Kein Anschluss mit Index {anschlussIndex} definiert.");
        }

        return anschlüsse[anschlussIndex];
    }

    protected Anschlussdaten? TryGetAnschlussDaten(int anschlussIndex)
    {
        var anschlüsse = GetAnschlüsse();
        return anschlussIndex < anschlüsse.Length ? anschlüsse[anschlussIndex] : null;
    }

    protected Anschlussdaten[] GetAnschlüsse()
    {
        return _anschlüsse ??= CalculateConnectionsService.GetConnections(Bauteildaten, DatanormLink.ArtikelId).ToArray();
    }

    protected Anschlussdaten GetAnschlussDaten(AnschlussFunktion anschlussFunktion)
    {
        return TryGetAnschlussDaten(anschlussFunktion) ??
               throw new InvalidProductDataException($"Interner Fehler: Produkt {Produktname}. Kein Anschluss mit Funktion {anschlussFunktion} definiert.");
    }

    protected Anschlussdaten? TryGetAnschlussDaten(AnschlussFunktion anschlussFunktion)
    {
        // SingleOrDefault throws when two connections share the function, so this lookup and
        // GetAnschlussDaten by function require it to be unique.
        return GetAnschlüsse().SingleOrDefault(a => a.Anschlussfunktion == anschlussFunktion.ToString());
    }

    protected IGeometrieAnschlussDaten? TryCreateGeometrieAnschlussDatenAdapter(AnschlussFunktion anschlussFunktion)
    {
        // Unlike TryGetAnschlussDaten, duplicate functions yield null here instead of throwing.
        var anschlussDaten = GetAnschlüsse().Where(a => a.Anschlussfunktion == anschlussFunktion.ToString()).ToArray();
        if (anschlussDaten.Length == 1)
        {
            return new Vdi3805Provider.Anschlüsse.GeometrieAnschlussDatenAdapter(anschlussDaten[0]);
        }

        return null;
    }

    /// <summary>
    /// Built once on first access, so the subclass method runs only one time per instance.
    /// </summary>
    public virtual IEnumerable<IGeometrieAnschlussDaten> Anschlüsse => _anschlussDaten ??= GetGeometrieAnschlussDaten().Where(a => a is not null).ToArray()!;

    protected abstract IEnumerable<IGeometrieAnschlussDaten?> GetGeometrieAnschlussDaten();
}
