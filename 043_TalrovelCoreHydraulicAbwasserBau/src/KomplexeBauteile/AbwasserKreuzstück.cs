/*
 * Models a four-way sewer branch fitting made of four inner installation parts, each with an
 * external and an internal connection named in the constructor. BestimmeAbzweige reads the
 * geometry of the attached parts and decides which two of the four connections are the branches.
 * It stores their zero-based indices and branch angles in the shared KreuzStückMerkmale object.
 * The index properties and TryGetAbzweigWinkel read those stored values back, so they reflect the
 * last call to BestimmeAbzweige or whatever else set the Merkmale. Repräsentant picks one of the
 * parts not flagged IstAbzweig, preferring the higher one.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
  [Serializable]
  [BauteilRegistration]
  public class AbwasserKreuzstück : VerzweigungMit4Anschlüssen
  {
    /// <summary>
    /// Both read the indices stored in Merkmale through .Value. As written by BestimmeAbzweige,
    /// each is 0 to 3, counted in the order of Anschlüsse.
    /// </summary>
    public override int IndexVonAbzweig1 => Merkmale.IndexVonAbzweig1.Value;
    public override int IndexVonAbzweig2 => Merkmale.IndexVonAbzweig2.Value;

    /// <summary>
    /// Typed view over base.Merkmale. The getter casts, so it throws InvalidCastException if the
    /// base holds any other Merkmale type. ReadOnly(true) makes property grids show it as not
    /// editable.
    /// </summary>
    [ReadOnly(true)]
    public KreuzStückMerkmale Merkmale
    {
      get => ( KreuzStückMerkmale )base.Merkmale;
      set => base.Merkmale = value;
    }

    public override VerzweigungsBauteilTyp VerzweigungsBauteilTyp => VerzweigungsBauteilTyp.Kreuz;

    public AbwasserKreuzstück()
    {
      // Einbauteile is turned into an array and indexed 0 to 3, so the base must supply at least
      // four parts; their order decides which gets the suffixes 1 to 4.
      var einbauteile = Einbauteile.ToArray();

      einbauteile[0].Anschluss1.Name = "KreuzStückExt1";
      einbauteile[0].Anschluss2.Name = "KreuzStückInt1";
      einbauteile[1].Anschluss1.Name = "KreuzStückExt2";
      einbauteile[1].Anschluss2.Name = "KreuzStückInt2";
      einbauteile[2].Anschluss1.Name = "KreuzStückExt3";
      einbauteile[2].Anschluss2.Name = "KreuzStückInt3";
      einbauteile[3].Anschluss1.Name = "KreuzStückExt4";
      einbauteile[3].Anschluss2.Name = "KreuzStückInt4";

      // Replaces the base Merkmale, so the cast in the Merkmale getter succeeds from here on.
      Merkmale = new KreuzStückMerkmale();
      // The fitting as a whole is flagged as generated, while each inner part is then explicitly
      // flagged as not generated.
      IstGeneriertesBauteil = true;

      foreach (var einbauteil in einbauteile)
      {
        einbauteil.IstGeneriertesBauteil = false;
      }
    }

    /// <summary>
    /// Pairs of connections are tested in the fixed order 1-2, 1-3, 1-4, 2-3, and the first pair
    /// found straight decides and returns. Pairs 2-4 and 3-4 are therefore only checked as the
    /// opposite pair. If the opposite pair is also straight and its orientation is of a vertical
    /// type, the cross case applies; otherwise the T case applies. If no tested pair is straight,
    /// the fallback at the end is used. The method is virtual, so a subclass can replace the whole
    /// decision.
    /// </summary>
    public virtual void BestimmeAbzweige()
    {
      var anschlüsse = Anschlüsse.ToArray();

      // For each connection, this takes the position of the other connection on the attached part,
      // which gives the direction of that leg as seen from the crossing point.
      var anterP_1 = VerzweigungsBauteilUtilities.GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil(anschlüsse[0]); //Anteil == 0.0
      var anterP_2 = VerzweigungsBauteilUtilities.GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil(anschlüsse[1]); //Anteil == 0.0
      var anterP_3 = VerzweigungsBauteilUtilities.GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil(anschlüsse[2]); //Anteil == 0.0
      var anterP_4 = VerzweigungsBauteilUtilities.GetPositionVonAnderenAnschlussVonAngeschlossenemEinbauteil(anschlüsse[3]); //Anteil == 0.0

      // The first connection's position is the common apex for all six angles. It must be known,
      // since .Value is taken without a check.
      var schnittPkt = anschlüsse[0].TryGetAnschlussPosition().Value;

      // All six angles are nullable. A missing primary angle skips its block, and a missing
      // opposite angle leads straight to the T case.
      var winkel_12 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_1 , anterP_2 , schnittPkt);
      var winkel_13 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_1 , anterP_3 , schnittPkt);
      var winkel_14 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_1 , anterP_4 , schnittPkt);
      var winkel_23 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_2 , anterP_3 , schnittPkt);
      var winkel_24 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_2 , anterP_4 , schnittPkt);
      var winkel_34 = VerzweigungsBauteilUtilities.BerechneWinkelZweierStreckenMitSchnittpunkt(anterP_3 , anterP_4 , schnittPkt);

      // A pair counts as straight when IstUngefährGleich finds its angle within the 5° tolerance
      // of 180°.
      var gerade = Winkel.FromGrad(180);
      var toleranz = Winkel.FromGrad(5); //in Grad!

      // Example: 1-2 passes at, say, 178°, and 3-4 also reads 180° but its orientation is
      // horizontal. The vertical test fails, so the T case stores indices 2 and 3 (connections 3
      // and 4). AbzweigWinkel1 comes from angles 1-3 and 2-3, and AbzweigWinkel2 from 1-4 and 2-4.
      if (winkel_12.HasValue)
      {
        if (winkel_12.Value.IstUngefährGleich(gerade , toleranz))
        {
          //12 gerade
          var orientierung = StreckenOrientierungsBerechnung.GetOrientierung(anterP_3 , anterP_4);
          if (winkel_34.HasValue)
          {
            //12 gerade -- 34 gerade
            if (winkel_34.Value.IstUngefährGleich(gerade , toleranz) && orientierung.IstVertikalerTyp())
            {
              //Die Einbauteile 1-2 und 3-4 gehören zum gleichen Rohr, also sind 3-4 die Abzweige
              Merkmale.IndexVonAbzweig1 = 0;
              // In this cross case the stored indices are those of the tested straight pair
              // itself, here 0 and 1. The other cross cases below follow the same rule: 0 and 2, 0
              // and 3, 1 and 2.
              Merkmale.IndexVonAbzweig2 = 1;

              // Each branch angle comes from ErmittleAbzweigWinkel, applied to that branch's
              // angles to the two connections of the other pair. This pattern holds in every case
              // of the method, the fallback included.
              Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_13 , winkel_14);
              Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_23 , winkel_24);

              return;
            }
          }

          //12 gerade -- 34 nicht gerade
          {
            //In diesem Fall gibt es kein Kreuz, sondern nur ein T... 
            //dann gibt es im ersten Tstück das 2. Segment und im zweiten Tstück das 1. Segment als Abzweige
            Merkmale.IndexVonAbzweig1 = 2;
            // The T case stores the opposite pair as branches.
            Merkmale.IndexVonAbzweig2 = 3;

            Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_13 , winkel_23);
            Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_14 , winkel_24);

            return;
          }
        }
      }
      // Reached only when angle 1-2 is missing or not straight.
      if (winkel_13.HasValue)
      {
        if (winkel_13.Value.IstUngefährGleich(gerade , toleranz))
        {
          //13 gerade
          var orientierung = StreckenOrientierungsBerechnung.GetOrientierung(anterP_2 , anterP_4);
          if (winkel_24.HasValue)
          {
            //13 gerade -- 24 gerade
            if (winkel_24.Value.IstUngefährGleich(gerade , toleranz) && orientierung.IstVertikalerTyp())
            {
              //Die Einbauteile 1-3 und 2-4 gehören zum gleichen Rohr, also sind 2-4 die Abzweige... 
              Merkmale.IndexVonAbzweig1 = 0;
              Merkmale.IndexVonAbzweig2 = 2;

              Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_14);
              Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_23 , winkel_34);

              return;
            }
          }

          //13 gerade -- 24 nicht gerade
          {
            //In diesem Fall gibt es kein Kreuz, sondern nur ein T...
            //dann gibt es im ersten Tstück das 3. Segment und im zweiten Tstück das 2. Segment als Abzweige
            Merkmale.IndexVonAbzweig1 = 1;
            Merkmale.IndexVonAbzweig2 = 3;

            Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_23);
            Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_14 , winkel_34);

            return;
          }
        }
      }
      if (winkel_14.HasValue)
      {
        if (winkel_14.Value.IstUngefährGleich(gerade , toleranz))
        {
          //14 gerade
          var orientierung = StreckenOrientierungsBerechnung.GetOrientierung(anterP_2 , anterP_3);
          if (winkel_23.HasValue)
          {
            //14 gerade -- 23 gerade
            if (winkel_23.Value.IstUngefährGleich(gerade , toleranz) && orientierung.IstVertikalerTyp())
            {
              //Die Einbauteile 1-4 und 2-3 gehören zum gleichen Rohr, also sind 2-3 die Abzweige...
              Merkmale.IndexVonAbzweig1 = 0;
              Merkmale.IndexVonAbzweig2 = 3;

              Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_13);
              Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_24 , winkel_34);

              return;
            }
          }

          //14 gerade -- 23 nicht gerade
          {
            //In diesem Fall gibt es kein Kreuz, sondern nur ein T...
            //dann gibt es im ersten Tstück das 3. Segment und im zweiten Tstück das 2. Segment als Abzweige
            Merkmale.IndexVonAbzweig1 = 1;
            Merkmale.IndexVonAbzweig2 = 2;

            Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_24);
            Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_13 , winkel_34);

            return;
          }
        }
      }
      // Reached only when 1-2, 1-3 and 1-4 are each missing or not straight.
      if (winkel_23.HasValue)
      {
        if (winkel_23.Value.IstUngefährGleich(gerade , toleranz))
        {
          //23 gerade
          var orientierung = StreckenOrientierungsBerechnung.GetOrientierung(anterP_1 , anterP_4);
          if (winkel_14.HasValue)
          {
            //23 gerade -- 14 gerade
            if (winkel_14.Value.IstUngefährGleich(gerade , toleranz) && orientierung.IstVertikalerTyp())
            {
              //Die Einbauteile 2-3 und 1-4 gehören zum gleichen Rohr, also sind 1-4 die Abzweige...
              Merkmale.IndexVonAbzweig1 = 1;
              Merkmale.IndexVonAbzweig2 = 2;

              Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_24);
              Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_13 , winkel_34);

              return;
            }
          }

          //23 gerade -- 14 nicht gerade
          {
            //In diesem Fall gibt es kein Kreuz, sondern nur ein T...
            //dann gibt es im ersten Tstück das 3. Segment und im zweiten Tstück das 1. Segment als Abzweige
            Merkmale.IndexVonAbzweig1 = 0;
            Merkmale.IndexVonAbzweig2 = 3;

            Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_12 , winkel_13);
            Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_24 , winkel_34);

            return;
          }
        }
      }

      //Reihenfolge bestimmt, welches Tstück bevorzugt wird
      {
        // Fallback when none of the four tested pairs is straight, for example with all angles
        // near 90° or missing. Connections 1 and 2 become the branches.
        Merkmale.IndexVonAbzweig1 = 0;
        Merkmale.IndexVonAbzweig2 = 1;

        Merkmale.AbzweigWinkel1 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_13 , winkel_14);
        Merkmale.AbzweigWinkel2 = VerzweigungsBauteilUtilities.ErmittleAbzweigWinkel(winkel_23 , winkel_24);
      }
    }

    /// <summary>
    /// Compares the segment with == against Abzweig1 and Abzweig2 and returns the matching stored
    /// angle. Any other segment gives null.
    /// </summary>
    public override Winkel? TryGetAbzweigWinkel(VerzweigungsSegment segment)
    {
      if (segment == Abzweig1)
      {
        return Merkmale.AbzweigWinkel1;
      }

      if (segment == Abzweig2)
      {
        return Merkmale.AbzweigWinkel2;
      }

      return null;
    }

    public override Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil Repräsentant
    {
      get
      {
        // Takes the first two parts not flagged IstAbzweig, so at least two must exist. If both
        // external positions are known, the one with the greater Z wins; for example, Z 1.2
        // against 1.5 returns the second part. On equal Z, or when a position is unknown, the
        // first part is returned.
        var nichtAbzweige = Einbauteile.Where(x => !x.IstAbzweig).ToArray();

        var punkt_1 = nichtAbzweige[0].ExternerAnschluss?.TryGetAnschlussPosition();
        var punkt_2 = nichtAbzweige[1].ExternerAnschluss?.TryGetAnschlussPosition();

        if (punkt_1.HasValue && punkt_2.HasValue)
        {
          if (punkt_2.Value.Z > punkt_1.Value.Z)
          {
            return nichtAbzweige[1];
          }
        }

        return nichtAbzweige[0];
      }
    }
  }
}
