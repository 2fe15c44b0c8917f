/*
 * Holds a building, floor and room hierarchy whose numbers are kept both as parsed integers and as
 * the original strings. Lookups compare the strings or names and return the first match, and the
 * Add methods never check for duplicates. Validate demands an integer number on every building and
 * floor, unique floor numbers within each building, and room numbers that parse as integers;
 * ToString instead substitutes GebäudeInfo.DefaultNumber wherever a number is missing, so a
 * hierarchy that fails validation can still be printed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes.Geometrie;

namespace CallHydraConnect.UpwConverter.Services;

public class RoomBookInfo
{
    private readonly List<GebäudeInfo> _gebäudeList;

    public RoomBookInfo()
    {
        _gebäudeList = new List<GebäudeInfo>();
    }

    /// <summary>
    /// Read-only view over the internal list; buildings are added only through AddGebäude.
    /// </summary>
    public IReadOnlyList<GebäudeInfo> GebäudeList => _gebäudeList;

    /// <summary>
    /// A building whose string number is already present is still appended, but TryGetGebäude will
    /// only ever return the earlier one.
    /// </summary>
    public GebäudeInfo AddGebäude(int? gebäudeNummer, string gebäudeNummerString, string gebäudeName)
    {
        GebäudeInfo gebäudeInfo = new GebäudeInfo(gebäudeNummer, gebäudeNummerString, gebäudeName);
        _gebäudeList.Add(gebäudeInfo);

        return gebäudeInfo;
    }

    /// <summary>
    /// Compares the string form exactly, so "01" and "1" are different buildings here even if both
    /// parse to 1.
    /// </summary>
    public GebäudeInfo? TryGetGebäude(string gebäudeNummer)
    {
        return _gebäudeList.FirstOrDefault(g => g.GebäudeNummerString == gebäudeNummer);
    }

    /// <summary>
    /// Returns false at the first failure found. Building numbers are not checked for uniqueness,
    /// only for presence.
    /// </summary>
    public bool Validate()
    {
        foreach (GebäudeInfo gebäudeInfo in _gebäudeList)
        {
            if (!gebäudeInfo.IsValidGebäudeNummer())
            {
                return false;
            }

            // A fresh set per building, so the same floor number may appear in different
            // buildings.
            HashSet<int> validGeschossNummern = new HashSet<int>();

            foreach (GeschossInfo geschossInfo in gebäudeInfo.GeschossList)
            {
                if (!geschossInfo.IsValidGeschossNummer())
                {
                    return false;
                }

                int? validGeschossNummer = geschossInfo.GeschossNummerInt;

                if (!validGeschossNummer.HasValue)
                {
                    continue;
                }

                // Two floors numbered 1 in one building make the whole book invalid.
                if (validGeschossNummern.Contains(validGeschossNummer.Value))
                {
                    return false;
                }

                validGeschossNummern.Add(validGeschossNummer.Value);

                // Rooms are checked only for parseable numbers; duplicate room numbers pass.
                foreach (RoomInfo roomInfo in geschossInfo.RoomList)
                {
                    if (!roomInfo.IsValidRaumNummer())
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Emits one line per building, each followed by its floors, each floor followed by its rooms,
    /// in insertion order.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();

        foreach (GebäudeInfo gebäudeInfo in _gebäudeList)
        {
            stringBuilder.AppendLine(gebäudeInfo.ToString());

            foreach (GeschossInfo geschossInfo in gebäudeInfo.GeschossList)
            {
                stringBuilder.AppendLine(geschossInfo.ToString());

                foreach (RoomInfo roomInfo in geschossInfo.RoomList)
                {
                    stringBuilder.AppendLine(roomInfo.ToString());
                }
            }
        }

        return stringBuilder.ToString();
    }
}

public class GebäudeInfo
{
    /// <summary>
    /// Fallback number shown for buildings, floors and rooms that have no valid number.
    /// </summary>
    public const int DefaultNumber = 999;

    private readonly List<GeschossInfo> _geschossList;

    public GebäudeInfo(int? gebäudeNummerInt, string gebäudeNummerString, string gebäudeName)
    {
        GebäudeNummerInt    = gebäudeNummerInt;
        GebäudeNummerString = gebäudeNummerString;
        GebäudeName         = gebäudeName;

        _geschossList = new List<GeschossInfo>();
    }

    public int? GebäudeNummerInt { get; }

    public string GebäudeNummerString { get; }

    public string GebäudeName { get; }

    public IReadOnlyList<GeschossInfo> GeschossList => _geschossList;

    public bool IsValidGebäudeNummer() => GebäudeNummerInt.HasValue;

    /// <summary>
    /// e.g. a null number gives 999 and 4 gives 4.
    /// </summary>
    public int GetValidOrDefaultGebäudeNummer() => GebäudeNummerInt.GetValueOrDefault(DefaultNumber);

    public GeschossInfo AddGeschoss(int? geschossNummer, string geschossNummerString, string geschossName)
    {
        GeschossInfo geschossInfo = new GeschossInfo(geschossNummer, geschossNummerString, geschossName);
        _geschossList.Add(geschossInfo);

        return geschossInfo;
    }

    public GeschossInfo? TryGetGeschoss(string geschossNummerString)
    {
        return _geschossList.FirstOrDefault(g => g.GeschossNummerString == geschossNummerString);
    }

    /// <summary>
    /// Matches the display name instead of the number string; the first floor with that name wins.
    /// </summary>
    public GeschossInfo? TryGetGeschossByName(string geschossName)
    {
        return _geschossList.FirstOrDefault(g => g.GeschossName == geschossName);
    }

    /// <summary>
    /// Passes the name and the number, or its fallback, into the resource format string.
    /// </summary>
    public override string ToString() => string.Format(CalHydraConnect.Ui.Properties.Resources.BuildingInfoString, GebäudeName,
                                                       GetValidOrDefaultGebäudeNummer());
}

public class GeschossInfo
{
    private readonly List<RoomInfo> _roomList;

    public GeschossInfo(int? geschossNummerInt, string geschossNummerString, string geschossName)
    {
        GeschossNummerInt    = geschossNummerInt;
        GeschossNummerString = geschossNummerString;
        GeschossName         = geschossName;

        _roomList = new List<RoomInfo>();
    }

    public int? GeschossNummerInt { get; }

    public string GeschossNummerString { get; }

    public string GeschossName { get; }

    public IReadOnlyList<RoomInfo> RoomList => _roomList;

    public int GetValidOrDefaultGeschossNummer() => GeschossNummerInt.GetValueOrDefault(GebäudeInfo.DefaultNumber);

    public bool IsValidGeschossNummer() => GeschossNummerInt.HasValue;

    /// <summary>
    /// Unlike the other Add methods this takes a ready-built RoomInfo and returns nothing.
    /// </summary>
    public void AddRoom(RoomInfo roomInfo)
    {
        _roomList.Add(roomInfo);
    }

    public override string ToString() => string.Format(CalHydraConnect.Ui.Properties.Resources.FloorInfoString, GeschossName,
                                                       GetValidOrDefaultGeschossNummer());
}

public class RoomInfo
{
    public RoomInfo(string raumNummer, string raumName, List<UpwPosition> roomPolygon, double zMin, double zMax,  Fläche area)
    {
        RaumNummer  = raumNummer;
        RaumName    = raumName;
        RoomPolygon = roomPolygon;
        Zmin        = zMin;
        Zmax        = zMax;
        Area        = area;
    }

    public string RaumNummer { get; }

    public string RaumName { get; }

    public IReadOnlyList<UpwPosition> RoomPolygon { get; }

    public double Zmin { get; }

    public double Zmax { get; }
    public Fläche Area { get; }

    /// <summary>
    /// e.g. "12" gives 12, while "", "  " or "A3" give 999; int.Parse runs only after TryParse has
    /// succeeded on the same string.
    /// </summary>
    public int GetValidOrDefaultRaumNummer()
    {
        if (IsValidRaumNummer())
        {
            return int.Parse(RaumNummer);
        }

        return GebäudeInfo.DefaultNumber;
    }

    /// <summary>
    /// The whitespace check comes first, so a null number never reaches TryParse.
    /// </summary>
    public bool IsValidRaumNummer() => !string.IsNullOrWhiteSpace(RaumNummer) && int.TryParse(RaumNummer, out _);

    public override string ToString() => string.Format(CalHydraConnect.Ui.Properties.Resources.RoomInfoString, RaumName,
                                                       GetValidOrDefaultRaumNummer());
}
