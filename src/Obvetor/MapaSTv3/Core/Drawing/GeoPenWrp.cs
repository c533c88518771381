/*
 * Wraps a GeoPen, exposing its settings through the application's own enum types and a wrapped
 * brush, and saves and restores the whole pen as XML. Whenever PenCore replaces the pen,
 * GeoBrushWrpFactory builds a new brush wrapper, and setting Brush pushes the unwrapped brush back
 * into the pen. Reading creates the pen and brush classes from the type and assembly-file names
 * stored in the XML, looking for those files in the startup folder. It then fills in width, brush,
 * caps, join, dash settings and miter limit.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Xml.Linq;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;
using Obvetor.Geo.Common.Serialization;
using Obvetor.Geo.Common.Helpers;
using Obvetor.Geo.Common.Framework;


namespace Obvetor.MapaSTv3.Core.Drawing
{
	public class GeoPenWrp : ICloneableDeep<GeoPenWrp>, IXmlSerializable
	{
		#region private fields

		private GeoPen penCore;
		private GeoBrushWrp brush;

		#endregion

		#region constructors

		public GeoPenWrp()
			:this(new GeoPen())
		{
		}

		internal GeoPenWrp(GeoPen pen)
		{
			// Goes through the setter so OnPenCoreChanged builds the brush wrapper from the pen's
			// own brush.
			PenCore = pen;
		}

		#endregion

		#region private & protected properties

		protected GeoPen PenCore
		{
			get
			{
				return penCore;
			}
			private set
			{
				if (penCore != value)
				{
					penCore = value;
					OnPenCoreChanged(EventArgs.Empty);
				}
			}
		}

		#endregion

		#region public properties

		public long Id
		{
			get { return penCore.Id; }
		}

		public GeoBrushWrp Brush
		{
			get
			{
				return brush;
			}
			set
			{
				if (brush != value)
				{
					brush = value;
					OnBrushChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// These casts convert by underlying number, so each Ex enum's members must carry the same
		/// values as the library enum it mirrors.
		/// </summary>
		public DrawingLineCapEx StartCap
		{
			get { return (DrawingLineCapEx)penCore.StartCap; }
			set { penCore.StartCap = (DrawingLineCap)value; }
		}

		public DrawingLineCapEx EndCap
		{
			get { return (DrawingLineCapEx)penCore.EndCap; }
			set { penCore.EndCap = (DrawingLineCap)value; }
		}

		public GeoDashCapEx DashCap
		{
			get { return (GeoDashCapEx)penCore.DashCap; }
			set { penCore.DashCap = (GeoDashCap)value; }
		}

		public LineDashStyleEx DashStyle
		{
			get { return (LineDashStyleEx)penCore.DashStyle; }
			set { penCore.DashStyle = (LineDashStyle)value; }
		}

		/// <summary>
		/// Returns the pen's own collection, so callers edit the pattern in place; there is no
		/// setter.
		/// </summary>
		public Collection<float> DashPattern
		{
			get { return penCore.DashPattern; }
		}

		public DrawingLineJoinEx LineJoin
		{
			get { return (DrawingLineJoinEx)penCore.LineJoin; }
			set { penCore.LineJoin = (DrawingLineJoin)value; }
		}

		public float MiterLimit
		{
			get { return penCore.MiterLimit; }
			set { penCore.MiterLimit = value; }
		}

		public float Width
		{
			get { return penCore.Width; }
			set { penCore.Width = value; }
		}

		#endregion

		#region public methods

		public void SetLineCap(DrawingLineCap startCap, DrawingLineCap endCap, GeoDashCap dashCap)
		{
			penCore.SetLineCap(startCap, endCap, dashCap);
		}

		/// <summary>
		/// Clones the pen and wraps the copy, so the factory builds a fresh brush wrapper from the
		/// cloned pen's brush.
		/// </summary>
		public GeoPenWrp CloneDeep()
		{
			return new GeoPenWrp(penCore.CloneDeep());
		}

		#region static
		
		public static GeoPenWrp FromGeoPen(GeoPen pen)
		{
			if (pen == null)
				return null;
			return new GeoPenWrp(pen);
		}

		public static explicit operator GeoPen(GeoPenWrp pen)
		{
			return pen.penCore;
		}

		#endregion

		#endregion
		
		#region IXmlSerializable Members

		public void WriteXml(XElement xmlElement)
		{
			WriteXmlCore(xmlElement);
		}

		protected virtual void WriteXmlCore(XElement xmlElement)
		{
			xmlElement.Add(new XElement("coreType", penCore.GetType()));
			string coreAssemblyFile = Path.GetFileName(penCore.GetType().Assembly.Location);
			xmlElement.Add(new XElement("coreAssembly", coreAssemblyFile));

			xmlElement.Add(new XElement("width", ConvertHelper.ToString(Width)));

			XElement brushElement = new XElement("brush");
			// Brush type and assembly file go in attributes on the brush element itself, so
			// ReadXmlCore can create the right GeoBrushWrp subclass before handing the same
			// element to its ReadXml.
			brushElement.Add(new XAttribute("type", Brush.GetType()));
			string brushAssemblyFile = Path.GetFileName(brush.GetType().Assembly.Location);
			brushElement.Add(new XAttribute("assembly", brushAssemblyFile));
			Brush.WriteXml(brushElement);
			xmlElement.Add(brushElement);

			xmlElement.Add(new XElement("startCap", ConvertHelper.ToString(StartCap)));
			xmlElement.Add(new XElement("endCap", ConvertHelper.ToString(EndCap)));
			xmlElement.Add(new XElement("lineJoin", ConvertHelper.ToString(LineJoin)));
			xmlElement.Add(new XElement("dashCap", ConvertHelper.ToString(DashCap)));
			xmlElement.Add(new XElement("dashStyle", ConvertHelper.ToString(DashStyle)));
			xmlElement.Add(new XElement("miterLimit", ConvertHelper.ToString(MiterLimit)));

			XElement dashPatternElement = new XElement("dashPattern");
			XmlSerializationHelper.WriteXml(dashPatternElement, DashPattern);
			xmlElement.Add(dashPatternElement);
		}

		public virtual void ReadXml(XElement xmlElement)
		{
			ReadXmlCore(xmlElement);
		}

		protected virtual void ReadXmlCore(XElement xmlElement)
		{
			string coreType = xmlElement.Element("coreType").Value;
			string coreAssemblyFile = xmlElement.Element("coreAssembly").Value;
			string coreAssemblyFilePath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, Path.GetFileName(coreAssemblyFile));
			// Assigns the field directly, so OnPenCoreChanged does not run and the brush comes
			// from the XML below instead. Path.GetFileName drops any folder from the stored name,
			// so a value such as a folder plus X.dll still resolves to X.dll in the startup
			// folder.
			penCore = CreateInstance<GeoPen>(coreAssemblyFilePath, coreType);

			// Must follow the pen's creation, since Width writes into penCore.
			Width = ConvertHelper.ToSingle(xmlElement.Element("width").Value);

			XElement brushElement = xmlElement.Element("brush");
			string brushType = brushElement.Attribute("type").Value;
			string brushAssemblyFile = brushElement.Attribute("assembly").Value;
			string brushAssemblyFilePath = Path.Combine(GeoFramework.ApplicationInfo.StartupPath, Path.GetFileName(brushAssemblyFile));
			brush = CreateInstance<GeoBrushWrp>(brushAssemblyFilePath, brushType);
			brush.ReadXml(brushElement);
			// The field was set directly, so the hook is called by hand to place the unwrapped
			// brush into the new pen.
			OnBrushChanged(EventArgs.Empty);

			StartCap = ConvertHelper.ToEnum<DrawingLineCapEx>(xmlElement.Element("startCap").Value);
			EndCap = ConvertHelper.ToEnum<DrawingLineCapEx>(xmlElement.Element("endCap").Value);
			LineJoin = ConvertHelper.ToEnum<DrawingLineJoinEx>(xmlElement.Element("lineJoin").Value);
			DashCap = ConvertHelper.ToEnum<GeoDashCapEx>(xmlElement.Element("dashCap").Value);
			DashStyle = ConvertHelper.ToEnum<LineDashStyleEx>(xmlElement.Element("dashStyle").Value);
			MiterLimit = ConvertHelper.ToSingle(xmlElement.Element("miterLimit").Value);
			
			// Empties the new pen's pattern before the helper fills it from the dashPattern
			// element.
			DashPattern.Clear();
			XmlSerializationHelper.ReadXml(xmlElement.Element("dashPattern"), DashPattern);
		}

		/// <summary>
		/// Loads the assembly from the given file and finds the type by full name, throwing if it
		/// is missing. A type not assignable to T raises InvalidOperationException, and Activator
		/// needs a public parameterless constructor.
		/// </summary>
		private static T CreateInstance<T>(string assemblyFilePath, string typeName) where T : class
		{
			Type type = Assembly.LoadFrom(assemblyFilePath).GetType(typeName, true);
			if (!typeof(T).IsAssignableFrom(type))
				throw new InvalidOperationException("Type " + typeName + " is not a " + typeof(T).Name + ".");
			return Activator.CreateInstance(type) as T;
		}

		#endregion
		
		#region protected methods

		protected virtual void OnPenCoreChanged(EventArgs args)
		{
			if (penCore != null)
			{
				brush = GeoBrushWrpFactory.FromGeoBrush(penCore.Brush);
			}
		}

		protected virtual void OnBrushChanged(EventArgs args)
		{
			penCore.Brush = (GeoBrush)brush;
		}

		#endregion
	}
}
