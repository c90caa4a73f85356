// Stand-in for the Revit API's Document and schedules (Autodesk.Revit.DB). A document is read from and
// written as a model file (XML, described in the README) with oFromXml and oToXml; the same form serves as a
// transaction's copy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal readonly List<Element> _oElements = new List<Element>();
        internal readonly List<ElementId> _oSelection = new List<ElementId>();

        public Document() { ParameterBindings = new BindingMap(this); }

        public BindingMap ParameterBindings { get; }
        public Settings Settings { get; } = new Settings();

        public Element GetElement(ElementId oId)
        {
            return oId == null ? null : _oElements.FirstOrDefault(e => e.Id.Equals(oId));
        }

        internal void vAdd(Element oElement)
        {
            if (oElement.Id == null) { oElement.Id = new ElementId(_oElements.Select(e => e.Id.IntegerValue).DefaultIfEmpty(0).Max() + 1); }
            oElement.Document = this;
            _oElements.Add(oElement);
        }

        public static Document oFromXml(XElement oModel)
        {
            Document oDocument = new Document();
            oDocument.vRestore(oModel);
            oDocument._oSelection.AddRange(((string)oModel.Element("selection") ?? "")
                .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new ElementId(int.Parse(s))));
            return oDocument;
        }

        public XElement oToXml()
        {
            XElement oModel = new XElement("model");
            foreach (Element oElement in _oElements)
            {
                string sTag = oElement is ViewSchedule ? "schedule" : oElement is ElementType ? "type" : "element";
                XElement oXml = new XElement(sTag, new XAttribute("id", oElement.Id), new XAttribute("name", oElement.Name ?? ""));
                if (oElement.Category != null && !(oElement is ViewSchedule)) { oXml.Add(new XAttribute("category", oElement.Category.BuiltInCategory)); }
                if (oElement is FamilySymbol oSymbol) { oXml.Add(new XAttribute("family", oSymbol.Family.Name)); }
                if (oElement.GetTypeId() != ElementId.InvalidElementId) { oXml.Add(new XAttribute("type", oElement.GetTypeId())); }
                foreach (Parameter oParameter in oElement._oParameters)
                {
                    XElement oParXml = new XElement("parameter", new XAttribute("name", oParameter.Name), new XAttribute("storage", oParameter.StorageType));
                    if (oParameter.Spec != "") { oParXml.Add(new XAttribute("spec", oParameter.Spec)); }
                    if (oParameter.IsReadOnly) { oParXml.Add(new XAttribute("readonly", true)); }
                    if (oParameter.IsShared) { oParXml.Add(new XAttribute("shared", true)); }
                    if (oParameter.HasValue) { oParXml.Add(oParameter.sGetText()); }
                    oXml.Add(oParXml);
                }
                foreach (KeyValuePair<Guid, XElement> oEntity in oElement._oEntities)
                {
                    oXml.Add(new XElement("entity", new XAttribute("schema", oEntity.Key), oEntity.Value));
                }
                (oElement as ViewSchedule)?.Definition.vWrite(oXml);
                oModel.Add(oXml);
            }
            foreach (var oBinding in ParameterBindings._oBindings)
            {
                oModel.Add(new XElement("binding", new XAttribute("name", oBinding.Item1.Name), new XAttribute("spec", oBinding.Item1.Spec.TypeId),
                    new XAttribute("group", oBinding.Item3), new XAttribute("categories", string.Join(" ", oBinding.Item2.Categories.Select(c => c.BuiltInCategory)))));
            }
            oModel.Add(new XElement("selection", string.Join(" ", _oSelection)));
            return oModel;
        }

        /// <summary>Replaces elements and bindings with those of the model; the selection stays.</summary>
        internal void vRestore(XElement oModel)
        {
            _oElements.Clear();
            ParameterBindings._oBindings.Clear();
            foreach (XElement oXml in oModel.Elements("type"))
            {
                string sFamily = (string)oXml.Attribute("family");
                vAdd(oRead(oXml, sFamily == null ? new ElementType() : new FamilySymbol { Family = new Family { Name = sFamily } }));
            }
            foreach (XElement oXml in oModel.Elements().Where(x => x.Name == "element" || x.Name == "schedule"))
            {
                Element oElement;
                if (oXml.Name == "schedule")
                {
                    ViewSchedule oSchedule = new ViewSchedule(this);
                    oSchedule.Definition.vRead(oXml);
                    oElement = oSchedule;
                }
                else
                {
                    string sType = (string)oXml.Attribute("type");
                    oElement = sType != null && GetElement(new ElementId(int.Parse(sType))) is FamilySymbol ? new FamilyInstance() : new Element();
                }
                vAdd(oRead(oXml, oElement));
            }
            foreach (XElement oXml in oModel.Elements("binding"))
            {
                CategorySet oCategories = new CategorySet();
                foreach (string sCategory in ((string)oXml.Attribute("categories")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    oCategories.Insert(Category.oGet((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), sCategory)));
                }
                ParameterBindings._oBindings.Add(Tuple.Create((Definition)new InternalDefinition((string)oXml.Attribute("name"), new ForgeTypeId((string)oXml.Attribute("spec"))),
                    (Binding)new InstanceBinding(oCategories), (BuiltInParameterGroup)Enum.Parse(typeof(BuiltInParameterGroup), (string)oXml.Attribute("group"))));
            }
        }

        private static Element oRead(XElement oXml, Element oElement)
        {
            oElement.Id = new ElementId(int.Parse((string)oXml.Attribute("id")));
            oElement.Name = (string)oXml.Attribute("name");
            string sCategory = (string)oXml.Attribute("category");
            if (sCategory != null) { oElement.Category = Category.oGet((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), sCategory)); }
            string sType = (string)oXml.Attribute("type");
            if (sType != null) { oElement._oTypeId = new ElementId(int.Parse(sType)); }
            foreach (XElement oParXml in oXml.Elements("parameter"))
            {
                Parameter oParameter = new Parameter((string)oParXml.Attribute("name"),
                    (StorageType)Enum.Parse(typeof(StorageType), (string)oParXml.Attribute("storage")), (string)oParXml.Attribute("spec") ?? "",
                    (bool?)oParXml.Attribute("readonly") ?? false, (bool?)oParXml.Attribute("shared") ?? false);
                if (!oParXml.IsEmpty) { oParameter.vSetText(oParXml.Value); }
                oElement._oParameters.Add(oParameter);
            }
            foreach (XElement oEntity in oXml.Elements("entity"))
            {
                oElement._oEntities[new Guid((string)oEntity.Attribute("schema"))] = new XElement(oEntity.Elements().First());
            }
            return oElement;
        }
    }

    public class ScheduleFieldId
    {
        internal ScheduleFieldId(int iValue) { IntegerValue = iValue; }
        public int IntegerValue { get; }
    }

    public class SchedulableField
    {
        private readonly string _sName;
        internal SchedulableField(string sName) { _sName = sName; }
        public string GetName(Document oDocument) { return _sName; }
    }

    public class ScheduleField
    {
        internal ScheduleField(ScheduleFieldId oId, string sName) { FieldId = oId; Name = sName; }
        public ScheduleFieldId FieldId { get; }
        internal string Name { get; }
    }

    public class ScheduleSortGroupField
    {
        public ScheduleSortGroupField(ScheduleFieldId oFieldId) { FieldId = oFieldId; }
        public ScheduleFieldId FieldId { get; }
    }

    public class ScheduleFilter
    {
        public ScheduleFilter(ScheduleFieldId oFieldId, ScheduleFilterType eType, string sValue) { FieldId = oFieldId; FilterType = eType; Value = sValue; }
        public ScheduleFieldId FieldId { get; }
        public ScheduleFilterType FilterType { get; }
        public string Value { get; }
    }

    public class ScheduleDefinition
    {
        private readonly Document _oDocument;
        private readonly List<ScheduleField> _oFields = new List<ScheduleField>();
        private readonly List<ScheduleFilter> _oFilters = new List<ScheduleFilter>();
        private List<ScheduleSortGroupField> _oSortGroupFields = new List<ScheduleSortGroupField>();

        internal ScheduleDefinition(Document oDocument) { _oDocument = oDocument; }

        public bool IsItemized { get; set; } = true;

        /// <summary>A multi-category schedule offers every bound shared parameter.</summary>
        public IList<SchedulableField> GetSchedulableFields()
        {
            // Only bound shared parameters are offered, none of the built-in fields that Revit
            // also lists, such as Count.
            return _oDocument.ParameterBindings._oBindings.Select(b => new SchedulableField(b.Item1.Name)).ToList();
        }

        public ScheduleField AddField(SchedulableField oField)
        {
            return oAddField(oField.GetName(_oDocument));
        }

        public void AddFilter(ScheduleFilter oFilter) { _oFilters.Add(oFilter); }

        public void SetSortGroupFields(IList<ScheduleSortGroupField> oFields) { _oSortGroupFields = oFields.ToList(); }

        private ScheduleField oAddField(string sName)
        {
            ScheduleField oField = new ScheduleField(new ScheduleFieldId(_oFields.Count), sName);
            _oFields.Add(oField);
            return oField;
        }

        private string sFieldName(ScheduleFieldId oId) { return _oFields[oId.IntegerValue].Name; }

        private ScheduleFieldId oFieldId(XElement oXml) { return _oFields.First(f => f.Name == (string)oXml.Attribute("field")).FieldId; }

        internal void vWrite(XElement oXml)
        {
            oXml.Add(new XAttribute("itemized", IsItemized));
            oXml.Add(_oFields.Select(f => new XElement("field", new XAttribute("name", f.Name))));
            oXml.Add(_oFilters.Select(f => new XElement("filter", new XAttribute("field", sFieldName(f.FieldId)), new XAttribute("type", f.FilterType), new XAttribute("value", f.Value))));
            oXml.Add(_oSortGroupFields.Select(f => new XElement("sortgroup", new XAttribute("field", sFieldName(f.FieldId)))));
        }

        internal void vRead(XElement oXml)
        {
            IsItemized = (bool?)oXml.Attribute("itemized") ?? true;
            foreach (XElement oField in oXml.Elements("field")) { oAddField((string)oField.Attribute("name")); }
            foreach (XElement oFilter in oXml.Elements("filter"))
            {
                _oFilters.Add(new ScheduleFilter(oFieldId(oFilter), (ScheduleFilterType)Enum.Parse(typeof(ScheduleFilterType), (string)oFilter.Attribute("type")), (string)oFilter.Attribute("value")));
            }
            _oSortGroupFields = oXml.Elements("sortgroup").Select(x => new ScheduleSortGroupField(oFieldId(x))).ToList();
        }
    }

    public class ViewSchedule : Element
    {
        internal ViewSchedule(Document oDocument)
        {
            Category = Category.oGet(BuiltInCategory.OST_Schedules);
            Definition = new ScheduleDefinition(oDocument);
        }

        public ScheduleDefinition Definition { get; }

        public static ViewSchedule CreateSchedule(Document oDocument, ElementId oCategoryId)
        {
            // The category argument is ignored, so every schedule here takes its fields from the
            // parameter bindings like a multi-category one. Revit makes a schedule of the given
            // category.
            ViewSchedule oSchedule = new ViewSchedule(oDocument);
            // No transaction is checked for here, while Revit only creates a schedule inside an
            // open transaction.
            oDocument.vAdd(oSchedule);
            oSchedule.Name = "Schedule " + oSchedule.Id;
            return oSchedule;
        }
    }
}
