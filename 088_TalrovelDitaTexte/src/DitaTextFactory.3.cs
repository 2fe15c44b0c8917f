#pragma warning disable CS1591

using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Message without arguments: the short text states the routing rule, and the HTML detail
        /// repeats it with the extra sentence that a connection without height offset is not
        /// permitted.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            // The template is a verbatim string, so doubled quotes come out as single quotes.
            // Because the template passes through string.Format, the doubled braces in the style
            // rule come out as single literal braces and only {0} is a placeholder. A single
            // unescaped brace added to the CSS would make string.Format throw a FormatException at
            // run time.
            return new DitaText("The pressure pipe of a lifting station must be routed above the backflow level.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "The pressure pipe of a lifting station must be routed above the backflow level. A connection without a height offset is not permitted."), "AW_HebeanlageDruckleitungFehlerhaft");
        }

        /// <summary>
        /// Message without arguments for a lifting unit that has no drainage objects attached. The
        /// detail paragraph adds that such connections are required before a calculation can run.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            return new DitaText("No drainage objects are connected to the lifting unit component.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Drainage objects connected to a sewage lifting station are mandatory for a calculation. Please complete the pipe network."), "AW_HebeAnlageNichtKomplettAngeschlossen");
        }

        /// <summary>
        /// Both values are inserted as given, so the caller supplies units. Example: ("20 l", "15
        /// l") gives "...the required usable volume of 20 l is not available. (max. usable volume =
        /// 15 l)...". A null argument is rendered by string.Format as an empty string.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // The detail sentence contains no placeholders, so the HTML paragraph reads the same
            // for every call. Only the short text shows the two volumes.
            return new DitaText(string.Format("The lifting unit is only suitable for limited use in accordance with DIN EN 12050-3, as the required usable volume of {0} is not available. (max. usable volume = {1}). [DIN EN 12056-4 | Para. 6.3]", volumenDruckleitung, nutzvolumenProdukt), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please check the pressure line or the selected lifting unit.", volumenDruckleitung, nutzvolumenProdukt)), "AW_HebeanlageNutzvolumen");
        }

        /// <summary>
        /// The symbol name follows the word "The" in the short text. Example: "pump" gives "The
        /// pump cannot permanently convey the incoming volume flow."
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            // The detail asks for another product and reads the same whatever symbol name is
            // passed.
            return new DitaText(string.Format("The {0} cannot permanently convey the incoming volume flow.", symbolname), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please select another product with the appropriate properties.", symbolname)), "AW_HebeanlageZuKlein");
        }

        /// <summary>
        /// Argument order matters: the actual velocity goes to {0} and the target to {1}, so
        /// swapping them reverses the statement. Example: ("0.5 m/s", "0.7 m/s") gives "...of 0.5
        /// m/s is less than the target flow velocity of 0.7 m/s."
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            // The detail sentence is the short text without the bracketed reference, formatted
            // with the same two arguments, so the HTML page also shows both values.
            return new DitaText(string.Format("The actual flow velocity of the section of {0} is less than the target flow velocity of {1}. [DIN 1986-100 | Para. 14.3.2]", istFließgeschw, sollFließgeschw), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("The actual flow velocity of the section of {0} is less than the target flow velocity of {1}.", istFließgeschw, sollFließgeschw)), "AW_IstKleinerSollFliessgeschw");
        }

        /// <summary>
        /// Same shape as the velocity message but for volume flows: the actual value fills {0} and
        /// the required target fills {1}. No units are added, so the strings should carry them.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            // As with the velocity message, the HTML detail repeats the short sentence with both
            // values but without the bracketed reference.
            return new DitaText(string.Format("The actual volume flow of the section of {0} is less than the required target volume flow of {1}. [DIN 1986-100 | Para. 14.3.4]", istVolumenstrom, sollVolumenstrom), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("The actual volume flow of the section of {0} is less than the required target volume flow of {1}.", istVolumenstrom, sollVolumenstrom)), "AW_IstKleinerSollVolumenstrom");
        }

        /// <summary>
        /// Fixed message. The short text and the HTML detail carry the identical sentence.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText("A flow path may only contain exactly one pipe connection.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "A flow path may only contain exactly one pipe connection."), "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// The text already writes "DN " before each value, so callers pass bare sizes. Example:
        /// ("100", "70") gives "...size DN 100. Instead, a product has been designed in DN 70.";
        /// passing "DN 100" would print "DN DN 100".
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            // The detail only asks the user to compare product and section nominal widths. It
            // shows neither value.
            return new DitaText(string.Format("There is no roof outlet available in the nominal section size DN {0}. Instead, a product has been designed in DN {1}.", teilsteckenNennweite, dachablaufNennweite), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please check the nominal widths of the available roof outlet products and the nominal width of the corresponding section.", teilsteckenNennweite, dachablaufNennweite)), "AW_KeinDachablaufInTeilstreckenNennweite");
        }

        /// <summary>
        /// Fixed message for a product sequence without a lifting unit suited to faecal sewage. The
        /// detail suggests choosing a different sequence.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            return new DitaText("The selected product sequence is not suitable for sewage containing faecal matter.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please select a different product sequence with lifting units that are suitable for sewage containing faecal matter."), "AW_KeineFaekalienHebeanlageInProduktfolge");
        }

        /// <summary>
        /// Counts arrive as strings, and nothing checks that the first is not larger than the
        /// second. Example: ("3", "12") gives "In the pipe network, 3 of 12 collector pipes have
        /// not yet been edited."
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            // The detail is a fixed request to edit the flow path sections and does not repeat the
            // counts.
            return new DitaText(string.Format("In the pipe network, {0} of {1} collector pipes have not yet been edited.", uneditedTsAnzahl, allTsAnzahl), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please edit the sections of the flow paths.", uneditedTsAnzahl, allTsAnzahl)), "AW_KeineFestgelegteTeilstreckenLaenge");
        }

        /// <summary>
        /// The roof-drain variant of the missing-rainfall message. Its detail text is identical to
        /// the yard-drain variant, so only the short text and the key tell the two apart.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            return new DitaText("No rainfall allowance is specified for dimensioning the roof drains.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please enter a rainfall rate in the options."), "AW_KeineRegenspendeDachAblaeufe");
        }

        /// <summary>
        /// The yard-drain counterpart of the roof-drain message. It shares that message's detail
        /// paragraph word for word and differs only in the short text and key.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            return new DitaText("No rainfall allowance is specified for dimensioning the yard drains.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please enter a rainfall rate in the options."), "AW_KeineRegenspendeHofAblaeufe");
        }

        /// <summary>
        /// Three values fill the short text in order: the missing count, the total count and the
        /// return period. Example: ("2", "5", "100") gives "...2/5 rainfall events are missing...
        /// Return period: 100 years."; "years" is appended, so pass only the number.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            // The detail sentence has no placeholders, so the three values appear only in the
            // short text.
            return new DitaText(string.Format("For the rainwater retention area calculation, {0}/{1} rainfall events are missing the specification of the rainfall contribution. Return period: {2} years.", anzahlFehlend, gesamtAnzahl, jährlichkeit), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please enter the missing rainfall donations in the options.", anzahlFehlend, gesamtAnzahl, jährlichkeit)), "AW_KeineRegenspendeRRR");
        }

        /// <summary>
        /// The defined widths arrive as one preformatted string, which the caller assembles, and
        /// are inserted just before the closing period. Example: "DN 70, DN 100" ends the text with
        /// "defined: DN 70, DN 100."
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            return new DitaText(string.Format("No continuous nominal width available for downpipes. The following nominal widths have been defined: {0}.", festgelegteNennweiten), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Please check the pipe product sequence and the diagram for specified nominal widths.", festgelegteNennweiten)), "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }

        /// <summary>
        /// "DN " is written before the value, so pass the size alone. Example: "150" gives "...Also
        /// applies to the selected pipe in DN 150."
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            // The HTML detail repeats the short sentence with the same size but leaves out the
            // bracketed reference.
            return new DitaText(string.Format("There is no pipe available that fulfils the start-up condition for pressure drainage. Also applies to the selected pipe in DN {0}. [DIN 1986-100 | Para. 14.3.5]", Rohrnennweite), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("There is no pipe available that fulfils the start-up condition for pressure drainage. Also applies to the selected pipe in DN {0}.", Rohrnennweite)), "AW_KeinRohrGenuegtAnlaufbedingung");
        }

        /// <summary>
        /// The equality case for a roof outlet with a horizontal outlet. Its vertical-outlet
        /// counterpart further down allows a smaller or equal section size instead.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            // The detail states the equality rule. It does not show the outlet size, which appears
            // only in the short text.
            return new DitaText(string.Format("No pipe is available with a nominal diameter equal to the nominal diameter DN {0} of the roof outlet.", bauteilNennweite), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("The nominal diameter of the section on a roof outlet with a horizontal outlet must be identical to the nominal diameter of the roof outlet.", bauteilNennweite)), "AW_KeinRohrGleichDachablauf");
        }

        /// <summary>
        /// Fixed message. The short text and the HTML detail are the same sentence.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            return new DitaText("No pipe available in dimensioning table size.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "No pipe available in dimensioning table size."), "AW_KeinRohrInBemessungstabellenGroesse");
        }

        /// <summary>
        /// The less-than-or-equal case for a roof outlet with a vertical outlet. It pairs with the
        /// equality message above and uses the same "DN " prefix, so pass a bare size.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            // The detail explains the vertical-outlet rule and does not include the outlet size.
            return new DitaText(string.Format("No pipe is available whose nominal diameter is less than or equal to the nominal diameter DN {0} of the roof outlet.", bauteilNennweite), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("The nominal diameter of the section on a roof outlet with a vertical outlet must be less than or equal to the nominal diameter of the roof outlet.", bauteilNennweite)), "AW_KeinRohrKleinerGleichDachablauf");
        }

        /// <summary>
        /// The minimum required size fills {0} and the size actually used fills {1}. Example:
        /// ("125", "100") gives "No pipe with nominal diameter &gt;= DN 125 available. Continue
        /// with pipe in DN 100."
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            // The HTML detail repeats the sentence with both sizes and without the bracketed
            // reference. The ">=" characters are inserted into the page as given.
            return new DitaText(string.Format("No pipe with nominal diameter >= DN {0} available. Continue with pipe in DN {1}. [DIN 1986-100 | Para. 14.3.2]", mindestNennweite, rohrNennweite), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("No pipe with nominal diameter >= DN {0} available. Continue with pipe in DN {1}.", mindestNennweite, rohrNennweite)), "AW_KeinRohrMitNennweiteGroßGenug");
        }

        /// <summary>
        /// Licence message for pressure drainage pipes. The short text and the detail are identical
        /// and take no arguments.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            return new DitaText("The pressure drainage pipes are only taken into account with a corresponding licence.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "The pressure drainage pipes are only taken into account with a corresponding licence."), "AW_LizenzFür_DR_fehlt");
        }

        /// <summary>
        /// Licence message for vacuum drainage pipes, with the same shape as the pressure drainage
        /// variant: identical short and detail text, no arguments.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            return new DitaText("Vacuum drainage pipes are only taken into account if a corresponding licence is available.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Vacuum drainage pipes are only taken into account if a corresponding licence is available."), "AW_LizenzFür_VAC_fehlt");
        }

        /// <summary>
        /// Deflection message. It shares its detail sentence with the joint message below, so only
        /// the short text and the key distinguish them.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            return new DitaText("Ventilation pipe deflections must be designed at 45°. [DIN 1986-100 | Para. 6.5.1]", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please check the design of the pipe network."), "AW_Lueftungsumlenkung");
        }

        /// <summary>
        /// Joint message. Its detail is the same generic request to check the pipe network design
        /// as the deflection message above.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            return new DitaText("Joints of ventilation ducts must be designed at 45°. [DIN 1986-100 | Para. 6.5.1]", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please check the design of the pipe network."), "AW_LueftungszusammenFuehrungen");
        }

        /// <summary>
        /// Fixed message. The detail spells out which ventilation pipes a lifting unit may be
        /// connected to.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            return new DitaText("It is not permitted to connect the ventilation of lifting stations to downpipes. [DIN 1986-100 | Para. 6.5.3]", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "The ventilation pipe of the lifting units may be connected to both main ventilation and secondary ventilation pipes, but not to downpipes."), "AW_LüftungHebeanlage");
        }

        /// <summary>
        /// Fixed message. The detail only points the user to the associated section.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            return new DitaText("A flow path may contain a maximum of 1 drainage object.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please check the associated section."), "AW_MehrAls1EntwaesserungsObjekt");
        }

        /// <summary>
        /// Fixed message. The detail repeats the short sentence without its bracketed tag.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            return new DitaText("There is more than one vacuum valve in the flow path. [ACO]", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "There is more than one vacuum valve in the flow path."), "AW_MehrAlsEinVakuumVentil");
        }

        /// <summary>
        /// The available pressure fills {0} and the shortfall fills {1}, both inserted as given.
        /// Example: ("0.8 bar", "0.1 bar") gives "...exceeds the available pressure of 0.8 bar by
        /// at least 0.1 bar."
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The detail is a verbatim string with leading, embedded and trailing spaces. Browsers
            // collapse runs of whitespace inside the paragraph, so the page shows two normal
            // sentences and neither pressure value.
            return new DitaText(string.Format("Insufficient available pressure: the pressure loss in the flow path exceeds the available pressure of {0} by at least {1}.", verfügbarerDruck, fehlenderDruck), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(@"      No nominal size distribution was found for which the pressure loss in the flow path was low enough.      Please check the set pipe series and calculation options.    ", verfügbarerDruck, fehlenderDruck)), "AW_NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// The area label is wrapped in single quotes in the short text. Example: "Basement" gives
        /// "...escapes from the 'Basement' area that cannot be flooded without causing damage."
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // The detail sentence has no placeholder, so it does not name the area. It tells the
            // user to protect the area with a backwater valve or a lifting unit.
            return new DitaText(string.Format("In the event of backwater, the water escapes from the '{0}' area that cannot be flooded without causing damage.", flächenBezeichnung), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(" If the water backs up, it leaks onto an area that cannot be flooded without causing damage.   Protect this area against backwater with a backwater valve or a sewage lifting unit.", flächenBezeichnung)), "AW_NichtSchadloseUeberflutung");
        }

        /// <summary>
        /// Failure message for a pressure relief point outside a damage-free flood area. The
        /// following _Success method is the positive counterpart.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            return new DitaText("The pressure relief point was not planned in an area that can be flooded without damage. [DIN 1986-100 | Para. 14.9.2]", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Please move the pressure relief point to an area that can be flooded without damage or adjust the properties of the area."), "AW_NichtSchadlosUeberflutbar");
        }

        /// <summary>
        /// Positive result of the same check, with a distinct key. The short text and the detail
        /// are the same sentence.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new DitaText("All expansion points are located in areas that can be flooded without damage.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "All expansion points are located in areas that can be flooded without damage."), "AW_NichtSchadlosUeberflutbar_Success");
        }

        /// <summary>
        /// The emergency outlet name appears in single quotes in both the short text and the
        /// detail. Example: "N1" gives "The emergency outlet 'N1' is not located..." and "Place the
        /// emergency outlet 'N1' over...".
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            return new DitaText(string.Format("The emergency outlet '{0}' is not located above an area that can be flooded without damage.", notauslauf), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Place the emergency outlet '{0}' over an area that can be flooded without damage.", notauslauf)), "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }
    }
}
