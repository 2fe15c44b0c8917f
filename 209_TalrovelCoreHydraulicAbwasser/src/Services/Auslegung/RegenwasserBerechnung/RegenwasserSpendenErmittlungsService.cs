/*
 * Picks the rain intensity value for a drainage design, either a fixed value from the options or
 * one taken from the nearest location record in the geo repository. Both public methods follow the
 * same path: a fixed-value option skips the lookup, otherwise a non-null position is resolved
 * through a shared cache and the return period plus the safety-surcharge flag select one of four
 * record fields. Return periods other than 5 or 100 years leave the result null.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.GeoInfoRepository;
using Talrovel.GeoInfoRepository.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung
{
    public class RegenwasserSpendenErmittlungsService
    {
        private readonly GeoInfoRepository.GeoInfoRepository _geoInfoRepository;
        
        public RegenwasserSpendenErmittlungsService(GeoInfoRepository.GeoInfoRepository geoInfoRepository)
        {
            _geoInfoRepository = geoInfoRepository;
        }
        
        /// <summary>
        /// A null position returns null before the lock and never reaches the cache. The repository
        /// call runs inside the lock, so concurrent callers wait on each other. Null results are
        /// stored too, so a position without a record is not queried again.
        /// </summary>
        private Regenspende? TryGetNearestRegenspendeFromGeoPosition(GeoPosition? geoPosition)
        {
            if (geoPosition == null)
            {
                return null;
            }

            //Caching wegn Multithreading lock nötig!
            lock (RegenspendenCache)
            {
                if (RegenspendenCache.TryGetValue(geoPosition, out var nearestRegenspendeFromGeoPosition))
                {
                    return nearestRegenspendeFromGeoPosition;
                }

                nearestRegenspendeFromGeoPosition = _geoInfoRepository.TryGetNearestRegenspendeFromGeoPosition(geoPosition);
                RegenspendenCache[geoPosition] = nearestRegenspendeFromGeoPosition;
                return nearestRegenspendeFromGeoPosition;
            }
        }
        
        /// <summary>
        /// For normal drainage. A fixed value wins over any position. Otherwise Regenhäufigkeit
        /// picks the period and IstSicherheitsZuschlag picks the corrected field. Example: not
        /// fixed, 100 years, surcharge on gives Regenspende100JahreKorrigiert. A missing record
        /// also returns null.
        /// </summary>
        public double? TryGetRegenspende(GeoPosition? geoPosition, RegenwasserOptionen regenwasserOptionen)
        {
            double? regenspende = null;
            if (regenwasserOptionen.IstFestgelegteRegenspende)
            {
                regenspende = regenwasserOptionen.Regenspende;
            }
            else if (IsValidRegenspendenGeoPosition(geoPosition))
            {
                var regenspendenRecord = TryGetNearestRegenspendeFromGeoPosition(geoPosition);
                if (regenspendenRecord != null)
                {
                    if (regenwasserOptionen.Regenhäufigkeit == Regenhäufigkeit.Regenhäufigkeit5Jahre)
                    {
                        regenspende = regenwasserOptionen.IstSicherheitsZuschlag
                            ? regenspendenRecord.Regenspende5Korrigiert
                            : regenspendenRecord.Regenspende5Jahre;
                    }
                    else if(regenwasserOptionen.Regenhäufigkeit == Regenhäufigkeit.Regenhäufigkeit100Jahre)
                    {
                        regenspende = regenwasserOptionen.IstSicherheitsZuschlag
                            ? regenspendenRecord.Regenspende100JahreKorrigiert
                            : regenspendenRecord.Regenspende100Jahre;
                    }
                }
            }
            return regenspende;
        }

        /// <summary>
        /// The only check is for null; any non-null position is passed to the lookup.
        /// </summary>
        private bool IsValidRegenspendenGeoPosition(GeoPosition? geoPosition)
        {
            return geoPosition != null;
        }
        
        /// <summary>
        /// For emergency drainage. The branches run in the opposite order from TryGetRegenspende.
        /// This method reads RegenhäufigkeitNotentwässerung and the fixed
        /// RegenspendeNotentwässerung, but it uses the same IstSicherheitsZuschlag flag as normal
        /// drainage.
        /// </summary>
        public double? TryGetRegenspendeNotentwässerung(GeoPosition? geoPosition, RegenwasserOptionen regenwasserOptionen)
        {
            double? regenspende = null;
            if (!regenwasserOptionen.IstFestgelegteRegenspende)
            {
                if (IsValidRegenspendenGeoPosition(geoPosition))
                {
                    var regenspendenRecord = TryGetNearestRegenspendeFromGeoPosition(geoPosition);
                    if (regenspendenRecord != null)
                    {
                        if (regenwasserOptionen.RegenhäufigkeitNotentwässerung == Regenhäufigkeit.Regenhäufigkeit5Jahre)
                        {
                            regenspende = regenwasserOptionen.IstSicherheitsZuschlag
                                ? regenspendenRecord.Regenspende5Korrigiert
                                : regenspendenRecord.Regenspende5Jahre;
                        }
                        else if (regenwasserOptionen.RegenhäufigkeitNotentwässerung == Regenhäufigkeit.Regenhäufigkeit100Jahre)
                        {
                            regenspende = regenwasserOptionen.IstSicherheitsZuschlag
                                ? regenspendenRecord.Regenspende100JahreKorrigiert
                                : regenspendenRecord.Regenspende100Jahre;
                        }
                    }
                }
            }
            else
            {
                regenspende = regenwasserOptionen.RegenspendeNotentwässerung;
            }

            return regenspende;
        }

        /// <summary>
        /// The cache is static, so all instances share it whatever repository they were built with.
        /// A position keeps the first result stored for it until the process ends.
        /// </summary>
        private static readonly Dictionary<GeoPosition, Regenspende?> RegenspendenCache = new Dictionary<GeoPosition, Regenspende?>();
    }
}
