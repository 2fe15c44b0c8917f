namespace Talrovel.DitaTexte
{
    using System;
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// Klasse zur Generierung von Texten für DITA Hilfe.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Der Spitzenvolumenstrom der Station ist größer als der maximale Entnahmevolumenstrom.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            return new DitaText(String.Format("El caudal volumétrico máximo del PWH en la estación de transferencia plana es mayor que el caudal volumétrico máximo de extracción ({0}, máx. {1}).", spitzenvolumenstrom, entnahmevolumenstrom),
                                String.Format(DitaTextContent.Format, String.Format(@"Por favor, compruebe       <ul>
  <li>la estación de transferencia doméstica seleccionada y el caudal de extracción permitido</li>
  <li>los caudales de volumen de extracción PWH</li>
  <li>el trazado de las tuberías</li>
</ul>", spitzenvolumenstrom, entnahmevolumenstrom)),
                                "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");

        }

        /// <summary>
        /// In der Station ist nur Wasser erlaubt.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            return new DitaText("La estación de transferencia plana sólo puede funcionar con agua.",
                                String.Format(DitaTextContent.Format, "La estación de transferencia plana sólo puede funcionar con agua. Por favor, establezca 'Agua' como fluido en las opciones de calefacción."),
                                "ThermostationUnzulaessigesFluid");
        }

        /// <summary>
        /// VL Temp ist kleiner PWH Temp.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            return new DitaText(String.Format("La temperatura de ida del circuito de calefacción {0} es inferior a la temperatura PWH requerida {1}.", vorlauftemperatur, pwhtemperatur),
                                String.Format(DitaTextContent.Format, String.Format(@"La temperatura de ida del circuito de calefacción {0} es inferior a la temperatura PWH requerida {1}. Por favor, aumente la temperatura de su generador de calor.", vorlauftemperatur, pwhtemperatur)),
                                "ThermostationVorlaufKleinerPwhTemperatur");

        }

        /// <summary>
        /// Der Stationen wurde eine Zirkulation geben, aber nicht angeschlossen.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            return new DitaText("Se dibujó una estación de transferencia plana con circulación, pero no se conectó ninguna tubería de circulación.",
                                String.Format(DitaTextContent.Format, @"Atención       <ul>
  <li>Al utilizar el componente 'Estación de transferencia plana con conexión de circulación', se incluye automáticamente una bomba en el extracto de masa.</li>
</ul>"),
                                "ThermostationZirkulationNichtAngeschlossen");
        }

        /// <summary>
        /// Thermostatventil ist im RL des Verbrauchers nicht in der Teilstrecke des Verbrauchers eingeplaant.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText("La válvula termostática no se encuentra en la misma sección (tubería de conexión) que el radiador asociado.",
                                String.Format(DitaTextContent.Format, @"La válvula termostática no se encuentra en la misma sección (tubería de conexión) que el radiador asociado."),
                                "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
        }

        /// <summary>
        /// Prüfung der Thermostatventile auf Autorität ergibt, dass alle Thermostatventile in dem definierten Bereich liegen.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            return new DitaText(String.Format("Todas las válvulas termostáticas están en el rango de autoridad de {0}-{1}%.", autoritaetMin, autoritaetMax),
                                String.Format(DitaTextContent.Format, String.Format(@"Todas las válvulas termostáticas están en el rango de autoridad de {0}-{1}%.", autoritaetMin, autoritaetMax)),
                                "ThermostatVentileInAutoritaetsBereich_Success");
        }

        /// <summary>
        /// Der Block mit dem Thermotrenner ist nicht vollstädig.
        /// </summary>
        /// <returns> Liefert ein DITA Text.</returns>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return new DitaText("El bloque de montaje del separador térmico no está completo",
                                       String.Format(DitaTextContent.Format, @"Por favor, complete la segunda mitad del bloque de montaje del separador térmico."),
                                       "ThermotrennerBlockNichtVollstaendig");
        }

        /// <summary>
        /// Empfehlung für den Einbau des Thermotrenners.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            return new DitaText(String.Format("El accesorio de pared no está separado térmicamente ({0}).", verbraucher_Description),
                                String.Format(DitaTextContent.Format, String.Format(@"Para evitar una transferencia de calor no deseada del PWH al PWC, se recomienda prever un bloque de montaje con rotura de puente térmico.   ", verbraucher_Description)),
                                "ThermotrennerEinbauEmpfehlung");
        }

        /// <summary>
        /// Der Faktor zur Berechnung des Trinkwasser-Gleichzeitigkeitsvolumenstroms ist kleiner als 100%.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            return new DitaText(String.Format("El valor con el que se calculan los flujos volumétricos de los distintos tipos de utilización es inferior al 100% ({0}%).", Faktor),
                                String.Format(DitaTextContent.Format, String.Format(@"El valor con el que se calculan los flujos volumétricos de los distintos tipos de utilización es inferior al 100% ({0}%).", Faktor)),
                                "TrinkwasserFaktorGleichzeitigkeitKleiner100");
        }

        /// <summary>
        /// Die Trinkwassererwärmung mit Heizungsanbindung hat keine Leistung angegeben.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            return new DitaText(String.Format("Falta la potencia calorífica en el componente '{0}'.", bauteil),
                                String.Format(DitaTextContent.Format, String.Format(@"Por favor, ajuste la potencia calorífica.", bauteil)),
                                "TweMitHeizungsAnbindungOhneLeistung");
        }

        /// <summary>
        /// Die Vorlauftemperatur der Trinkwassererwärmung ist kleiner als die Temperatur bei der Entnahme.
        /// </summary>
        /// <returns> Liefert ein DITA Text.</returns>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            return new DitaText(String.Format("La temperatura de impulsión en el calentador de ACS ({0}) es inferior a la temperatura de ACS requerida ({1}).", VorlaufTemperatur, PwhTemperatur),
                                       String.Format(DitaTextContent.Format, String.Format(@"Por favor, iguale la temperatura de impulsión de la tubería de alimentación y del calentador de ACS. Utilice un mezclador para regular la temperatura de impulsión.", VorlaufTemperatur, PwhTemperatur)),
                                       "TweVorlaufTemperaturKleinerAlsPwhEntnahme");
        }

        /// <summary>
        /// Im WW Strang nach/vor einem Membranausdehnungsgefäß befindet sich Bauteil.
        /// </summary>
        /// <returns>Error Code Objekt.</returns>
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            return new DitaText(String.Format("La tubería de alimentación de un vaso de expansión de membrana no debe contener ningún componente del tipo '{0}'. [TELVIRO]", bauteilName),
                                       String.Format(DitaTextContent.Format, String.Format(@"La tubería de alimentación de un vaso de expansión de membrana no debe contener ningún componente del tipo '{0}'.", bauteilName)),
                                       "TW_AbsperrungVorMag");

        }

        /// <summary>
        /// Absperrungen vor und nach einer Trennstation sind vorzusehen.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            return new DitaText("Para los trabajos de mantenimiento deben preverse válvulas de cierre directamente delante y detrás de una estación de separación. [TELVIRO]",
                                String.Format(DitaTextContent.Format, "Telviro recomienda planificar una barrera delante y detrás de una estación de separación para los trabajos de mantenimiento."),
                                "TW_AbsperrungVorNachTrennstation");
        }

        /// <summary>
        /// Alle Ringe werden turbulent durchströmt.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            return new DitaText("Se garantiza un flujo turbulento a través de todos los anillos mediante dispositivos de descarga automáticos o consumidores relevantes para la descarga. [TELVIRO]",
                                String.Format(DitaTextContent.Format, "Se garantiza un flujo turbulento a través de todos los anillos mediante dispositivos de descarga automáticos o consumidores relevantes para la descarga."),
                                "TW_AlleRingeTurbulentDurchstroemt");
        }

        /// <summary>
        /// Der Ausgangsdruck liegt außerhalb des Einstellbereichs des Druckminderers.
        /// </summary>
        /// <returns>Fehlerobjekt.</returns>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            return new DitaText(String.Format("La presión de salida de {0} hPa no se puede ajustar con el producto seleccionado. [Rango de ajuste {1} - {2}].", ausgangsdruck, einstellbereichMin, einstellbereichMax),
                                       String.Format(DitaTextContent.Format, String.Format(@"Por favor, compruebe los ajustes del producto.", ausgangsdruck, einstellbereichMin, einstellbereichMax)),
                                       "TW_DruckmindererHinterdruck");
        }

        /// <summary>
        /// Der Enthärter ist in den Einstellungen nicht mit einer Wasserhärte definiert.
        /// </summary>
        /// <returns>Fehlerobjekt.</returns>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return new DitaText("Para el correcto diseño del sistema de descalcificación, la dureza del agua debe ser introducida en el componente de inicio o en las opciones.",
                                String.Format(DitaTextContent.Format, "Para el correcto diseño del sistema de descalcificación, la dureza del agua debe ser introducida en el componente de inicio o en las opciones."),
                                "TW_EnthaerterOhneWasserhaerte");
        }

        /// <summary>
        /// Etagenverteiler falsch eingebaut.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            return new DitaText(String.Format("Diámetro nominal DN {0} demasiado grande en la entrada del distribuidor de planta", teilstreckenNennweite),
                                String.Format(DitaTextContent.Format, String.Format("Tenga en cuenta que un distribuidor de planta sólo está previsto para su instalación dentro de una planta. En particular, el diámetro nominal de la sección de entrada no debe ser mayor que el diámetro nominal de entrada del colector.", teilstreckenNennweite)),
                                "TW_EtagenverteilerFalschEingebaut");
        }

        /// <summary>
        /// Nur der Zulauf 1 benutzt, aber Menge größer Limit.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            return new DitaText(String.Format("El caudal de {0} l/min excede el límite de caudal de {1} l/min de una entrada.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin),
                                       String.Format(DitaTextContent.Format, String.Format("Por favor, utilice ambas entradas.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin)),
                                       "TW_Fk5_2ZulaeufeAnschliessen");
        }

        /// <summary>
        /// Inliner-Kreis kann nur einmal für TS1 vorhanden sein.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            return new DitaText("La primera sección del inliner sólo puede incluirse en un único circuito de circulación.",
                                String.Format(DitaTextContent.Format, "Por favor, compruebe el dibujo."),
                                "TW_InlinerTsInMehrAls1Kreis");
        }

        /// <summary>
        /// Der gewählte Kälteerzeuger kann die benötigte Leistung nicht liefern.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            return new DitaText(String.Format("La enfriadora seleccionada no puede proporcionar la capacidad requerida de {0}.", leistungInkW),
                                      String.Format(DitaTextContent.Format, String.Format("Por favor, seleccione una enfriadora más grande o conecte una enfriadora proporcionada por el cliente.", leistungInkW)),
                                      "TW_KaelteErzeugerZuKlein");

        }

        /// <summary>
        /// Es wurde keine Verbindung zwischen TS und PWC Kühler gefunden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            return new DitaText("Error de dibujo: no se ha encontrado ninguna conexión entre la sección y el refrigerador de agua fría.",
                                       String.Format(DitaTextContent.Format, "Por favor, compruebe el dibujo."),
                                       "TW_KeineVerbindungZuPwcKuehler");
        }

        /// <summary>
        /// Maximale Enthärtung um {0} Grad wurde überschritten.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            return new DitaText(String.Format("Se ha superado el ablandamiento máximo admisible de {0} ({1}).", wasserhärteMax, wasserhärteDifferenz),
                                String.Format(DitaTextContent.Format, String.Format("Por favor, compruebe la entrada del contenido de sodio y los valores límite permitidos de la Ordenanza de Agua Potable.", wasserhärteMax, wasserhärteDifferenz)),
                                "TW_MaximalZulässigeEnthärtung");
        }

        /// <summary>
        /// Probenahmestelle für TWE Eintritt ist nicht vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            return new DitaText(String.Format("Punto de muestreo PWC en la entrada de {0} no disponible. [DIN 1988-200 | Párr. 3.9]", trinkwassererwärmer),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo del PWC en la entrada de {0} no disponible.", trinkwassererwärmer)),
                                       "TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }

        /// <summary>
        /// Probenahmestelle für TWE Eintritt ist vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            return new DitaText(String.Format("Punto de muestreo PWC disponible en la entrada de {0}. [DIN 1988-200 | Párr. 3.9]", trinkwassererwärmer),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo PWC disponible en la entrada de {0}.", trinkwassererwärmer)),
                                       "TW_PwcProbenahmestelleEintrittTweVorhanden");
        }

        /// <summary>
        /// Probenahmestelle nach Druckerhöhungsanlage ist nicht vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(String.Format("Punto de muestreo PWC según sistema de aumento de presión {0} no disponible. [DIN EN 806-2 | Párr. 12.2.5]", druckerhöhungsanlage),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo del PWC según el sistema de aumento de presión {0} no disponible.", druckerhöhungsanlage)),
                                       "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Probenahmestelle nach Druckerhöhungsanlage ist vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(String.Format("Punto de muestreo PWC según sistema de aumento de presión {0} disponible. [DIN EN 806-2 | Párr. 12.2.5]", druckerhöhungsanlage),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo PWC según sistema de aumento de presión {0} disponible.", druckerhöhungsanlage)),
                                       "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
        }

        /// <summary>
        /// Probenahmestelle nach Enthärtungsanlage ist nicht vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(String.Format("Punto de muestreo PWC Después del sistema de descalcificación {0} no disponible. [DIN EN 806-2 | Párr. 12.2.5]", wasserenthärtungsanlage),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo del PWC Después del descalcificador {0} no disponible.", wasserenthärtungsanlage)),
                                       "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Probenahmestelle nach Enthärtungsanlage ist vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(String.Format("Punto de muestreo PWC según sistema de ablandamiento de agua {0} disponible. [DIN EN 806-2 | Párr. 12.2.5]", wasserenthärtungsanlage),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo del PWC después del descalcificador {0} disponible.", wasserenthärtungsanlage)),
                                       "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
        }

        /// <summary>
        /// Probenahmestelle nach Wasserzähler ist nicht vorhanden.
        /// </summary>
        /// <returns>Liefert ein DITA Text.</returns>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
        {
            return new DitaText(String.Format("Punto de muestreo PWC según contador de agua {0} no disponible. [DIN EN 806-2 | Párr. 12.2.5]", wasserzaehler),
                                       String.Format(DitaTextContent.Format, String.Format("Punto de muestreo PWC según contador de agua {0} no disponible.", wasserzaehler)),
                                       "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
        }
    }

}
