/*
 * Builds the Spanish user messages for the DitaText ids defined in this part of the class. Each
 * public static method returns a new DitaText from three parts: a plain-text sentence made with
 * String.Format, an HTML page, and an id string. The HTML page comes from formatting a fixed
 * verbatim template whose only format item {0} receives the paragraph content. The id string is a
 * literal equal to the method's name. No state is shared, so the methods can be called in any
 * order, and all parameters are strings the caller has already formatted and are inserted as
 * given.
 */
using Talrovel.Messages.Contracts;
using System;
using System.Text;

namespace Talrovel.DitaTexte
{
	/// <summary>
	/// Factory to create DitaTexts which are translated. Each method called is mapped to an DitaText object. 
	/// </summary>
	public static partial class DitaTextFactory
	{
		/// <summary>
		///  DitaText id=UnzulaessigeTeilstreckenTypFestlegung
		/// </summary>
		public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp) 
		{
			// The plain sentence comes from String.Format and the HTML paragraph from a
			// StringBuilder chain, so any change to the wording has to be made in both places to
			// keep the two texts matching. In the verbatim template, doubled quotes become single
			// quotes and {{ }} become literal braces for the CSS rule, which leaves {0} as the
			// only format item. Arguments "A" and "B" give "...de 'A' a 'B'." in both texts. A
			// null argument ends up empty in both, because String.Format and StringBuilder.Append
			// both treat a null string as empty.
			return new DitaText(String.Format("No está permitido cambiar el tipo de sección de '{0}' a '{1}'.", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp),
string.Format(@"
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
</html>", new StringBuilder().Append("No está permitido cambiar el tipo de sección de '").Append(teilstreckenTypAusZeichnung).Append("' a '").Append(festgelegteTeilstreckenTyp).Append("'.").ToString()), "UnzulaessigeTeilstreckenTypFestlegung");
		}
		/// <summary>
		///  DitaText id=UnzureichendesMagProdukt
		/// </summary>
		public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck) 
		{
			// The four values appear in parameter order as two pairs: the product's nominal volume
			// against the minimum, then the product's maximum pressure against the safety valve's.
			// With "20 l", "18 l", "6 bar" and "3 bar", both texts read "...Volumen nominal 20 l
			// >= 18 l y presión máx. 6 bar >= 3 bar de la válvula de seguridad." This method
			// compares nothing itself. It only puts the caller's strings into the sentence.
			return new DitaText(String.Format("El producto vaso de expansión de membrana no cumple todos los requisitos: Volumen nominal {0} >= {1} y presión máx. {2} >= {3} de la válvula de seguridad.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck),
string.Format(@"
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
</html>", new StringBuilder().Append("El producto vaso de expansión de membrana no cumple todos los requisitos: Volumen nominal ").Append(produktNennvolumen).Append(" >= ").Append(mindestNennVolumen).Append(" y presión máx. ").Append(produktMaxDruck).Append(" >= ").Append(sicherheitsVentilMaxDruck).Append(" de la válvula de seguridad.").ToString()), "UnzureichendesMagProdukt");
		}
		/// <summary>
		///  DitaText id=VerbraucherVorlaufTemperaturWeichtAb
		/// </summary>
		public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur) 
		{
			// Only the plain sentence names the two temperatures, first the specified value and
			// then the system value. The HTML paragraph is built by a second String.Format, whose
			// pattern is "Compruebe" followed by a two-item unordered list. The lines of that list
			// are joined with Environment.NewLine, so the line breaks in the HTML depend on the
			// platform the code runs on.
			return new DitaText(String.Format("La temperatura de impulsión especificada {0} del consumidor difiere de la temperatura {1} a la entrada del consumidor.", festgelegteVorlaufTemperatur, systemVorlaufTemperatur),
string.Format(@"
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
</html>", string.Format("Compruebe     <ul>" + Environment.NewLine +
  "  <li>las temperaturas en el generador de calor o frío, el mezclador y el consumidor</li>" + Environment.NewLine +  
  "  <li>el tipo de conmutación</li>" + Environment.NewLine +  
  "</ul>", festgelegteVorlaufTemperatur, systemVorlaufTemperatur)), "VerbraucherVorlaufTemperaturWeichtAb");
		}
		/// <summary>
		///  DitaText id=VerdaechtigeRohrlaenge
		/// </summary>
		public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern) 
		{
			// The three values fill the slots in order: the actual length, then the lower bound,
			// then the upper bound. The units come only from the caller's strings. "0.02 m", "10
			// mm" and "50 m" give "Longitud de tubería sospechosa: 0.02 m. Las longitudes de 10 mm
			// a 50 m son correctas." The same wording is repeated in the StringBuilder chain for
			// the HTML paragraph.
			return new DitaText(String.Format("Longitud de tubería sospechosa: {0}. Las longitudes de {1} a {2} son correctas.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern),
string.Format(@"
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
</html>", new StringBuilder().Append("Longitud de tubería sospechosa: ").Append(tatsaechliche_Rohrlaenge_in_Metern).Append(". Las longitudes de ").Append(minimale_Rohrlaenge_in_Millimetern).Append(" a ").Append(maximale_Rohrlaenge_in_Metern).Append(" son correctas.").ToString()), "VerdaechtigeRohrlaenge");
		}
		/// <summary>
		///  DitaText id=VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein
		/// </summary>
		public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge) 
		{
			// Both format calls get all nine arguments in the same order, so one numbering serves
			// both texts. The plain sentence takes {0} to {2}, and the HTML detail list takes {3}
			// to {8}. The list reads as a calculation: entry pressure, minus the geodetic,
			// appliance and minimum flow pressure losses, equals the available pressure, followed
			// by the flow path length. With eingangsDruck "4.0 bar", the first item becomes
			// "Presión de entrada: 4.0 bar". A format item above {8}, or a single brace in the
			// fixed text, would make String.Format throw FormatException. After the details comes
			// a second list with fixed remedies.
			return new DitaText(String.Format("La presión disponible en el paso de caudal más desfavorable debe ser superior a {0} si es posible. En la etapa de presión '{1}esto es {2}.", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge),
string.Format(@"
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
</html>", string.Format("<b>Detalles del paso de caudal:</b><ul>" + Environment.NewLine +
  "  <li>Presión de entrada: {3}</li>" + Environment.NewLine +  
  "  <li>- Pérdida de presión geodésica: {4}</li>" + Environment.NewLine +  
  "  <li>- Pérdida de carga del aparato: {5}</li>" + Environment.NewLine +  
  "  <li>- Presión mínima del caudal: {6}</li>" + Environment.NewLine +  
  "  <li>= presión disponible: {7}</li>" + Environment.NewLine +  
  "  <li>Longitud del paso de caudal: {8}</li>" + Environment.NewLine +  
  "</ul>" + 
  "<b>Posibles soluciones:</b>" + 
  "<ul>" + Environment.NewLine +  
  "  <li>Comprobar la presión mínima de alimentación pmin(V)</li>" + Environment.NewLine +  
  "  <li>Comprobar la longitud del paso de caudal (si es necesario, ajustar las longitudes parciales a la realidad)</li>" + Environment.NewLine +  
  "  <li>Modificar la geometría de la red de tuberías (favorecer la alimentación central en la estructura de la red de tuberías)</li>" + Environment.NewLine +  
  "  <li>Reducir el requisito de presión mínima del caudal en los puntos de toma hidráulicamente desfavorables</li>" + Environment.NewLine +  
  "  <li>Comprobar las pérdidas de presión de los aparatos (contador de agua, filtro, sistema de ablandamiento, caudal - TWE, diferencia de presión de conmutación de TWE individuales/de grupo)</li>" + Environment.NewLine +  
  "  <li>Instalar un sistema de aumento de presión (DEA)</li>" + Environment.NewLine + 
  "</ul>", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge)), "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");
		}
		/// <summary>
		///  DitaText id=VolumenstromUnbekannt
		/// </summary>
		public static DitaText VolumenstromUnbekannt() 
		{
			// There are no parameters, so String.Format returns its pattern unchanged. That holds
			// only while the text contains no braces: a brace added to this sentence would have to
			// be doubled, or the call throws FormatException. The HTML paragraph repeats the same
			// sentence through a single Append.
			return new DitaText(String.Format("El caudal volumétrico del consumidor se desconoce ya que no se ha encontrado ningún producto adecuado."),
string.Format(@"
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
</html>", new StringBuilder().Append("El caudal volumétrico del consumidor se desconoce ya que no se ha encontrado ningún producto adecuado.").ToString()), "VolumenstromUnbekannt");
		}
		/// <summary>
		///  DitaText id=WohnungsUebergabeStationOhneKvWert
		/// </summary>
		public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil) 
		{
			// The plain sentence names the component, for example "Falta el valor kvs para 'X'."
			// The HTML paragraph is a fixed request to enter the kvs value for the flat transfer
			// station and does not change with the argument.
			return new DitaText(String.Format("Falta el valor kvs para '{0}'.", bauteil),
string.Format(@"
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
</html>", string.Format("Por favor, introduzca el valor kvs de la estación de transferencia plana.", bauteil)), "WohnungsUebergabeStationOhneKvWert");
		}
		/// <summary>
		///  DitaText id=XREF_BlockNichtEinfuegbar
		/// </summary>
		public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath) 
		{
			// The plain sentence puts the given path into "El bloque {0} ...". The HTML paragraph
			// holds the same fixed advice to check the invalid block, whatever path is passed.
			return new DitaText(String.Format("El bloque {0} no se ha podido insertar en el dibujo.", xrefFilePath),
string.Format(@"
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
</html>", string.Format("Compruebe el bloque no válido.", xrefFilePath)), "XREF_BlockNichtEinfuegbar");
		}
		/// <summary>
		///  DitaText id=XREF_EtagenRahmenVorhanden
		/// </summary>
		public static DitaText XREF_EtagenRahmenVorhanden() 
		{
			// Unlike most methods here, the two texts differ. The plain sentence states the
			// condition, that floor frames can only be generated in a drawing without any, and the
			// HTML paragraph gives the remedy of deleting the existing ones. Neither text has a
			// format item.
			return new DitaText(String.Format("Los marcos de planta sólo pueden generarse en un dibujo sin marcos de planta."),
string.Format(@"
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
</html>", new StringBuilder().Append("Elimine los marcos de planta existentes.").ToString()), "XREF_EtagenRahmenVorhanden");
		}
		/// <summary>
		///  DitaText id=XREF_ExterneReferenzNichtAktualisierbar
		/// </summary>
		public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath) 
		{
			// Only the plain sentence carries the reference path. The HTML advice "Compruebe la
			// referencia no válida." is word for word the same in the two methods that follow, so
			// changing that advice means editing all three methods.
			return new DitaText(String.Format("La referencia externa {0} no ha podido ser actualizada.", xRefFilePath),
string.Format(@"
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
</html>", string.Format("Compruebe la referencia no válida.", xRefFilePath)), "XREF_ExterneReferenzNichtAktualisierbar");
		}
		/// <summary>
		///  DitaText id=XREF_ExterneReferenzNichtEinfuegbar
		/// </summary>
		public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath) 
		{
			// This is the external-reference counterpart of the block insertion message. The path
			// goes into the plain sentence, and the HTML paragraph holds the shared reference
			// advice.
			return new DitaText(String.Format("La referencia externa {0} no se ha podido insertar en el dibujo.", xrefFilePath),
string.Format(@"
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
</html>", string.Format("Compruebe la referencia no válida.", xrefFilePath)), "XREF_ExterneReferenzNichtEinfuegbar");
		}
		/// <summary>
		///  DitaText id=XREF_ExterneReferenzUngueltig
		/// </summary>
		public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath) 
		{
			// Here the path is called a drawing that could not be read, while the HTML paragraph
			// repeats the advice used for reference update and insertion failures. Callers can
			// tell the three apart only by the id.
			return new DitaText(String.Format("El dibujo {0} no se ha podido leer.", xRefFilePath),
string.Format(@"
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
</html>", string.Format("Compruebe la referencia no válida.", xRefFilePath)), "XREF_ExterneReferenzUngueltig");
		}
		/// <summary>
		///  DitaText id=ZeichnungKonnteNichtErfasstWerden
		/// </summary>
		public static DitaText ZeichnungKonnteNichtErfasstWerden() 
		{
			// There are no parameters, and both texts carry the same single sentence. The plain
			// one comes from String.Format with no arguments, and the HTML one from a single
			// Append.
			return new DitaText(String.Format("No se ha podido capturar el dibujo."),
string.Format(@"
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
</html>", new StringBuilder().Append("No se ha podido capturar el dibujo.").ToString()), "ZeichnungKonnteNichtErfasstWerden");
		}
		/// <summary>
		///  DitaText id=ZeichnungskonvertierungSymbolAktualisiert
		/// </summary>
		public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId) 
		{
			// The symbol id appears quoted in the plain sentence, for example "El símbolo 'S1' ha
			// sido actualizado." The HTML paragraph holds a fixed note that connections may need
			// to be reconnected.
			return new DitaText(String.Format("El símbolo '{0}' ha sido actualizado.", symbolId),
string.Format(@"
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
</html>", string.Format("Es posible que sea necesario volver a conectar las conexiones.", symbolId)), "ZeichnungskonvertierungSymbolAktualisiert");
		}
		/// <summary>
		///  DitaText id=ZeichnungskonvertierungSymbolAusgetauscht
		/// </summary>
		public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId) 
		{
			// The arguments fill the slots in order, old id then new id: "S1" and "S2" give "El
			// símbolo 'S1' ha sido sustituido por el símbolo 'S2'." The HTML paragraph is a fixed
			// note about reconnecting connections and does not repeat the ids.
			return new DitaText(String.Format("El símbolo '{0}' ha sido sustituido por el símbolo '{1}'.", oldSymbolId, newSymbolId),
string.Format(@"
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
</html>", string.Format("En caso necesario, las conexiones deben volver a conectarse.", oldSymbolId, newSymbolId)), "ZeichnungskonvertierungSymbolAusgetauscht");
		}
		/// <summary>
		///  DitaText id=ZetawerteVonBauteilKoennenNichtErmitteltWerden
		/// </summary>
		public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil) 
		{
			// The two connection situations are joined with a slash, and the component follows in
			// quotes. "a", "b" and "T" give "Los valores zeta a/b de 'T' no pueden determinarse."
			// in both texts, because the StringBuilder chain appends the same pieces in the same
			// order.
			return new DitaText(String.Format("Los valores zeta {0}/{1} de '{2}' no pueden determinarse.", Anschlusssituation1, Anschlusssituation2, Bauteil),
string.Format(@"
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
</html>", new StringBuilder().Append("Los valores zeta ").Append(Anschlusssituation1).Append("/").Append(Anschlusssituation2).Append(" de '").Append(Bauteil).Append("' no pueden determinarse.").ToString()), "ZetawerteVonBauteilKoennenNichtErmitteltWerden");
		}
		/// <summary>
		///  DitaText id=ZetawertFuerDasInlinerFormstueckNichtVerfuegbar
		/// </summary>
		public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar() 
		{
			// The text tells the user that the calculation goes on with a zeta value of 0. This
			// method only builds that message and sets no value itself. Both texts are identical
			// and have no format item.
			return new DitaText(String.Format("No se dispone del valor zeta para el moldeo en línea. El cálculo continúa con un valor zeta de 0."),
string.Format(@"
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
</html>", new StringBuilder().Append("No se dispone del valor zeta para el moldeo en línea. El cálculo continúa con un valor zeta de 0.").ToString()), "ZetawertFuerDasInlinerFormstueckNichtVerfuegbar");
		}
		/// <summary>
		///  DitaText id=ZetawertFuerMuffenIstNichtAngegeben
		/// </summary>
		public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite) 
		{
			// The nominal size is placed right after "DN ", so the caller passes only the number:
			// "25" gives "...tomas/tubos en DN 25 no está especificado...". The same sentence is
			// rebuilt in the StringBuilder chain for the HTML paragraph.
			return new DitaText(String.Format("El valor zeta para las tomas/tubos en DN {0} no está especificado en el conjunto de datos VDI. El cálculo se continúa con un valor zeta de 0.", Nennweite),
string.Format(@"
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
</html>", new StringBuilder().Append("El valor zeta para las tomas/tubos en DN ").Append(Nennweite).Append(" no está especificado en el conjunto de datos VDI. El cálculo se continúa con un valor zeta de 0.").ToString()), "ZetawertFuerMuffenIstNichtAngegeben");
		}
		/// <summary>
		///  DitaText id=ZetawertKannNichtErmitteltWerden
		/// </summary>
		public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr) 
		{
			// The names fill the slots in order: the adapter, then the incoming pipe, then the
			// outgoing pipe of the next section. "A", "R1" and "R2" give "...del adaptador 'A'
			// para conectar 'R1' a 'R2' del tramo inmediatamente posterior." in both texts.
			return new DitaText(String.Format("No se puede determinar el valor zeta del adaptador '{0}' para conectar '{1}' a '{2}' del tramo inmediatamente posterior.", Adapter, Eingehendes_Rohr, Abgehendes_Rohr),
string.Format(@"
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
</html>", new StringBuilder().Append("No se puede determinar el valor zeta del adaptador '").Append(Adapter).Append("' para conectar '").Append(Eingehendes_Rohr).Append("' a '").Append(Abgehendes_Rohr).Append("' del tramo inmediatamente posterior.").ToString()), "ZetawertKannNichtErmitteltWerden");
		}
		/// <summary>
		///  DitaText id=ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden
		/// </summary>
		public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil) 
		{
			// The adapter comes first and the branching component second, both in quotes. "A" and
			// "T" give "...del adaptador 'A' para el componente 'T'." The HTML paragraph repeats
			// this through the StringBuilder chain.
			return new DitaText(String.Format("No se puede determinar el valor Zeta del adaptador '{0}' para el componente '{1}'.", Adapter, Verzweigungsbauteil),
string.Format(@"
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
</html>", new StringBuilder().Append("No se puede determinar el valor Zeta del adaptador '").Append(Adapter).Append("' para el componente '").Append(Verzweigungsbauteil).Append("'.").ToString()), "ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");
		}
		/// <summary>
		///  DitaText id=ZetawertVonBauteilKannNichtErmitteltWerden
		/// </summary>
		public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil) 
		{
			// The connection situation appears unquoted after "valor zeta" and the component
			// appears quoted. "90°" and "T" give "No se puede determinar el valor zeta 90° de
			// 'T'." in both texts.
			return new DitaText(String.Format("No se puede determinar el valor zeta {0} de '{1}'.", Anschlusssituation, Bauteil),
string.Format(@"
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
</html>", new StringBuilder().Append("No se puede determinar el valor zeta ").Append(Anschlusssituation).Append(" de '").Append(Bauteil).Append("'.").ToString()), "ZetawertVonBauteilKannNichtErmitteltWerden");
		}
		/// <summary>
		///  DitaText id=ZirkulationsSystemUeberfluessig
		/// </summary>
		public static DitaText ZirkulationsSystemUeberfluessig() 
		{
			// The two texts differ. The plain sentence calls the circulation system superfluous
			// and asks for a check of ambient temperatures and section lengths. The HTML paragraph
			// asks for a check of the affected sections and adds that the system may be
			// dispensable.
			return new DitaText(String.Format("Sistema de circulación superfluo: por favor, compruebe las temperaturas ambiente y las longitudes de las secciones."),
string.Format(@"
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
</html>", new StringBuilder().Append("Compruebe las secciones afectadas y sus temperaturas ambiente. Puede ser posible prescindir del sistema de circulación.").ToString()), "ZirkulationsSystemUeberfluessig");
		}
		/// <summary>
		///  DitaText id=ZirkulationszweigOhneVolumenstromPwcc
		/// </summary>
		public static DitaText ZirkulationszweigOhneVolumenstromPwcc() 
		{
			// This method shares its plain sentence with the hot-water variant that follows, so
			// callers and readers can tell the two apart only by the id and the HTML paragraph.
			// For cold water, the paragraph requires the mean ambient temperature to be above the
			// flow temperature.
			return new DitaText(String.Format("No se permite un ramal de circulación sin caudal de circulación."),
string.Format(@"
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
</html>", new StringBuilder().Append("Asegúrese de que al menos una sección del ramal de circulación tiene una longitud superior a 0. Además, la temperatura ambiente media de las secciones de agua fría en circulación debe ser superior a la temperatura de ida.").ToString()), "ZirkulationszweigOhneVolumenstromPwcc");
		}
		/// <summary>
		///  DitaText id=ZirkulationszweigOhneVolumenstromPwhc
		/// </summary>
		public static DitaText ZirkulationszweigOhneVolumenstromPwhc() 
		{
			// The plain sentence matches the cold-water variant. The HTML paragraph reverses the
			// temperature rule: for circulating hot water, the mean ambient temperature of the
			// sections must be below the flow temperature. Both paragraphs also ask for at least
			// one section longer than 0.
			return new DitaText(String.Format("No se permite un ramal de circulación sin caudal de circulación."),
string.Format(@"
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
</html>", new StringBuilder().Append("Asegúrese de que al menos una sección del ramal de circulación tiene una longitud superior a 0. Además, la temperatura ambiente media de las secciones de agua caliente circulante debe ser inferior a la temperatura de ida.").ToString()), "ZirkulationszweigOhneVolumenstromPwhc");
		}
		/// <summary>
		///  DitaText id=ZonenregulierVentilFolgtKeineRücklaufverschraubung
		/// </summary>
		public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung() 
		{
			// There are no parameters. The same rule, that radiators downstream of a zone control
			// valve need a return fitting, appears in both texts without any format item.
			return new DitaText(String.Format("Los radiadores aguas abajo de una válvula de control de zona deben conectarse con un racor de retorno."),
string.Format(@"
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
</html>", new StringBuilder().Append("Los radiadores aguas abajo de una válvula de control de zona deben conectarse con un racor de retorno.").ToString()), "ZonenregulierVentilFolgtKeineRücklaufverschraubung");
		}
		/// <summary>
		///  DitaText id=ZonenregulierVentilFolgtThermostatventil
		/// </summary>
		public static DitaText ZonenregulierVentilFolgtThermostatventil() 
		{
			// There are no parameters, and the plain and HTML texts are the same sentence. A brace
			// added to the plain text would need doubling, because it still passes through
			// String.Format.
			return new DitaText(String.Format("Válvula termostática no autorizada después de la válvula reguladora de zona."),
string.Format(@"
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
</html>", new StringBuilder().Append("Válvula termostática no autorizada después de la válvula reguladora de zona.").ToString()), "ZonenregulierVentilFolgtThermostatventil");
		}
		/// <summary>
		///  DitaText id=ZuGeringerDruckInTeilstrecke
		/// </summary>
		public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz) 
		{
			// The missing pressure difference is inserted once in each text. "0.3 bar" gives
			// "Presión insuficiente en un tramo: falta 0.3 bar. También puede añadirse la pérdida
			// de presión de los tramos siguientes." The StringBuilder chain builds the HTML
			// paragraph from the same pieces.
			return new DitaText(String.Format("Presión insuficiente en un tramo: falta {0}. También puede añadirse la pérdida de presión de los tramos siguientes.", Druckdifferenz),
string.Format(@"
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
</html>", new StringBuilder().Append("Presión insuficiente en un tramo: falta ").Append(Druckdifferenz).Append(". También puede añadirse la pérdida de presión de los tramos siguientes.").ToString()), "ZuGeringerDruckInTeilstrecke");
		}
	}
}
