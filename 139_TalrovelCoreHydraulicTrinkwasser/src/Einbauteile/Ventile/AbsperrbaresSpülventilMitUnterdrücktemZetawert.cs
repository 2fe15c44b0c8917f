/*
 * A SpülventilMitUnterdrücktemZetawert that also counts as a manual shut-off part. It never
 * reports itself as a full-flow valve and passes its Merkmale factory unchanged to the base
 * constructor.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    public class AbsperrbaresSpülventilMitUnterdrücktemZetawert : SpülventilMitUnterdrücktemZetawert, IManuellesAbsperrBauteil
    {
        public bool IstVollstromAbsperrventil => false;

        public AbsperrbaresSpülventilMitUnterdrücktemZetawert(Func<SpülventilMerkmale> merkmaleFunc)
            : base(merkmaleFunc)
        {
        }
    }
}
