namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
    /// <summary>
    /// The DWG file versions a new drawing can be written in; the value is the version number the
    /// drawing converter appends to "DXF".
    /// </summary>
    public enum CadFileVersion
    {
        Dwg2007 = 27
    }

    /// <summary>
    /// The Windows platforms a CAD system runs on.
    /// </summary>
    public enum OsType
    {
        Both,
        x86,
        x64
    }

    /// <summary>
    /// The kind of an external CAD system.
    /// </summary>
    public enum CadType
    {
        AutoCad
    }
}
