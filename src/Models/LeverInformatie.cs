/*
 * Extensible storage entity for the delivery group's parameters, with the same name lookup and
 * localized fallback as the other grouped entities.
 */
using System.Collections.Generic;
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;
using CALVOTRO.Utils;

namespace CALVOTRO.Models
{
    [Schema("877f68b0-5d50-4c5d-ada1-9107b8a1a651", "Leverinformatie")]
    public class LeverInformatie : IRevitEntity
    {
        /// <summary>
        /// Identical to the GUID given in the Schema attribute above.
        /// </summary>
        public const string SchemaGuid = "877f68b0-5d50-4c5d-ada1-9107b8a1a651";
        public LeverInformatie()
        {
            parameters = new List<TUParameter>();
        }

        [Field]
        public List<TUParameter> parameters { get; set; }


        /// <summary>
        /// A stored value wins when the name matches exactly. Otherwise the source comes from
        /// ParameterGrouping: Prijs yields the price message, while Artikel, an unknown source or a
        /// failed lookup all yield the article message. A missing parameter therefore always gives
        /// text, never null.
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
