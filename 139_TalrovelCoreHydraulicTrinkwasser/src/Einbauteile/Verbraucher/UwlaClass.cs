/*
 * Sorts tap fittings into five flow classes, each a half-open range in litres per minute with a
 * display colour. A consumer is classed only when its variant allows it. Its Misch or Einzel
 * product then yields an effective flow, the lower of ObererDurchfluss and
 * DurchflussMengenBegrenzung. The first table entry whose range holds that flow is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public class UwlaClass
    {
        public UwlaClassEnum Id { get; }
        public Volumenstrom? MinVolumenstrom { get; }
        public Volumenstrom? MaxVolumenstrom { get; }
        public Color Color { get; }

        public string DisplayName
        {
            get
            {
                var name = Id.GetDescription();
                // A class with an open upper bound shows its lower bound instead, so Class5 reads
                // as its description followed by ": > " and 13 l/min.
                return MaxVolumenstrom != null
                    ? name + ": <= " + VolumenstromLminGlobalizer.Global.GetDisplayString(MaxVolumenstrom.Value)
                    : name + ": > " + VolumenstromLminGlobalizer.Global.GetDisplayString(MinVolumenstrom.Value);
            }
        }

        public UwlaClass(UwlaClassEnum id, Volumenstrom? minVolumenstrom, Volumenstrom? maxVolumenstrom, Color color)
        {
            Id = id;
            MinVolumenstrom = minVolumenstrom;
            MaxVolumenstrom = maxVolumenstrom;
            Color = color;
        }
    }

    public static class UwlaClassUtils
    {
        /// <summary>
        /// The ranges adjoin without gaps (up to 6, over 6 to 8, over 8 to 10, over 10 to 13 and
        /// over 13 l/min), so any flow matches exactly one entry.
        /// </summary>
        private static readonly List<UwlaClass> UwlaClasses = new List<UwlaClass>
        {
            new UwlaClass(UwlaClassEnum.Class1, null, Volumenstrom.FromLtrProMin(6), Color.FromRgb(46,148,62)),
            new UwlaClass(UwlaClassEnum.Class2, Volumenstrom.FromLtrProMin(6), Volumenstrom.FromLtrProMin(8), Color.FromRgb(173,200,57)),
            new UwlaClass(UwlaClassEnum.Class3, Volumenstrom.FromLtrProMin(8), Volumenstrom.FromLtrProMin(10), Color.FromRgb(248,224,28)),
            new UwlaClass(UwlaClassEnum.Class4, Volumenstrom.FromLtrProMin(10), Volumenstrom.FromLtrProMin(13), Color.FromRgb(237,177,45)),
            new UwlaClass(UwlaClassEnum.Class5, Volumenstrom.FromLtrProMin(13), null, Color.FromRgb(229,50,45))
        };

        public static UwlaClass GetUwlaClass(this UwlaClassEnum enumValue)
        {
            // Single throws InvalidOperationException for an enum value that has no entry in the
            // table.
            return UwlaClasses.Single(c => c.Id == enumValue);
        }

        public static UwlaClass TryGetUwlaClass(this IVerbraucher verbraucher)
        {
            if (!verbraucher.Merkmale.HatUwlaKlasse)
                return null;

            // IMischVerbraucher is checked first, so an object that implements both interfaces is
            // classed by its Misch product.
            if (verbraucher is IMischVerbraucher mischVerbraucher)
                return TryGetUwlaClass(mischVerbraucher.Produkt);

            if (verbraucher is IEinzelVerbraucher einzelVerbraucher)
                return TryGetUwlaClass(einzelVerbraucher.Produkt);

            return null;
        }

        private static UwlaClass TryGetUwlaClass(Material.TechnicalData.TrinkwasserArmaturen.IEntnahmeArmatur entnahmeArmatur)
        {
            if (entnahmeArmatur == null)
                return null;

            var durchfluss = entnahmeArmatur.ObererDurchfluss;
            // The limiter is used only when it is lower than the upper flow or when there is no
            // upper flow. For example, an upper flow of 12 l/min with a limit of 9 l/min gives 9
            // l/min, which falls in Class3.
            if (entnahmeArmatur.DurchflussMengenBegrenzung != null && (durchfluss == null || entnahmeArmatur.DurchflussMengenBegrenzung < durchfluss))
            {
                durchfluss = entnahmeArmatur.DurchflussMengenBegrenzung;
            }

            if (durchfluss == null)
                return null;

            return UwlaClasses.FirstOrDefault(c => IsInsideClassRange((Volumenstrom)durchfluss, c));
        }

        private static bool IsInsideClassRange(Volumenstrom obererDurchfluss, UwlaClass uwlaClass)
        {
            // Lower bounds are exclusive and upper bounds inclusive, so exactly 8 l/min is Class2,
            // not Class3.
            return (uwlaClass.MinVolumenstrom == null || obererDurchfluss > uwlaClass.MinVolumenstrom.Value) &&
                (uwlaClass.MaxVolumenstrom == null || obererDurchfluss <= uwlaClass.MaxVolumenstrom.Value);
        }
    }
}
