/*
 * Builds report tables that describe the sections of a flow path, one record per section.
 * CreateTeilstreckenTable selects the sections and hands each to GetSectionRecord.
 * GetSectionRecord turns the section's values into unit-formatted fields. It also attaches a
 * nested table built from the section's first force-flow branch. The branch's sections are
 * recorded the same way, so nesting continues through further branches until a section has none.
 * Calling GetSectionRecord without a section produces a record with the same field names, which
 * each table receives as its column template.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Simulation.Network;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators
{
    public class NetworkReporGenetrator
    {
        /// <summary>
        /// When onlyWithFlowpathMarker is false, every section is kept. When it is true, only
        /// sections whose FlowpathMark equals the flow path's Id are kept.
        /// </summary>
        public static Table CreateTeilstreckenTable(Flowpath flowpath, bool onlyWithFlowpathMarker = false)
        {
            var records = new List<Record>();
            // A null flow path still yields a "Teilstrecken" table with its template record but no
            // rows.
            if (flowpath != null)
            {
                foreach (var section in flowpath.Sections.Where(sec =>
                             onlyWithFlowpathMarker == false || sec.FlowpathMark == flowpath.Id))
                {
                    var record = GetSectionRecord(true, section);
                    records.Add(record);
                }
            }

            // The section-less record passed here is the column template. Its empty branch
            // subtable mirrors the shape of the real rows.
            return new Table("Teilstrecken", GetSectionRecord(true), records);
        }

        /// <summary>
        /// withSubTable decides whether the record carries a nested branch table.
        /// flowSplitterUserText fills only the "FlowSplitter" field and is set when the record
        /// describes a branch section.
        /// </summary>
        public static Record GetSectionRecord(bool withSubTable, Section section = null,
            string flowSplitterUserText = null)
        {
            // With no subtable the array stays empty, so "HasRingleitungsteilstrecken" evaluates
            // to false.
            Table[] subtables = [];
            if (withSubTable)
            {
                subtables = [CreateStrömungsteilerTeilstreckenTable(section)];
            }

            // Reynolds stays null for template records built without a section.
            int? reynolds = null;
            if (section != null)
            {
                reynolds = section.Reynolds;
            }

            // Most values are formatted to unit strings through GlobalizationHelper, while Dn,
            // Reynolds and the flags keep typed values. Names come from nameof where they match a
            // Section property, and fixed names such as "T", "Tu" and "Tww" are used where they
            // differ. "IsTurbulent" is false for a null section. "HasRingleitungsteilstrecken" is
            // true only when the branch table has more than one row: a branch with two sections
            // gives true, one gives false. Vs appears twice, in L/h and in L/s.
            return new(subtables,
                new Field(nameof(Section.Id), typeof(string), section?.Id),
                new Field(nameof(Section.AnimationFullVolume), typeof(string),
                    GlobalizationHelper.GetVolumenInLtr(section?.AnimationFullVolume)),
                new Field(nameof(Section.AnimationVolume), typeof(string), GlobalizationHelper.GetVolumenInLtr(section?.AnimationVolume)),
                new Field(nameof(Section.D), typeof(string), GlobalizationHelper.GetDurchmesserInMm(section?.D)),
                new Field(nameof(Section.Da), typeof(string), GlobalizationHelper.GetDurchmesserInMm(section?.Da)),
                new Field(nameof(Section.DeltaP), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.DeltaP)),
                new Field("DeltaT", typeof(string), GlobalizationHelper.GetTemperaturDifferenzInK(section?.DeltaTzuUmgebung)),
                new Field(nameof(Section.DeltaTSection), typeof(string), GlobalizationHelper.GetTemperaturDifferenzInK(section?.DeltaTSection)),
                new Field(nameof(Section.Di), typeof(string), GlobalizationHelper.GetDurchmesserInMm(section?.Di)),
                new Field(nameof(Section.Dn), typeof(double), section?.Dn),
                new Field(nameof(Section.FlowType), typeof(string), section?.FlowType),
                new Field("IsTurbulent", typeof(bool), section?.FlowType == FlowType.Turbulent),
                new Field(nameof(Section.Handle), typeof(string), section?.Handle),
                new Field(nameof(Section.InsulationWidth), typeof(string), GlobalizationHelper.GetLängeInMm(section?.InsulationWidth)),
                new Field(nameof(Section.LambdaInsulation), typeof(string),
                    GlobalizationHelper.GetWärmeleitfähigkeitInWmk(section?.LambdaInsulation)),
                new Field(nameof(Section.IsInlinerSection), typeof(bool), section?.IsInlinerSection),
                new Field(nameof(Section.IsZirkulationsleitung), typeof(bool), section?.IsZirkulationsleitung),
                new Field(nameof(Section.FlowpathMark), typeof(string), section?.FlowpathMark),
                new Field(nameof(Section.Layer), typeof(string), section?.Layer),
                new Field(nameof(Section.K), typeof(string), GlobalizationHelper.GetLängeInMm(section?.K)),
                new Field(nameof(Section.Lambda), typeof(string), GlobalizationHelper.GetWärmeleitfähigkeitInWmk(section?.Lambda)),
                new Field(nameof(Section.Length), typeof(string), GlobalizationHelper.GetLängeInM(section?.Length)),
                new Field(nameof(Section.LxQw), typeof(string), GlobalizationHelper.GetLeistungInW(section?.LxQw)),
                new Field(nameof(Section.Qw), typeof(string), GlobalizationHelper.GetWärmestromRohrInWm(section?.Qw)),
                new Field(nameof(Section.PApp), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.PApp)),
                new Field(nameof(Section.POpen), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.POpen)),
                new Field(nameof(Section.PThermValve), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.PThermValve)),
                new Field(nameof(Section.PValve), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.PValve)),
                new Field(nameof(Section.R), typeof(string), GlobalizationHelper.GetRWertInHpaProM(section?.R)),
                new Field(nameof(Section.RequiredFlushingVolume), typeof(string),
                    GlobalizationHelper.GetVolumenInLtr(section?.RequiredFlushingVolume)),
                new Field(nameof(Section.Reynolds), typeof(int), reynolds),
                new Field(nameof(Section.RxL), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.RxL)),
                new Field(nameof(Section.RxLz), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.RxLz)),
                new Field(nameof(Section.S), typeof(string), GlobalizationHelper.GetLängeInMm(section?.S)),
                new Field(nameof(Section.SumZeta), typeof(string), section?.SumZeta),
                new Field("T", typeof(string),
                    GlobalizationHelper.GetTemperaturInGradC(section?.Eingangstemperatur)),
                new Field("Tu", typeof(string),
                    GlobalizationHelper.GetTemperaturInGradC(section?.Umgebungstemperatur)),
                new Field("Tww", typeof(string),
                    GlobalizationHelper.GetTemperaturInGradC(section?.OutputTemperature)),
                new Field(nameof(Section.V), typeof(string), GlobalizationHelper.GetStrömungsgeschwindigkeitInMs(section?.V)),
                new Field(nameof(Section.Vs) + "Lh", typeof(string), GlobalizationHelper.GetVolumenstromInLh(section?.Vs)),
                new Field(nameof(Section.Vs) + "Ls", typeof(string), GlobalizationHelper.GetVolumenstromInLs(section?.Vs)),
                new Field(nameof(Section.Z), typeof(string), GlobalizationHelper.GetDruckverlustInHPa(section?.Z)),
                new Field("Volumen", typeof(string), GlobalizationHelper.GetVolumenInLtr(section?.GetCapacity())),
                new Field("HasRingleitungsteilstrecken", typeof(bool),
                    subtables.Any() && subtables.First().Records.Count() > 1),
                new Field("FlowSplitter", typeof(string), flowSplitterUserText),
                new Field("TeilstreckenNummer", typeof(string), section?.Id),
                new Field("Bezeichnung", typeof(string), section?.UserText),
                new Field("MediumImage", typeof(System.Drawing.Bitmap), MediumImage(section?.Layer))
            );
        }

        /// <summary>
        /// Only the first force-flow branch of the section is considered. The recursion through
        /// GetSectionRecord reaches branches nested inside it.
        /// </summary>
        private static Table CreateStrömungsteilerTeilstreckenTable(Section inputSection)
        {
            // A null section yields no branch and therefore an empty table.
            var strömungsteiler = inputSection?.ForceFlowBranches.FirstOrDefault();
            var records = new List<Record>();
            if (strömungsteiler != null)
            {
                foreach (var section in strömungsteiler.Sections)
                {
                    // Each branch section is labelled with the branch's UserText and again built
                    // with a subtable, which continues the recursion.
                    var record = GetSectionRecord(true, section, strömungsteiler.UserText);
                    records.Add(record);
                }
            }

            // The template for branch rows is built without a nested table.
            return new Table("StrömungsteilerTeilstrecken", GetSectionRecord(false), records);
        }

        /// <summary>
        /// Maps a section layer to a bitmap loaded from an embedded resource. It returns null for a
        /// null layer or any layer not listed.
        /// </summary>
        private static System.Drawing.Bitmap MediumImage(SectionLayer? layer)
        {
            if (layer != null)
                switch (layer)
                {
                    case SectionLayer.Twc:
                        // The resource is looked up in the assembly returned by
                        // Assembly.GetCallingAssembly, the assembly of the method that called
                        // MediumImage.
                        return ImageHelper.CreateBitmapFromEmbeddedResource(Assembly.GetCallingAssembly(), "PWC_C");
                    case SectionLayer.Tww:
                        return ImageHelper.CreateBitmapFromEmbeddedResource(Assembly.GetCallingAssembly(), "PWH");
                    case SectionLayer.Twz:
                        return ImageHelper.CreateBitmapFromEmbeddedResource(Assembly.GetCallingAssembly(), "PWH_C");
                    case SectionLayer.Twk:
                        return ImageHelper.CreateBitmapFromEmbeddedResource(Assembly.GetCallingAssembly(), "PWC");
                    default:
                        return null;
                }

            return null;
        }
    }
}
