// Stand-in for the NHibernate.Mapping.Attributes library (see Attributes.cs): turns the mapping
// attributes of the classes of an assembly into one hbm XML document.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace NHibernate.Mapping.Attributes
{
    public class HbmSerializer
    {
        private const string Ns = "urn:nhibernate-mapping-2.2";
        public static readonly HbmSerializer Default = new HbmSerializer();

        /// <summary>The hbm XML of every class in the assembly that carries [Class].</summary>
        public MemoryStream Serialize(Assembly assembly)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("hibernate-mapping", Ns);
            doc.AppendChild(root);
            foreach (Type type in assembly.GetTypes().Where(t => t.IsDefined(typeof(ClassAttribute), false)))
                root.AppendChild(WriteClass(doc, type));
            var stream = new MemoryStream();
            doc.Save(stream);
            stream.Position = 0;
            return stream;
        }

        private static XmlElement WriteClass(XmlDocument doc, Type type)
        {
            var cls = type.GetCustomAttribute<ClassAttribute>();
            // lazy is written on every class, "false" when not set, whereas the library writes it
            // only when Lazy was set on the attribute.
            XmlElement el = Element(doc, "class", "name", type.AssemblyQualifiedName, "table", cls.Table ?? type.Name,
                "lazy", Bool(cls.Lazy));
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).ToList();
            // hbm wants the id first.
            foreach (PropertyInfo p in properties.OrderBy(p => p.IsDefined(typeof(IdAttribute), false) ? 0 : 1))
            {
                var id = p.GetCustomAttribute<IdAttribute>();
                if (id != null)
                {
                    XmlElement idEl = Element(doc, "id", "name", id.Name ?? p.Name, "column", id.Column,
                        "type", id.Type, "unsaved-value", id.UnsavedValue);
                    var gen = p.GetCustomAttribute<GeneratorAttribute>();
                    if (gen != null)
                        idEl.AppendChild(Element(doc, "generator", "class", gen.Class));
                    el.AppendChild(idEl);
                }
                var prop = p.GetCustomAttribute<PropertyAttribute>();
                if (prop != null)
                    el.AppendChild(Element(doc, "property", "name", prop.Name ?? p.Name, "column", prop.Column,
                        "type", prop.Type, "lazy", prop.Lazy ? "true" : null));
                var m2o = p.GetCustomAttribute<ManyToOneAttribute>();
                if (m2o != null)
                    el.AppendChild(Element(doc, "many-to-one", "name", m2o.Name ?? p.Name, "column", m2o.Column,
                        "class", m2o.ClassType?.AssemblyQualifiedName));
                var bag = p.GetCustomAttribute<BagAttribute>();
                if (bag != null)
                {
                    XmlElement bagEl = Element(doc, "bag", "name", bag.Name ?? p.Name, "table", bag.Table,
                        "cascade", bag.Cascade, "lazy", Bool(bag.Lazy));
                    var key = p.GetCustomAttribute<KeyAttribute>();
                    if (key != null)
                        bagEl.AppendChild(Element(doc, "key", "column", key.Column));
                    var o2m = p.GetCustomAttribute<OneToManyAttribute>();
                    if (o2m != null)
                        bagEl.AppendChild(Element(doc, "one-to-many", "class", o2m.ClassType.AssemblyQualifiedName));
                    el.AppendChild(bagEl);
                }
            }
            return el;
        }

        private static string Bool(bool b) { return b ? "true" : "false"; }

        /// <summary>An element with the given name/value pairs as attributes; null values are left out.</summary>
        private static XmlElement Element(XmlDocument doc, string name, params string[] attributes)
        {
            XmlElement el = doc.CreateElement(name, Ns);
            for (int i = 0; i < attributes.Length; i += 2)
                if (attributes[i + 1] != null)
                    el.SetAttribute(attributes[i], attributes[i + 1]);
            return el;
        }
    }
}
