/*
 * Settings group labelled "Stockwerk": for Pwc and Pwh each, an AnbindeTyp defaulting to
 * Einzelzuleitung plus AnbindeHöhe and RückführungsHöhe values defaulting to 0.0; IsGebogenesRohr
 * defaults to false.
 */
using System.ComponentModel;
using System.Windows;

namespace Talrovel.Core.Rbz.Configuration
{
    public class StockwerksLeitungsführung : RbzConfigGroup
    {
        public AnbindeTyp AnbindeTypPwc { get; set; } = AnbindeTyp.Einzelzuleitung;

        public AnbindeTyp AnbindeTypPwh { get; set; } = AnbindeTyp.Einzelzuleitung;

        public double AnbindeHöhePwc { get; set; } = 0.0;

        public double AnbindeHöhePwh { get; set; } = 0.0;

        public double RückführungsHöhePwc { get; set; } = 0.0;

        public double RückführungsHöhePwh { get; set; } = 0.0;

        public bool IsGebogenesRohr { get; set; } = false;

        public override string DisplayName => "Stockwerk";
    }
}
