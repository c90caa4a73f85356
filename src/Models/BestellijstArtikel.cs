/*
 * One order list line, holding the count, article number, description and summed Revit length.
 */
namespace CALVOTRO.Models
{
    class BestellijstArtikel
    {
        public int Aantal { get; set; }
        public string ArtikelNummer { get; set; }
        public string ArtikelOmschrijving { get; set; }
        public double RevitLengte { get; set; }
    }
}
