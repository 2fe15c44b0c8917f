using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Connecting sewer with one inlet connection; as IAbwasserRoot it can start a wastewater
    /// network.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserAnbindungsleitung)]
    public class AnbindungsKanal : BauteilMitEinemAnschluss, IAbwasserRoot
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Kanal };

        public AnbindungsKanal()
        {
            Merkmale = new AnbindungsKanalMerkmale();
            Anschlüsse = new AnschlussCollection(new Anschluss[]{new AbwasserAnschluss(Anschlusstyp.Einlauf)});
        }

        public AnbindungsKanalMerkmale Merkmale
        {
            get => (AnbindungsKanalMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// A value set on the part wins; otherwise the default from the options is used.
        /// </summary>
        public Länge GetHöheRückstauEbene(Länge defaultHöheAusOptionen)
        {
            return Merkmale.HöheRückstauEbene ?? defaultHöheAusOptionen;
        }

        /// <summary>
        /// Gibt die Absolute Höhe der Rückstauebene in m aus.
        /// Die Rückstauebene ist hier in Relation zum AnfangsÜberGabePunkt
        /// </summary>
        public double GetAbsoluteHöheRückstauEbene(Länge defaultHöheAusOptionen)
        {
            // Throws if the connection has no position, since .Value is read without a check.
            // Example: connection Z 2.0 m and backflow height 0.5 m gives 2.5 m.
            return Anschluss1.TryGetAnschlussPosition().Value.Z + GetHöheRückstauEbene(defaultHöheAusOptionen).InMeter;
        }



        public ÜberflutungsnachweisErgebnis ÜberflutungsnachweisErgebnis { get; set; }

        /// <summary>
        /// Höhe der Unterkante des Rohres 
        /// Die RSE ist hier in Relation zum AnfangsÜberGabePunkt
        /// </summary>
        public Länge? RohrSohle => Merkmale.RohrSohle;

        /// <summary>
        /// Absolute Höhe der Rohrsohle in m.
        /// Diese ist hier in Relation zum AnfangsÜbergabePunkt
        /// </summary>
        public Länge? TryGetAbsoluteHöheRse(Länge defaultRseAusOptionen)
        {
            // Without a pipe invert there is no absolute height, so null is returned.
            if (RohrSohle == null)
                return null;

            // The invert is taken relative to the backflow level; the default passed in is used as
            // that level when none is set.
            return RohrSohle.Value + GetHöheRückstauEbene(defaultRseAusOptionen);
        }

    }
}
