/*
 * Collects valve components found in a pipe network, each paired with the Teilstrecke it was found
 * on, in four lists: Regulier valves and Ts-separating shut-off valves, each split into Vorlauf
 * and Rücklauf. Callers fill the lists through the Add methods. The computed properties then give
 * combined views, bare component lists, counts or the first entry, each rebuilt from the four
 * lists on every read.
 */
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System.Linq;
using T = Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.HydraulikAbschnittErmittlung
{
    /// <summary>
    /// The four lists are created in the constructor and are get-only, so they are never null and
    /// never replaced. Callers can still change their contents directly.
    /// </summary>
    class RegulierVentilInfos
    {
        public RegulierVentilInfos()
        {
            RegulierVentileImVorlaufInfos = new List<BauteilMitTeilstreckenInfo>();
            RegulierVentileImRücklaufInfos = new List<BauteilMitTeilstreckenInfo>();

            TsTrennendeAbsperrVentileImVorlaufInfos = new List<BauteilMitTeilstreckenInfo>();
            TsTrennendeAbsperrVentileImRücklaufInfos = new List<BauteilMitTeilstreckenInfo>();
        }

        public List<BauteilMitTeilstreckenInfo> RegulierVentileImVorlaufInfos { get; }
        public List<BauteilMitTeilstreckenInfo> RegulierVentileImRücklaufInfos { get; }

        /// <summary>
        /// Builds a new list on each read with the Vorlauf entries first, so changes to the result
        /// do not reach the stored lists.
        /// </summary>
        public List<BauteilMitTeilstreckenInfo> RegulierVentileInfos
        {
            get
            {
                return RegulierVentileImVorlaufInfos.Concat(RegulierVentileImRücklaufInfos).ToList();
            }
        }

        public List<IRohrnetzBauteil> RegulierVentileImVorlauf
        {
            get
            {
                return RegulierVentileImVorlaufInfos.Select(r => r.Bauteil).ToList();
            }
        }

        public List<IRohrnetzBauteil> RegulierVentileImRücklauf
        {
            get
            {
                return RegulierVentileImRücklaufInfos.Select(r => r.Bauteil).ToList();
            }
        }

        /// <summary>
        /// Returns the Rücklauf entry added first, or null when none has been added.
        /// </summary>
        public BauteilMitTeilstreckenInfo RegulierVentilRücklaufInfo
        {
            get { return RegulierVentileImRücklaufInfos.FirstOrDefault(); }
        }

        /// <summary>
        /// Returns the Vorlauf entry added first, or null when the list is empty.
        /// </summary>
        public BauteilMitTeilstreckenInfo TsTrennendesAbsperrVentilVorlaufInfo
        {
            get { return TsTrennendeAbsperrVentileImVorlaufInfos.FirstOrDefault(); }
        }

        public List<BauteilMitTeilstreckenInfo> TsTrennendeAbsperrVentileImVorlaufInfos { get; }
        public List<BauteilMitTeilstreckenInfo> TsTrennendeAbsperrVentileImRücklaufInfos { get; }

        /// <summary>
        /// Adds the two counts without removing duplicates, so a component added twice counts
        /// twice.
        /// </summary>
        public int RegulierventilCount
        {
            get { return RegulierVentileImVorlaufInfos.Count + RegulierVentileImRücklaufInfos.Count; }
        }

        /// <summary>
        /// Keeps the same order as RegulierVentileInfos, Vorlauf components before Rücklauf ones.
        /// </summary>
        public List<IRohrnetzBauteil> Regulierventile
        {
            get
            {
                return RegulierVentileImVorlauf.Concat(RegulierVentileImRücklauf).ToList();
            }
        }

        /// <summary>
        /// The Add methods append without checking for duplicates or null.
        /// </summary>
        public void AddRegulierVentileImVorlauf(IRohrnetzBauteil bauteil, T ts)
        {
            RegulierVentileImVorlaufInfos.Add(new BauteilMitTeilstreckenInfo(bauteil, ts));
        }

        public void AddRegulierVentileImRücklauf(IRohrnetzBauteil bauteil, T ts)
        {
            RegulierVentileImRücklaufInfos.Add(new BauteilMitTeilstreckenInfo(bauteil, ts));
        }

        public void AddTsTrennendeAbsperrVentileImVorlauf(IRohrnetzBauteil bauteil, T ts)
        {
            TsTrennendeAbsperrVentileImVorlaufInfos.Add(new BauteilMitTeilstreckenInfo(bauteil, ts));
        }

        public void AddTsTrennendeAbsperrVentileImRücklauf(IRohrnetzBauteil bauteil, T ts)
        {
            TsTrennendeAbsperrVentileImRücklaufInfos.Add(new BauteilMitTeilstreckenInfo(bauteil, ts));
        }
    }

    /// <summary>
    /// Holds a component and its Teilstrecke as references fixed at construction.
    /// </summary>
    class BauteilMitTeilstreckenInfo
    {
        public BauteilMitTeilstreckenInfo(IRohrnetzBauteil bauteil, T ts)
        {
            Bauteil = bauteil;
            Teilstrecke = ts;
        }

        public IRohrnetzBauteil Bauteil { get; }
        public T Teilstrecke { get; }
    }
}
