/*
 * Checks two pieces of validation: the all-trades result validator, which reports risers whose
 * insulated pipes touch in plan while their heights overlap, and the overlap detector, which
 * groups value intervals that are open at the same time. Steigleitungen turns each riser tuple
 * into three linked objects that share one CAD handle: a heating section, a pipe-segment component
 * and a two-connection UPW pipe. The first two go into a calculation result and the pipes into a
 * UPW document. Neu fills every constructor through reflection, so only the arguments that matter
 * have to be named.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Api.Upw;
using Talrovel.Core.Hydraulic.Validation;
using Talrovel.Messages.Contracts;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;
using ApiPipeSegment = Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment;

namespace Hydraulic.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Calls the widest public constructor, with the named arguments and neutral values for the rest.
        /// </summary>
        private static T Neu<T>(params (string Name, object Wert)[] werte)
        {
            // Takes the constructor with the most parameters. First throws if the type has no
            // public constructor.
            var ctor = typeof(T).GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var args = ctor.GetParameters().Select(p =>
            {
                // A missing name yields the default tuple, whose Name is null. A misspelt
                // parameter name therefore silently falls back to a neutral value.
                var wert = werte.FirstOrDefault(w => w.Name == p.Name);
                if (wert.Name != null) return wert.Wert;
                // Neutral values are an empty string, an empty array of the element type, the
                // default of a value type, or null for any other reference type.
                if (p.ParameterType == typeof(string)) return "";
                if (p.ParameterType.IsArray) return Array.CreateInstance(p.ParameterType.GetElementType(), 0);
                return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
            }).ToArray();
            return (T)ctor.Invoke(args);
        }

        private static (CalculationResult, UpwDocument) Steigleitungen(params (string Handle, double X, double Y, double ZVon, double ZBis)[] rohre)
        {
            // Every riser becomes a section of type Steig-/Fallleitung with the id "ts" plus its
            // handle, an outer diameter of 110 and an insulated diameter of 150.
            var sections = rohre.Select(r => (Section)Neu<HeatingSection>(("id", new SectionId("ts" + r.Handle)), ("cadHandles", new[] { new CadHandle(r.Handle) }),
                ("teilstreckentyp", "Steig-/Fallleitung"), ("aussendurchmesser", 110.0), ("außendurchmesserdämmung", 150.0))).ToArray();
            // The component carries the same handle as the section and the UPW pipe, so the
            // validator can match all three.
            var components = rohre.Select(r => (Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component)Neu<ApiPipeSegment>(("bauteilhandle", new CadHandle(r.Handle)))).ToArray();
            // Both connections share X and Y and differ only in height, so each pipe stands
            // vertical from ZVon to ZBis.
            var upw = rohre.Select(r => new UpwComponent(r.Handle, "Rohr", default(UpwMedium), new[]
            {
                new UpwConnection("1", new UpwPosition(r.X, r.Y, r.ZVon), 0),
                new UpwConnection("2", new UpwPosition(r.X, r.Y, r.ZBis), 0),
            }, null)).ToArray();
            return (Neu<CalculationResult>(("sections", (object)sections), ("components", components)), new UpwDocument(upw));
        }

        [Fact]
        public void Risers_whose_insulated_pipes_touch_in_plan_at_a_shared_height_are_reported_as_collisions()
        {
            // A and B are 0.1 apart in plan and share the heights 2 to 3. C is 1 away.
            var (ergebnis, dokument) = Steigleitungen(("A", 0, 0, 0, 3), ("B", 0.1, 0, 2, 5), ("C", 1, 0, 0, 5));

            var meldungen = new AllTradesResultValidator()
                .Validate(new[] { new AllTradesResultValidator.ValidationInput(ergebnis, dokument) })
                .Cast<VerticalPipesOverlapMessage>().ToArray();

            // One message is expected per ordered pair. Each lists its own pipe first, so the test
            // expects A with B and then B with A.
            Assert.Equal(2, meldungen.Length);
            Assert.All(meldungen, m => Assert.Equal(MessageLevel.Error, m.Level));
            Assert.Equal(new[] { "A", "B" }, meldungen[0].CadHandles);
            Assert.Equal(new[] { "B", "A" }, meldungen[1].CadHandles);
        }

        [Fact]
        public void Risers_apart_in_plan_or_in_height_give_one_success_message()
        {
            // B is 0.2 from A in plan, which the next test shows is clear. C shares A's plan
            // position but starts at 4, after A ends at 3.
            var (ergebnis, dokument) = Steigleitungen(("A", 0, 0, 0, 3), ("B", 0.2, 0, 0, 3), ("C", 0, 0, 4, 6));

            // The second input has no result. The test expects it to add no message and the clean
            // input to give exactly one Success message.
            var meldung = Assert.Single(new AllTradesResultValidator()
                .Validate(new[] { new AllTradesResultValidator.ValidationInput(ergebnis, dokument), new AllTradesResultValidator.ValidationInput(null, dokument) }));

            Assert.Equal(MessageLevel.Success, meldung.Level);
            Assert.Empty(((VerticalPipesOverlapMessage)meldung).CadHandles);
        }

        [Fact]
        public void Overlapping_intervals_are_reported_while_more_than_one_is_open()
        {
            // a and b share the range 2 to 3. c starts after b ends at 5.
            var a = new Interval(0, 3);
            var b = new Interval(2, 5);
            var c = new Interval(6, 7);

            var überlappungen = new OverlapDetector().GetOverlaps(new[] { a, b, c }).ToArray();

            var einzige = Assert.Single(überlappungen);
            // The intervals are ordered by Min because the test does not rely on the order inside
            // a group.
            Assert.Equal(new[] { a, b }, einzige.OrderBy(i => i.Min));
        }

        [Fact]
        public void Intervals_that_only_touch_do_not_overlap_whatever_their_order()
        {
            // One interval ends at 3 where the other begins. The later interval is given first, so
            // that input order is also tested.
            var überlappungen = new OverlapDetector().GetOverlaps(new[] { new Interval(3, 5), new Interval(0, 3) });

            Assert.Empty(überlappungen);
        }
    }
}
