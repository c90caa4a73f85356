/*
 * Root extensible storage entity for one article. It nests the seven grouped sub-entities as
 * fields and sorts incoming parameters into them using ParameterGrouping. Each sub-entity is
 * created in the constructor, so AddParameter can add to any group without null checks.
 */
using System.Windows.Forms;
using VCExtensibleStorageExtension;
using VCExtensibleStorageExtension.Attributes;

namespace CALVOTRO.Models
{
    [Schema("86d79550-0129-4bd2-83fd-7d5b1a8f86f4", "TUArtikelInformatie")]
    public class TUArtikelInformatie : IRevitEntity
    {
        public const string SchemaGuid = "86d79550-0129-4bd2-83fd-7d5b1a8f86f4";
        /// <summary>
        /// Every sub-entity is built here. A parameter routed to a group that had been set to null
        /// would throw in AddParameter.
        /// </summary>
        public TUArtikelInformatie()
        {
            this.ArtikelInformatie = new ArtikelInformatie();
            this.BestelInformatie = new BestelInformatie();
            this.ETIMInformatie = new ETIMInformatie();
            this.LeveranciersInformatie = new LeveranciersInformatie();
            this.LeverInformatie = new LeverInformatie();
            this.PrijsInformatie = new PrijsInformatie();
            this.NietGegroepeerdeInformatie = new NietGegroepeerdeInformatie();
        }

        [Field]
        public ArtikelInformatie ArtikelInformatie { get; set; }

        [Field]
        public BestelInformatie BestelInformatie { get; set; }

        [Field]
        public ETIMInformatie ETIMInformatie { get; set; }

        [Field]
        public LeveranciersInformatie LeveranciersInformatie { get; set; }

        [Field]
        public LeverInformatie LeverInformatie { get; set; }

        [Field]
        public PrijsInformatie PrijsInformatie { get; set; }

        [Field]
        public NietGegroepeerdeInformatie NietGegroepeerdeInformatie { get; set; }


        /// <summary>
        /// Looks up the group and the source from the XML and stamps the source on the parameter
        /// before storing it. Example: a name whose group text is "PrijsInformatie" goes into
        /// PrijsInformatie.parameters. For a name with group NietBekend, an error box is shown and
        /// the parameter is stored nowhere. Adding the same name twice stores both copies.
        /// </summary>
        internal void AddParameter(TUParameter TUParameter)
        {
            ParameterGroup Group = ParameterGrouping.GetParameterGroupFromParameterName(TUParameter.sParamName);
            TUParameter.Source = ParameterGrouping.GetParameterSourceFromParameterName(TUParameter.sParamName);

            if (Group == ParameterGroup.ArtikelInformatie) { this.ArtikelInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.BestelInformatie) { this.BestelInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.ETIMInformatie) { this.ETIMInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.LeveranciersInformatie) { this.LeveranciersInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.LeverInformatie) { this.LeverInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.PrijsInformatie) { this.PrijsInformatie.parameters.Add(TUParameter); }
            if (Group == ParameterGroup.NietGegroepeerd) { this.NietGegroepeerdeInformatie.parameters.Add(TUParameter); }

            if (Group == ParameterGroup.NietBekend) { MessageBox.Show("Parametergroup not found." + "\r\n" + "Parametername: " + TUParameter.sParamName, "Parametergroup not found", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// This overload skips the XML lookup and leaves Source as it is. With the flag set to
        /// false nothing is stored.
        /// </summary>
        internal void AddParameter(TUParameter TUParameter, bool IsEtimParameter)
        {
            if (IsEtimParameter) { this.ETIMInformatie.parameters.Add(TUParameter); }
        }
    }
}
