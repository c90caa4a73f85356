// Stand-in for the Revit API (Autodesk.Revit.DB): elements, parameters, filters, shared parameters,
// bindings, schedules and transactions over an in-memory document. Only the members the add-in calls,
// plus the few a host needs to load and save a model (Document.oFromXml, Document.oToXml).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Walls = -2000011,
        /// <summary>
        /// Only OST_Walls carries Revit's own value. The members after it just count up from it, so
        /// their integer values, and the ElementIds made from them, differ from those in Revit.
        /// </summary>
        OST_Schedules,
        OST_CableTrayFitting, OST_CableTray, OST_CommunicationDevices, OST_ConduitFitting, OST_Conduit,
        OST_DataDevices, OST_ElectricalEquipment, OST_ElectricalFixtures, OST_FireAlarmDevices,
        OST_LightingDevices, OST_LightingFixtures, OST_NurseCallDevices, OST_SecurityDevices,
        OST_TelephoneDevices, OST_DuctTerminal, OST_DuctAccessory, OST_DuctFitting, OST_DuctInsulations,
        OST_DuctCurves, OST_FlexDuctCurves, OST_FlexPipeCurves, OST_PipeAccessory, OST_PipeFitting,
        OST_PipeInsulations, OST_PipeCurves, OST_PlumbingFixtures, OST_Sprinklers, OST_MechanicalEquipment
    }

    public enum BuiltInParameterGroup { PG_GENERAL, PG_IDENTITY_DATA, PG_DATA }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ScheduleFilterType { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual }

    public enum TransactionStatus { Uninitialized, Started, Committed, RolledBack }

    public class ElementId
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);

        public ElementId(int iValue) { IntegerValue = iValue; }
        public ElementId(BuiltInCategory eCategory) { IntegerValue = (int)eCategory; }

        public int IntegerValue { get; }

        public override bool Equals(object oOther) { return oOther is ElementId o && o.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(CultureInfo.InvariantCulture); }
    }

    public class ForgeTypeId
    {
        public ForgeTypeId(string sTypeId) { TypeId = sTypeId; }
        public string TypeId { get; }
        public override bool Equals(object oOther) { return oOther is ForgeTypeId o && o.TypeId == TypeId; }
        public override int GetHashCode() { return TypeId.GetHashCode(); }
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Number { get; } = new ForgeTypeId("NUMBER");
        public static ForgeTypeId Currency { get; } = new ForgeTypeId("CURRENCY");
        public static class String { public static ForgeTypeId Text { get; } = new ForgeTypeId("TEXT"); }
        public static class Int { public static ForgeTypeId Integer { get; } = new ForgeTypeId("INTEGER"); }
        public static class Boolean { public static ForgeTypeId YesNo { get; } = new ForgeTypeId("YESNO"); }

        /// <summary>How a value of this spec is stored on an element.</summary>
        internal static StorageType eStorageOf(ForgeTypeId oSpec)
        {
            switch (oSpec.TypeId)
            {
                case "TEXT": return StorageType.String;
                case "INTEGER":
                case "YESNO": return StorageType.Integer;
                default: return StorageType.Double;
            }
        }
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("MILLIMETERS");
    }

    public static class UnitUtils
    {
        /// <summary>Internal length units are feet.</summary>
        public static double ConvertFromInternalUnits(double dValue, ForgeTypeId oUnit)
        {
            // Only millimetres are converted here, and any other unit throws ArgumentException,
            // whereas Revit converts from internal units to any valid unit.
            if (oUnit.Equals(UnitTypeId.Millimeters)) { return dValue * 304.8; }
            throw new ArgumentException("Unit not supported: " + oUnit.TypeId);
        }
    }

    public class Category
    {
        private static readonly Dictionary<BuiltInCategory, Category> _oCategories = new Dictionary<BuiltInCategory, Category>();

        private Category(BuiltInCategory eCategory)
        {
            BuiltInCategory = eCategory;
            Id = new ElementId(eCategory);
            // The name is the enum name without its prefix, such as Walls or CableTrayFitting.
            // Revit gives each category its localized display name instead, which for many
            // categories differs from this, for example by having spaces.
            Name = eCategory.ToString().Substring(4);
        }

        public ElementId Id { get; }
        public string Name { get; }
        internal BuiltInCategory BuiltInCategory { get; }

        internal static Category oGet(BuiltInCategory eCategory)
        {
            if (!_oCategories.TryGetValue(eCategory, out Category oCategory))
            {
                oCategory = new Category(eCategory);
                _oCategories[eCategory] = oCategory;
            }
            return oCategory;
        }
    }

    public class Categories
    {
        public Category get_Item(BuiltInCategory eCategory) { return Category.oGet(eCategory); }
    }

    public class Settings
    {
        public Categories Categories { get; } = new Categories();
    }

    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> _oCategories = new List<Category>();

        public bool Insert(Category oCategory)
        {
            if (oCategory == null || _oCategories.Contains(oCategory)) { return false; }
            _oCategories.Add(oCategory);
            return true;
        }

        public bool Contains(Category oCategory) { return _oCategories.Contains(oCategory); }
        public IEnumerator<Category> GetEnumerator() { return _oCategories.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ElementSet { }

    public class Parameter
    {
        private object _oValue;

        internal Parameter(string sName, StorageType eStorage, string sSpec, bool bReadOnly, bool bShared)
        {
            Name = sName;
            StorageType = eStorage;
            Spec = sSpec;
            IsReadOnly = bReadOnly;
            IsShared = bShared;
        }

        internal string Name { get; }
        /// <summary>"length" (feet, shown in mm), "angle" (radians, shown in degrees) or empty.</summary>
        internal string Spec { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; }
        public bool IsShared { get; }
        public bool HasValue { get { return _oValue != null; } }

        public string AsString() { return StorageType == StorageType.String ? (string)_oValue : null; }
        public int AsInteger() { return StorageType == StorageType.Integer && _oValue != null ? (int)_oValue : 0; }
        public double AsDouble() { return StorageType == StorageType.Double && _oValue != null ? (double)_oValue : 0; }

        /// <summary>The value as Revit shows it, with the display unit of its spec.</summary>
        public string AsValueString()
        {
            if (_oValue == null) { return null; }
            switch (StorageType)
            {
                case StorageType.Double:
                    double dValue = (double)_oValue;
                    // The display form is fixed here: lengths always as whole millimetres, angles
                    // in degrees with two decimals and other numbers unformatted. Revit follows
                    // the document's unit settings.
                    if (Spec == "length") { return Math.Round(dValue * 304.8).ToString(CultureInfo.InvariantCulture) + " mm"; }
                    if (Spec == "angle") { return (dValue * 180 / Math.PI).ToString("0.00", CultureInfo.InvariantCulture) + "°"; }
                    return dValue.ToString(CultureInfo.InvariantCulture);
                default:
                    // Integer values, yes/no ones included, come back as plain numbers, where
                    // Revit shows a yes/no parameter as Yes or No.
                    return Convert.ToString(_oValue, CultureInfo.InvariantCulture);
            }
        }

        public bool Set(string sValue) { return bSet(StorageType.String, sValue); }
        public bool Set(int iValue) { return bSet(StorageType.Integer, iValue); }
        public bool Set(double dValue) { return bSet(StorageType.Double, dValue); }

        private bool bSet(StorageType eStorage, object oValue)
        {
            if (IsReadOnly) { throw new InvalidOperationException("The parameter " + Name + " is read-only."); }
            if (eStorage != StorageType) { return false; }
            // No open transaction is needed to change a value in this stub, while Revit throws
            // when a document is modified outside a transaction.
            _oValue = oValue;
            return true;
        }

        internal string sGetText() { return Convert.ToString(_oValue, CultureInfo.InvariantCulture); }

        internal void vSetText(string sText)
        {
            switch (StorageType)
            {
                case StorageType.String: _oValue = sText; break;
                case StorageType.Integer: _oValue = int.Parse(sText, CultureInfo.InvariantCulture); break;
                case StorageType.Double: _oValue = double.Parse(sText, CultureInfo.InvariantCulture); break;
                case StorageType.ElementId: _oValue = new ElementId(int.Parse(sText, CultureInfo.InvariantCulture)); break;
            }
        }
    }

    public class Element
    {
        internal readonly List<Parameter> _oParameters = new List<Parameter>();
        internal readonly Dictionary<Guid, XElement> _oEntities = new Dictionary<Guid, XElement>();
        internal ElementId _oTypeId = ElementId.InvalidElementId;

        public Document Document { get; internal set; }
        public ElementId Id { get; internal set; }
        public virtual string Name { get; set; }
        public Category Category { get; internal set; }

        public ElementId GetTypeId() { return _oTypeId; }

        public Parameter LookupParameter(string sName) { return _oParameters.FirstOrDefault(p => p.Name == sName); }

        /// <summary>Stand-in storage for extensible storage: a copy of the stored entity per schema.</summary>
        public XElement GetStoredEntity(Guid oSchemaGuid)
        {
            return _oEntities.TryGetValue(oSchemaGuid, out XElement oEntity) ? new XElement(oEntity) : null;
        }

        public void SetStoredEntity(Guid oSchemaGuid, XElement oEntity) { _oEntities[oSchemaGuid] = new XElement(oEntity); }
    }

    public class ElementType : Element { }

    public class Family : Element { }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; internal set; }
    }

    public class FamilyInstance : Element
    {
        public FamilySymbol Symbol { get { return Document.GetElement(GetTypeId()) as FamilySymbol; } }
    }

    public abstract class Binding
    {
        protected Binding(CategorySet oCategories) { Categories = oCategories; }
        public CategorySet Categories { get; }
    }

    public class InstanceBinding : Binding
    {
        public InstanceBinding(CategorySet oCategories) : base(oCategories) { }
    }

    public class BindingMap
    {
        private readonly Document _oDocument;
        internal readonly List<Tuple<Definition, Binding, BuiltInParameterGroup>> _oBindings = new List<Tuple<Definition, Binding, BuiltInParameterGroup>>();

        internal BindingMap(Document oDocument) { _oDocument = oDocument; }

        public bool Contains(Definition oDefinition)
        {
            return oDefinition != null && _oBindings.Any(b => b.Item1.Name == oDefinition.Name);
        }

        /// <summary>Every instance of a bound category gets the parameter, empty.</summary>
        public bool Insert(Definition oDefinition, Binding oBinding, BuiltInParameterGroup eGroup)
        {
            if (oDefinition == null || Contains(oDefinition)) { return false; }
            _oBindings.Add(Tuple.Create(oDefinition, oBinding, eGroup));
            foreach (Element oElement in _oDocument._oElements)
            {
                if (!(oElement is ElementType) && oElement.Category != null && oBinding.Categories.Contains(oElement.Category)
                    && oElement.LookupParameter(oDefinition.Name) == null)
                {
                    oElement._oParameters.Add(new Parameter(oDefinition.Name, SpecTypeId.eStorageOf(oDefinition.Spec), "", false, true));
                }
            }
            return true;
        }
    }

    public abstract class ElementFilter
    {
        internal abstract bool bPasses(Element oElement);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly BuiltInCategory _eCategory;
        public ElementCategoryFilter(BuiltInCategory eCategory) { _eCategory = eCategory; }
        internal override bool bPasses(Element oElement) { return oElement.Category != null && oElement.Category.BuiltInCategory == _eCategory; }
    }

    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> _oFilters;
        public LogicalOrFilter(IList<ElementFilter> oFilters) { _oFilters = oFilters.ToList(); }
        internal override bool bPasses(Element oElement) { return _oFilters.Any(f => f.bPasses(oElement)); }
    }

    public abstract class FilterRule
    {
        internal abstract bool bPasses(Element oElement);
    }

    public class SharedParameterApplicableRule : FilterRule
    {
        private readonly string _sParameterName;
        public SharedParameterApplicableRule(string sParameterName) { _sParameterName = sParameterName; }
        internal override bool bPasses(Element oElement)
        {
            Parameter oParameter = oElement.LookupParameter(_sParameterName);
            return oParameter != null && oParameter.IsShared;
        }
    }

    public class ElementParameterFilter : ElementFilter
    {
        private readonly FilterRule _oRule;
        public ElementParameterFilter(FilterRule oRule) { _oRule = oRule; }
        internal override bool bPasses(Element oElement) { return _oRule.bPasses(oElement); }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _oElements;

        public FilteredElementCollector(Document oDocument) { _oElements = oDocument._oElements.ToList(); }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _oElements = _oElements.Where(e => !(e is ElementType)).ToList();
            return this;
        }

        public FilteredElementCollector WherePasses(ElementFilter oFilter)
        {
            _oElements = _oElements.Where(oFilter.bPasses).ToList();
            return this;
        }

        public FilteredElementCollector OfClass(Type oType)
        {
            // Any type is accepted here. Revit's class filter rejects some element classes with an
            // exception.
            _oElements = _oElements.Where(oType.IsInstanceOfType).ToList();
            return this;
        }

        /// <summary>
        /// Results are given even when no filter has been applied, while Revit throws in that case,
        /// so any collector run against Revit needs at least one filter first.
        /// </summary>
        public ICollection<ElementId> ToElementIds() { return _oElements.Select(e => e.Id).ToList(); }
        public IEnumerator<Element> GetEnumerator() { return _oElements.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Start takes a copy of the document; RollBack (or Dispose of a started transaction) puts it back.
    /// </summary>
    public class Transaction : IDisposable
    {
        private readonly Document _oDocument;
        private XElement _oSnapshot;
        private TransactionStatus _eStatus = TransactionStatus.Uninitialized;

        public Transaction(Document oDocument) { _oDocument = oDocument; }

        public TransactionStatus Start(string sName)
        {
            if (_eStatus == TransactionStatus.Started) { throw new InvalidOperationException("The transaction has already been started."); }
            _oSnapshot = _oDocument.oToXml();
            _eStatus = TransactionStatus.Started;
            return _eStatus;
        }

        public TransactionStatus Commit()
        {
            vCheckStarted();
            _eStatus = TransactionStatus.Committed;
            return _eStatus;
        }

        public TransactionStatus RollBack()
        {
            vCheckStarted();
            _oDocument.vRestore(_oSnapshot);
            _eStatus = TransactionStatus.RolledBack;
            return _eStatus;
        }

        public bool HasStarted() { return _eStatus == TransactionStatus.Started; }

        public void Dispose()
        {
            if (HasStarted()) { RollBack(); }
        }

        private void vCheckStarted()
        {
            if (_eStatus != TransactionStatus.Started) { throw new InvalidOperationException("The transaction has not been started."); }
        }
    }
}
