/*
 * Builds the printable report tables for flushing systems as nested Table/Record/Field trees, one
 * per public entry point. Each table pairs a list of data records with a schema record that the
 * same builder makes from null arguments, so the schema has the same fields and nested tables but
 * empty values. The flushing-system table goes down to flowpaths and then valves. The
 * water-exchange overview puts per-object rows and per-valve groups under each system, and it
 * writes FlowpathMark values onto the system's sections while doing so. The static
 * _sumTotalVolumenFlushingObjects total is zeroed only by GetFlushingSystemTable and grows with
 * every grouped record, so its printed value depends on call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators
{
    /// <summary>
    /// Every member is static. The only state kept between calls is the running volume total.
    /// </summary>
    public class FlushingSystemReportGenerator
    {
        #region Public Methods

        /// <summary>
        /// Builds one record per flushing system and reports progress after each one. The caller
        /// can cancel after any system, which throws OperationCanceledByUserException and drops the
        /// records built so far. The record filter is attached to the table, not applied here.
        /// </summary>
        public static Table GetFlushingSystemTable(ProgressManager progressManager, IRaumRepository raumRepository, FlushingSystem[] flushingSystems, Func<Record, bool> recordFilter)
        {
            // This method's own record path never reaches the grouped records that add to this
            // total. Zeroing it here affects the SumTotalVolumen values of overview tables built
            // later through GetWasserwechselÜbersichtTable.
            _sumTotalVolumenFlushingObjects = Volumen.Zero;

            // The progress maximum is the number of systems. An empty array publishes one event
            // and returns a table that holds only the schema record.
            var progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht_Spülsysteme, flushingSystems.Length);
            progressManager.PublishProgress(progressEvent);

            var records = new List<Record>();

            foreach (var flushingSystem in flushingSystems)
            {
                records.Add(GetFlushingSystemRecord(raumRepository, flushingSystem));

                // The counter is raised before publishing, so events report 1 to n. Cancellation
                // is checked even after the last system.
                progressEvent.ProgressValue++;
                progressManager.PublishProgress(progressEvent);
                if (progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }
            }

            // The schema record is built from a null system, so its nested FlushingObjects table
            // has no rows.
            return new Table("SimulationCoreFilteredFlushingSystems", GetFlushingSystemRecord(raumRepository), records)
            {
                RecordFilter = recordFilter
            };
        }

        /// <summary>
        /// Makes one row per flushing object across all systems, using the FlushingValve overload
        /// of GetFlushingObjectsRecord. The row shows the object's valve, its flowpath volume and
        /// the derived flushing time.
        /// </summary>
        public static Table GetWasserwechselFließwegdetailsTable(IEnumerable<FlushingSystem> flushingSystems, IRaumRepository raumRepository)
        {
            var flushingObjectsRecords = new List<Record>();
            var defaultRecord = GetFlushingObjectsRecord(raumRepository);
            foreach (var flushingSystem in flushingSystems)
            {
                foreach (var flushingObject in flushingSystem.FlushingObjects)
                {
                    // Single() throws if a flushing object has no valve or more than one.
                    var record = GetFlushingObjectsRecord(raumRepository, flushingObject.FlushingValves.Single());
      
                    flushingObjectsRecords.Add(record);
                }
            }

            return new Table("FlushingsObjectsFließwegdetails", defaultRecord, flushingObjectsRecords);
        }

        /// <summary>
        /// Makes one overview record per system. Building each record changes the system's
        /// sections, because GetWasserwechselVentileRecord resets and rewrites their FlowpathMark
        /// values. This path has no progress reporting and does not reset the running total.
        /// </summary>
        public static Table GetWasserwechselÜbersichtTable(IRaumRepository raumRepository, FlushingSystem[] flushingSystems, Func<Record, bool> recordFilter)
        {
            var records = new List<Record>();
            foreach (var flushingSystem in flushingSystems)
            {
                var record = GetWasserwechselVentileRecord(raumRepository, flushingSystem);
                records.Add(record);
            }

            return new Table("WasserwechselÜbersicht", GetWasserwechselVentileRecord(raumRepository), records)
            {
                RecordFilter = recordFilter
            };
        }

        #endregion    
        
        #region Static Fields

        /// <summary>
        /// A running volume total shared by all calls. Each grouped record adds its group's litres
        /// and then prints the new value. For example, groups of 10 L and 5 L print 10 and then 15,
        /// and the count carries on across systems until GetFlushingSystemTable zeroes it.
        /// </summary>
        private static Volumen _sumTotalVolumenFlushingObjects;

        #endregion

        #region Methods

        /// <summary>
        /// Without a grouping this returns a schema-only table. With one, it adds at most one row
        /// per flushing object, and objects with no switch valve on any section are skipped.
        /// </summary>
        private static Table CreateAValveTable(IRaumRepository raumRepository, IGrouping<FlushingValve, FlushingObject> grouping = null)
        {
            var paranetInfos = new List<Record>();

            if (grouping != null)
            {
                foreach (var flushingObject in grouping)
                {
                    // Flowpaths are searched in order, then each flowpath's sections in order, and
                    // the first switch valve found is the only one reported for the object.
                    var flushingSwitchValve = flushingObject?.FlushingObjectFlowpathes
                        .SelectMany(v => v.Sections)
                        .SelectMany(s => s.FlushingSwitchValves)
                        .Distinct().FirstOrDefault();


                    if (flushingSwitchValve != null)
                    {
                        var record = GetAValveRecord(raumRepository, flushingObject, flushingSwitchValve);
                        paranetInfos.Add(record);
                    }

                }
            }

            return new Table(
                "AValve",
                GetAValveRecord(raumRepository), paranetInfos);
        }

        /// <summary>
        /// Every argument is optional, and with none given the result is the schema record. Volume
        /// and flow rate are returned as formatted strings in litres and litres per minute.
        /// </summary>
        private static Record GetAValveRecord(IRaumRepository raumRepository, FlushingObject flushingObject = null, FlushingSwitchValve valve = null)
        {
            var volumenstrom = flushingObject?.Vs;

            // The room lookup may come back null. Every later access uses ?., so an unknown room
            // leaves the location fields null.
            var raumInfo = raumRepository.TryGetRaumInfo(valve?.Oks);

            var geschossNummer = raumInfo?.Gebäude.FormattedId;
            var geschossName = raumInfo?.Geschoss.Name;
            var geschossId = raumInfo?.Geschoss.Id;
            var raumNummer = raumInfo?.Raum.FormattedId;
            var raumName = raumInfo?.Raum.Name;


            // geschossNummer holds the building's FormattedId and is used in both Gebäude fields,
            // while GeschossNummer takes the storey Id. When no room is found, the joined fields
            // show only " - ", and Produkt shows just a line break when there is no valve.
            var fields = new[]
            {
                new Field("Bezeichnung", typeof(string), valve?.UserText),
                new Field("FließwegNummer", typeof(string), flushingObject?.FlowpathId),
                new Field("TeilstreckenNummer", typeof(string), valve?.Section.Id),
                new Field("Produkt", typeof(string), valve?.ShortText1 + Environment.NewLine + valve?.ShortText2),
                new Field("Image", typeof(System.Drawing.Bitmap), valve?.Image),
                new Field("Volumen", typeof(string), GlobalizationHelper.GetVolumenInLtr(flushingObject?.Spülvolumen)),
                new Field("Spülvolumenstrom", typeof(string), GlobalizationHelper.GetVolumenstromInLMin(volumenstrom)),
                new Field("Spülzeit", typeof(double), flushingObject?.FullFlushingTime),
                new Field("Spülnummer", typeof(int), flushingObject?.Number),
                new Field("GebäudeNummerUndGeschossName", typeof(string), geschossNummer + " - " + geschossName),
                new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                new Field("GebäudeNummer", typeof(string), geschossNummer),
                new Field("GeschossNummer", typeof(string), geschossId),
                new Field("RaumNummer", typeof(string), raumNummer)
            };

            return new Record(fields);
        }

        /// <summary>
        /// Copies the owning system's properties into every flowpath row, then adds the flowpath id
        /// and the flushing object's values. A null flowpath with a null object gives the schema
        /// record.
        /// </summary>
        private static Record GetFlushingFlowpathRecord(IRaumRepository raumRepository, Flowpath flowpath = null, FlushingObject flushingObject = null)
        {
            var fields = new[]
            {
                new Field("Id", typeof(string), flowpath?.FlushingSystem.Id),
                new Field("Capacity", typeof(double), flowpath?.FlushingSystem.Capacity),
                new Field("CurrentTime", typeof(double), flowpath?.FlushingSystem.CurrentTime),
                new Field("CurrentVolume", typeof(double), flowpath?.FlushingSystem.CurrentVolume),
                new Field("FlushingState", typeof(string), flowpath?.FlushingSystem.FlushingState),
                new Field("FlushingStateAsString", typeof(string), flowpath?.FlushingSystem.FlushingStateAsString),
                new Field("FlushingTime", typeof(double), flowpath?.FlushingSystem.FlushingTime),
                new Field("Handle", typeof(string), flowpath?.FlushingSystem.Handle),
                new Field("HasFullFushFlowpath", typeof(bool), flowpath?.FlushingSystem.HasFullFushFlowpath),
                new Field("HasSingleFushFlowpath", typeof(bool), flowpath?.FlushingSystem.HasSingleFushFlowpath),
                new Field("IsSimulated", typeof(bool), flowpath?.FlushingSystem.IsSimulated),
                new Field("PminV", typeof(double), flowpath?.FlushingSystem.PminV),
                new Field("Volume", typeof(double), flowpath?.FlushingSystem.Volume),
                new Field("FlowpathId", typeof(string), flowpath?.Id),
                new Field("Vs", typeof(double), flushingObject?.Vs),
                new Field("Spülvolumen", typeof(double), flushingObject?.Spülvolumen),
                new Field("FullFlushingTime", typeof(double), flushingObject?.FullFlushingTime),
                new Field("Number", typeof(int), flushingObject?.Number),
            };

            // The nested valve table comes from the object's valves. It has no rows when the
            // object is null.
            return new Record(
                new[]
                {
                    GetFlushingValveTable(raumRepository, flushingObject?.FlushingValves)
                },
                fields);
        }

        /// <summary>
        /// Any call with only the repository comes here, because the FlushingObject overload has no
        /// default argument, and this is how the schema records are built. The A-valve table never
        /// has rows here and HasAValves is always false. Spülzeit is flushing volume in litres
        /// divided by Vr in litres per second, so 30 L at 0.5 L/s gives 60. Both values are null
        /// when no valve is given.
        /// </summary>
        private static Record GetFlushingObjectsRecord(IRaumRepository raumRepository, FlushingValve flushingValve = null)
        {
            var aValveTable = CreateAValveTable(raumRepository);

            double? spülvolumenstrom = null;

            if (flushingValve != null)
            {
                // Vr is read only when a valve exists, and it is stored in litres per minute.
                spülvolumenstrom = flushingValve.Vr.InLtrProMin;
            }

            var raumInfo = raumRepository.TryGetRaumInfo(flushingValve?.Oks);

            var geschossNummer = raumInfo?.Gebäude.FormattedId;
            var geschossName = raumInfo?.Geschoss.Name;
            var geschossId = raumInfo?.Geschoss.Id;
            var raumNummer = raumInfo?.Raum.FormattedId;
            var raumName = raumInfo?.Raum.Name;


            // The section table comes from the valve's flowpath. The schema record passes null
            // here.
            var flowpathTable = NetworkReporGenetrator.CreateTeilstreckenTable(flushingValve?.Flowpath, false);
            return new Record(
                new[]
                {
                    aValveTable,
                    flowpathTable
                },
                new Field("Bezeichnung", typeof(string), flushingValve?.UserText),
                new Field("FließwegNummer", typeof(string), flushingValve?.FlowpathId),
                new Field("Produkt", typeof(string), flushingValve?.ShortText1 + Environment.NewLine + flushingValve?.ShortText2),
                new Field("Image", typeof(System.Drawing.Bitmap), flushingValve?.Image),
                new Field("Volumen", typeof(double), flushingValve?.Flowpath.GetFlushingVolume()),
                new Field("Spülvolumenstrom", typeof(double), spülvolumenstrom),
                new Field("Spülzeit", typeof(double), flushingValve?.Flowpath.GetFlushingVolume().InLtr / flushingValve?.Vr.InLtrProSek),
                new Field("TeilstreckenNummer", typeof(string)),
                new Field("Spülnummer", typeof(int)),
                new Field("HasAValves", typeof(bool), false),
                new Field("GebäudeNummerUndGeschossName", typeof(string), geschossNummer + " - " + geschossName),
                new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                new Field("GebäudeNummer", typeof(string), geschossNummer),
                new Field("GeschossNummer", typeof(string), geschossId),
                new Field("RaumNummer", typeof(string), raumNummer)
            );
        }

        /// <summary>
        /// Needs a non-null flushing object and reports only its first valve. First() throws if the
        /// object has no valves. This overload adds no A-valve table, and volume and time come from
        /// the object's FullVolume and FullFlushingTime.
        /// </summary>
        private static Record GetFlushingObjectsRecord(IRaumRepository raumRepository, FlushingObject flushingObject)
        {
            var volumenstrom = flushingObject.Vs;
            var flushingValve = flushingObject.FlushingValves.First();

            var raumInfo = raumRepository.TryGetRaumInfo(flushingValve?.Oks);

            var geschossNummer = raumInfo?.Gebäude.FormattedId;
            var geschossName = raumInfo?.Geschoss.Name;
            var geschossId = raumInfo?.Geschoss.Id;
            var raumNummer = raumInfo?.Raum.FormattedId;
            var raumName = raumInfo?.Raum.Name;


            // Only the object's own flowpath, matched by FlowpathId, is reported. Single throws if
            // no flowpath matches or if several do.
            var flowpathTable = NetworkReporGenetrator.CreateTeilstreckenTable(flushingObject.FlushingObjectFlowpathes.Single(f => f.Id == flushingObject.FlowpathId), true);
            return new Record(
                new[]
                {
                    flowpathTable
                },
                new Field("Bezeichnung", typeof(string), flushingValve.UserText),
                new Field("FließwegNummer", typeof(string), flushingObject.FlowpathId),
                new Field("TeilstreckenNummer", typeof(string), flushingValve.SectionId),
                new Field("Produkt", typeof(string), flushingValve.ShortText1 + Environment.NewLine + flushingValve.ShortText2),
                new Field("Image", typeof(System.Drawing.Bitmap), flushingValve.Image),
                new Field("Volumen", typeof(double), flushingObject.FullVolume),
                new Field("Spülvolumenstrom", typeof(double), volumenstrom.InLtrProMin),
                new Field("Spülzeit", typeof(double), flushingObject.FullFlushingTime),
                new Field("Spülnummer", typeof(int), flushingObject.Number),
                new Field("GebäudeNummerUndGeschossName", typeof(string), geschossNummer + " - " + geschossName),
                new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                new Field("GebäudeNummer", typeof(string), geschossNummer),
                new Field("GeschossNummer", typeof(string), geschossId),
                new Field("RaumNummer", typeof(string), raumNummer)
            );
        }

        /// <summary>
        /// A null system gives a schema-only table. Otherwise one row is made per flowpath of each
        /// object that passes the filter.
        /// </summary>
        private static Table GetFlushingObjectTable(IRaumRepository raumRepository, FlushingSystem flushingSystem = null)
        {
            var flushingObjectsRecords = new List<Record>();
            if (flushingSystem != null)
            {
                // Keeps objects whose last section has at least one flushing valve. Single()
                // throws for an object with other than one flowpath, and Last() throws for a
                // flowpath with no sections. So each object that passes adds exactly one row.
                var flushingObjects = flushingSystem.FlushingObjects.
                    Where(t => t.FlushingObjectFlowpathes.Single().Sections.Last().FlushingValves.Any());

                foreach (var flushingObject in flushingObjects)
                {
                    foreach (var flowpath in flushingObject.FlushingObjectFlowpathes)
                    {
                        flushingObjectsRecords.Add(GetFlushingFlowpathRecord(raumRepository, flowpath, flushingObject));
                    }
                }
            }

            return new Table("FlushingObjects", GetFlushingFlowpathRecord(raumRepository), flushingObjectsRecords);
        }

        /// <summary>
        /// Four system-level fields plus the nested flushing-object table. A null system gives the
        /// schema with empty nested rows.
        /// </summary>
        private static Record GetFlushingSystemRecord(IRaumRepository raumRepository, FlushingSystem flushingSystem = null)
        {
            var fields = new[]
            {
                new Field("Id", typeof(string), flushingSystem?.Id),
                new Field("Volume", typeof(double), flushingSystem?.Volume),
                new Field("FlushingTime", typeof(double), flushingSystem?.FlushingTime),
                new Field("FlushingState", typeof(string), flushingSystem?.FlushingState)
            };

            return new Record(new[] { GetFlushingObjectTable(raumRepository, flushingSystem) }, fields);
        }

        /// <summary>
        /// The valve Id is written twice, once as Id and once as PrintId. Location fields follow
        /// the same room lookup rules as the A-valve record.
        /// </summary>
        private static Record GetFlushingValveRecord(IRaumRepository raumRepository, FlushingValve valve = null)
        {
            var raumInfo = raumRepository.TryGetRaumInfo(valve?.Oks);

            var geschossNummer = raumInfo?.Gebäude.FormattedId;
            var geschossName = raumInfo?.Geschoss.Name;
            var geschossId = raumInfo?.Geschoss.Id;
            var raumNummer = raumInfo?.Raum.FormattedId;
            var raumName = raumInfo?.Raum.Name;

            var fields = new[]
            {
                new Field("Id", typeof(string), valve?.Id),
                new Field("Image", typeof(System.Drawing.Bitmap), valve?.Image),
                new Field("Description", typeof(string), valve?.Description),
                new Field("FlowpathId", typeof(string), valve?.FlowpathId),
                new Field("MaxFlushingVolume", typeof(double), valve?.MaxFlushingVolume),
                new Field("PFl", typeof(double), valve?.PFl),
                new Field("ProductName", typeof(string), valve?.ProductName),
                new Field("SectionId", typeof(string), valve?.SectionId),
                new Field("Type", typeof(double), valve?.Type),
                new Field("Handle", typeof(string), valve?.Handle),
                new Field("UserText", typeof(string), valve?.UserText),
                new Field("Vr", typeof(double), valve?.Vr),
                new Field("GebäudeNummerUndGeschossName", typeof(string), geschossNummer + " - " + geschossName),
                new Field("RaumNummerUndRaumName", typeof(string), raumNummer + " - " + raumName),
                new Field("GebäudeNummer", typeof(string), geschossNummer),
                new Field("GeschossNummer", typeof(string), geschossId),
                new Field("RaumNummer", typeof(string), raumNummer),
                new Field("PrintId", typeof(string), valve?.Id)
            };

            return new Record(fields);
        }

        /// <summary>
        /// A null valve list gives a schema-only table. ToArray enumerates the list once before the
        /// rows are built.
        /// </summary>
        private static Table GetFlushingValveTable(IRaumRepository raumRepository,IEnumerable<FlushingValve> flushingValves)
        {
            var flushingValvesFlushingObject = new List<Record>();

            if (flushingValves != null)
            {
                // Calls GetFlushingValveRecord once per valve to build each row.
                foreach (var valve in flushingValves.ToArray())
                {
                    var record = GetFlushingValveRecord(raumRepository, valve);
                    flushingValvesFlushingObject.Add(record);
                }
            }

            return new Table("FlushingObjectsFlushingValves", GetFlushingValveRecord(raumRepository), flushingValvesFlushingObject);
        }

        /// <summary>
        /// Summarises every flushing object that shares one valve. Volume and Spülzeit are sums
        /// over the group, so objects of 12 L and 8 L give 20 L. Spülvolumenstrom is the key
        /// valve's Vr, or zero for the schema. Spülnummer shows the first object's number only when
        /// the group has no A-valve rows, and is empty otherwise.
        /// </summary>
        private static Record GetGroupedFlushingObjectsRecord(IRaumRepository raumRepository, IGrouping<FlushingValve, FlushingObject> grouping = null)
        {
            var aValveTable = CreateAValveTable(raumRepository, grouping);
            // True when at least one object in the group has a switch valve. This decides
            // HasAValves and whether Spülnummer is left blank.
            var checkHasEntries = aValveTable.Records.Any();
            var sumTotalVolumen = grouping?.Key.Vr ?? Volumenstrom.Zero;

            // The group's litres are added before SumTotalVolumen is formatted, so the printed
            // total includes this group. A null grouping adds 0.
            _sumTotalVolumenFlushingObjects += Volumen.FromLtr(grouping?.Sum(f => (double)f.FullVolume.InLtr) ?? 0);

            var flowpathTable = NetworkReporGenetrator.CreateTeilstreckenTable(grouping?.Key.Flowpath, false);
            return new Record(
                new[]
                {
                    aValveTable, flowpathTable
                },
                new Field("Bezeichnung", typeof(string), grouping?.Key.UserText),
                new Field("FließwegNummer", typeof(string), grouping?.Key.FlowpathId),
                new Field("TeilstreckenNummer", typeof(string), grouping?.Key.SectionId),
                new Field("Produkt", typeof(string), grouping?.Key.ShortText1 + Environment.NewLine + grouping?.Key.ShortText2),
                new Field("Image", typeof(System.Drawing.Bitmap), grouping?.Key.Image),
                new Field("Volumen", typeof(string), grouping != null ? GlobalizationHelper.GetVolumenInLtr(Volumen.FromLtr(grouping.Sum(f => (double)f.FullVolume.InLtr))) : string.Empty),
                new Field("Spülvolumenstrom", typeof(string), GlobalizationHelper.GetVolumenstromInLMin(sumTotalVolumen)),
                new Field("Spülzeit", typeof(double), grouping?.Sum(z => z.FullFlushingTime)),
                new Field("Spülnummer", typeof(string), !checkHasEntries ? grouping?.First().Number.ToString() : ""),
                new Field("HasAValves", typeof(bool), checkHasEntries),
                new Field("SumTotalVolumen", typeof(string), GlobalizationHelper.GetVolumenInLtr(_sumTotalVolumenFlushingObjects))
            );
        }

        /// <summary>
        /// Changes the given system while building its report. Section marks are reset and
        /// refilled, and SpüleFließweg(…, 0) runs for each object's flowpath and for each group's
        /// key flowpath, each time before that record is built. The result nests the per-object
        /// table and the per-valve grouped table under the system Id.
        /// </summary>
        private static Record GetWasserwechselVentileRecord(IRaumRepository raumRepository, FlushingSystem flushingSystem = null)
        {
            var flushingObjectsRecords = new List<Record>();
            // A null system or a null object list gives an empty per-object table.
            if (flushingSystem?.FlushingObjects != null)
            {
                // Marks are cleared first so that the rule below, where the first flowpath to
                // reach a section marks it, starts fresh. The marks stay on the sections after the
                // method returns.
                foreach (var section in flushingSystem.Sections) section.FlowpathMark = string.Empty;
                foreach (var flushingObj in flushingSystem.FlushingObjects)
                {
                    // Single throws if the object's flowpaths do not contain exactly one with its
                    // FlowpathId.
                    var fp = flushingObj.FlushingObjectFlowpathes.Single(f => f.Id == flushingObj.FlowpathId);
                    flushingSystem.SpüleFließweg(fp, 0);

                    foreach (var section in fp.Sections)
                    {
                        // A section shared by several flowpaths keeps the id of the earliest
                        // object in list order. If object A on path 1 and object B on path 2 share
                        // a riser, the riser is marked 1.
                        if (string.IsNullOrEmpty(section.FlowpathMark))
                        {
                            section.FlowpathMark = fp.Id;
                        }
                    }

                    // The FlushingObject argument selects the overload that reports the object's
                    // own flowpath and number.
                    var record = GetFlushingObjectsRecord(raumRepository, flushingObj);
                    flushingObjectsRecords.Add(record);
                }
            }

            // The schema comes from the FlushingValve overload called with no valve.
            var Seglist = new Table("WwFlushingObjects", GetFlushingObjectsRecord(raumRepository), flushingObjectsRecords);

            var groupings = new List<Record>();

            if (flushingSystem != null)
            {
                // Objects that share the same valve form one group. Single() throws when an object
                // has no valve or more than one.
                foreach (var grouping in flushingSystem.FlushingObjects.GroupBy(fp => fp.FlushingValves.Single()))
                {
                    flushingSystem.SpüleFließweg(grouping.Key.Flowpath, 0);
                    var record = GetGroupedFlushingObjectsRecord(raumRepository, grouping);
                    groupings.Add(record);
                }
            }

            // The schema record calls GetGroupedFlushingObjectsRecord with a null grouping, so it
            // adds nothing to the running total.
            var table = new Table("GroupedFlushingObjects", GetGroupedFlushingObjectsRecord(raumRepository), groupings);
            // The two nested tables come first, followed by the system Id as Name, which is null
            // for the schema record.
            return new Record(new[] { Seglist, table }, new Field("Name", typeof(string), flushingSystem?.Id));
        }

        #endregion
    }
}
