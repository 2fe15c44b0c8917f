/*
 * Models a radiator as a heating surface whose flow side is a consumer segment carrying a Kv or
 * zeta value. Both constructors end in the two-part one, which swaps the base's plain
 * HeizflächenMerkmale for HeizKörperMerkmale and then runs the virtual Init. Init builds a default
 * flow segment when none is given and hands on to the base. The Kv and zeta members of the
 * interface read straight from those characteristics, so they show whatever the Merkmale setters
 * left in place.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizungsanlagen, componentKind.Heizkörper)]
    public class HeizKörper : Heizfläche, IDruckverlustDurchKvOderZetaWert
    {
        #region Eigenschaften
        public override string[] TypNamen => new[] {Resources.BauteilTyp_Heizkörper };

        public new HeizKörperMerkmale Merkmale
        {
            get { return (HeizKörperMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// The cast holds only while the flow part is a
        /// ThermischerVerbraucherSegmentMitKvOderZetaWert, as the default Init creates; any other
        /// flow part given to the constructor makes this getter throw InvalidCastException.
        /// </summary>
        public new ThermischerVerbraucherSegmentMitKvOderZetaWert Vorlauf => (ThermischerVerbraucherSegmentMitKvOderZetaWert)base.Vorlauf;

        #endregion

        #region Konstruktoren
        [InjectionConstructor]
        public HeizKörper(): this(null, null)
        {
        }

        public HeizKörper(BauteilMitZweiAnschlüssen vorlauf, BauteilMitZweiAnschlüssen rücklauf)
            : base(vorlauf, rücklauf)
        {
            // Needed because the Heizfläche constructor installed a plain HeizflächenMerkmale,
            // which the cast in Merkmale would reject.
            Merkmale = new HeizKörperMerkmale();
            Init(vorlauf, rücklauf);
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Die einzelnen Bauteile werden initialisiert.
        /// </summary>
        protected override void Init(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null, string anschlussNamenPrefix = "")
        {
            // The default flow segment has an external connection named Vorlauf and an internal
            // one named HzkVorlaufInt, both in the heating-water flow medium.
            if (vorlauf == null)
            {
                vorlauf = new ThermischerVerbraucherSegmentMitKvOderZetaWert(
                    this,
                    new AnschlussCollection(
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.Extern, "Vorlauf"),
                        ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.Intern,"HzkVorlaufInt")
                        ));
            }

            base.Init(vorlauf, rücklauf, anschlussNamenPrefix);
        }

        #endregion

        #region IDruckverlustDurchKvOderZetaWert
        public KvWert? KvWert
        {
            get { return Merkmale.KvWert; }
        }

        public ZetaWert? ZetaWert
        {
            get { return Merkmale.ZetaWert; }
        }

        #endregion
    }
}
