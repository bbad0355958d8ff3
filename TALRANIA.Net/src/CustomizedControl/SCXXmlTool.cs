/*
 * Saves and restores chart indicators as XML through reflection. An indicator becomes an
 * "Indicator" element whose attributes hold its class name, draw name, panel and each public
 * property value, with colours as 8-digit ARGB hex and enums as integers, plus a "Series" child
 * listing its series names. Loading finds the class by that short name in the calling assembly,
 * builds it through its single-string constructor and sets each property of a supported type from
 * the attribute with the same name.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace TALRANIA.Net.CustomizedControl
{
    class SCXXmlTool
    {
        static public string FromColor(Color cl)
        {
            // Color.Red has ARGB 0xFFFF0000, so it is written as "ffff0000".
            return cl.ToArgb().ToString("x08");
        }
        static public Color ToColor(string clStr)
        {
            // With base 16, Convert.ToInt32 reads a value with the top bit set as negative, e.g.
            // "ffff0000" becomes -65536, which FromArgb takes as the same ARGB bits.
            return Color.FromArgb(Convert.ToInt32(clStr, 16));
        }
        static public XmlNode SCXDrawIndicatorToXml(SCXDrawIndicator draw,int panel,XmlDocument xdoc)
        {
            XmlNode root = null;
            root = xdoc.CreateNode(XmlNodeType.Element, "Indicator", "");

            // Name and Panel are fields, not properties, so the reflection loop below would not
            // see them and they are written explicitly.
            root.Attributes.Append(xdoc.CreateAttribute("Type")).Value = draw.GetType().Name;
            root.Attributes.Append(xdoc.CreateAttribute("Name")).Value = draw.Name;
            root.Attributes.Append(xdoc.CreateAttribute("Panel")).Value = panel.ToString();
            // Covers every public property of the concrete type, including the overridden Symbol;
            // each attribute is named after its property, which is what XmlToSCXDrawIndicator
            // reads back.
            foreach (PropertyInfo oProperty in draw.GetType().GetProperties())
            {
                object val = oProperty.GetValue(draw, null);
                Type valType = val.GetType();
                if(valType == typeof(Color))
                {
                    root.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)).Value = FromColor((Color)val);
                }
                else if(valType.IsEnum == true)
                {
                    root.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)
                        ).Value = ((int)val).ToString();
                }
                else
                {
                    root.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)).Value = oProperty.GetValue(draw, null).ToString();
                }
            }
            {
                XmlNode xSeries = xdoc.CreateElement("Series");
                for (int i = 0; i < draw.Series.Count; i++)
                {
                    SCXSeries s = draw.Series[i];
                    XmlNode xs = xdoc.CreateElement("Serie");
                    xs.Attributes.Append(xdoc.CreateAttribute("Name")).Value = s.Name;
                    // SCXSeries exposes only a public field, so for the shown series type this
                    // loop adds nothing beyond the Name attribute.
                    foreach (PropertyInfo oProperty in s.GetType().GetProperties())
                    {
                        object val = oProperty.GetValue(s, null);
                        Type valType = val.GetType();
                        if (valType == typeof(Color))
                        {
                            xs.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)).Value = FromColor((Color)val);
                        }
                        else if (valType.IsEnum == true)
                        {
                            xs.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)).Value = ((int)val).ToString();
                        }
                        else
                        {
                            xs.Attributes.Append(xdoc.CreateAttribute(oProperty.Name)
                                ).Value = oProperty.GetValue(s, null).ToString();
                        }
                    }
                    xSeries.AppendChild(xs);
                }
                root.AppendChild(xSeries);
                return root;
            }
        }
        static public SCXDrawIndicator XmlToSCXDrawIndicator(XmlNode indXml)
        {
            SCXDrawIndicator indObj = null;

            // GetCallingAssembly is the assembly of the method that called this one; the indicator
            // class must be defined there and is matched on its short name.
            Type[] alltypes = Assembly.GetCallingAssembly().GetTypes();
            foreach(Type x in alltypes)
            {
                if(x.Name == indXml.Attributes["Type"].Value)
                {
                    string sname = indXml.Attributes["Name"].Value;
                    // Needs a public constructor taking a single string, which each indicator
                    // class provides.
                    indObj = (SCXDrawIndicator)x.GetConstructor(new Type[]{typeof(string)}).Invoke(new object[]{sname});
                    indObj.Name = indXml.Attributes["Name"].Value;
                    indObj.Panel = Convert.ToInt32(indXml.Attributes["Panel"].Value);
                    foreach (PropertyInfo oProperty in x.GetProperties())
                    {
                        // Only string, int, double, Color and enum properties are restored, each
                        // from the attribute of the same name.
                        if (oProperty.PropertyType == typeof(string))
                        {
                            oProperty.SetValue(indObj, indXml.Attributes[oProperty.Name].Value, null);
                        }
                        else if (oProperty.PropertyType == typeof(int))
                        {
                            oProperty.SetValue(indObj, Convert.ToInt32(indXml.Attributes[oProperty.Name].Value), null);
                        }
                        else if (oProperty.PropertyType == typeof(double))
                        {
                            oProperty.SetValue(indObj, Convert.ToDouble(indXml.Attributes[oProperty.Name].Value), null);
                        }
                        else if (oProperty.PropertyType == typeof(Color))
                        {
                            oProperty.SetValue(indObj, ToColor(indXml.Attributes[oProperty.Name].Value), null);
                        }
                        else if(oProperty.PropertyType.IsEnum)
                        {
                            oProperty.SetValue(indObj, Convert.ToInt32(indXml.Attributes[oProperty.Name].Value), null);
                        }
                    }
                }
            }
            // Still null when no type in the assembly matches the saved Type name.
            return indObj;
        }
    }
}
