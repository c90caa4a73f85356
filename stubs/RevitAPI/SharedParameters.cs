// Stand-in for the Revit API's shared parameter file (Autodesk.Revit.DB): groups and definitions read
// from and appended to the tab-separated text file that Application.SharedParametersFilename names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        internal Definition(string sName, ForgeTypeId oSpec) { Name = sName; Spec = oSpec; }
        public string Name { get; }
        internal ForgeTypeId Spec { get; }
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string sName, ForgeTypeId oSpec, Guid oGuid) : base(sName, oSpec) { GUID = oGuid; }
        public Guid GUID { get; }
    }

    /// <summary>A definition as a document keeps it in its bindings, without the file.</summary>
    internal class InternalDefinition : Definition
    {
        internal InternalDefinition(string sName, ForgeTypeId oSpec) : base(sName, oSpec) { }
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string sName, ForgeTypeId oSpec) { Name = sName; Type = oSpec; }
        public string Name { get; }
        public ForgeTypeId Type { get; }
        public bool Visible { get; set; } = true;
    }

    public class DefinitionFile
    {
        internal DefinitionFile(string sFilename)
        {
            Filename = sFilename;
            Groups = new DefinitionGroups(this);
            foreach (string[] asFields in File.ReadAllLines(sFilename).Select(l => l.Split('\t')))
            {
                if (asFields[0] == "GROUP" && asFields.Length > 2)
                {
                    Groups._oGroups.Add(new DefinitionGroup(this, int.Parse(asFields[1]), asFields[2]));
                }
                else if (asFields[0] == "PARAM" && asFields.Length > 5)
                {
                    DefinitionGroup oGroup = Groups._oGroups.FirstOrDefault(g => g.Id.ToString() == asFields[5]);
                    // Only the GUID, name, data type and group columns are read, so the VISIBLE
                    // column is ignored. This stub's ExternalDefinition also has no Visible
                    // property, unlike Revit's, which reports whether the parameter is visible.
                    oGroup?.Definitions._oDefinitions.Add(new ExternalDefinition(asFields[2], new ForgeTypeId(asFields[3]), new Guid(asFields[1])));
                }
            }
        }

        public string Filename { get; }
        public DefinitionGroups Groups { get; }

        internal void vAppendLine(params object[] aoFields)
        {
            File.AppendAllText(Filename, string.Join("\t", aoFields) + Environment.NewLine);
        }
    }

    public class DefinitionGroups
    {
        private readonly DefinitionFile _oFile;
        internal readonly List<DefinitionGroup> _oGroups = new List<DefinitionGroup>();

        internal DefinitionGroups(DefinitionFile oFile) { _oFile = oFile; }

        public DefinitionGroup get_Item(string sName) { return _oGroups.FirstOrDefault(g => g.Name == sName); }

        public DefinitionGroup Create(string sName)
        {
            DefinitionGroup oGroup = new DefinitionGroup(_oFile, _oGroups.Select(g => g.Id).DefaultIfEmpty(0).Max() + 1, sName);
            _oGroups.Add(oGroup);
            _oFile.vAppendLine("GROUP", oGroup.Id, sName);
            return oGroup;
        }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile oFile, int iId, string sName)
        {
            Id = iId;
            Name = sName;
            Definitions = new Definitions(oFile, this);
        }

        internal int Id { get; }
        public string Name { get; }
        public Definitions Definitions { get; }
    }

    public class Definitions
    {
        private readonly DefinitionFile _oFile;
        private readonly DefinitionGroup _oGroup;
        internal readonly List<Definition> _oDefinitions = new List<Definition>();

        internal Definitions(DefinitionFile oFile, DefinitionGroup oGroup) { _oFile = oFile; _oGroup = oGroup; }

        public Definition get_Item(string sName) { return _oDefinitions.FirstOrDefault(d => d.Name == sName); }

        public Definition Create(ExternalDefinitionCreationOptions oOptions)
        {
            if (get_Item(oOptions.Name) != null) { throw new ArgumentException("A definition named " + oOptions.Name + " already exists."); }
            // The GUID is always a new random one here. Revit's ExternalDefinitionCreationOptions
            // also has a GUID property that lets the caller choose it, which this stub does not
            // offer.
            ExternalDefinition oDefinition = new ExternalDefinition(oOptions.Name, oOptions.Type, Guid.NewGuid());
            _oDefinitions.Add(oDefinition);
            _oFile.vAppendLine("PARAM", oDefinition.GUID, oDefinition.Name, oOptions.Type.TypeId, "", _oGroup.Id, oOptions.Visible ? 1 : 0, "", 1, 0);
            return oDefinition;
        }
    }
}
