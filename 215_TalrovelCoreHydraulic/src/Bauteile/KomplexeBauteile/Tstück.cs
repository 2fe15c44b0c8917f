/*
 * Models a T-piece, a three-way branch whose branch connection is worked out from the geometry of
 * the attached components. The constructor renames the inherited segments' connections and
 * installs TstückMerkmale. BestimmeAbzweig then measures the three angles at connection 0 and
 * tests in turn for a straight run near 180°, a right angle near 90° and otherwise the smallest
 * angle. It stores the branch index and angle in Merkmale, and IndexVonAbzweig, Repräsentant and
 * TryGetAbzweigWinkel read those values, so BestimmeAbzweig must run before them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Windows.Media.Media3D;

using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

using ZetaWertRelevant = Talrovel.Material.TechnicalData.RohreFormstücke.EinzelwiderstandsKurzzeichen;
using Winkel = Talrovel.Common.Domaintypes.Geometrie.Winkel;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
	/// <summary>
	/// Registered as kind TSTÜCK for the Heizung, Trinkwasser and Abwasser trades.
	/// </summary>
	[Serializable]
	[ComponentKind(componentTrade.Heizung, componentKind.TSTÜCK)]
	[ComponentKind(componentTrade.Trinkwasser, componentKind.TSTÜCK)]
	[ComponentKind(componentTrade.Abwasser, componentKind.TSTÜCK)]
	[BauteilRegistration]
	public class Tstück: VerzweigungMit3Anschlüssen
	{
		public override string[] TypNamen => new[] { Resources.BauteilTyp_T_Stück };
        
        /// <summary>
        /// Hides the base Merkmale behind a typed view; the cast throws if the base holds another
        /// Merkmale type, which the constructor prevents by installing TstückMerkmale.
        /// </summary>
        [ReadOnly(true)]
        public new TstückMerkmale Merkmale
        {
            get { return (TstückMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

		/// <summary>
		/// Reads the index stored by BestimmeAbzweig; while it is still null, as in a fresh
		/// TstückMerkmale, reading Value throws InvalidOperationException.
		/// </summary>
		public override int IndexVonAbzweig => Merkmale.IndexVonAbzweig!.Value;

		public override VerzweigungsBauteilTyp VerzweigungsBauteilTyp => VerzweigungsBauteilTyp.Tstück;

		/// <summary>
		/// The base constructor has already built the three segments; here only their connection
		/// names change, segment i getting external TStückExt(i+1) and internal TStückInt(i+1).
		/// </summary>
		public Tstück()
		{                     
			var einzelstücke = Einbauteile.ToArray();
			einzelstücke[0].Anschluss1.Name = "TStückExt1";
			einzelstücke[0].Anschluss2.Name = "TStückInt1";

			einzelstücke[1].Anschluss1.Name = "TStückExt2";
			einzelstücke[1].Anschluss2.Name = "TStückInt2";

			einzelstücke[2].Anschluss1.Name = "TStückExt3";
			einzelstücke[2].Anschluss2.Name = "TStückInt3";

            // Replaces the plain BauteilMerkmale set by the base constructor, so the typed
            // Merkmale cast succeeds.
            Merkmale = new TstückMerkmale();
			// Only the composite is marked generated; its segments are explicitly not.
			IstGeneriertesBauteil = true;
			foreach (var einzelstück in einzelstücke)
			{
				einzelstück.IstGeneriertesBauteil = false;
			}
		}        

        public virtual void BestimmeAbzweig()
        {
	        Anschluss[] anschlüsse = Anschlüsse.ToArray();
	        // p1, p2 and p3 are the far ends of what is attached to connections 0, 1 and 2, and p0
	        // is connection 0's own position, taken as the vertex where each pair of legs meets.
	        var p1 = anschlüsse[0].GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil();
	        var p2 = anschlüsse[1].GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil();
	        var p3 = anschlüsse[2].GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil();
	        var pIndex0 = anschlüsse[0].TryGetAnschlussPosition();
	        Debug.Assert(pIndex0 != null, "pIndex0 != null");
	        var p0 = pIndex0.Value;

	        // Any of the three angles may be null; only the 180° test accepts single nulls, the
	        // other two tests need all three.
	        var winkel12 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(p1, p2, p0);
	        var winkel13 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(p1, p3, p0);
	        var winkel23 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(p2, p3, p0);

	        var winkel180 = Winkel.FromGrad(180);

	        int indexVonAbzweig;
	        Winkel? abzweigWinkel;
	        // Tests run in priority order: near 180°, then near 90°, then smallest angle. A
	        // failing test writes -1 and zero, but a later step always reassigns both before they
	        // are stored.
	        var configureAbzweigWhen180 = ErmittleAbzweigFalls180GradWinkel(winkel12, winkel13, winkel23, out indexVonAbzweig, out abzweigWinkel);
	        if (!configureAbzweigWhen180)
	        {
		        if (winkel12 != null && winkel13 != null && winkel23 != null)
		        {
			        var configureAbzweigWhen90 = ErmittleAbzweigFallsRechterWinkel(winkel12.Value, winkel13.Value, winkel23.Value, out indexVonAbzweig, out abzweigWinkel);
			        if (!configureAbzweigWhen90)
			        {
				        ErmittleAbzweigWennWeder180Noch90Grad(winkel12.Value, winkel13.Value, winkel23.Value,out indexVonAbzweig, out abzweigWinkel);
			        }
		        }
		        else
		        {
			        // With a missing angle and no straight run, connection 0 becomes the branch
			        // and its angle comes from winkel12 and winkel13.
			        indexVonAbzweig = 0;
			        abzweigWinkel = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel12, winkel13);
		        }
	        }

	        Merkmale.IndexVonAbzweig = indexVonAbzweig;
	        Merkmale.AbzweigWinkel = abzweigWinkel;
        }

        /// <summary>
        /// A pair within 5° of 180° is the straight run, so the third connection is the branch:
        /// winkel12 gives index 2, winkel13 gives 1, winkel23 gives 0, and the first match wins.
        /// The angle is derived from the two remaining angles.
        /// </summary>
        private bool ErmittleAbzweigFalls180GradWinkel(Winkel? winkel12, Winkel? winkel13, Winkel? winkel23, out int indexVonAbzweig, out Winkel? abzweigWinkel)
        {
	        var winkel180 = Winkel.FromGrad(180);

	        if (winkel12 != null && winkel12.Value.IstUngefährGleich(winkel180, ToleranzBeiAbzweigErmittlung))
	        {
		        indexVonAbzweig = 2;
		        abzweigWinkel = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel13, winkel23);
	        }                            
	        else if (winkel13 != null && winkel13.Value.IstUngefährGleich(winkel180, ToleranzBeiAbzweigErmittlung))
	        {
		        indexVonAbzweig = 1;
		        abzweigWinkel = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel12, winkel23);
	        }                            
	        else if (winkel23 != null && winkel23.Value.IstUngefährGleich(winkel180, ToleranzBeiAbzweigErmittlung))
	        {
		        indexVonAbzweig = 0;
		        abzweigWinkel = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel12, winkel13);
	        }
	        else
	        {
		        indexVonAbzweig = -1;
		        abzweigWinkel = Winkel.Zero;
		        return false;
	        }

	        return true;
        }

        /// <summary>
        /// Handles a pair within 5° of 90°. For winkel12: if the other two are both below 90°, the
        /// branch is index 2 and takes the smaller of them as its angle. Otherwise the larger of
        /// the two picks the index and the angle is 90°; for example 90°, 120°, 150° gives index 0.
        /// The other two cases rotate the roles.
        /// </summary>
        private bool ErmittleAbzweigFallsRechterWinkel(Winkel winkel12, Winkel winkel13, Winkel winkel23, out int indexVonAbzweig, out Winkel? abzweigWinkel)
        {
	        var winkel180 = Winkel.FromGrad(180);
	        var winkel45 = Winkel.FromGrad(45);

	        if (winkel12.IstUngefährGleich(Winkel.RechterWinkel, ToleranzBeiAbzweigErmittlung))
	        {
		        if (winkel13 < Winkel.RechterWinkel && winkel23 < Winkel.RechterWinkel)
		        {
			        indexVonAbzweig = 2;
			        abzweigWinkel = winkel13 < winkel23 ? winkel13 : winkel23;
		        }
		        else if (winkel23 > winkel13)
		        {
			        indexVonAbzweig = 0;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
		        else
		        {
			        indexVonAbzweig = 1;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
	        }
	        else if (winkel23.IstUngefährGleich(Winkel.RechterWinkel, ToleranzBeiAbzweigErmittlung))
	        {
		        if (winkel12 < Winkel.RechterWinkel && winkel13 < Winkel.RechterWinkel)
		        {
			        indexVonAbzweig = 0;
			        abzweigWinkel = winkel12 < winkel13 ? winkel12 : winkel13;
		        }
		        else if (winkel13 > winkel12)
		        {
			        indexVonAbzweig = 1;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
		        else
		        {
			        indexVonAbzweig = 2;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
	        }
	        else if (winkel13.IstUngefährGleich(Winkel.RechterWinkel, ToleranzBeiAbzweigErmittlung))
	        {
		        if (winkel12 < Winkel.RechterWinkel && winkel23 < Winkel.RechterWinkel)
		        {
			        indexVonAbzweig = 1;
			        abzweigWinkel = winkel12 < winkel23 ? winkel12 : winkel23;
		        }
		        else if (winkel23 > winkel12)
		        {
			        indexVonAbzweig = 0;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
		        else
		        {
			        indexVonAbzweig = 2;
			        abzweigWinkel = Winkel.RechterWinkel;
		        }
	        }
	        else
	        {
		        indexVonAbzweig = -1;
		        abzweigWinkel = Winkel.Zero;
		        return false;
	        }

	        return true;
        }
        
        /// <summary>
        /// The smallest angle decides and becomes the branch angle, with ties going to the earlier
        /// test. Example: 60°, 150°, 150° makes winkel12 smallest, giving index 0 and 60°.
        /// </summary>
        private void ErmittleAbzweigWennWeder180Noch90Grad(Winkel winkel12, Winkel winkel13, Winkel winkel23, out int indexVonAbzweig, out Winkel? abzweigWinkel)
        {
	        if (winkel12 <= winkel13 && winkel12 <= winkel23)
	        {
		        indexVonAbzweig = 0;// verbindungsstück nach dem 0 anschluss
		        abzweigWinkel = winkel12;
	        }
	        else if (winkel13 <= winkel12 && winkel13 <= winkel23)
	        {
		        indexVonAbzweig = 2;// verbindungsstück nach dem 2 anschluss
		        abzweigWinkel = winkel13;
	        }
	        else
	        {
		        indexVonAbzweig = 1;// verbindungsstück nach dem 1 anschluss
		        abzweigWinkel = winkel23;
	        }
        }

        /// <summary>
        /// Reading always yields the localized T-piece name; a set value goes to the base but this
        /// getter does not return it.
        /// </summary>
        public override string DisplayName
        {
            get { return Resources.BauteilTyp_T_Stück; }
            set { base.DisplayName = value; }
        }

        /// <summary>
        /// The branch segment stands for the whole component, so this also needs a stored index.
        /// </summary>
        public override Einbauteil Repräsentant
        {
	        get { return Abzweig; }
        }

        /// <summary>
        /// Unlike the base version's fixed 90°, this returns the measured angle, which may itself
        /// be null; any segment other than the branch, compared by reference, gets null.
        /// </summary>
        public override Winkel? TryGetAbzweigWinkel(VerzweigungsSegment segment)
        {
	        if (ReferenceEquals(segment, Abzweig))
	        {
		        return Merkmale.AbzweigWinkel;
	        }

	        return default(Winkel?);
        }

        /// <summary>
        /// Shared by the 180° and 90° tests.
        /// </summary>
        private static readonly Winkel ToleranzBeiAbzweigErmittlung = Winkel.FromGrad(5);
	}
}
