/*
 * The drawing settings of one drawing document: validity, drawing type and drawing scale, kept in
 * a small XML file beside the drawing's other side data.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Talrovel.Core.CadApi.DrawingInfos
{
	public class DrawingInfo : IDrawingInfo
	{
		private bool _isValid;
		private DrawingType _drawingType = DrawingType.plan;

		public event EventHandler IsValidChanged;
		public event EventHandler DrawingTypeChanged;

		public bool IsValid
		{
			get { return _isValid; }
			set
			{
				if (_isValid == value) return;
				_isValid = value;
				IsValidChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public DrawingType DrawingType
		{
			get { return _drawingType; }
			set
			{
				if (_drawingType == value) return;
				_drawingType = value;
				DrawingTypeChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Drawing units per meter; 1000 for a drawing in millimeters.
		/// </summary>
		public double DrawingScale { get; set; } = 1000;

		public void WriteToFile(string fileName)
		{
			new XElement("DrawingInfo",
				new XAttribute("IsValid", IsValid),
				new XAttribute("DrawingType", DrawingType),
				new XAttribute("DrawingScale", DrawingScale.ToString(CultureInfo.InvariantCulture))).Save(fileName);
		}

		/// <summary>
		/// Reads the settings written by WriteToFile; a drawing without a settings file keeps its
		/// current settings.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			if (!File.Exists(fileName)) return;
			var element = XElement.Load(fileName);
			DrawingScale = double.Parse((string)element.Attribute("DrawingScale"), CultureInfo.InvariantCulture);
			DrawingType = (DrawingType)Enum.Parse(typeof(DrawingType), (string)element.Attribute("DrawingType"));
			IsValid = (bool)element.Attribute("IsValid");
		}
	}
}
