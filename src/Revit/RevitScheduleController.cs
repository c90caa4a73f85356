/*
 * Creates a schedule named 'Controlelijst EVRALIO-GTIN-Vervangers' in the active document when
 * none with that name exists, listing TU_artikelnummer and TU_GTIN_vervanger. GenerateSchedule
 * stores the passed properties in the static field that CreateSchedule reads for the document, so
 * it must be the entry point. Rows are grouped by both fields and limited to elements whose
 * TU_GTIN_vervanger is greater than '0'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using CALVOTRO.Utils;

namespace CALVOTRO.Revit
{
    static partial class RevitScheduleController
    {
        /// <summary>
        /// Set by GenerateSchedule before each run; CreateSchedule reaches the active document
        /// through it.
        /// </summary>
        private static BimProperties oBProp;

        internal static bool GenerateSchedule(BimProperties BProp)
        {
            oBProp = BProp;

            return CreateSchedule();

        }

        private static bool CreateSchedule()
        {
            try
            {
                string scheduleName = "Controlelijst EVRALIO-GTIN-Vervangers";

                // An existing schedule with this name is left unchanged, and the method still
                // returns true.
                if (!CheckIfScheduleExists(scheduleName))
                {
                    ViewSchedule viewSchedule;

                    // Passing InvalidElementId as the category creates a multi-category schedule,
                    // so elements of every category can appear.
                    viewSchedule = ViewSchedule.CreateSchedule(oBProp._oUIApplication.ActiveUIDocument.Document, ElementId.InvalidElementId);
                    viewSchedule.Name = scheduleName;

                    IList<SchedulableField> schedulableFields = viewSchedule.Definition.GetSchedulableFields();
                    // First throws when the document has no such schedulable field. The catch
                    // below reports that as missing EVRALIO parameters and returns false.
                    SchedulableField SchedFieldTUArtNr = schedulableFields.First(sf => sf.GetName(oBProp._oUIApplication.ActiveUIDocument.Document) == "TU_artikelnummer");
                    SchedulableField SchedFieldGTIN_vervanger = schedulableFields.First(sf => sf.GetName(oBProp._oUIApplication.ActiveUIDocument.Document) == "TU_GTIN_vervanger");


                    ScheduleField scheduleFieldTUArtNr = viewSchedule.Definition.AddField(SchedFieldTUArtNr);
                    ScheduleField scheduleFieldGTIN_vervanger = viewSchedule.Definition.AddField(SchedFieldGTIN_vervanger);
                    // Non-itemized, so elements sharing an article number and a replacement GTIN
                    // appear as a single row under the grouping below.
                    viewSchedule.Definition.IsItemized = false;


                    IList<ScheduleSortGroupField> sortGroupFields = new List<ScheduleSortGroupField>();
                    sortGroupFields.Add(new ScheduleSortGroupField(scheduleFieldTUArtNr.FieldId));
                    sortGroupFields.Add(new ScheduleSortGroupField(scheduleFieldGTIN_vervanger.FieldId));

                    ScheduleFilter TU_GTIN_vervangerfilter = new ScheduleFilter(scheduleFieldGTIN_vervanger.FieldId, ScheduleFilterType.GreaterThan, "0");
                    viewSchedule.Definition.AddFilter(TU_GTIN_vervangerfilter);
                    viewSchedule.Definition.SetSortGroupFields(sortGroupFields);

                }
            }
            catch (Exception)
            {
                // Any exception, not only a missing field, shows this message and returns false.
                MessageBox.Show("EVRALIO parameters bestaan niet voer aub selectie uit.", "Parameters bestaand niet", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            return true;


        }
    }
}
