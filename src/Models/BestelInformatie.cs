/*
 * Extensible storage entity for the order group's parameters. It has the same lookup and fallback
 * as the other grouped entities.
 */
using System.Collections.Generic;
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;
using CALVOTRO.Utils;

namespace CALVOTRO.Models
{
    [Schema("6c4adff6-4603-426d-9224-aee23d0f8201", "Bestelinformatie")]
    public class BestelInformatie : IRevitEntity
    {
        /// <summary>
        /// Holds the same GUID as this class's Schema attribute.
        /// </summary>
        public const string SchemaGuid = "6c4adff6-4603-426d-9224-aee23d0f8201";
        public BestelInformatie()
        {
            parameters = new List<TUParameter>();
        }

        [Field]
        public List<TUParameter> parameters { get; set; }


        /// <summary>
        /// Returns the value of the first exact name match. On a miss the message depends on the
        /// source that ParameterGrouping reports: Prijs gives the price text and anything else the
        /// article text. So a name missing from the XML still returns the article message and never
        /// null.
        /// </summary>
        internal string GetParameterString(string ParameterName)
        {
            TUParameter p = parameters.Find(x => x.sParamName == ParameterName);
            if (p != null) { return p.sParamValue; }

            if (ParameterGrouping.GetParameterSourceFromParameterName(ParameterName) == ParameterSource.Artikel)
            {
                return LangResource.sGetText("ArtikelInfo_Error_GeenArtikelInfo");
            }
            else if (ParameterGrouping.GetParameterSourceFromParameterName(ParameterName) == ParameterSource.Prijs)
            {
                return LangResource.sGetText("ArtikelInfo_Error_GeenPrijsInfo");
            }
            return LangResource.sGetText("ArtikelInfo_Error_GeenArtikelInfo");
        }
    }
}
