/*
 * Supplies the data behind a potable water simulation report. The constructor registers report
 * variables: a validity flag built from the boiler and force-flow messages, and unit labels read
 * from the globalizers. It then derives the filtered simulation objects, boilers, flushing systems
 * and flow paths from the report options. The methods marked ReportMethod draw diagrams or look up
 * pump article data, save any images as bitmap files in the temporary report directory and return
 * their paths. Refresh and IncrementProgress share _progressEvent: Refresh starts a new event,
 * IncrementProgress advances it, and a cancellation on either path aborts the model refresh and
 * throws OperationCanceledByUserException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF.Conversion;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Contracts;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Core.Simulation.UI.Views;
using Talrovel.Core.Simulation.UI.WpfControls;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels
{
	public class SimulationReportModel : ReportDataModel
	{
		/// <summary>
		/// The simulation is cast to SimulationCore here and in the SimulationCore property, so
		/// passing any other IPotableWaterSimulation implementation throws InvalidCastException.
		/// </summary>
		public SimulationReportModel(ProgressManager progressManager, SimulationReportOptions simulationReportOptions, IPotableWaterSimulation potableWaterSimulation, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, string tempReportDirectory, IEnumerable<Field> variables, IEnumerable<Table> tables, string layoutId, bool isMainReport = true) : base(variables, tables, layoutId, simulationReportOptions, "Simulationsreport", null, isMainReport, null, null)
		{
			this._progressManager = progressManager;
			this._potableWaterSimulation = potableWaterSimulation;
			this._materialRepository = materialRepository;
			this._manufacturerRepository = manufacturerRepository;
			this._tempReportDirectory = tempReportDirectory;
			base.ReportBezeichnung = Resources.SimulationReport_Bezeichnung;
			SimulationCore simulationCore = (SimulationCore)potableWaterSimulation;
			// The flag is true when no message in either list has type Error, and also true when
			// both lists are empty, because All returns true on an empty sequence.
			base.AddVariables(new Field[]
			{
				new Field("IsCalculationResultValid", typeof(bool), simulationCore.MessagesBoiler.Concat(simulationCore.MessagesForceFlow).All(delegate(SimulationMessage m)
				{
					SimulationMessageType msgType = m.MsgType;
					return msgType != SimulationMessageType.Error;
				}))
			});
			base.AddVariables(new Field[]
			{
				new Field("DruckhPaUnit", typeof(string), DruckverlustHPaGlobalizer.Global.Unit),
				new Field("LängeMmUnit", typeof(string), LängeMmGlobalizer.Global.Unit),
				new Field("LängeMUnit", typeof(string), LängeMGlobalizer.Global.Unit),
				new Field("LeistungWUnit", typeof(string), LeistungWGlobalizer.Global.Unit),
				new Field("RWertHPaMUnit", typeof(string), RWertHpaProMGlobalizer.Global.Unit),
				new Field("StrömungsgeschwindigkeitMsUnit", typeof(string), StrömungsgeschwindigkeitMsGlobalizer.Global.Unit),
				new Field("TemperaturDifferenzKUnit", typeof(string), TemperaturDifferenzGlobalizer.Global.Unit),
				new Field("TemperatureUnit", typeof(string), TemperaturGlobalizer.Global.Unit),
				new Field("VolumeLtrUnit", typeof(string), VolumenLtrGlobalizer.Global.Unit),
				new Field("VolumenstromLhUnit", typeof(string), VolumenstromLhGlobalizer.Global.Unit),
				new Field("VolumenstromM3hUnit", typeof(string), VolumenstromM3HGlobalizer.Global.Unit),
				new Field("VolumenstromLsUnit", typeof(string), VolumenstromLsGlobalizer.Global.Unit),
				new Field("VolumenstromLminUnit", typeof(string), VolumenstromLminGlobalizer.Global.Unit),
				new Field("WärmeleitfähigkeitUnit", typeof(string), WärmeleitfähigkeitWmkGlobalizer.Global.Unit),
				new Field("WärmestromRohrUnit", typeof(string), WärmestromRohrWmGlobalizer.Global.Unit),
				new Field("KvWertM3HUnit", typeof(string), KvWertM3HGlobalizer.Global.Unit)
			});
			// The options must be assigned before SetSimulationObjects runs, because that method
			// reads SimulationRootObjects and FließwegFilter and writes the filtered lists back
			// into them.
			this.Optionen = simulationReportOptions;
			this.SetSimulationObjects();
		}

		/// <summary>
		/// Gives a typed view of the base options; the getter throws InvalidCastException if the
		/// base holds options of another type.
		/// </summary>
		public SimulationReportOptions Optionen
		{
			get
			{
				return (SimulationReportOptions)base.Optionen;
			}
			set
			{
				base.Optionen = value;
			}
		}

		/// <summary>
		/// The filters are recomputed first. The previous event is then checked for cancellation
		/// before being replaced by a fresh event, so a cancel from the last run aborts this
		/// refresh instead of being lost.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			this.SetSimulationObjects();
			ProgressEvent progressEvent = this._progressEvent;
			if (progressEvent != null && progressEvent.IsCanceled)
			{
				this.AbortReportAndThrowCanceledException();
			}
			this._progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht, 0);
			this._progressManager.PublishProgress(this._progressEvent);
		}

		/// <summary>
		/// Does nothing before the first Refresh or after an abort, while _progressEvent is null.
		/// When ProgressMaximum is zero or less, only the cancellation check takes effect.
		/// </summary>
		public void IncrementProgress()
		{
			ProgressEvent progressEvent = this._progressEvent;
			if (progressEvent == null)
			{
				return;
			}
			if (progressEvent.IsCanceled)
			{
				this.AbortReportAndThrowCanceledException();
			}
			if (progressEvent.ProgressMaximum > 0)
			{
				try
				{
					progressEvent.ProgressValue++;
					progressEvent.Description = string.Format(Resources.ProgressTitel_Aktualisiere_Bericht_Schritt_x, progressEvent.ProgressValue, progressEvent.ProgressMaximum);
					// With a maximum of 5, the fifth call sets the value to 5, so the completion
					// event is published in place of the step counter.
					if (progressEvent.ProgressValue >= progressEvent.ProgressMaximum)
					{
						this._progressEvent = new ProgressEvent(Resources.ProgressTitel_Aktualisiere_Bericht_Fertigstellung);
					}
					this._progressManager.PublishProgress(this._progressEvent);
					// Invoking an empty action at Background priority returns only after queued
					// work of higher priority has been processed, which lets the published
					// progress be shown.
					this.DoEvents();
				}
				catch (OperationCanceledByUserException)
				{
					this.AbortReportAndThrowCanceledException();
				}
			}
		}

		public SimulationCore SimulationCore
		{
			get
			{
				return (SimulationCore)this._potableWaterSimulation;
			}
		}

		/// <summary>
		/// Set by SetSimulationObjects; keeps its earlier value when the simulation has no flow
		/// paths.
		/// </summary>
		public IEnumerable<SimulationObject> FilteredSimulationObjects { get; set; }

		/// <summary>
		/// A WPF control can only be rendered on the UI thread, hence the Dispatcher.Invoke. The
		/// converted bitmap is copied because its using block disposes it, and the copy is disposed
		/// here after saving. Single throws if no flow path, or more than one, has the id. The
		/// image is 450 by 300 pixels at 96 dpi.
		/// </summary>
		[ReportMethod]
		public string GetThermLine(string flowPathId)
		{
			Bitmap actualBitmap = null;
			Application.Current.Dispatcher.Invoke(new Action(delegate()
			{
				Flowpath flowpath = this.SimulationCore.FlowPathes.Single((Flowpath f) => f.Id == flowPathId);
				BitmapSource renderedImage = UserControlExtensions.CreateRenderedImage(new TemperatureControl
				{
					SelectedFlowpath = flowpath
				}, 450, 300, 96.0, 96.0);
				using (Bitmap bitmap = Conversion.ConvertBitmapSourceToBitmap(renderedImage))
					actualBitmap = new Bitmap(bitmap);
			}));
			using (actualBitmap)
			{
				return this.CreateBitmapFile(actualBitmap, "");
			}
		}

		/// <summary>
		/// Drawn with System.Drawing at the same 450 by 300 size, without going through the
		/// dispatcher.
		/// </summary>
		[ReportMethod]
		public string GetPressureLine(string flowPathId)
		{
			Bitmap pressureLineBitmap = new DcsFlpPictureCreator(this.SimulationCore.FlowPathes.Single((Flowpath f) => f.Id == flowPathId)).CreatePressureLineBitmap(new System.Drawing.Size(450, 300));
			using (pressureLineBitmap)
			{
				return this.CreateBitmapFile(pressureLineBitmap, "");
			}
		}

		[ReportMethod]
		public string GetInlinerLine(string flowPathId)
		{
			Bitmap inlinerBitmap = new DcsInlinerPictureCreator(this.SimulationCore.FlowPathes.Single((Flowpath f) => f.Id == flowPathId)).CreateInlinerBitmap(new System.Drawing.Size(450, 300));
			using (inlinerBitmap)
			{
				return this.CreateBitmapFile(inlinerBitmap, "");
			}
		}

		/// <summary>
		/// The flag picks between the normal and the disinfection boiler entries that share a
		/// handle, and First throws if none matches. bitmapFile is assigned inside the delegate and
		/// read after it returns. The white fill keeps areas that PaintDiagramm leaves undrawn from
		/// saving as transparent pixels.
		/// </summary>
		[ReportMethod]
		public string GetBoilerImage(string handle, bool isDisinfected)
		{
			string bitmapFile = null;
			DispatcherExtensions.ExecuteInUiThread(Dispatcher.CurrentDispatcher, delegate()
			{
				SimulationMode mode = isDisinfected ? SimulationMode.Disinfect : SimulationMode.Normal;
				Boiler boiler = this.SimulationCore.Boilers.First((Boiler b) => b.Handle == handle && b.Mode == mode);
				CirculationView circulationView = new CirculationView
				{
					Boiler = boiler,
					ShowSelection = false
				};
				System.Drawing.Size size = circulationView.GetSize();
				using (Bitmap b = new Bitmap(size.Width, size.Height))
				{
					using (Graphics g = Graphics.FromImage(b))
					{
						g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
						circulationView.PaintDiagramm(g);
						bitmapFile = this.CreateBitmapFile(b, "");
					}
				}
			});
			return bitmapFile;
		}

		/// <summary>
		/// Returns null when the repository finds no article for the pump's link; First throws if
		/// no pump in any boiler has the handle.
		/// </summary>
		[ReportMethod]
		public string GetLangtext(string pumpHandle)
		{
			SimulationPump simulationPump = this.SimulationCore.Boilers.SelectMany((Boiler b) => b.Pumps).First((SimulationPump p) => p.Handle == pumpHandle);
			return this._materialRepository.TryGetArticle(simulationPump.DatanormLink.ToArticleLink())?.LongText;
		}

		/// <summary>
		/// Returns null when there is no manufacturer or no logo; a null DatanormLink passes a null
		/// manufacturer id to the lookup.
		/// </summary>
		[ReportMethod]
		public string GetHerstellerLogo(string pumpHandle)
		{
			SimulationPump simulationPump = this.SimulationCore.Boilers.SelectMany((Boiler b) => b.Pumps).First((SimulationPump p) => p.Handle == pumpHandle);
			ManufacturerData manufacturerData = this._manufacturerRepository.TryGetManufacturer(simulationPump.DatanormLink?.HerstellerId);
			System.Drawing.Bitmap bitmapFromBitmapImage;
			if (manufacturerData == null)
			{
				bitmapFromBitmapImage = null;
			}
			else
			{
				System.Windows.Media.Imaging.BitmapImage bitmapImage = manufacturerData.TryGetLogo(this._manufacturerRepository);
				bitmapFromBitmapImage = ((bitmapImage != null) ? ImageHelper.GetBitmapFromBitmapImage(bitmapImage) : null);
			}
			System.Drawing.Bitmap bitmap = bitmapFromBitmapImage;
			string logoFile;
			if (bitmap == null)
			{
				logoFile = null;
			}
			else
			{
				using (bitmap)
				{
					logoFile = this.CreateBitmapFile(bitmap, "");
				}
			}
			return logoFile;
		}

		/// <summary>
		/// Width divided by height must be at least 0.35: a 200 by 500 image gives 0.4 and passes,
		/// while a 100 by 400 image gives 0.25 and fails. A missing image returns false.
		/// </summary>
		[ReportMethod]
		public bool IsValidWidthToHeightRatio(string pumpHandle)
		{
			SimulationPump simulationPump = this.SimulationCore.Boilers.SelectMany((Boiler b) => b.Pumps).First((SimulationPump p) => p.Handle == pumpHandle);
			var image = this._materialRepository.TryGetImage(simulationPump.DatanormLink.ToArticleLink());
			if (image == null)
			{
				return false;
			}
			using (Bitmap bitmapFromBitmapImage = ImageHelper.GetBitmapFromBitmapImage(image))
			{
				double aspectRatio = (double)bitmapFromBitmapImage.Width / (double)bitmapFromBitmapImage.Height;
				return aspectRatio >= 0.35;
			}
		}

		/// <summary>
		/// Black pixels are made transparent before saving, and null is returned when the
		/// repository has no image.
		/// </summary>
		[ReportMethod]
		public string GetProduktbild(string pumpHandle)
		{
			SimulationPump simulationPump = this.SimulationCore.Boilers.SelectMany((Boiler b) => b.Pumps).First((SimulationPump p) => p.Handle == pumpHandle);
			var image = this._materialRepository.TryGetImage(simulationPump.DatanormLink.ToArticleLink());
			if (image == null)
			{
				return null;
			}
			using (Bitmap bitmapFromBitmapImage = ImageHelper.GetBitmapFromBitmapImage(image))
			{
				bitmapFromBitmapImage.MakeTransparent(System.Drawing.Color.Black);
				return this.CreateBitmapFile(bitmapFromBitmapImage, "");
			}
		}

		[ReportMethod]
		public string GetTimeString(double time)
		{
			return Talrovel.Core.Simulation.Tools.TimeConverter.ConvertToStringWithoutUnits(time);
		}

		[ReportMethod]
		public string GetKurztext1(string pumpHandel)
		{
			return this.GetArticle(pumpHandel)?.ShortText1;
		}

		[ReportMethod]
		public string GetKurztext2(string pumpHandel)
		{
			return this.GetArticle(pumpHandel)?.ShortText2;
		}

		[ReportMethod]
		public string GetBauteilbezeichnung(string pumpHandel)
		{
			return this.GetPump(pumpHandel).UserText;
		}

		/// <summary>
		/// Shared by GetKurztext1 and GetKurztext2; the result is null when the article lookup
		/// finds nothing, which the callers pass through with ?.
		/// </summary>
		private IArticle GetArticle(string handle)
		{
			SimulationPump pump = this.GetPump(handle);
			return this._materialRepository.TryGetArticle(pump.DatanormLink.ToArticleLink());
		}

		/// <summary>
		/// Searches the pumps of every boiler and throws InvalidOperationException when none has
		/// the handle.
		/// </summary>
		private SimulationPump GetPump(string handle)
		{
			return this.SimulationCore.Boilers.SelectMany((Boiler b) => b.Pumps).First((SimulationPump p) => p.Handle == handle);
		}

		/// <summary>
		/// The Guid keeps file names unique across calls. With the default empty handle, every name
		/// begins with an underscore. The caller still owns the bitmap and disposes it, while the
		/// file stays in the temporary directory for the report to load by path.
		/// </summary>
		private string CreateBitmapFile(Bitmap bitmap, string handle = "")
		{
			string path = System.IO.Path.Combine(this._tempReportDirectory, handle + "_" + string.Format("TalrovelDrawing_{0}.bmp", Guid.NewGuid()));
			bitmap.Save(path);
			return path;
		}

		private void DoEvents()
		{
			Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate()
			{
			}));
		}

		/// <summary>
		/// Returns early when there are no flow paths, leaving every filter unchanged and raising
		/// no property change; this also keeps Min and Max from throwing on an empty array.
		/// </summary>
		private void SetSimulationObjects()
		{
			if (!this.SimulationCore.FlowPathes.Any<Flowpath>())
			{
				return;
			}
			this.FilteredSimulationObjects = (from so in this.Optionen.SimulationRootObjects
			where so.Print
			select so.SimulationObject).ToArray<SimulationObject>();
			this.Optionen.FilteredBoilers = (from so in this.Optionen.SimulationRootObjects
			where so.Print && so.SimulationObject is Boiler
			select (Boiler)so.SimulationObject).ToList<Boiler>();
			this.Optionen.FilteredFlushingSystems = (from so in this.Optionen.SimulationRootObjects
			where so.Print && so.SimulationObject is FlushingSystem
			select (FlushingSystem)so.SimulationObject).ToList<FlushingSystem>();
			// Every flow path id must parse as an integer, otherwise int.Parse throws
			// FormatException.
			int[] ids = (from f in this.SimulationCore.FlowPathes
			select int.Parse(f.Id)).ToArray<int>();
			// A null filter is treated as empty. The parsed numbers are limited to the range from
			// the smallest to the largest existing id.
			List<int> list = new IntegerCollectionToStringConverter().ConvertStringToIntegerCollection(this.Optionen.FließwegFilter ?? string.Empty, ids.Min(), ids.Max()).ToList<int>();
			// If the filter yields no numbers, every flow path id is used instead. The result is a
			// deferred query that is enumerated again on each read, and ids are turned back into
			// strings from integers, so an id "07" comes out as "7".
			this.Optionen.FilteredFlowpaths = (list.Any<int>() ? from i in list
			select i.ToString() : from i in ids
			select i.ToString());
			// Tells bound views that the variables changed so they reload the filtered data.
			this.OnPropertyChanged("Variables");
		}

		/// <summary>
		/// Clearing the event makes later IncrementProgress calls do nothing and lets the next
		/// Refresh skip its cancellation check.
		/// </summary>
		private void AbortReportAndThrowCanceledException()
		{
			base.AbortReportModelRefresh();
			this._progressEvent = null;
			throw new OperationCanceledByUserException();
		}

		private readonly ProgressManager _progressManager;

		private readonly IPotableWaterSimulation _potableWaterSimulation;

		/// <summary>
		/// Null until the first Refresh and again after an abort; replaced by a completion event
		/// once the step count reaches its maximum.
		/// </summary>
		private ProgressEvent _progressEvent;

		private readonly IMaterialRepository _materialRepository;

		private readonly IManufacturerRepository _manufacturerRepository;

		/// <summary>
		/// Every generated bitmap file is written to this directory, and its full path is what the
		/// report methods return.
		/// </summary>
		private readonly string _tempReportDirectory;
	}
}
