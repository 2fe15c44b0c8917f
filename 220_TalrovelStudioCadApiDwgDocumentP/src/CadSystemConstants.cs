/*
 * Holds a fixed table of the AutoCAD releases the provider can drive, with one CadSystemProperty
 * per release and processor architecture. Entries run in ascending release order from 2007 to
 * 2019. From 2009 onward, each 32-bit entry is followed by its 64-bit twin. 2007 has a single
 * entry marked for both architectures, and 2008 has only a 32-bit one. Each entry pairs display
 * data (plugin name, description, images) with the values used to locate and start that release:
 * registry key, COM program id and the ARX module to load.
 */
namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
    /// <summary>
    /// The class has no methods, so the array is its only content, and it is built before its first
    /// access. Name and DisplayName differ in every entry. VersionNr, RegistryKey and AppProgId are
    /// shared by each 32/64-bit pair, so a lookup by version alone matches two entries for those
    /// releases, and only RunOnOs tells them apart.
    /// </summary>
    public static class CadSystemConstants
    {
        /// <summary>
        /// VersionNr, RegistryKey and AppProgId give the same release number in three forms: for
        /// 2012 they are 18.2, "R18.2" and "AutoCad.Application.18.2". For whole numbers the
        /// registry key keeps a trailing .0 but the program id does not, so 2013 gives 19, "R19.0"
        /// and "AutoCad.Application.19". From 2015 the program id is spelled "AutoCAD.Application".
        /// ARX modules are shared: v07 serves 2007 to 2009, V10 serves 2010 to 2012, V13 serves
        /// 2013 and 2014, and V15 serves 2015 to 2019. Each 64-bit entry points into the matching
        /// _64 folder, and from V13 on the 64-bit file name also ends in _64.
        /// </summary>
        public static CadSystemProperty[] CadSystemProperties ={
            new CadSystemProperty
            {
                // This 2007 entry is the only one with RunOnOs set to Both, so it uses the 32-bit
                // v07 module on either architecture. 64-bit entries add "(x64)" to the plugin
                // texts and "(64 Bit)" to DisplayName, and append x64 to Name, e.g. ACAD2010 and
                // ACAD2010x64. RegistryPath is identical in every entry, so among the registry
                // fields only RegistryKey differs between releases, and in each entry ImageName
                // repeats PluginImage.
                PluginName = "AutoCAD 2007 Provider",	
                PluginDescription = "AutoCAD 2007 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2007.jpg",
                DisplayName = "AutoCad 2007",
                Name = "ACAD2007",	
                VersionNr = 17,	
                RegistryKey = "R17.0",	
                AppProgId = "AutoCad.Application.17",
                ArxFile = @"cad\AutoCad\v07\AcadComServer07.arx",
                ImageName = "Images/ACAD2007.jpg",		
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.Both
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2008 Provider",
                PluginDescription = "AutoCAD 2008 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2008.jpg",		
                DisplayName = "AutoCad 2008",
                Name ="ACAD2008",		
                VersionNr = 17.1,		
                RegistryKey = "R17.1",		
                AppProgId = "AutoCad.Application.17.1",	
                ArxFile = @"cad\AutoCad\v07\AcadComServer07.arx",	
                ImageName = "Images/ACAD2008.jpg",	
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2009 Provider",
                PluginDescription = "AutoCAD 2009 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2009.jpg",		
                DisplayName = "AutoCad 2009",	
                Name = "ACAD2009",	
                VersionNr = 17.2,		
                RegistryKey = "R17.2",		
                AppProgId = "AutoCad.Application.17.2",	
                ArxFile = @"cad\AutoCad\v07\AcadComServer07.arx",	
                ImageName = "Images/ACAD2009.jpg",	
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2009 (x64) Provider",
                PluginDescription = "AutoCAD 2009 (x64) Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2009.jpg",
                DisplayName = "AutoCad 2009 (64 Bit)",		
                Name = "ACAD2009x64",	
                VersionNr = 17.2,			
                RegistryKey = "R17.2",		
                AppProgId = "AutoCad.Application.17.2",
                ArxFile = @"cad\AutoCad\v07_64\AcadComServer07.arx",		
                ImageName = "Images/ACAD2009.jpg",	
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2010 Provider",
                PluginDescription = "AutoCAD 2010 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2010.jpg",		
                DisplayName = "AutoCad 2010",		
                Name = "ACAD2010",		
                VersionNr = 18,			
                RegistryKey = "R18.0",		
                AppProgId = "AutoCad.Application.18",
                ArxFile = @"cad\AutoCad\V10\AcadComServer10.arx",		
                ImageName = "Images/ACAD2010.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2010 (x64) Provider",
                PluginDescription = "AutoCAD 2010 (x64) Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2010.jpg",
                DisplayName = "AutoCad 2010 (64 Bit)",	
                Name = "ACAD2010x64",	
                VersionNr = 18,			
                RegistryKey = "R18.0",		
                AppProgId = "AutoCad.Application.18",
                ArxFile = @"cad\AutoCad\V10_64\AcadComServer10.arx",		
                ImageName = "Images/ACAD2010.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2011 Provider",	
                PluginDescription = "AutoCAD 2011 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2011.jpg",
                DisplayName = "AutoCad 2011",		
                Name = "ACAD2011",
                VersionNr = 18.1,		
                RegistryKey = "R18.1",		
                AppProgId = "AutoCad.Application.18.1",
                ArxFile = @"cad\AutoCad\V10\AcadComServer10.arx",		
                ImageName = "Images/ACAD2011.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2011 (x64) Provider",
                PluginDescription = "AutoCAD 2011 (x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2011.jpg",
                DisplayName = "AutoCad 2011 (64 Bit)",
                Name = "ACAD2011x64",
                VersionNr = 18.1,
                RegistryKey = "R18.1",
                AppProgId = "AutoCad.Application.18.1",
                ArxFile = @"cad\AutoCad\V10_64\AcadComServer10.arx",
                ImageName = "Images/ACAD2011.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2012 Provider",
                PluginDescription = "AutoCAD 2012 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2012.jpg",		
                DisplayName = "AutoCad 2012",
                Name = "ACAD2012",
                VersionNr = 18.2,		
                RegistryKey = "R18.2",		
                AppProgId = "AutoCad.Application.18.2",
                ArxFile = @"cad\AutoCad\V10\AcadComServer10.arx",		
                ImageName = "Images/ACAD2012.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2012 (x64) Provider",
                PluginDescription = "AutoCAD 2012 (x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2012.jpg",		
                DisplayName = "AutoCad 2012 (64 Bit)",		
                Name = "ACAD2012x64",		
                VersionNr = 18.2,		
                RegistryKey = "R18.2",		
                AppProgId = "AutoCad.Application.18.2",
                ArxFile = @"cad\AutoCad\V10_64\AcadComServer10.arx",		
                ImageName = "Images/ACAD2012.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty{PluginName = "AutoCAD 2013 Provider",		
                PluginDescription = "AutoCAD 2013 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2013.jpg",		
                DisplayName = "AutoCad 2013",		
                Name = "ACAD2013",		
                VersionNr = 19,			
                RegistryKey = "R19.0",		
                AppProgId = "AutoCad.Application.19",
                ArxFile = @"cad\AutoCad\V13\AcadComServer13.arx",		
                ImageName = "Images/ACAD2013.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2013 (x64) Provider",
                PluginDescription = "AutoCAD 2013 (x64) Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2013.jpg",		
                DisplayName = "AutoCad 2013 (64 Bit)",		
                Name = "ACAD2013x64",		
                VersionNr = 19,			
                RegistryKey = "R19.0",		
                AppProgId = "AutoCad.Application.19",
                ArxFile = @"cad\AutoCad\V13_64\AcadComServer13_64.arx",		
                ImageName = "Images/ACAD2013.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2014 Provider",	
                PluginDescription = "AutoCAD 2014 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2014.jpg",		
                DisplayName = "AutoCad 2014",		
                Name = "ACAD2014" ,		
                VersionNr = 19.1,		
                RegistryKey = "R19.1",		
                AppProgId = "AutoCad.Application.19.1",
                ArxFile = @"cad\AutoCad\V13\AcadComServer13.arx",		
                ImageName = "Images/ACAD2014.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2014 (x64) Provider",
                PluginDescription = "AutoCAD 2014 (x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2014.jpg",		
                DisplayName = "AutoCad 2014 (64 Bit)",		
                Name = "ACAD2014x64",		
                VersionNr = 19.1,		
                RegistryKey = "R19.1",		
                AppProgId = "AutoCad.Application.19.1",
                ArxFile = @"cad\AutoCad\V13_64\AcadComServer13_64.arx",		
                ImageName = "Images/ACAD2014.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2015 Provider",
                PluginDescription = "AutoCAD 2015 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2015.jpg",		
                DisplayName = "AutoCad 2015",		
                Name = "ACAD2015",		
                VersionNr = 20,		
                RegistryKey = "R20.0",		
                AppProgId = "AutoCAD.Application.20",
                ArxFile = @"cad\AutoCad\V15\AcadComServer15.arx",		
                ImageName = "Images/ACAD2015.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2015 (x64) Provider",	
                PluginDescription = "AutoCAD 2015 (x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2015.jpg",		
                DisplayName = "AutoCad 2015 (64 Bit)",		
                Name = "ACAD2015x64",		
                VersionNr = 20,		
                RegistryKey = "R20.0",		
                AppProgId = "AutoCAD.Application.20",
                ArxFile = @"cad\AutoCad\V15_64\AcadComServer15_64.arx",		
                ImageName = "Images/ACAD2015.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2016 Provider",
                PluginDescription = "AutoCAD 2016 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2016.jpg",		
                DisplayName = "AutoCad 2016",		
                Name = "ACAD2016",		
                VersionNr = 20.1,		
                RegistryKey = "R20.1",		
                AppProgId = "AutoCAD.Application.20.1",
                ArxFile = @"cad\AutoCad\V15\AcadComServer15.arx",		
                ImageName = "Images/ACAD2016.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2016 (x64) Provider",	
                PluginDescription = "AutoCAD 2016 (x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2016.jpg",		
                DisplayName = "AutoCad 2016 (64 Bit)",		
                Name = "ACAD2016x64",		
                VersionNr = 20.1,		
                RegistryKey = "R20.1",		
                AppProgId = "AutoCAD.Application.20.1",
                ArxFile = @"cad\AutoCad\V15_64\AcadComServer15_64.arx",		
                ImageName = "Images/ACAD2016.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2017 Provider",
                PluginDescription = "AutoCAD 2017 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2017.jpg",		
                DisplayName = "AutoCad 2017",		
                Name = "ACAD2017",		
                VersionNr = 21,		
                RegistryKey = "R21.0",		
                AppProgId = "AutoCAD.Application.21",
                ArxFile = @"cad\AutoCad\V15\AcadComServer15.arx",		
                ImageName = "Images/ACAD2017.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2017 (x64) Provider",	
                PluginDescription = "AutoCAD 2017(x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2017.jpg",		
                DisplayName = "AutoCad 2017 (64 Bit)",		
                Name = "ACAD2017x64",		
                VersionNr = 21,		
                RegistryKey = "R21.0",		
                AppProgId = "AutoCAD.Application.21",
                ArxFile = @"cad\AutoCad\V15_64\AcadComServer15_64.arx",		
                ImageName = "Images/ACAD2017.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2018 Provider",
                PluginDescription = "AutoCAD 2018 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2018.jpg",		
                DisplayName = "AutoCad 2018",		
                Name = "ACAD2018",		
                VersionNr = 22,		
                RegistryKey = "R22.0",		
                AppProgId = "AutoCAD.Application.22",
                ArxFile = @"cad\AutoCad\V15\AcadComServer15.arx",		
                ImageName = "Images/ACAD2018.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2018 (x64) Provider",	
                PluginDescription = "AutoCAD 2018(x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2018.jpg",		
                DisplayName = "AutoCad 2018 (64 Bit)",		
                Name = "ACAD2018x64",		
                VersionNr = 22,		
                RegistryKey = "R22.0",		
                AppProgId = "AutoCAD.Application.22",
                ArxFile = @"cad\AutoCad\V15_64\AcadComServer15_64.arx",		
                ImageName = "Images/ACAD2018.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2019 Provider",
                PluginDescription = "AutoCAD 2019 Unterstützung für Talrovel STUDIO",	
                PluginImage = "Images/ACAD2019.jpg",		
                DisplayName = "AutoCad 2019",		
                Name = "ACAD2019",		
                VersionNr = 23,		
                RegistryKey = "R23.0",		
                AppProgId = "AutoCAD.Application.23",
                ArxFile = @"cad\AutoCad\V15\AcadComServer15.arx",		
                ImageName = "Images/ACAD2019.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x86
            },
            new CadSystemProperty
            {
                PluginName = "AutoCAD 2019 (x64) Provider",	
                PluginDescription = "AutoCAD 2019(x64) Unterstützung für Talrovel STUDIO",
                PluginImage = "Images/ACAD2019.jpg",		
                DisplayName = "AutoCad 2019 (64 Bit)",		
                Name = "ACAD2019x64",		
                VersionNr = 23,		
                RegistryKey = "R23.0",		
                AppProgId = "AutoCAD.Application.23",
                ArxFile = @"cad\AutoCad\V15_64\AcadComServer15_64.arx",		
                ImageName = "Images/ACAD2019.jpg",
                RegistryPath = @"Software\Autodesk\AutoCAD",
                RunOnOs = OsType.x64
            }
        };
    }
}
