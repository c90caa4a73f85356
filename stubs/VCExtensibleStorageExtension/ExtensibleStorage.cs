// Stand-in for VCExtensibleStorageExtension: an entity class names its schema with [Schema] and the
// properties to keep with [Field]. SetEntity stores a copy of those properties on the element (nested
// entities and lists of entities included); GetEntity reads it back as a new object, or null.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace VCExtensibleStorageExtension
{
    public interface IRevitEntity { }
}

namespace VCExtensibleStorageExtension.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SchemaAttribute : Attribute
    {
        public SchemaAttribute(string sGuid, string sSchemaName) { Guid = new Guid(sGuid); SchemaName = sSchemaName; }
        public Guid Guid { get; }
        public string SchemaName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute { }
}

namespace VCExtensibleStorageExtension.ElementExtensions
{
    using VCExtensibleStorageExtension.Attributes;

    public static class ElementExtensions
    {
        public static void SetEntity(this Element oElement, IRevitEntity oEntity)
        {
            oElement.SetStoredEntity(oSchemaOf(oEntity.GetType()).Guid, oToXml("entity", oEntity));
        }

        public static T GetEntity<T>(this Element oElement) where T : class, IRevitEntity
        {
            XElement oXml = oElement.GetStoredEntity(oSchemaOf(typeof(T)).Guid);
            return oXml == null ? null : (T)oFromXml(oXml, typeof(T));
        }

        private static SchemaAttribute oSchemaOf(Type oType)
        {
            SchemaAttribute oSchema = oType.GetCustomAttribute<SchemaAttribute>();
            if (oSchema == null) { throw new InvalidOperationException(oType.FullName + " has no Schema attribute."); }
            return oSchema;
        }

        private static PropertyInfo[] aoFieldsOf(Type oType)
        {
            return oType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.IsDefined(typeof(FieldAttribute))).ToArray();
        }

        private static XElement oToXml(string sName, object oValue)
        {
            XElement oXml = new XElement(sName);
            if (oValue == null)
            {
                oXml.Add(new XAttribute("null", true));
            }
            else if (oValue is IRevitEntity)
            {
                foreach (PropertyInfo oField in aoFieldsOf(oValue.GetType())) { oXml.Add(oToXml(oField.Name, oField.GetValue(oValue))); }
            }
            else if (oValue is IList oList)
            {
                foreach (object oItem in oList) { oXml.Add(oToXml("item", oItem)); }
            }
            else
            {
                oXml.Value = Convert.ToString(oValue, CultureInfo.InvariantCulture);
            }
            return oXml;
        }

        private static object oFromXml(XElement oXml, Type oType)
        {
            if ((bool?)oXml.Attribute("null") == true) { return null; }
            if (typeof(IRevitEntity).IsAssignableFrom(oType))
            {
                object oEntity = Activator.CreateInstance(oType);
                foreach (PropertyInfo oField in aoFieldsOf(oType))
                {
                    XElement oFieldXml = oXml.Element(oField.Name);
                    if (oFieldXml != null) { oField.SetValue(oEntity, oFromXml(oFieldXml, oField.PropertyType)); }
                }
                return oEntity;
            }
            if (typeof(IList).IsAssignableFrom(oType))
            {
                IList oList = (IList)Activator.CreateInstance(oType);
                Type oItemType = oType.GetGenericArguments()[0];
                foreach (XElement oItem in oXml.Elements("item")) { oList.Add(oFromXml(oItem, oItemType)); }
                return oList;
            }
            return Convert.ChangeType(oXml.Value, oType, CultureInfo.InvariantCulture);
        }
    }
}
