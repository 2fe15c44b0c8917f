/*
 * Classifies one fitting's orientation along a section by measuring, in the section's flow
 * direction, the horizontal and vertical offset between its inlet and outlet connections. It also
 * records the fitting's length and the height range of its two ends. The extension uses such a
 * result to decide whether a short vertical piece closes a horizontal chain as a Fase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split
{
    public class EinbauteilOrientierung
    {
        public StreckenOrientierungsTyp Typ { get; } = StreckenOrientierungsTyp.Unbestimmt;
        public Einbauteil Einbauteil { get; }
        public Länge HorizontalerVersatz { get; } = Länge.Zero;
        public Länge VertikalerVersatz { get; } = Länge.Zero;
        public Länge Länge { get; } = Länge.Zero;
        public bool HatTeilstreckeEingehendeLüftungsleitung { get; }
        public double? MinHeight { get; }
        public double? MaxHeight { get; }

        /// <summary>
        /// The inlet is chosen from the section's flow direction, so offsets run from inlet to
        /// outlet. A vertical offset is positive when the outlet lies higher.
        /// </summary>
        public EinbauteilOrientierung(Einbauteil einbauteil, Fließrichtung teilstreckenFließrichtung, bool hatTeilstreckeEingehendeLüftungsleitung = false)
        {
            Einbauteil = einbauteil;
            HatTeilstreckeEingehendeLüftungsleitung = hatTeilstreckeEingehendeLüftungsleitung;

            var anschlussBauteilAnfang = einbauteil.GetEingangsAnschluss(teilstreckenFließrichtung);
            var anschlussBauteilEnde = anschlussBauteilAnfang.TryGetAnderenAnschluss();

            var bauteilMitZweiAnschlüssen = einbauteil as BauteilMitZweiAnschlüssen;
            // Components without two connections, or with a connection lacking a position, keep
            // the defaults: Unbestimmt, zero offsets and length, and null heights.
            if (bauteilMitZweiAnschlüssen == null ||
                !VersatzBerechnung.TryBerechneHorizontalenUndVertikalenVersatz(anschlussBauteilAnfang, anschlussBauteilEnde, out var horizontalerVersatz,
                    out var vertikalerVersatz))
                return;

            HorizontalerVersatz = horizontalerVersatz;
            VertikalerVersatz = vertikalerVersatz;
            Länge = bauteilMitZweiAnschlüssen.Länge;
            // The type is derived only after offsets and length are set, because it is computed
            // from exactly these three values.
            Typ = StreckenOrientierungsBerechnung.GetOrientierung(Länge, horizontalerVersatz, vertikalerVersatz);

            var actPosA1Z = anschlussBauteilAnfang.TryGetAnschlussPosition()?.Z;
            var actPosA2Z = anschlussBauteilEnde.TryGetAnschlussPosition()?.Z;
            // Heights are the raw Z coordinates of both ends. For example, inlet Z 1.2 and outlet
            // Z 0.9 give MinHeight 0.9 and MaxHeight 1.2.
            MinHeight = Math.Min(actPosA1Z.Value, actPosA2Z.Value);
            MaxHeight = Math.Max(actPosA1Z.Value, actPosA2Z.Value);
        }

        public override string ToString()
        {
            return $"{Einbauteil} Orientierung: {Typ}. Versatz horizontal: {HorizontalerVersatz}. Vertikal: {VertikalerVersatz}. Länge: {Länge}";
        }
    }

    public static class EinbauteilOrientierungExtensions
    {
        /// <summary>
        /// 0.3 m, the longest piece that can still count as a Fase.
        /// </summary>
        public static readonly double MaxFase = 300.0/1000.0;
        public static readonly Länge MaxFasenVersatz = Länge.FromMeter(MaxFase);

        /// <summary>
        /// True only for a vertical piece of at most 0.3 m that follows a horizontal chain and is
        /// the last relevant component, or the second last when the last one is a
        /// VerzweigungsSegment. For example, a length of 0.25 m qualifies and 0.35 m does not.
        /// </summary>
        public static bool IstFaseAmEndeVonTeilstreckeNachHorizontalemAbschnitt(this EinbauteilOrientierung einbauteil, StreckenOrientierungsTyp aktuellerKettenTyp, IEnumerable<Einbauteil> relevanteEinbauteile)
        {
            if (aktuellerKettenTyp != StreckenOrientierungsTyp.Horizontal)
                return false;
            if (!einbauteil.Typ.IstVertikalerTyp())
                return false;
            // verschiebt die Abzweige > 300(MaxFasenVersatz) -> werden als Verzweigtung in neue Teilstrecke verschoben
            if (einbauteil.Länge > MaxFasenVersatz)
                return false;
            // Reversing puts the end of the section first, so index 0 is the last relevant
            // component.
            var reverseRelevanteEinbauteile = relevanteEinbauteile.Reverse().ToArray();
            return reverseRelevanteEinbauteile[0] is VerzweigungsSegment
                ? reverseRelevanteEinbauteile.Length >= 2 && reverseRelevanteEinbauteile[1] == einbauteil.Einbauteil
                : reverseRelevanteEinbauteile[0] == einbauteil.Einbauteil;
        }
    }
}
