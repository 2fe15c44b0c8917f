/*
 * Holds the user-editable CAD drawing settings (object snap flags, drawing aids, pick and grip
 * sizes, colours, zoom and chamfer values) as ConfigurationElement entries. Each setting is read
 * and written through the element's string-keyed indexer, and the attributes supply defaults and
 * property-grid labels. The three stored colours are System.Drawing colours with fallbacks for an
 * unset value, and each has a WPF colour wrapper for the grid. Configure pushes the stored values
 * into a view model and a vdDocument, then redraws. Derived sections for plan and schema drawings
 * inherit all of this and change only some defaults.
 */
using System.Windows;
using System.Configuration;
using System.Windows.Media;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;
using System.ComponentModel;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.PelneFen.Configuration
{
    [UserEditableConfigurationSection("CAD/LorviRen (allgemein)")]
    public class PelneFenConfigurationSection : ExtendedConfigurationSection
    {
        /// <summary>
        /// Always true for this section and the derived sections.
        /// </summary>
        public override bool IsGrouped { get { return true; } }

        /// <summary>
        /// Static, so it cannot be overridden; the derived sections hide it with new, and a call
        /// through this type always fetches this base section type from the repository.
        /// </summary>
        public static PelneFenConfigurationSection Default
        {
            get { return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<PelneFenConfigurationSection>(); }
        }

        /// <summary>
        /// Every snap flag follows this pattern: the indexer key matches the ConfigurationProperty
        /// name, and the attribute's DefaultValue is returned until a value is stored. Flags passed
        /// into SnapOptions by Configure default to true for end, center, perpendicular, nearest
        /// and intersect, and to false for the rest.
        /// </summary>
        [ConfigurationProperty("SnapEnd", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("Endpunkt")]
        [Description("Aktiviert den Fang auf Endpunkte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapEnd
        {

            get { return (bool)this["SnapEnd"]; }
            set { this["SnapEnd"] = value; }
        }

        [ConfigurationProperty("SnapMiddle", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Mittelpunkt")]
        [Description("Aktiviert den Fang auf Mittelpunkte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapMiddle
        {
            get { return (bool)this["SnapMiddle"]; }
            set { this["SnapMiddle"] = value; }
        }

        [ConfigurationProperty("SnapCenter", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("Zentrum")]
        [Description("Aktiviert den Fang auf die Mitte von z.B. Linien")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapCenter
        {
            get { return (bool)this["SnapCenter"]; }
            set { this["SnapCenter"] = value; }
        }

        [ConfigurationProperty("SnapApparentint", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Angenommener Schnittpunkt")]
        [Description("Aktiviert den Fang auf angenommene Schnittpunkte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapApparentint
        {
            get { return (bool)this["SnapApparentint"]; }
            set { this["SnapApparentint"] = value; }
        }

        [ConfigurationProperty("SnapInsertion", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Basispunkt")]
        [Description("Aktiviert den Fang auf Ansatzstellen")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapInsertion
        {
            get { return (bool)this["SnapInsertion"]; }
            set { this["SnapInsertion"] = value; }
        }

        [ConfigurationProperty("SnapPerpendicular", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("Lotrecht")]
        [Description("Aktiviert den Fang auf die Lotrechte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapPerpendicular
        {
            get { return (bool)this["SnapPerpendicular"]; }
            set { this["SnapPerpendicular"] = value; }
        }

        [ConfigurationProperty("SnapNearest", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("Nächster")]
        [Description("Aktiviert den Fang auf den nächsten Punkt")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapNearest
        {
            get { return (bool)this["SnapNearest"]; }
            set { this["SnapNearest"] = value; }
        }

        [ConfigurationProperty("SnapNode", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Punkt")]
        [Description("Aktiviert den Fang auf Knotenpunkte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapNode
        {
            get { return (bool)this["SnapNode"]; }
            set { this["SnapNode"] = value; }
        }

        [ConfigurationProperty("SnapIntersect", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("Schnittpunkt")]
        [Description("Aktiviert den Fang auf Schnittpunkte")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapIntersect
        {
            get { return (bool)this["SnapIntersect"]; }
            set { this["SnapIntersect"] = value; }
        }

        [ConfigurationProperty("SnapQuadratic", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Quadrant")]
        [Description("Aktiviert den Quadrant-Fang")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapQuadratic
        {
            get { return (bool)this["SnapQuadratic"]; }
            set { this["SnapQuadratic"] = value; }
        }

        [ConfigurationProperty("SnapTangent", DefaultValue = false)]
        [Category("Fang")]
        [DisplayName("Tangente")]
        [Description("Aktiviert den Fang auf die Tangente")]
        [UserEditableConfigurationProperty]
        public virtual bool SnapTangent
        {
            get { return (bool)this["SnapTangent"]; }
            set { this["SnapTangent"] = value; }
        }

        /// <summary>
        /// Unlike the other settings, this property is not virtual; Configure writes it straight
        /// onto the vdDocument.
        /// </summary>
        [ConfigurationProperty("OsnapModePreserve", DefaultValue = true)]
        [Category("Fang")]
        [DisplayName("OsnapModePreserve")]
        [Description("Objektfangänderungen während Befehl beibehalten")]
        [UserEditableConfigurationProperty]
        public bool OsnapModePreserve
        {
            get { return (bool)this["OsnapModePreserve"]; }
            set { this["OsnapModePreserve"] = value; }
        }

        /// <summary>
        /// Has no ConfigurationProperty, so nothing is stored under this name; it converts
        /// OsnapColor to a WPF colour channel by channel for the grid and back again.
        /// </summary>
        [Category("Fang")]
        [DisplayName("Objektfangfarbe")]
        [Description("Farbe des Objektfangs")]
        [UserEditableConfigurationProperty]
        public virtual Color OsnapColorPropGrid
        {
            get
            {
                return Color.FromArgb(OsnapColor.A, OsnapColor.R, OsnapColor.G, OsnapColor.B);
            }
            set
            {
                // Going through the OsnapColor setter raises the "OsnapColor" notification first;
                // this setter then adds its own. The stored value is built with FromArgb, so after
                // a grid edit it is never Color.Empty.
                OsnapColor = System.Drawing.Color.FromArgb(value.A, value.R, value.G, value.B);
                OnPropertyChanged("OsnapColorPropGrid");
            }
        }

        /// <summary>
        /// Stored as a System.Drawing.Color with no DefaultValue; the getter supplies Red while
        /// nothing has been stored.
        /// </summary>
        [ConfigurationProperty("OsnapColor")]
        public virtual System.Drawing.Color OsnapColor
        {
            get
            {
                System.Drawing.Color value = (System.Drawing.Color)this["OsnapColor"];
                // Only the unset Color.Empty falls back. A colour built with FromArgb, even with
                // all channels at zero, compares unequal to Empty and is returned as stored.
                if (value == System.Drawing.Color.Empty)
                    return System.Drawing.Color.Red;
                return value;
            }
            set
            {
                this["OsnapColor"] = value;
                OnPropertyChanged("OsnapColor");
            }
        }

        /// <summary>
        /// In Configure this becomes viewModel.SNAP; SchemaConfigurationSection redeclares it with
        /// default true.
        /// </summary>
        [ConfigurationProperty("Snap", DefaultValue = false)]
        [Category("Zeichenhilfen")]
        [DisplayName("Rasterfang")]
        [Description("Aktiviert den Fang am Raster")]
        [UserEditableConfigurationProperty]
        public virtual bool Snap
        {
            get { return (bool)this["Snap"]; }
            set { this["Snap"] = value; }
        }

        [ConfigurationProperty("Grid", DefaultValue = false)]
        [Category("Zeichenhilfen")]
        [DisplayName("Raster")]
        [Description("Zeichenraster anzeigen")]
        [UserEditableConfigurationProperty]
        public virtual bool Grid
        {
            get { return (bool)this["Grid"]; }
            set { this["Grid"] = value; }
        }

        /// <summary>
        /// Not virtual-editable here: it lacks UserEditableConfigurationProperty, which the plan
        /// and schema sections add on their overrides. Configure does not apply it.
        /// </summary>
        [ConfigurationProperty("GridSpace", DefaultValue = 0.1)]
        [Category("Zeichenhilfen")]
        [DisplayName("Rasterabstand")]
        [Description("Stellt Rasterabstand ein (nur bei neuem Dokument")]
        public virtual double GridSpace
        {
            get { return (double)this["GridSpace"]; }
            set { this["GridSpace"] = value; }
        }

        [ConfigurationProperty("Ortho", DefaultValue = false)]
        [Category("Zeichenhilfen")]
        [DisplayName("Orthogonales zeichnen")]
        [Description("Orthogonales zeichnen")]
        [UserEditableConfigurationProperty]
        public virtual bool Ortho
        {
            get { return (bool)this["Ortho"]; }
            set { this["Ortho"] = value; }
        }

        /// <summary>
        /// Configure turns this into the DISABLE bit of vdDocument.osnapMode instead of a separate
        /// switch, so the individual snap flags keep their values while object snap is off.
        /// </summary>
        [ConfigurationProperty("OSnap", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Objektfang")]
        [Description("Fang an z.B. Endpunkten usw.")]
        [UserEditableConfigurationProperty]
        public virtual bool OSnap
        {
            get { return (bool)this["OSnap"]; }
            set { this["OSnap"] = value; }
        }

        [ConfigurationProperty("LineWeightDisplay", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Linienstärken anzeigen")]
        [Description("Linienstärken anzeigen")]
        [UserEditableConfigurationProperty]
        public virtual bool LineWeightDisplay
        {
            get { return (bool)this["LineWeightDisplay"]; }
            set { this["LineWeightDisplay"] = value; }
        }

        [ConfigurationProperty("LineTypeDisplay", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Linientypen anzeigen")]
        [Description("Linientypen anzeigen")]
        [UserEditableConfigurationProperty]
        public virtual bool LineTypeDisplay
        {
            get { return (bool)this["LineTypeDisplay"]; }
            set { this["LineTypeDisplay"] = value; }
        }


        [ConfigurationProperty("PickAdd", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Aktiviert PICKADD")]
        [Description("Aktiviert PICKADD")]
        [UserEditableConfigurationProperty]
        public virtual bool PickAdd
        {
            get { return (bool)this["PickAdd"]; }
            set { this["PickAdd"] = value; }
        }

        /// <summary>
        /// Configure maps true to an AxisSize of 4000 and false to 50. Unlike the plain boolean
        /// settings, this setter raises a change notification.
        /// </summary>
        [ConfigurationProperty("FullScreenCursor", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Fadenkreuz über ganzen Bildschirm")]
        [Description("Gibt an, ob das Fadenkeuz des Zeichen Cursors über den ganzen Bildschirm geht")]
        [UserEditableConfigurationProperty]
        public virtual bool FullScreenCursor
        {
            get { return (bool)this["FullScreenCursor"]; }
            set { this["FullScreenCursor"] = value; OnPropertyChanged("FullScreenCursor"); }
        }

        /// <summary>
        /// Passed unchanged to GlobalRenderProperties.PickSize; GripSize below is handled the same
        /// way. Neither setter raises a notification.
        /// </summary>
        [ConfigurationProperty("PickSize", DefaultValue = 10)]
        [Category("Zeichenhilfen")]
        [DisplayName("PickBox-Größe")]
        [Description("Stellt die Größe der PickBox ein.")]
        [UserEditableConfigurationProperty]
        public virtual int PickSize
        {
            get { return (int)this["PickSize"]; }
            set { this["PickSize"] = value; }
        }

        [ConfigurationProperty("GripSize", DefaultValue = 10)]
        [Category("Zeichenhilfen")]
        [DisplayName("Grip-Größe")]
        [Description("Stellt die Größe der Grips ein.")]
        [UserEditableConfigurationProperty]
        public virtual int GripSize
        {
            get { return (int)this["GripSize"]; }
            set { this["GripSize"] = value; }
        }

        /// <summary>
        /// Same storage scheme as OsnapColor, but an unset value reads as White.
        /// </summary>
        [ConfigurationProperty("BackgroundColor")]
        public virtual System.Drawing.Color BackgroundColor
        {
            get
            {
                System.Drawing.Color value = (System.Drawing.Color)this["BackgroundColor"];
                if (value == System.Drawing.Color.Empty)
                    return System.Drawing.Color.White;
                return value;
            }
            set
            {
                this["BackgroundColor"] = value;
                OnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Grid-facing WPF wrapper over BackgroundColor, converted channel by channel; the setter
        /// raises "BackgroundColor" and then "BackgroundColorPropGrid".
        /// </summary>
        [Category("Zeichenfläche")]
        [DisplayName("Hintergrundfarbe")]
        [Description("Hintergrundfarbe der Zeichenfläche")]
        [UserEditableConfigurationProperty]
        public virtual Color BackgroundColorPropGrid
        {
            get
            {
                return Color.FromArgb(BackgroundColor.A, BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);
            }
            set
            {
                BackgroundColor = System.Drawing.Color.FromArgb(value.A, value.R, value.G, value.B);
                OnPropertyChanged("BackgroundColorPropGrid");
            }
        }

        /// <summary>
        /// Grid-facing WPF wrapper over GridColor; setting it raises "GridColor" and then
        /// "GridColorPropGrid".
        /// </summary>
        [Category("Zeichenfläche")]
        [DisplayName("Rasterfarbe")]
        [Description("Farbe des Rasters")]
        [UserEditableConfigurationProperty]
        public virtual Color GridColorPropGrid
        {
            get
            {
                return Color.FromArgb(GridColor.A, GridColor.R, GridColor.G, GridColor.B);
            }
            set
            {
                GridColor = System.Drawing.Color.FromArgb(value.A, value.R, value.G, value.B);
                OnPropertyChanged("GridColorPropGrid");
            }
        }

        /// <summary>
        /// Same storage scheme as OsnapColor, but an unset value reads as Black.
        /// </summary>
        [ConfigurationProperty("GridColor")]
        public virtual System.Drawing.Color GridColor
        {
            get
            {
                System.Drawing.Color value = (System.Drawing.Color)this["GridColor"];
                if (value == System.Drawing.Color.Empty)
                    return System.Drawing.Color.Black;
                return value;
            }
            set
            {
                this["GridColor"] = value;
                OnPropertyChanged("GridColor");
            }
        }

        /// <summary>
        /// Copied to vdDocument.MouseWheelZoomScale by Configure; its default of 1.2 comes from the
        /// attribute.
        /// </summary>
        [ConfigurationProperty("MouseWheelZoomScale", DefaultValue = 1.2)]
        [Category("Sonstiges")]
        [DisplayName("Zoomfaktor Mausrad")]
        [Description("Stellt den Zoomfaktor für das Zoomen mit dem Mausrad ein.")]
        [UserEditableConfigurationProperty]
        public virtual double MouseWheelZoomScale
        {
            get { return (double)this["MouseWheelZoomScale"]; }
            set { this["MouseWheelZoomScale"] = value; OnPropertyChanged("MouseWheelZoomScale"); }
        }

        /// <summary>
        /// Configure writes the same value to both chamfer distances. For example, 0.5 sets
        /// Distance1 and Distance2 to 0.5; the default 0.0 sets both to zero.
        /// </summary>
        [ConfigurationProperty("ChamferDistance", DefaultValue = 0.0)]
        [Category("Sonstiges")]
        [DisplayName("Fasenabstand")]
        [Description("Legt den Fasenabstand von den Schnittpunkten der ersten und zweiten Objekte fest.")]
        [UserEditableConfigurationProperty]
        public virtual double ChamferDistance
        {
            get { return (double)this["ChamferDistance"]; }
            set { this["ChamferDistance"] = value; OnPropertyChanged("ChamferDistance"); }
        }

        /// <summary>
        /// Applies every setting except GridSpace to the given view model and vdDocument, then
        /// redraws once at the end. Chamfer settings are written to viewModel.Document rather than
        /// to the vdDocument parameter. Calling it again re-applies the current values, overwriting
        /// whatever the user changed on the document or view model in between.
        /// </summary>
        public void Configure(PelneFenViewModel viewModel, vdDocument vdDocument)
        {
            // The second assignment replaces the first, so the palette ends with BackgroundColor;
            // when unset, that getter also yields White.
            vdDocument.Palette.Background = System.Drawing.Color.White;
            vdDocument.Palette.Background = this.BackgroundColor;
            vdDocument.GlobalRenderProperties.GridColor = this.GridColor;

            // The numbers are used as given: full-screen cursor selects 4000, otherwise 50.
            vdDocument.GlobalRenderProperties.AxisSize = FullScreenCursor ? 4000 : 50;
            vdDocument.GlobalRenderProperties.PickSize = PickSize;
            vdDocument.GlobalRenderProperties.GripSize = GripSize;

            viewModel.Document.ChamferSettings.Distance1 = ChamferDistance;
            viewModel.Document.ChamferSettings.Distance2 = ChamferDistance;

            // Snap, grid, ortho, lineweight, linetype and pickadd go through view model
            // properties, while the render values above go directly to the document.
            viewModel.SNAP = Snap;
            viewModel.GRID = Grid;
            viewModel.ORTHO = Ortho;

            viewModel.LineWeightDisplay = LineWeightDisplay;
            viewModel.LineTypeDisplay = LineTypeDisplay;
            viewModel.PICKADD = PickAdd;

            vdDocument.OsnapModePreserve = OsnapModePreserve;

            // Only the DISABLE bit is touched; the and-not clears it and the or sets it, and every
            // other mode bit already in osnapMode is kept. For example, a mode holding some snap
            // bits plus DISABLE loses only DISABLE when OSnap is true.
            if (OSnap)
                vdDocument.osnapMode = vdDocument.osnapMode & ~VectorDraw.Professional.vdObjects.OsnapMode.DISABLE;
            else
                vdDocument.osnapMode = vdDocument.osnapMode | VectorDraw.Professional.vdObjects.OsnapMode.DISABLE;

            // Each of the eleven snap flags is copied one to one into the view model's
            // SnapOptions.
            viewModel.SnapOptions.SnapEnd = SnapEnd;
            viewModel.SnapOptions.SnapCenter = SnapCenter;
            viewModel.SnapOptions.SnapMiddle = SnapMiddle;
            viewModel.SnapOptions.SnapInsertion = SnapInsertion;
            viewModel.SnapOptions.SnapPerpendicular = SnapPerpendicular;
            viewModel.SnapOptions.SnapNearest = SnapNearest;
            viewModel.SnapOptions.SnapIntersect = SnapIntersect;
            viewModel.SnapOptions.SnapNode = SnapNode;
            viewModel.SnapOptions.SnapQuadratic = SnapQuadratic;
            viewModel.SnapOptions.SnapApparentint = SnapApparentint;
            viewModel.SnapOptions.SnapTangent = SnapTangent;

            // The colour passed on is rebuilt from the getter's ARGB channels, so an unset
            // OsnapColor arrives as opaque red.
            vdDocument.GlobalRenderProperties.OsnapColor = System.Drawing.Color.FromArgb(OsnapColor.A, OsnapColor.R, OsnapColor.G, OsnapColor.B);
            vdDocument.MouseWheelZoomScale = MouseWheelZoomScale;
            // Runs last so that a single redraw shows all the values set above.
            vdDocument.Redraw(false);
        }

        /// <summary>
        /// Shows the search box in the property grid; each derived section returns the same value.
        /// </summary>
        public override Visibility PropertyGridSearchBoxVisibility
        {
            get { return Visibility.Visible; }
        }
    }
}
