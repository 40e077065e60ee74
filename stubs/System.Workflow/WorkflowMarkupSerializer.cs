// 替身: Windows Workflow Foundation 3 的工作流标记读取器 (XOML 与 .rules),
// 只读不写: 元素是类型, 特性是属性, 子元素加入 Activities, "类型.属性" 元素设置属性或加入集合。
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace System.Workflow.ComponentModel.Serialization
{
    /// <summary>
    /// Builds an object graph from workflow markup by loading the reader into an XmlDocument with
    /// no XmlResolver, then walking it recursively from the root element. Each element's namespace
    /// and local name resolve to a type: the workflow namespace maps to exported types of the
    /// Activity assembly, and "clr-namespace:" looks up a named or already loaded assembly.
    /// Strings, primitives and enums are read from the element text. Attribute text goes through
    /// {x:Null}, {x:Type} and {ActivityBind} handling, or through enum parsing or a TypeDescriptor
    /// converter. A dotted child with no collection property accepts exactly one item.
    /// </summary>
    public class WorkflowMarkupSerializer
    {
        private const string workflowNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/workflow";
        private const string xamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        public object Deserialize(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(reader);
            return read(document.DocumentElement);
        }

        private static object read(XmlElement element)
        {
            Type type = resolveType(element.NamespaceURI, element.LocalName);
            // 简单值: <ns1:String>同意</ns1:String>
            if (type == typeof(string) || type.IsPrimitive || type.IsEnum) return fromText(element.InnerText, type);

            object value = Activator.CreateInstance(type);
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Prefix == "xmlns" || attribute.Name == "xmlns") continue;
                if (attribute.NamespaceURI == xamlNamespace)
                {
                    if (attribute.LocalName == "Name") setProperty(value, "Name", attribute.Value, element);
                    continue;
                }
                setProperty(value, attribute.LocalName, attribute.Value, element);
            }

            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                int dot = child.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    ((CompositeActivity)value).Activities.Add((Activity)read(child));
                    continue;
                }
                PropertyInfo property = getProperty(type, child.LocalName.Substring(dot + 1));
                object[] items = child.ChildNodes.OfType<XmlElement>().Select(read).ToArray();
                IList list = typeof(IList).IsAssignableFrom(property.PropertyType) ? property.GetValue(value, null) as IList : null;
                if (list != null)
                {
                    foreach (object item in items) list.Add(item);
                }
                else
                {
                    property.SetValue(value, items.Single(), null);
                }
            }
            return value;
        }

        private static void setProperty(object target, string name, string text, XmlElement element)
        {
            PropertyInfo property = getProperty(target.GetType(), name);
            string markup = text.Trim();
            if (markup.StartsWith("{") && markup.EndsWith("}"))
            {
                markup = markup.Substring(1, markup.Length - 2).Trim();
                if (markup == "x:Null")
                {
                    property.SetValue(target, null, null);
                    return;
                }
                if (markup.StartsWith("x:Type "))
                {
                    string[] qualified = markup.Substring(7).Trim().Split(':');
                    string prefix = qualified.Length > 1 ? qualified[0] : "";
                    property.SetValue(target, resolveType(element.GetNamespaceOfPrefix(prefix), qualified.Last()), null);
                    return;
                }
                if (markup.StartsWith("ActivityBind "))
                {
                    string[] parts = markup.Substring(13).Split(',');
                    ActivityBind bind = new ActivityBind(parts[0].Trim());
                    foreach (string part in parts.Skip(1))
                    {
                        string[] pair = part.Split('=');
                        if (pair[0].Trim() == "Path") bind.Path = pair[1].Trim();
                    }
                    FieldInfo field = target.GetType().GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    if (field == null) throw new InvalidOperationException(name + " 不是依赖属性, 不能绑定");
                    ((DependencyObject)target).SetBinding((DependencyProperty)field.GetValue(null), bind);
                    return;
                }
            }
            property.SetValue(target, fromText(text, property.PropertyType), null);
        }

        private static object fromText(string text, Type type)
        {
            if (type == typeof(string) || type == typeof(object)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        private static PropertyInfo getProperty(Type type, string name)
        {
            PropertyInfo property = type.GetProperties().FirstOrDefault(p => p.Name == name);
            if (property == null) throw new InvalidOperationException(type.FullName + " 没有属性 " + name);
            return property;
        }

        /// <summary>工作流命名空间指本程序集的类型; "clr-namespace:NS;Assembly=A" 指 A 中的 NS。</summary>
        private static Type resolveType(string xmlNamespace, string name)
        {
            Type type = null;
            if (xmlNamespace == workflowNamespace)
            {
                type = typeof(Activity).Assembly.GetExportedTypes().FirstOrDefault(t => t.Name == name);
            }
            else if (xmlNamespace != null && xmlNamespace.StartsWith("clr-namespace:"))
            {
                string[] parts = xmlNamespace.Substring(14).Split(new[] { ';' }, 2);
                string fullName = parts[0] + "." + name;
                if (parts.Length > 1 && parts[1].StartsWith("Assembly="))
                {
                    string assemblyName = new AssemblyName(parts[1].Substring(9)).Name;
                    Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName) ?? Assembly.Load(assemblyName);
                    type = assembly.GetType(fullName);
                }
                else
                {
                    type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
                }
            }
            if (type == null) throw new InvalidOperationException("找不到类型 " + xmlNamespace + ":" + name);
            return type;
        }
    }
}
