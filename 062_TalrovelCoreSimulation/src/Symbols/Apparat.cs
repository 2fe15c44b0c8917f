/*
 * Models a network element whose pressure loss in hPa is either the fixed value Pg or Pg scaled by
 * the square of the ratio between the section's current flow and the design flow Vg. Save writes
 * these three values back onto the model.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Tools;
using F = System.Math;

namespace Talrovel.Core.Simulation.Symbols
{
    public class Apparat : Symbol, IApparat
    {
        public Apparat(Network.Section section, apparat model) : base(section, model)
        {
            Vg = model.vg;
            Pg = model.pg;
            FixDpg = model.fixdpg;
        }
        public DruckVerlust Druckverlust
        {
            get
            {
                if (FixDpg) return DruckVerlust.FromHPa(Pg);
                // Flow in L/h is divided by 1000 before the ratio: Pg 50, Vg 2, flow 1000 L/h
                // gives 50 * 1² / 2² = 12.5 hPa; Vg 0 gives zero loss.
                return DruckVerlust.FromHPa(Vg == 0 ? 0 : (Pg * F.Pow(Section.Vs.InLtrProH / 1000, 2) / F.Pow(Vg, 2)));
            }
        }
        public bool FixDpg { get; set; }
        public double Pg { get; set; }
        public double Vg { get; set; }
        public apparat Save()
        {
            var model = Save<apparat>();
            model.pg = Pg;
            model.vg = Vg;
            model.fixdpg = FixDpg;
            return model;
        }
        public override string ToString()
        {
            return ResourceStringConverter.Convert("");
        }
    }
}
