/*
 * Extensible storage entity for parameters that the grouping file marks as ungrouped.
 */
using System.Collections.Generic;
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;

namespace CALVOTRO.Models
{
    [Schema("d201c40f-e990-4d72-b8e3-1a2c7d241ba1", "NietGegroepeerdeInformatie")]
    public class NietGegroepeerdeInformatie : IRevitEntity
    {
        public const string SchemaGuid = "d201c40f-e990-4d72-b8e3-1a2c7d241ba1";
        public NietGegroepeerdeInformatie()
        {
            parameters = new List<TUParameter>();
        }

        [Field]
        public List<TUParameter> parameters { get; set; }

        /// <summary>
        /// Unlike the other grouped entities it does not consult ParameterGrouping. A miss always
        /// returns the fixed Dutch text, which is not localized.
        /// </summary>
        internal string GetParameterString(string ParameterName)
        {
            TUParameter p = parameters.Find(x => x.sParamName == ParameterName);
            if (p != null) { return p.sParamValue; } else { return "Parameter niet gevonden"; }
        }
    }
}
