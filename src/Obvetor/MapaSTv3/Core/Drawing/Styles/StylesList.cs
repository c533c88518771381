/*
 * Keeps a list of style wrappers that holds predefined entries beside user-added ones, with
 * lookups by id or name that can fall back to a default style. Subclasses supply the built-ins and
 * the default through GetBuiltinStyles and GetDefaultStyle, which the constructor calls once. XML
 * stores only the id and visibility of predefined styles. User styles are written in full, with
 * their type and assembly file name, so ReadXml can load the type from the startup folder and
 * recreate each one. Adding, inserting or clearing items refreshes each affected item's sample
 * image.
 */
namespace Obvetor.MapaSTv3.Core.Drawing.Styles
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Linq;

	using Obvetor.MapaSTv3.Core.Drawing.Styles;
	using Obvetor.Geo.Common;
    	using Obvetor.Geo.Common.Collections;
    	using Obvetor.Geo.Common.Framework;
    	using Obvetor.Geo.Common.Helpers;
    	using Obvetor.Geo.Common.Serialization;
	using Obvetor.MapaSTv3.Core.Framework;
    	
	public class StylesList<StyleType> : PredefinedGeoList<StyleWrp>, IXmlSerializable
           	where StyleType : StyleWrp
	{
		private StyleType defaultStyle;
		
		/// <summary>
		/// These virtual calls run subclass overrides before the subclass constructor body, so the
		/// overrides cannot rely on fields that body sets.
		/// </summary>
		public StylesList()
		{
			this.AddPredefinedItems(this.GetBuiltinStyles());
			this.defaultStyle = this.GetDefaultStyle();
		}

		public virtual StyleType this[Guid id]
		{
			get { return GetById(id, false); }
		}

		public StyleType DefaultStyle
		{
			get { return this.defaultStyle; }
			set { this.defaultStyle = value; }
		}

		public override StyleWrp GetByName(string name)
		{
			// When several items share a name, LastOrDefault returns the one nearest the end.
			return this.Where(item => item.Name == name).LastOrDefault();
		}

		public virtual StyleType GetByName(string name, bool defaultIfNotFound)
		{
			// This overload matches on ToString() rather than Name; with defaultIfNotFound false,
			// a miss or a match that is not a StyleType gives null.
			StyleWrp temp = this.Where(item => item.ToString() == name).LastOrDefault();
			if (temp == null && defaultIfNotFound)
			{
				return this.defaultStyle;
			}

			return temp as StyleType;
		}

		public virtual StyleType GetById(Guid id, bool defaultIfNotFound)
		{
			// Duplicate ids resolve to the last one; a match that is not a StyleType comes back
			// null even with defaultIfNotFound, because the fallback covers only no match.
			StyleWrp temp = this.Where(item => item.Id == id).LastOrDefault();
			if (temp == null && defaultIfNotFound)
			{
				return this.defaultStyle;
			}

			return temp as StyleType;
		}

		protected virtual IEnumerable<StyleWrp> GetBuiltinStyles()
		{
			return new StyleWrp[0];
		}

		protected virtual StyleType GetDefaultStyle()
		{
			return default(StyleType);
		}

		protected virtual StyleType AssignStyleName(string name, StyleType style)
		{
			style.Name = name;
			return style;
		}

		public List<StyleWrp> GetVisibleStyles()
		{
			return this.Where(item => item.IsVisible).ToList();
		}

		/// <summary>
		/// The copy is of the same list type and starts with its own built-in styles. Every user item
		/// here is then deep-copied and passed to Add.
		/// </summary>
		public override PredefinedGeoList<StyleWrp> CloneDeep()
		{
			// The true argument lets Activator use a non-public parameterless constructor, which
			// already adds the copy's built-ins, so only user items are copied.
			var result = (StylesList<StyleType>)Activator.CreateInstance(this.GetType(), true);
			
			foreach (StyleWrp item in this.UserItems)
			{
				result.Add(item.CloneDeep());
			}

			return result;
		}
		
		#region IXmlSerializable implementation
		
		public void WriteXml(XElement xmlElement)
		{
			XElement predefinedStylesElement = new XElement("predefinedStyles");
			
			int counter = 0;
			foreach (StyleWrp styleItem in this.PredefinedItems)
			{
				XElement styleElement = new XElement("style");
				// Predefined styles come from code, so only id and visibility are stored.
				styleElement.Add(new XElement("id", styleItem.Id.ToString()));
				styleElement.Add(new XElement("isVisible", ConvertHelper.ToString(styleItem.IsVisible, true)));

				predefinedStylesElement.Add(styleElement);
			}
			xmlElement.Add(predefinedStylesElement);

			XElement userStylesElement = new XElement("userStyles");
			
			counter = 0;
			foreach (StyleWrp styleItem in this.UserItems)
			{
				// A style that fails to serialize is logged and skipped; counter advances only on
				// success, so the no attributes stay consecutive.
				try
				{
					XElement styleElement = new XElement("style");
					styleElement.Add(new XAttribute("no", counter));
					
					styleElement.Add(new XAttribute("type", styleItem.GetType()));
					var assembly = Path.GetFileName(styleItem.GetType().Assembly.Location);
					styleElement.Add(new XAttribute("assembly", assembly));
					
					styleItem.WriteXml(styleElement, SerializationMode.Full);
					userStylesElement.Add(styleElement);
					
					counter++;
				}
				catch (Exception err)
				{
					CoreFramework.Logger.Error(err);
				}
			}
			xmlElement.Add(userStylesElement);
		}

		public void ReadXml(XElement xmlElement)
		{
			XElement predefinedStylesElement = xmlElement.Element("predefinedStyles");
			if (predefinedStylesElement != null)
			{
				foreach (var styleElement in predefinedStylesElement.Elements("style"))
				{
					// Ids with no matching item are ignored; visibility is applied only to
					// existing entries.
					Guid id = new Guid(styleElement.Element("id").Value);
					StyleWrp style = this[id];
					if (style != null)
					{
						style.IsVisible = ConvertHelper.ToBool(styleElement.Element("isVisible").Value);
					}
				}
			}

			XElement userStylesElement = xmlElement.Element("userStyles");
			
			if(userStylesElement == null)
			{
				// old format compatibility
				userStylesElement = xmlElement;
			}
			
			foreach (var styleElement in userStylesElement.Elements("style"))
			{
				string type = styleElement.Attribute("type").Value;
				string assembly = Path.GetFileName(styleElement.Attribute("assembly").Value);

				// Only the stored file name is used, resolved against the startup folder; GetType
				// with throwOnError true throws when the type is absent.
				Type styleType = Assembly.LoadFrom(
					Path.Combine(GeoFramework.ApplicationInfo.StartupPath, assembly))
					.GetType(type, true, false);
				if (!typeof(StyleWrp).IsAssignableFrom(styleType))
				{
					throw new InvalidDataException(string.Format("Type '{0}' is not a style type.", type));
				}

				// The stored type needs a public parameterless constructor.
				StyleWrp styleItem = Activator.CreateInstance(styleType) as StyleWrp;

				styleItem.ReadXml(styleElement);
				this.Add(styleItem);
			}
		}
		#endregion

		protected override void OnListChanged(GeoListChangedEventArgs<StyleWrp> args)
		{
			base.OnListChanged(args);
			
			// Remove and Replace skip the refresh; a failure on one item is logged and the
			// remaining items still refresh.
			if(args.Action.IsOneOf(GeoListAction.Add, GeoListAction.Insert, GeoListAction.Clear))
			{
				foreach (var item in args.Items)
				{
					try
					{
	                	item.RefreshSampleImage();
					}
					catch (Exception err)
					{
                		CoreFramework.Logger.Error(err);
					}
				}
			}
		}
    }
}
