/*
 * Declares two protocol buffer enums: menu commands whose wire numbers fall in groups of hundreds,
 * and a three-value trade selector.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CalHydraProtoBuf {

  #region Enums
  /// <summary>
  /// Numbers are sparse, so a received number not listed here still parses into the enum as an
  /// unnamed value rather than failing.
  /// </summary>
  public enum CalHydraMenuItem {
    /// <summary>
    /// Zero is the protobuf default, so an unset menu field reads as None.
    /// </summary>
    [pbr::OriginalName("None")] None = 0,
    [pbr::OriginalName("NewDocument")] NewDocument = 110,
    [pbr::OriginalName("OpenDocument")] OpenDocument = 120,
    [pbr::OriginalName("SaveDocument")] SaveDocument = 130,
    [pbr::OriginalName("SaveDocumentAs")] SaveDocumentAs = 140,
    [pbr::OriginalName("ImportNetwork")] ImportNetwork = 150,
    [pbr::OriginalName("ExportResults")] ExportResults = 160,
    [pbr::OriginalName("ResetLayout")] ResetLayout = 210,
    [pbr::OriginalName("ShowHelp")] ShowHelp = 510,
    [pbr::OriginalName("CheckForUpdates")] CheckForUpdates = 520,
    [pbr::OriginalName("ShowLicenseManager")] ShowLicenseManager = 530,
    [pbr::OriginalName("ShowAcceptanceWizard")] ShowAcceptanceWizard = 540,
    [pbr::OriginalName("ShowCalHydraInfo")] ShowCalHydraInfo = 550,
    [pbr::OriginalName("CloseCalHydra")] CloseCalHydra = 1000,
  }

  public enum CalHydraTrade {
    /// <summary>
    /// Being zero, Potablewater is what an unset trade field reads as.
    /// </summary>
    [pbr::OriginalName("Potablewater")] Potablewater = 0,
    [pbr::OriginalName("Wastewater")] Wastewater = 1,
    [pbr::OriginalName("Heating")] Heating = 2,
  }

  #endregion

}

#endregion Designer generated code
