using System.Linq;
using Autodesk.Revit.DB;

namespace CALVOTRO.Revit
{
    static partial class RevitScheduleController
    {
        /// <summary>
        /// Zoekt in het actieve document een staat (schedule) met precies deze naam.
        /// </summary>
        private static bool CheckIfScheduleExists(string scheduleName)
        {
            Document document = oBProp._oUIApplication.ActiveUIDocument.Document;
            return new FilteredElementCollector(document).OfClass(typeof(ViewSchedule)).Any(schedule => schedule.Name == scheduleName);
        }
    }
}
