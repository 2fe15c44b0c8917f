/*
 * Extends the sanitary object adapter for floor backflow stops with the number of flaps from the
 * Blatt 45 extension data. The constructor picks the extension entry whose ArtikelNummer equals
 * the article id of the Datanorm link. The factory builds this adapter only when such an entry
 * exists.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt45;

using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Hydraulik;
using ProductCategories;
using Talrovel.Material.TechnicalData.SanitärObjekte;
using Talrovel.VDI3805.Blatt45;
using Talrovel.VDI3805.Blatt45.Records;

public class BodenRückstauverschlussAdapter : SanitärObjektAdapter, IBodenRückstauVerschluss
{
    private readonly VDIErweiterungen.Model.Blatt45.BodenRückstauVerschlussErweiterung _bodenRückstauVerschlussErweiterung;

    public BodenRückstauverschlussAdapter(DatanormLink datanormLink, SanitärobjekteGrunddaten sanitärobjekteGrunddaten, VDIErweiterungen.Model.Blatt45.Blatt45ErweiterungsDaten blatt45ErweiterungsDaten)
        : base(datanormLink, sanitärobjekteGrunddaten)
    {
        // DatanormLink is already set here because the base constructor runs first;
        // SingleOrDefault throws if several entries share the article id.
        _bodenRückstauVerschlussErweiterung = blatt45ErweiterungsDaten.BodenRückstauVerschlussErweiterungen.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId)!;
    }

    public int AnzahlKlappen => _bodenRückstauVerschlussErweiterung.AnzahlKlappen;
}
