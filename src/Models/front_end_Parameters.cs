/*
 * Two enums classify parameters, by the source they come from and by the group they are shown in,
 * each with fallback members.
 */
using Autodesk.Revit.DB;

using CALVOTRO.Utils;

namespace CALVOTRO.Models
{
    enum ParameterSource
    {
        Artikel,
        Prijs,

        //Vangnet
        NietBekend
    }

    enum ParameterGroup
    {
        BestelInformatie,
        LeveranciersInformatie,
        LeverInformatie,
        PrijsInformatie,
        ETIMInformatie,
        ArtikelInformatie,

        //Vangnet
        NietGegroepeerd,
        NietBekend
    }
}
