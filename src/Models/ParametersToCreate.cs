/*
 * Fixed set of parameter names that are flagged for creation.
 */
using System.Collections.Generic;

namespace CALVOTRO.Models
{
    internal static class ParametersToCreate
    {
        private static List<string> parameters
        {
            get
            {
                // A new list is built on every access, so the set cannot be changed at runtime.
                return new List<string>() { "TU_GTIN_vervanger", "TU_GTIN", "TU_artikelnummer_vervanger", "TU_artikelomschrijving", "TU_artikelnummer" };
            }
        }


        /// <summary>
        /// Exact, case-sensitive membership test against that fixed list.
        /// </summary>
        internal static bool ParameterMustBeCreated(string ParameterName)
        {
            return parameters.Contains(ParameterName);
        }
    }
}
