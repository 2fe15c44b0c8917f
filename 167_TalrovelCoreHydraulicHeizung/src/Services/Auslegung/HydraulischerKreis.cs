/*
 * Models one hydraulic heating circuit built from supply and return sections, and adds a sequence
 * number and the circuit's pressure balance. The interface members expose the base collections and
 * end sections typed as heating sections. The pressure properties sum per-section values from each
 * section's design-case heating data. The residual pressure subtracts three of those sums from the
 * summed pump pressure. All values are computed on each read, so they follow the sections' current
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData;
using Talrovel.Common.Utilities;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    [Serializable]
    public class HydraulischerKreis : ZirkulationsKreis, IHydraulischerKreis
    {

        #region IHydraulischerKreis
        
        /// <summary>
        /// Cast is lazy: a section that is not a heating section throws InvalidCastException only
        /// when the sequence is enumerated, not when this getter runs. The other collection getters
        /// behave the same way.
        /// </summary>
        IEnumerable<HeizungsTeilstrecke> IHydraulischerKreis.Teilstrecken
        {
            get { return Teilstrecken.Cast<HeizungsTeilstrecke>(); }
        }

        IEnumerable<HeizungsTeilstrecke> IHydraulischerKreis.Vorlauf
        {
            get { return Vorlauf.Cast<HeizungsTeilstrecke>(); }
        }

        IEnumerable<HeizungsTeilstrecke> IHydraulischerKreis.Rücklauf
        {
            get { return Rücklauf.Cast<HeizungsTeilstrecke>(); }
        }

        HeizungsTeilstrecke IHydraulischerKreis.ErsteVorlaufTeilstrecke
        {
            // Direct casts throw at once if the base end section is not a heating section.
            get { return (HeizungsTeilstrecke) ErsteVorlaufTeilstrecke; }
        }

        HeizungsTeilstrecke IHydraulischerKreis.LetzteVorlaufTeilstrecke
        {
            get { return (HeizungsTeilstrecke) LetzteVorlaufTeilstrecke; }
        }

        HeizungsTeilstrecke IHydraulischerKreis.ErsteRücklaufTeilstrecke
        {
            get { return (HeizungsTeilstrecke) ErsteRücklaufTeilstrecke; }
        }

        HeizungsTeilstrecke IHydraulischerKreis.LetzteRücklaufTeilstrecke
        {
            get { return (HeizungsTeilstrecke) LetzteRücklaufTeilstrecke; }
        }

        public Int32 LaufendeNummer { get; set; }
        #endregion

        #region Constructors

        public HydraulischerKreis(IEnumerable<FluidTeilstrecke> vorlauf, IEnumerable<FluidTeilstrecke> rücklauf, String id, Int32 laufendeNummer)
            : base(vorlauf, rücklauf, id)
        {
            LaufendeNummer = laufendeNummer;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Restdruck ist der Pumpendruck abzüglich der Summe der Einzelwiderstände ohne Zeta, des Druckverlusts aus Rohrreibung und der Summe der Einzelwiderstände mit Zeta-Werten.
        /// </summary>
        [Browsable(false)]
        public DruckVerlust Restdruck
        {
            // Example: pump pressure 30, losses without zeta 5, pipe friction 12 and losses with
            // zeta 8 give a residual of 5. A negative result means the pumps cannot cover these
            // losses. DruckVerlustOhneRegelOrgane is not subtracted here.
            get { 
                return PumpenDruck - DruckVerlustEinzelwiderständeOhneZetaWerte - DruckVerlustAusRohrreibung - DruckVerlustAusEinzelwiderständenMitZetaWert; 
            }
        }

        [Browsable(false)]
        public DruckVerlust PumpenDruck
        {
            get 
            {
                return Einbauteile.OfType<Pumpe>().Select(p => 
                {
                    // A pump without a set pressure difference counts as zero instead of breaking
                    // the sum.
                    var druckdifferenz = p.PumpenDruckdifferenz;  
                        
                    return druckdifferenz == null ? DruckVerlust.Zero : druckdifferenz.Value;   
                }).Sum();
            }
        }

        [Browsable(false)]
        public DruckVerlust DruckVerlustEinzelwiderständeOhneZetaWerte
        {
            get
            {
                // Each section's design case is read, so these totals use the same case as the
                // supply-path pressure loss.
                return Teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustEinzelwiderständeOhneZetaWerte);
            }
        }

        [Browsable(false)]
        public DruckVerlust DruckVerlustAusRohrreibung
        {
            get { return Teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusRohrreibung); }
        }

        [Browsable(false)]
        public DruckVerlust DruckVerlustAusEinzelwiderständenMitZetaWert
        {
            get { return Teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusEinzelwiderständenMitZetaWert); }
        }

        [Browsable(false)]
        public DruckVerlust DruckVerlustOhneRegelOrgane
        {
            // Summed like the other losses but not part of Restdruck.
            get { return Teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustOhneRegelOrgane); }
        }
        #endregion
    }
}
