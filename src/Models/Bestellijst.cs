/*
 * In-memory order list that merges lines by article number. A line whose number already exists
 * raises that line's count by one and adds its Revit length to it, so each article appears only
 * once.
 */
using System.Collections.Generic;
using System.Linq;
using CALVOTRO.Forms;

namespace CALVOTRO.Models
{
    class Bestellijst
    {
        internal Bestellijst()
        {
            Artikelen = new List<BestellijstArtikel>();
        }

        internal List<BestellijstArtikel> Artikelen { get; set; }

        /// <summary>
        /// A null line is ignored. On a duplicate, the incoming Aantal is not used, because the
        /// count always grows by exactly one. Example: an existing line with Aantal 1 and length
        /// 2.5 that receives a line of length 3.0 becomes Aantal 2 and length 5.5.
        /// </summary>
        internal void AddArtikel(BestellijstArtikel Artikel)
        {
            if (Artikel != null)
            {
                BestellijstArtikel ExistingArtikel = GetArtikel(Artikel.ArtikelNummer);

                if (ExistingArtikel == null)
                {
                    Artikelen.Add(Artikel);
                }
                else
                {
                    ExistingArtikel.Aantal++;
                    ExistingArtikel.RevitLengte += Artikel.RevitLengte;
                }
            }
        }

        /// <summary>
        /// Linear search for the first line with an equal number; two null numbers also count as
        /// equal.
        /// </summary>
        private BestellijstArtikel GetArtikel(string ArtikelNummer)
        {
            return Artikelen.FirstOrDefault(a => a.ArtikelNummer == ArtikelNummer);
        }
    }
}
