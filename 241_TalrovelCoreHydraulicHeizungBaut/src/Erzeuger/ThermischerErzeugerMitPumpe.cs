/*
 * Adds a pump to the supply side of a thermal generator by building a nested supply part, a start
 * segment followed by a heating pump, and handing it to ThermischerErzeuger.Init as the supply
 * part. The base then takes that nested part's second connection as the outer supply connection.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    public abstract class ThermischerErzeugerMitPumpe : ThermischerErzeuger
    {
        private ThermischerErzeugerMitPumpeVorlauf _wärmeErzeugerMitPumpeVorlauf;

        [Serializable]
        public class ThermischerErzeugerMitPumpeVorlauf : ReihenBauteil
        {
            public ThermischerErzeugerMitPumpeVorlauf(ThermischerErzeugerMitPumpe thermischerErzeuger)
            {
                // The segment runs from WeDvIn (DA) to WeDvOut (DI) and the pump from PumpeIn (DA)
                // to Vorlauf (DI), all with the generator's supply medium, which is read while the
                // generator is still being constructed.
                ThermischerErzeugerStartSegment = new ThermischerErzeugerStartSegment(thermischerErzeuger, new AnschlussCollection
                                {ThermischerAnschluss.CreateAnschluss(thermischerErzeuger.VorlaufMedium, PipeNetwork.Model.Bauteile.Anschlusstyp.DA,"WeDvIn"),
                 ThermischerAnschluss.CreateAnschluss(thermischerErzeuger.VorlaufMedium, PipeNetwork.Model.Bauteile.Anschlusstyp.DI, "WeDvOut")});
                Pumpe = new HeizungsPumpe(new AnschlussCollection
                                {ThermischerAnschluss.CreateAnschluss(thermischerErzeuger.VorlaufMedium, PipeNetwork.Model.Bauteile.Anschlusstyp.DA,"PumpeIn"),
                 ThermischerAnschluss.CreateAnschluss(thermischerErzeuger.VorlaufMedium, PipeNetwork.Model.Bauteile.Anschlusstyp.DI, "Vorlauf")});
                Einbauteile = new BauteilMitZweiAnschlüssen[] { ThermischerErzeugerStartSegment, Pumpe };
            }

            public Pumpe Pumpe { get; private set; }
            public ThermischerErzeugerStartSegment ThermischerErzeugerStartSegment { get; private set; }
        }

        protected ThermischerErzeugerMitPumpe()
            : base(null)
        {
        }

        /// <summary>
        /// Runs from the base constructor and ignores its argument, which the constructor here
        /// passes as null. The field is assigned before base.Init so that Pumpe and Repräsentant
        /// have a target.
        /// </summary>
        protected override void Init(BauteilMitZweiAnschlüssen vorlauf)
        {
            _wärmeErzeugerMitPumpeVorlauf = new ThermischerErzeugerMitPumpeVorlauf(this);
            base.Init(_wärmeErzeugerMitPumpeVorlauf);
        }

        public Pumpe Pumpe
        {
            get 
            {
                return _wärmeErzeugerMitPumpeVorlauf.Pumpe; 
            }
        }

        public override Einbauteil Repräsentant
        {
            get
            {
                // The start segment, not the pump, stands for the whole generator.
                return _wärmeErzeugerMitPumpeVorlauf.ThermischerErzeugerStartSegment.Repräsentant;
            }
        }

        public override string[] TypNamen
        {
            get { return new[] {Properties.Resources.BauteilTyp_Thermischer_Erzeuger_mit_Pumpe}; }
        }
    }
}
