/*
 * Builds a shape from an XML string. The static constructor keys each shape type by its upper-case
 * name without MLP. CreateShape parses the string and looks up the root element's local name
 * regardless of case. It then creates that type and hands it to XmlParser to fill.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Obvetor.Geo.Common.Xml;

namespace Obvetor.Geo.Mlp
{
    public static class MlpShapeFactory
    {
        private static Dictionary<string, Type> shapesMapping;

        static MlpShapeFactory()
        {
            Type[] mlpShapeTypes =
            {
                typeof(MlpPoint), typeof(MlpLineString), typeof(MlpLinearRing), typeof(MlpBox), typeof(MlpPolygon),
                typeof(MlpCircularArea), typeof(MlpCircularArcArea), typeof(MlpEllipticalArea),
                typeof(MlpMultiPoint), typeof(MlpMultiLineString), typeof(MlpMultiPolygon)
            };
            shapesMapping = new Dictionary<string, Type>();
            foreach (Type shapeType in mlpShapeTypes)
            {
                // For example, MlpMultiLineString becomes MULTILINESTRING; two types giving the
                // same key would make Add throw when the class is first used.
                string typeName = shapeType.Name.ToUpper().Replace("MLP", String.Empty);
                shapesMapping.Add(typeName, shapeType);
            }
        }

        /// <summary>
        /// xml 形如：[Point]...[/Point]
        /// </summary>
        public static MlpShape CreateShape(string xml)
        {
            XElement element = XDocument.Parse(xml).Root;
            Type shapeType;
            if (shapesMapping.TryGetValue(element.Name.LocalName.ToUpper(), out shapeType))
            {
                MlpShape mlpShape = Activator.CreateInstance(shapeType) as MlpShape;
                new XmlParser().Parse(element, mlpShape);
                return mlpShape;
            }
            // An unknown root name returns null rather than throwing.
            return null;
        }
    }
}
