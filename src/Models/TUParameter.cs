/*
 * Extensible storage entity for one parameter. It stores the name, value and datatype in Revit and
 * keeps the unit and source only in memory.
 */
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;

namespace CALVOTRO.Models
{
    [Schema("cd28106b-2bf3-4f90-bf4f-6989385382cb", "Artikelinformatie")]
    public class TUParameter : IRevitEntity
    {
        public const string SchemaGuid = "cd28106b-2bf3-4f90-bf4f-6989385382cb";

        public TUParameter()
        {
            // The source starts as NietBekend until TUArtikelInformatie.AddParameter sets it from
            // the grouping file.
            this.Source = ParameterSource.NietBekend;
        }

        [Field]
        public string sParamName { get; set; }

        [Field]
        public string sParamValue { get; set; }

        [Field]
        public string sDatatype { get; set; }

        internal string sUnitValue { get; set; } //Wordt niet opgeslagen in REVIT.
        internal ParameterSource Source { get; set; } //Wordt niet opgeslagen in REVIT
    }
}
