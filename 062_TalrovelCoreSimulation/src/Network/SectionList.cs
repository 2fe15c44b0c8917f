using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.InlinerBerechnung;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Symbols;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Simulation.Network
{
  /// <summary>
  /// Liste der Sections.
  /// </summary>
  public class SectionList : List<Section>
  {
    #region Public Members

    /// <summary>
    /// Erzeugt beim Export ein Array von sections
    /// </summary>
    public section[] Save()
    {
      return (from s in this select s.Save()).ToArray();
    }

    /// <summary>
    /// Gibt einen Section mit entsprechender ID zurück
    /// </summary>
    /// <param name="id">Id der gesuchten Section.</param>
    public Section GetSection(string id)
    {
      foreach (Section element in this)
      {
        if (element.Id == id)
        {
          return element;
        }
      }

      // Sollte eigentlich nicht vorkommen und soll hier nicht abgefangen werden.
      return null;
    }

    /// <summary>
    /// Setzt die Flowpath-Markierungen aller Sections zurück
    /// </summary>
    public void ClearMarker()
    {
      foreach (var sec in this)
      {
        sec.FlowpathMark = string.Empty;
      }
    }

    /// <summary>
    /// Lädt die Datenstruktur in das Object
    /// </summary>
    internal void Load(SimulationCore simulationCore, Boiler boiler, FlushingSystem flushingSystem, section[] sections)
    {
      foreach (section sec in sections)
      {
        Add(new Section(simulationCore, boiler, flushingSystem, sec));
      }
    }

    /// <summary>
    /// Setzt eine Eingangstemperatur für jede Section
    /// </summary>
    /// <param name="temp"></param>
    public void ResetSectionTemp(Temperatur temp)
    {
      foreach (Section section in this)
      {
        section.Eingangstemperatur = temp;
      }
    }


    /// <summary>
    /// Setzt für jede Section die vorangehenden Sections
    /// </summary>
    public void SetPrevSections(FlowPathList flowpathes)
    {
      foreach (Section section in this)
      {
        SetPrevSections(section, flowpathes);
      }
    }

    /// <summary>
    /// Setzt für die übergebene Sections die vorhergehenden Sections
    /// </summary>
    /// <param name="section">übergebene Section</param>
    private void SetPrevSections(Section section, FlowPathList flowpathes)
    {
      section.PrevSections.Clear();

      foreach (Flowpath flowpath in flowpathes)
      {
        for (int i = 1; i < flowpath.Sections.Count; i++)
        {
          if (string.Compare(flowpath.Sections[i].Id, section.Id, StringComparison.InvariantCulture) == 0 &&
              section.PrevSections.IndexOf(flowpath.Sections[i - 1]) == -1)
          {
            section.PrevSections.Add(flowpath.Sections[i - 1]);
          }
        }
      }

      section.PrevSections.Sort();
    }

    /// <summary>
    /// Setzt die Sectiontemperaturen anhand der Vorläufer
    /// </summary>
    /// <param name="section">Temperatursection</param>
    /// <param name="baseTemp">Die Vorlauftemperatur</param>
    public void SetSectionTemp(Section section, Temperatur baseTemp)
    {
      Temperatur workSectionStart;
      Temperatur workSumSectionStart = Temperatur.Zero;

      double workSumPower = 0.0;

      //Falls keine Vorläufer existieren: übergebene Temperatur ist Vorlauftemperatur:
      if (section.PrevSections == null || section.PrevSections.Count == 0)
      {
        section.Eingangstemperatur = baseTemp;
        section.TempLine = TemperatureCalculator.Calculate(section, section.Eingangstemperatur);
        return;
      }

      if (section.Inliner != null)
      {
        var inlinerSections = new SectionList();
        inlinerSections.Add(section);
        var currentSection = section;
        while (currentSection.PrevSections.Count == 1 && currentSection.PrevSections[0].Inliner != null)
        {
          currentSection = currentSection.PrevSections[0];
          inlinerSections.Add(currentSection);
        }

        //inliner section davor gibt es jetzt bereits, wenn auch mehere, arbeiten wir am aller obersten!
        if (currentSection.PrevSections.Count > 0)
        {
          //setzt den vorläufer, weil in rekursion nicht erreichbar
          SetSectionTemp(currentSection.PrevSections[0], baseTemp);
          currentSection.Eingangstemperatur = currentSection.PrevSections[0].OutputTemperature;
        }
        else
        {
          currentSection.Eingangstemperatur = baseTemp;
        }
        var inlinerSectionsParams = inlinerSections.Select(sec => sec.GetInlinerSection()).ToArray();

        //für jeden wird dann eine eigene einfach variante von inlienr berechnet:
        var lastInnerSection = inlinerSections.Last();
        Temperatur startTemp = lastInnerSection.Eingangstemperatur;
        var results = InlinerTemperatureCalculator.Calculate(inlinerSectionsParams, startTemp.InGradC);
        foreach (var innerSection in inlinerSections)
        {
          //trägt jeweilige liine in die temperatursektion der jeweiligen section ein:
          innerSection.TempLine = results[innerSection.Id];
        }

        foreach (var innerSection in inlinerSections)
        {
          if (innerSection.PrevSections.Count > 0)
          {
            innerSection.Eingangstemperatur = innerSection.PrevSections[0].OutputTemperature;
          }
        }
        return;
      }

      //arbeitet normale Varianten ohne Inliner ab:
      foreach (Section vorsec in section.PrevSections)
      {
        workSectionStart = vorsec.Eingangstemperatur;

        //Wenn der Vorläufer noch keine Eingangs-Temperatur hat -> rekursiver Aufruf
        if (Math.Abs(workSectionStart.InGradC) < double.Epsilon)
        {
          SetSectionTemp(vorsec, baseTemp);
        }

        //Wenn z.B. der erste Strang 0 l/h ist Temperatur uuf Umgebungstemperatur setzen
        if (Math.Abs(vorsec.Vs.InLtrProH) < double.Epsilon && Math.Abs(workSumPower) < double.Epsilon)
        {
          workSumSectionStart = section.Umgebungstemperatur;
        }
        else
        {
          //Ansonsten: Temperaturberechnung
          workSumSectionStart = (workSumSectionStart * workSumPower + vorsec.OutputTemperature * vorsec.Vs.InLtrProH) / (vorsec.Vs.InLtrProH + workSumPower);
          workSumPower += vorsec.Vs.InLtrProH;
        }
      }

      section.Eingangstemperatur = double.IsInfinity(workSumSectionStart.InGradC) || double.IsNaN(workSumSectionStart.InGradC)
        ? section.Umgebungstemperatur : workSumSectionStart;
      section.TempLine = TemperatureCalculator.Calculate(section, section.Eingangstemperatur);
    }

    /// <summary>
    /// Zuordnen der (rekursiven) Temperaturen
    /// </summary>
    /// <param name="flowpathes">FlowpathListe</param>
    /// <param name="baseTemp">Vorlauftemp</param>
    public void AllocateTemp(FlowPathList flowpathes, Temperatur baseTemp)
    {
      //Zuerst alle Temperaturen der Sections:= 0
      ResetSectionTemp(Temperatur.Zero);

      //Dann: Temperaturen verteilen
      foreach (Flowpath flowpath in flowpathes)
      {
        Section lastSection = flowpath.Sections[flowpath.Sections.Count - 1];
        SetSectionTemp(lastSection, baseTemp);
      }
    }
    #endregion
  }
}
