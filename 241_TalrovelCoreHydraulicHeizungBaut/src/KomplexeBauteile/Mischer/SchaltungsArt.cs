/*
 * Lists the circuit kinds a mixer can use. Only the first five members carry a localized
 * EnumDescription as well as a fixed Description; the rest have only the fixed text. Values are
 * implicit integers in declaration order and the type is serializable, so inserting or reordering
 * members changes the stored number of every later member.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;

[Serializable]
public enum SchaltungsArt
{
    [EnumDescription(nameof(Resources.SchaltungsArt_Beimischschaltung), typeof(BauteileResourceLoader))]
    [Description(@"Beimischschaltung")]
    BeimischSchaltung,
    [EnumDescription(nameof(Resources.SchaltungsArt_UmlenkSchaltung), typeof(BauteileResourceLoader))]
    [Description(@"Umlenkschaltung")]
    UmlenkSchaltung, 
    [EnumDescription(nameof(Resources.SchaltungsArt_Bypassschaltung), typeof(BauteileResourceLoader))]
    [Description(@"Bypassschaltung")]
    BypassSchaltung,
    /// <summary>
    /// The fixed text keeps the capital S of the member name, unlike the other compound names.
    /// </summary>
    [EnumDescription(nameof(Resources.SchaltungsArt_EinspritzSchaltung), typeof(BauteileResourceLoader))]
    [Description(@"EinspritzSchaltung")]
    EinspritzSchaltung,
    [EnumDescription(nameof(Resources.SchaltungsArt_Hydraulische_Weiche), typeof(BauteileResourceLoader))]
    [Description(@"Hydraulische Weiche")]
    HydraulischeWeicheSchaltung,
    // Circuit kinds of 167's mixer systems that the kinds above do not cover.
    [Description(@"Mitlaufschaltung")]
    Mitlaufschaltung,
    [Description(@"Beistellschaltung")]
    Beistellschaltung,
    [Description(@"Trenndruckschaltung mit Pumpe")]
    TrenndruckschaltungMitPumpe,
    /// <summary>
    /// The member name drops the Schaltung part that its Description carries.
    /// </summary>
    [Description(@"Überströmschaltung")]
    Überström,
    // Circuit kinds that 167's mixer detection, mixer flow calculation, injection valve sizing and
    // bypass flow directions name and the kinds above do not cover.
    [Description(@"Direkte Mischung")]
    DirektMischung,
    [Description(@"Isoliert gespeist")]
    IsoliertGespeist,
    [Description(@"Rückmischung")]
    Rückmischung,
    [Description(@"Heizkörperregelung")]
    Heizkoerperregelung,
    [Description(@"Mischventil")]
    Mischventil,
    [Description(@"Warmwasser")]
    WarmWasser,
    [Description(@"Durchmischt beim Aufwärmen")]
    DurchmischtBeimaufwärmen,
    [Description(@"Kaltwasser")]
    KaltWasser,
    [Description(@"Durchmischt beim Abkühlen")]
    DurchmischtBeimabkühlen,
    [Description(@"Oberseitig, zwei Pumpen")]
    Oberseitige2Pumpen,
    [Description(@"Unterseitig, zwei Pumpen")]
    Unterseitige2Pumpen,
    [Description(@"Unterseitig, eine Pumpe")]
    Unterseitige1Pumpen,
    [Description(@"Energiesystem")]
    Energiesystem,
    /// <summary>
    /// As the last member it has the highest implicit value, so members appended after it leave
    /// existing values unchanged.
    /// </summary>
    [Description(@"Kältemischer Beimischung")]
    KMischerB
}
