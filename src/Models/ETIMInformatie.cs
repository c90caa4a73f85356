/*
 * Extensible storage entity for the ETIM group's parameters, with a raw lookup by name.
 */
using System.Collections.Generic;
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;

namespace CALVOTRO.Models
{
    [Schema("c9bde2bf-b7b3-42f3-96aa-ba3a7c8d7eb4", "ETIMinformatie")]
    public class ETIMInformatie : IRevitEntity
    {
        public const string SchemaGuid = "c9bde2bf-b7b3-42f3-96aa-ba3a7c8d7eb4";
        public ETIMInformatie()
        {
            parameters = new List<TUParameter>();
        }

        [Field]
        public List<TUParameter> parameters { get; set; }

        /// <summary>
        /// Returns the first parameter whose name matches exactly, or null. Unlike the sibling
        /// entities it gives no placeholder text, so callers must handle null.
        /// </summary>
        internal TUParameter GetParameter(string ParameterName)
        {
            return parameters.Find(x => x.sParamName == ParameterName);
        }
    }
}
