/*
 * Shows a dialog that lists Revit MEP elements and links them to EVRALIO article data. On load,
 * vFillDataSet reads either the current Revit selection or every element in a fixed set of MEP
 * categories, and adds one row per element to the "RevitElements" table with its GTIN, article
 * number, family, size, angle and price fields, plus a category code. vFillDataGridViews then
 * shows that table on the "all" tab and, through filtered DataViews, on the Electrical, Mechanical
 * and Plumbing tabs. The action buttons work on the rows selected on the visible tab: codes are
 * batched into one web service request, the answer is written into Revit parameters through
 * RevitController, and each row is refreshed and coloured green or red. The constructor backs up
 * the shared parameter file before switching it, and FormClosing restores that backup, so the two
 * must stay paired.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using CALVOTRO.Revit;
using CALVOTRO.Helper;
using CALVOTRO.Models;
using CALVOTRO.WebServices;
using CALVOTRO.Utils;
using Color = System.Drawing.Color;

namespace CALVOTRO.Forms
{
  public partial class Selectie : System.Windows.Forms.Form
  {
    /// <summary>
    /// Revit application handle; the active document and the current selection are read through it
    /// every time they are needed, not cached.
    /// </summary>
    private UIApplication _oApp;
    /// <summary>
    /// Settings object handed to every web service wrapper and to the search dialog; it also
    /// supplies the help link address.
    /// </summary>
    BimProperties _oBIMProperties = null;
    private RevitSharedParameterFile _oRvtSharedParamFile = null;
    /// <summary>
    /// Also controls filtering in vFillDataSet: in selection mode every selected element gets a
    /// row, otherwise only elements that already have a GTIN or article number.
    /// </summary>
    private bool _bUseSelectedRevitElements = true;//use only the in revit selected elements or all task specific elements
    /// <summary>
    /// Shared controller that supplies the Revit parameter names, writes service results into
    /// element parameters, and keeps the last service name and last error message read back by the
    /// row markers.
    /// </summary>
    RevitController _oRvtController = null;
    /// <summary>
    /// Row background colours applied by vMarkRow: a red tint for rows whose lookup or parameter
    /// write failed, a green tint for rows filled successfully.
    /// </summary>
    Color COLOR_ERROR = Color.FromArgb(255, 191, 191);
    Color COLOR_OK = Color.FromArgb(191, 255, 191);

    /// <summary>
    /// Category codes stored in the RVTCategory column and used by the tab DataView filters; code 4
    /// matches both the Mechanical and Plumbing filters, so such rows appear on both tabs, while
    /// unmapped elements keep -1 and appear only on the "all" tab.
    /// </summary>
    const int CAT_ELECTRICAL = 1;
    const int CAT_MECHANICAL = 2;
    const int CAT_PLUMBING = 3;
    const int CAT_PLUMBING_MECHANICAL = 4;

    /// <summary>
    /// The order matters: the shared parameter file is backed up before vSetTU switches it, so that
    /// Selectie_FormClosing can put back the file that was active before the dialog opened.
    /// </summary>
    public Selectie(UIApplication oApp, bool bUseSelectedElements)
    {
      InitializeComponent();
      _oApp = oApp;
      _oBIMProperties = new BimProperties(oApp.Application);
      _bUseSelectedRevitElements = bUseSelectedElements;
      _oRvtController = new RevitController(oApp);
      _oRvtSharedParamFile = new RevitSharedParameterFile(oApp);
      _oRvtSharedParamFile.vBackupCurrent();
      _oRvtSharedParamFile.vSetTU();
    }

    /// <summary>
    /// Localises every caption, attaches the hover, tab and closing handlers, and then loads the
    /// data. Visible and Update paint the form before the possibly slow element scan.
    /// vSetButtonStates must run last because it reads the bound grids, and the selected tab is
    /// then index 0, the "all" tab.
    /// </summary>
    private void Selectie_Load(object sender, EventArgs e)
    {
      oButAnnuleren.Text = LangResource.sGetText("Selectie_ButtonAnnuleren");
      oButVoltooien.Text = LangResource.sGetText("Selectie_ButtonVoltooien");
      oButArtGegevens.Text = LangResource.sGetText("Selectie_ButtonArtGegevens");
      oButPrijsVoorraad.Text = LangResource.sGetText("Selectie_ButtonPrijsVoorraad");
      oButZoekmachine.Text = LangResource.sGetText("Selectie_ButtonZoekmachine");
      oLabTopTextVet.Text = LangResource.sGetText("Selectie_TopTekstVet");
      oLabTopTextRegular.Text = LangResource.sGetText("Selectie_TopTekstRegular");
      this.Text = LangResource.sGetText("Selectie_SchermTitel"); 
      oTabAlles.Text = LangResource.sGetText("Selectie_TabAlles");
      oTabMechanical.Text = LangResource.sGetText("Selectie_TabMechanical");
      oTabElectrical.Text = LangResource.sGetText("Selectie_TabElectrical");
      oTabPlumbing.Text = LangResource.sGetText("Selectie_TabPlumbing");
      
      // Each green button gets the same pair of hover handlers; they swap background images only
      // while the button is enabled.
      oButAnnuleren.MouseEnter += new System.EventHandler(oGreenBut_MouseEnter);
      oButAnnuleren.MouseLeave += new System.EventHandler(oGreenBut_MouseLeave);
      oButArtGegevens.MouseEnter += new System.EventHandler(oGreenBut_MouseEnter);
      oButArtGegevens.MouseLeave += new System.EventHandler(oGreenBut_MouseLeave);
      oButPrijsVoorraad.MouseEnter += new System.EventHandler(oGreenBut_MouseEnter);
      oButPrijsVoorraad.MouseLeave += new System.EventHandler(oGreenBut_MouseLeave);
      oButVoltooien.MouseEnter += new System.EventHandler(oGreenBut_MouseEnter);
      oButVoltooien.MouseLeave += new System.EventHandler(oGreenBut_MouseLeave);
      oButZoekmachine.MouseEnter += new System.EventHandler(oGreenBut_MouseEnter);
      oButZoekmachine.MouseLeave += new System.EventHandler(oGreenBut_MouseLeave);
      // Selection is kept per grid, so switching tabs has to re-evaluate which buttons are usable
      // for the newly visible grid's selection.
      this.oTabPages.SelectedIndexChanged += new System.EventHandler(oTabPages_SelectedIndexChanged);
      this.FormClosing += new FormClosingEventHandler(Selectie_FormClosing);

      this.Visible = true;
      this.Update();
      vFillDataSet();
      vFillDataGridViews();
      vSetButtonStates();
    }

    /// <summary>
    /// Runs on every close path, whether Annuleren, Doorvoeren or the window close box, so the
    /// shared parameter file is always restored regardless of the dialog result.
    /// </summary>
    void Selectie_FormClosing(object o, System.ComponentModel.CancelEventArgs e)
    {
      _oRvtSharedParamFile.vRestoreBackup();
    }

    private void vFillDataSet()
    {
      // Parameter names are fetched once and reused for every element in the loop.
      string sArtNrParameter = _oRvtController.sGetRvtParamNameTUArtNr();
      string sArtOmsParameter = _oRvtController.sGetRvtParamNameArtOms();
      string sParamBTW = _oRvtController.sGetRvtParamNameBTW();
      string sParamVoorraadArt = _oRvtController.sGetRvtParamNameVoorraadArt();

      Document oRvtDoc = _oApp.ActiveUIDocument.Document;
      Element elem, eType;
      ElementId idType;
      string sFamilyname, sFamilyType;
      //variables voor raw data
      string sGTIN, sArtNr;
      int iCategory = -1;
      // Designer-defined table; the column names assigned below must match the designer's column
      // names exactly, or the row assignment fails.
      DataTable datatable = oDSRevitElements.Tables["RevitElements"];
      DataRow row;
      TUArtikelInformatie oTUArt;
      // A second controller instance used only to look up article information for each element;
      // BTW and VoorraadArt come from its price data, not from element parameters.
      RevitController oArtController = new RevitController(_oApp);
      foreach (ElementId elemId in oGetRevitElementIds())
      {
        // Reset per element so that a failed lookup never carries over the previous element's
        // family, type or category.
        sFamilyType = "";
        sFamilyname = "";
        iCategory = -1;
        elem = _oApp.ActiveUIDocument.Document.GetElement(elemId);
        oTUArt = oArtController.GetTUArtikelInformatie(elem);
        //raw data ophalen
        idType = elem.GetTypeId();
        eType = _oApp.ActiveUIDocument.Document.GetElement(idType);
        // Looks on the instance first and falls back to its type element, returning "" when no
        // numbered GTIN parameter holds a value.
        sGTIN = sGetGTINFromParameter(elem, _oRvtController);
        sArtNr = sGetParameterValue(elem, sArtNrParameter);
        // A GTIN of zero or one character counts as missing, so a stray value such as "0" becomes
        // "" and does not count as a code in the filter below.
        if (sGTIN.Length <= 1)
        {
          sGTIN = "";
        }
        // && binds tighter than ||: an element passes in selection mode, or when it has a
        // non-empty GTIN, or when it has a non-empty article number.
        if( _bUseSelectedRevitElements || sGTIN != null && sGTIN != "" || sArtNr != null && sArtNr != "")
        {
          // Maps the Revit built-in category to a tab code; the case lists match the categories
          // collected in oGetAllReleventElementIdsFromDocument.
          switch (elem.Category.Id.IntegerValue)
          {
            //elektra
            case (int)BuiltInCategory.OST_Conduit:
            case (int)BuiltInCategory.OST_CableTray:
            case (int)BuiltInCategory.OST_ConduitFitting:
            case (int)BuiltInCategory.OST_CableTrayFitting:
            case (int)BuiltInCategory.OST_LightingDevices:
            case (int)BuiltInCategory.OST_FireAlarmDevices:
            case (int)BuiltInCategory.OST_DataDevices:
            case (int)BuiltInCategory.OST_CommunicationDevices:
            case (int)BuiltInCategory.OST_SecurityDevices:
            case (int)BuiltInCategory.OST_NurseCallDevices:
            case (int)BuiltInCategory.OST_TelephoneDevices:
            case (int)BuiltInCategory.OST_LightingFixtures:
            case (int)BuiltInCategory.OST_ElectricalFixtures:
            case (int)BuiltInCategory.OST_ElectricalEquipment:
              iCategory = CAT_ELECTRICAL;
              break;
            //mechanical
            case (int)BuiltInCategory.OST_DuctInsulations:
            case (int)BuiltInCategory.OST_FlexDuctCurves:
            case (int)BuiltInCategory.OST_DuctAccessory:
            case (int)BuiltInCategory.OST_DuctTerminal:
            case (int)BuiltInCategory.OST_DuctFitting:
            case (int)BuiltInCategory.OST_DuctCurves:
              iCategory = CAT_MECHANICAL;
              break;
            //plumbing
            case (int)BuiltInCategory.OST_PipeInsulations:
            case (int)BuiltInCategory.OST_Sprinklers:
            case (int)BuiltInCategory.OST_PipeAccessory:
            case (int)BuiltInCategory.OST_FlexPipeCurves:
            case (int)BuiltInCategory.OST_PipeFitting:
            case (int)BuiltInCategory.OST_PipeCurves:
            case (int)BuiltInCategory.OST_PlumbingFixtures:
              iCategory = CAT_PLUMBING;
              break;
            //Combi-mechanical / plumbing
            case (int)BuiltInCategory.OST_MechanicalEquipment:
              // Mechanical equipment gets the combined code so that it is listed on both the
              // Mechanical and the Plumbing tab.
              iCategory = CAT_PLUMBING_MECHANICAL;
              break;
          }



          try
          {
            // For elements that are not family instances, such as system pipes or ducts, the
            // as-cast yields null, the property access throws, and the outer catch builds a
            // fallback name instead.
            Family family = (elem as FamilyInstance).Symbol.Family;
            sFamilyname = family.Name;
            try
            {
              // If the family's type cannot be resolved, the inner catch uses the element's own
              // type name, when there is one.
              ElementId id = family.GetTypeId();
              sFamilyType = oRvtDoc.GetElement(id).Name;
            }
            catch
            {
              if (eType != null)
              {
                sFamilyType = eType.Name;
              }
            }
          }
          catch
          {
            // Fallback name for non-family elements, for example an element named "Standard" in
            // category "Pipes" becomes "NaF: Standard (Pipes)".
            sFamilyname = "NaF: " + elem.Name + " (" + elem.Category.Name + ")";
            if (eType != null)
            {
              sFamilyType = eType.Name;
            }
          }


          // Fills the new row; the tab grids find its values through these column names.
          row = datatable.NewRow();
          row["ElementID"] = elemId;
          row["Familyname"] = sFamilyname;
          row["GTINCode"] = sGTIN;
          row["TUArtNr"] = sArtNr;
          row["TUOmschrijving"] = sGetParameterValue(elem, sArtOmsParameter);
          row["RVTCategory"] = iCategory;
          // Value strings carry units, so " mm" is stripped: "50 mm" becomes "50". Replace removes
          // every occurrence, so "50 mm-40 mm" becomes "50-40".
          row["RVTSize"] = sGetParameterValue(elem, "Size").Replace(" mm", "");
          row["FamilyType"] = sFamilyType;
          // Takes the first non-empty value among these parameter names, tried in the order
          // listed.
          row["RVTAngle"] = sGetParameterValue(elem, new string[] { "Angle", "angle", "NLRS_C_hoek", "Hoek", "hoek" });
          row["BTW"] = oTUArt.PrijsInformatie.GetParameterString(sParamBTW);
          row["VoorraadArt"] = oTUArt.PrijsInformatie.GetParameterString(sParamVoorraadArt);
          datatable.Rows.Add(row);
        }
      }
    }

    /// <summary>
    /// Selection mode returns the ids selected in Revit, of any category; otherwise the ids from
    /// the category collector.
    /// </summary>
    private ICollection<ElementId> oGetRevitElementIds()
    {
      if (_bUseSelectedRevitElements)
      {
        return _oApp.ActiveUIDocument.Selection.GetElementIds();
      }

      return oGetAllReleventElementIdsFromDocument();
    }

    private ICollection<ElementId> oGetAllReleventElementIdsFromDocument()
    {
      // Collects every element in the document that matches any of the 28 listed categories; the
      // list mirrors the switch in vFillDataSet.
      FilteredElementCollector oCollector = new FilteredElementCollector(_oApp.ActiveUIDocument.Document);
      oCollector.WherePasses(new LogicalOrFilter( new List<ElementFilter>()
      {
            //Elektra@UR_BIM_004Mep
            new ElementCategoryFilter(BuiltInCategory.OST_CableTrayFitting),
            new ElementCategoryFilter(BuiltInCategory.OST_CableTray),
            new ElementCategoryFilter(BuiltInCategory.OST_CommunicationDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_ConduitFitting),
            new ElementCategoryFilter(BuiltInCategory.OST_Conduit),
            new ElementCategoryFilter(BuiltInCategory.OST_DataDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_ElectricalEquipment),
            new ElementCategoryFilter(BuiltInCategory.OST_ElectricalFixtures),
            new ElementCategoryFilter(BuiltInCategory.OST_FireAlarmDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_LightingDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_LightingFixtures),
            new ElementCategoryFilter(BuiltInCategory.OST_NurseCallDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_SecurityDevices),
            new ElementCategoryFilter(BuiltInCategory.OST_TelephoneDevices),
            //verdeling@UR_BIM_005Mep
            new ElementCategoryFilter(BuiltInCategory.OST_DuctTerminal),
            new ElementCategoryFilter(BuiltInCategory.OST_DuctAccessory),
            new ElementCategoryFilter(BuiltInCategory.OST_DuctFitting),
            new ElementCategoryFilter(BuiltInCategory.OST_DuctInsulations),
            new ElementCategoryFilter(BuiltInCategory.OST_DuctCurves),
            new ElementCategoryFilter(BuiltInCategory.OST_FlexDuctCurves),
            new ElementCategoryFilter(BuiltInCategory.OST_FlexPipeCurves),
            new ElementCategoryFilter(BuiltInCategory.OST_PipeAccessory),
            new ElementCategoryFilter(BuiltInCategory.OST_PipeFitting),
            new ElementCategoryFilter(BuiltInCategory.OST_PipeInsulations),
            new ElementCategoryFilter(BuiltInCategory.OST_PipeCurves),
            new ElementCategoryFilter(BuiltInCategory.OST_PlumbingFixtures),
            new ElementCategoryFilter(BuiltInCategory.OST_Sprinklers),
            new ElementCategoryFilter(BuiltInCategory.OST_MechanicalEquipment)
       }));
      return oCollector.ToElementIds();
    }

    /// <summary>
    /// Binds the three tab grids and then localises the "all" grid, which the designer already
    /// bound to the data set. Each tab caption gets its row count appended, for example "Alles
    /// (12)", so calling this twice would append a second count.
    /// </summary>
    private void vFillDataGridViews()
    {
      vFillDGViewElectrical();//voor elektra@UR_BIM_004Mep
      vFillDGViewMechanical();//voor verdeling@UR_BIM_005Mep
      vFillDGViewPlumbing();
      oTabAlles.Text = oTabAlles.Text + " (" + oDSRevitElements.Tables[0].Rows.Count.ToString() + ")";
      // The "all" grid is a designer local rather than a field, so it is found by its control name
      // "oDGAll".
      DataGridView oDG = (DataGridView)oTabAlles.Controls["oDGAll"];
      oDG.SelectionChanged += new System.EventHandler(DataGridView_SelectionChanged);
      oDG.TopLeftHeaderCell.Value = LangResource.sGetText("Selectie_SelecteerAlles");
      oDG.TopLeftHeaderCell.ToolTipText = LangResource.sGetText("Selectie_SelecteerAllesTooltip");
      oDG.Columns["GTINCode"].HeaderText = LangResource.sGetText("Selectie_KolomGTINCode");
      oDG.Columns["Familyname"].HeaderText = LangResource.sGetText("Selectie_KolomFamilyName");
      oDG.Columns["FamilyType"].HeaderText = LangResource.sGetText("Selectie_KolomType");
      oDG.Columns["Size"].HeaderText = LangResource.sGetText("Selectie_KolomSize");
      oDG.Columns["Angle"].HeaderText = LangResource.sGetText("Selectie_KolomAngle");
      oDG.Columns["TUArtNr"].HeaderText = LangResource.sGetText("Selectie_KolomTUArtNr");
      oDG.Columns["TUOmschrijving"].HeaderText = LangResource.sGetText("Selectie_KolomTUOmschrijving");
      oDG.Columns["BTW"].HeaderText = LangResource.sGetText("Selectie_KolomBTW");
      oDG.Columns["VoorraadArt"].HeaderText = LangResource.sGetText("Selectie_KolomVoorraadArt");
    }

    private void vFillDGViewElectrical()
    {
      // Keeps only rows whose category code is 1. Find does not search nested controls, and [0]
      // expects the designer grid to be present.
      DataView oDataView = new DataView(oDSRevitElements.Tables[0], "RVTCategory=" + CAT_ELECTRICAL.ToString(), "", DataViewRowState.CurrentRows);
      //zoek naar oDGElectrical
      DataGridView oElecDG = (DataGridView)oTabElectrical.Controls.Find("oDGElectrical", false)[0];
      // The designer left most tab columns unbound, so each column is mapped to its table column
      // here, before DataSource is set, so the columns bind instead of being generated.
      oElecDG.AutoGenerateColumns = false;
      oElecDG.Columns["E_ElementID"].DataPropertyName = "ElementID";
      oElecDG.Columns["E_GTINCode"].DataPropertyName = "GTINCode";
      oElecDG.Columns["E_Familyname"].DataPropertyName = "Familyname";
      oElecDG.Columns["E_FamilyType"].DataPropertyName = "FamilyType";
      oElecDG.Columns["E_Size"].DataPropertyName = "RVTSize";
      oElecDG.Columns["E_Angle"].DataPropertyName = "RVTAngle";
      oElecDG.Columns["E_TUArtNr"].DataPropertyName = "TUArtNr";
      oElecDG.Columns["E_TUOmschrijving"].DataPropertyName = "TUOmschrijving";
      oElecDG.Columns["E_BTW"].DataPropertyName = "BTW";
      oElecDG.Columns["E_VoorraadArt"].DataPropertyName = "VoorraadArt";
      oElecDG.Columns["E_GTINCode"].HeaderText = LangResource.sGetText("Selectie_KolomGTINCode");
      oElecDG.Columns["E_Familyname"].HeaderText = LangResource.sGetText("Selectie_KolomFamilyName");
      oElecDG.Columns["E_FamilyType"].HeaderText = LangResource.sGetText("Selectie_KolomType");
      oElecDG.Columns["E_Size"].HeaderText = LangResource.sGetText("Selectie_KolomSize");
      oElecDG.Columns["E_Angle"].HeaderText = LangResource.sGetText("Selectie_KolomAngle");
      oElecDG.Columns["E_TUArtNr"].HeaderText = LangResource.sGetText("Selectie_KolomTUArtNr");
      oElecDG.Columns["E_TUOmschrijving"].HeaderText = LangResource.sGetText("Selectie_KolomTUOmschrijving");
      oElecDG.Columns["E_BTW"].HeaderText = LangResource.sGetText("Selectie_KolomBTW");
      oElecDG.Columns["E_VoorraadArt"].HeaderText = LangResource.sGetText("Selectie_KolomVoorraadArt");
      oElecDG.DataSource = oDataView;

      // The count is read right after binding; adding rows is disabled, so no placeholder new row
      // is included in the count.
      oTabElectrical.Text = oTabElectrical.Text + " (" + oElecDG.Rows.Count.ToString() + ")";
      oElecDG.SelectionChanged += new System.EventHandler(DataGridView_SelectionChanged);
      oElecDG.TopLeftHeaderCell.Value = LangResource.sGetText("Selectie_SelecteerAlles");
      oElecDG.TopLeftHeaderCell.ToolTipText = LangResource.sGetText("Selectie_SelecteerAllesTooltip");
    }

    private void vFillDGViewMechanical()
    {
      // The filter string becomes "RVTCategory=2 OR RVTCategory=4", so combined
      // mechanical/plumbing elements are included here.
      DataView oDataView = new DataView(oDSRevitElements.Tables[0], "RVTCategory="+ CAT_MECHANICAL.ToString() + " OR RVTCategory=" + CAT_PLUMBING_MECHANICAL.ToString(), "", DataViewRowState.CurrentRows);
      //zoek naar oDGMechanical
      DataGridView oMechDG = (DataGridView)oTabMechanical.Controls.Find("oDGMechanical", false)[0];
      oMechDG.AutoGenerateColumns = false;
      oMechDG.Columns["M_ElementID"].DataPropertyName = "ElementID";
      oMechDG.Columns["M_GTINCode"].DataPropertyName = "GTINCode";
      oMechDG.Columns["M_Familyname"].DataPropertyName = "Familyname";
      oMechDG.Columns["M_FamilyType"].DataPropertyName = "FamilyType";
      oMechDG.Columns["M_Size"].DataPropertyName = "RVTSize";
      oMechDG.Columns["M_Angle"].DataPropertyName = "RVTAngle";
      oMechDG.Columns["M_TUArtNr"].DataPropertyName = "TUArtNr";
      oMechDG.Columns["M_TUOmschrijving"].DataPropertyName = "TUOmschrijving";
      oMechDG.Columns["M_BTW"].DataPropertyName = "BTW";
      oMechDG.Columns["M_VoorraadArt"].DataPropertyName = "VoorraadArt";
      oMechDG.Columns["M_GTINCode"].HeaderText = LangResource.sGetText("Selectie_KolomGTINCode");
      oMechDG.Columns["M_Familyname"].HeaderText = LangResource.sGetText("Selectie_KolomFamilyName");
      oMechDG.Columns["M_FamilyType"].HeaderText = LangResource.sGetText("Selectie_KolomType");
      oMechDG.Columns["M_Size"].HeaderText = LangResource.sGetText("Selectie_KolomSize");
      oMechDG.Columns["M_Angle"].HeaderText = LangResource.sGetText("Selectie_KolomAngle");
      oMechDG.Columns["M_TUArtNr"].HeaderText = LangResource.sGetText("Selectie_KolomTUArtNr");
      oMechDG.Columns["M_TUOmschrijving"].HeaderText = LangResource.sGetText("Selectie_KolomTUOmschrijving");
      oMechDG.Columns["M_BTW"].HeaderText = LangResource.sGetText("Selectie_KolomBTW");
      oMechDG.Columns["M_VoorraadArt"].HeaderText = LangResource.sGetText("Selectie_KolomVoorraadArt");

      oMechDG.DataSource = oDataView;
      oTabMechanical.Text = oTabMechanical.Text + " (" + oMechDG.Rows.Count.ToString() + ")";
      oMechDG.SelectionChanged += new System.EventHandler(DataGridView_SelectionChanged);
      oMechDG.TopLeftHeaderCell.Value = LangResource.sGetText("Selectie_SelecteerAlles");
      oMechDG.TopLeftHeaderCell.ToolTipText = LangResource.sGetText("Selectie_SelecteerAllesTooltip");
    }

    private void vFillDGViewPlumbing()
    {
      // The filter string becomes "RVTCategory=3 OR RVTCategory=4", mirroring the Mechanical tab
      // for the combined category.
      DataView oDataView = new DataView(oDSRevitElements.Tables[0], "RVTCategory=" + CAT_PLUMBING.ToString() + " OR RVTCategory=" + CAT_PLUMBING_MECHANICAL.ToString(), "", DataViewRowState.CurrentRows);
      //zoek naar oDGPlumbing
      DataGridView oPlumbDG = (DataGridView)oTabPlumbing.Controls.Find("oDGPlumbing", false)[0];
      oPlumbDG.AutoGenerateColumns = false;
      oPlumbDG.Columns["P_ElementID"].DataPropertyName = "ElementID";
      oPlumbDG.Columns["P_GTINCode"].DataPropertyName = "GTINCode";
      oPlumbDG.Columns["P_Familyname"].DataPropertyName = "Familyname";
      oPlumbDG.Columns["P_FamilyType"].DataPropertyName = "FamilyType";
      oPlumbDG.Columns["P_Size"].DataPropertyName = "RVTSize";
      oPlumbDG.Columns["P_Angle"].DataPropertyName = "RVTAngle";
      oPlumbDG.Columns["P_TUArtNr"].DataPropertyName = "TUArtNr";
      oPlumbDG.Columns["P_TUOmschrijving"].DataPropertyName = "TUOmschrijving";
      oPlumbDG.Columns["P_BTW"].DataPropertyName = "BTW";
      oPlumbDG.Columns["P_VoorraadArt"].DataPropertyName = "VoorraadArt";
      oPlumbDG.Columns["P_GTINCode"].HeaderText = LangResource.sGetText("Selectie_KolomGTINCode");
      oPlumbDG.Columns["P_Familyname"].HeaderText = LangResource.sGetText("Selectie_KolomFamilyName");
      oPlumbDG.Columns["P_FamilyType"].HeaderText = LangResource.sGetText("Selectie_KolomType");
      oPlumbDG.Columns["P_Size"].HeaderText = LangResource.sGetText("Selectie_KolomSize");
      oPlumbDG.Columns["P_Angle"].HeaderText = LangResource.sGetText("Selectie_KolomAngle");
      oPlumbDG.Columns["P_TUArtNr"].HeaderText = LangResource.sGetText("Selectie_KolomTUArtNr");
      oPlumbDG.Columns["P_TUOmschrijving"].HeaderText = LangResource.sGetText("Selectie_KolomTUOmschrijving");
      oPlumbDG.Columns["P_BTW"].HeaderText = LangResource.sGetText("Selectie_KolomBTW");
      oPlumbDG.Columns["P_VoorraadArt"].HeaderText = LangResource.sGetText("Selectie_KolomVoorraadArt");

      oPlumbDG.DataSource = oDataView;
      oTabPlumbing.Text = oTabPlumbing.Text + " (" + oPlumbDG.Rows.Count.ToString() + ")";
      oPlumbDG.SelectionChanged += new System.EventHandler(DataGridView_SelectionChanged);
      oPlumbDG.TopLeftHeaderCell.Value = LangResource.sGetText("Selectie_SelecteerAlles");
      oPlumbDG.TopLeftHeaderCell.ToolTipText = LangResource.sGetText("Selectie_SelecteerAllesTooltip");
    }

    /// <summary>
    /// Looks up the GTIN on the element itself first; only when that is empty does it repeat the
    /// search on the element's type.
    /// </summary>
    private string sGetGTINFromParameter(Element oElem, RevitController oRvtController)
    {
      String sGTIN = sGetGTINFromElemParameter(oElem, oRvtController);
      //did we find it for type element?
      if (sGTIN == "" && oElem.GetTypeId() != null)
      {
        Element oTypeElement = _oApp.ActiveUIDocument.Document.GetElement(oElem.GetTypeId());
        sGTIN = sGetGTINFromElemParameter(oTypeElement, oRvtController);
      }
      return sGTIN;
    }

    /// <summary>
    /// Tries the numbered GTIN parameter names 1 to 19 in order, stopping at the first name the
    /// controller returns as "" or at the first non-empty value. The result is the last value read,
    /// so it is "" when nothing was found; for example, an empty name 1 and a filled name 2 yield
    /// name 2's value.
    /// </summary>
    private string sGetGTINFromElemParameter(Element oElem, RevitController oRvtController)
    {
      string currentParameterName = "";
      string currentParameterValue = "";

      for (int i = 1; i < 20; i++)
      {
        currentParameterName = oRvtController.sGetRvtParamNameGTIN(i);
        if (currentParameterName == "")
        {
          break;
        }
        currentParameterValue = sGetParameterValue(oElem, currentParameterName);
        if (currentParameterValue != "")
        {
          break;
        }
      }
      return currentParameterValue;
    }

    /// <summary>
    /// Returns the first non-empty value among the names in the order given, or "" when none of
    /// them has a value.
    /// </summary>
    private string sGetParameterValue(Element oElem, Array oParams)
    {
      string sValue;
      foreach (string currentParameterName in oParams)
      {
        sValue = sGetParameterValue(oElem, currentParameterName);
        if (sValue != "")
        {
          return sValue;
        }
      }
      return "";
    }

    /// <summary>
    /// Returns "" for a null element, an empty name, a missing parameter, a parameter without a
    /// value, or an ElementId parameter. Integer and Double values come back as display strings
    /// with units, which is why callers strip " mm".
    /// </summary>
    private string sGetParameterValue(Element oElem, string sParamName)
    {
      if (oElem == null)
      {
        return "";
      }
      string retString = "";

      if (sParamName != "")
      {
        Parameter oParam = ParameterHelper.GetParameterFromElement(oElem, sParamName);
        if (oParam != null && oParam.HasValue)
        {
          switch (oParam.StorageType)
          {
            case StorageType.Integer:
              retString = oParam.AsValueString();
              break;
            case StorageType.Double:
              retString = oParam.AsValueString();
              break;
            case StorageType.String:
              retString = oParam.AsString();
              break;
            case StorageType.ElementId:
              retString = "";
              break;
          }
        }
      }
      return retString;

    }

    /// <summary>
    /// Writes the same three values into every selected row of the visible grid. The prefix is ""
    /// on the "all" tab, where the column names carry no prefix.
    /// </summary>
    private void vFillCodes(string sGTIN, string sTUArtNr, string sSupplierDesc)
    {
      DataGridViewSelectedRowCollection oSelectedRows = oGetSelectedRowsOnCurrentTab();
      string sColPrefix = sGetColumnPrefixOfCurrentTab();
      foreach (DataGridViewRow row in oSelectedRows)
      {
        row.Cells[sColPrefix + "GTINCode"].Value = sGTIN;
        row.Cells[sColPrefix + "TUArtNr"].Value = sTUArtNr;
        row.Cells[sColPrefix + "TUOmschrijving"].Value =sSupplierDesc;
      }
    }

    /// <summary>
    /// Re-reads the description, BTW and VoorraadArt from the Revit element after its parameters
    /// were written. GTIN and article number are filled only when the cell is still empty, and a
    /// GTIN must be longer than one character, as in vFillDataSet.
    /// </summary>
    private void vUpdateDataInRow(DataGridViewRow oRow, ElementId oRvtElemId)
    {
      Element oRvtElement = _oApp.ActiveUIDocument.Document.GetElement(oRvtElemId);
      if (oRvtElement != null)
      {
        String sArtOmsParameter = _oRvtController.sGetRvtParamNameArtOms();
        String sParamBTW = _oRvtController.sGetRvtParamNameBTW();
        String sParamVoorraadArt = _oRvtController.sGetRvtParamNameVoorraadArt();
        string sColPrefix = sGetColumnPrefixOfCurrentTab();
        oRow.Cells[sColPrefix + "TUOmschrijving"].Value = sGetParameterValue(oRvtElement, sArtOmsParameter);
        oRow.Cells[sColPrefix + "BTW"].Value =  sGetParameterValue(oRvtElement, sParamBTW);
        oRow.Cells[sColPrefix + "VoorraadArt"].Value = sGetParameterValue(oRvtElement, sParamVoorraadArt);

        // Value.ToString() expects a non-null cell; rows built by vFillDataSet always set these
        // columns.
        if (oRow.Cells[sColPrefix + "GTINCode"].Value.ToString() == "")
        {
          String sGTIN = sGetGTINFromParameter(oRvtElement, _oRvtController);
          if (sGTIN.Length > 1)
          {
            oRow.Cells[sColPrefix + "GTINCode"].Value = sGTIN;
          }
        }
        if (oRow.Cells[sColPrefix + "TUArtNr"].Value.ToString() == "")
        {
          String sTUArtParam = _oRvtController.sGetRvtParamNameTUArtNr();
          oRow.Cells[sColPrefix + "TUArtNr"].Value = sGetParameterValue(oRvtElement, sTUArtParam);
        }
      }
    }

    /// <summary>
    /// Returns the column name prefix for the visible tab: "E_", "M_" or "P_", and "" for the "all"
    /// tab, whose columns have unprefixed names.
    /// </summary>
    private string sGetColumnPrefixOfCurrentTab()
    {
      string sPrefix = "";
      switch (oTabPages.SelectedTab.Name)
      {
        case "oTabElectrical":
          sPrefix = "E_";
          break;
        case "oTabMechanical":
          sPrefix = "M_";
          break;
        case "oTabPlumbing":
          sPrefix = "P_";
          break;
      }
      return sPrefix;
    }

    /// <summary>
    /// Maps the selected tab to the name of its grid and returns that grid's selected rows; every
    /// tab page name has a case here, so the Find call has a name to look up.
    /// </summary>
    private DataGridViewSelectedRowCollection oGetSelectedRowsOnCurrentTab()
    {
      string sTabName = "";
      switch (oTabPages.SelectedTab.Name)
      {
        case "oTabAlles":
          sTabName = "oDGAll";
          break;
        case "oTabElectrical":
          sTabName = "oDGElectrical";
          break;
        case "oTabMechanical":
          sTabName = "oDGMechanical";
          break;
        case "oTabPlumbing":
          sTabName = "oDGPlumbing";
          break;
      }
      DataGridView oCurDG = (DataGridView)oTabPages.SelectedTab.Controls.Find(sTabName, false)[0];
      return oCurDG.SelectedRows;
    }

    /// <summary>
    /// Applies the same colour and message to every row currently selected on the visible tab.
    /// </summary>
    private void vMarkSelectedRows(Color oColor, string sMsg)
    {
      DataGridViewSelectedRowCollection oSelRows = oGetSelectedRowsOnCurrentTab();
      foreach (DataGridViewRow oRow in oSelRows)
      {
        vMarkRow(oRow, oColor, sMsg);
      }
    }

    /// <summary>
    /// Messages over 160 characters are cut to 160 characters plus "...", so a 200-character error
    /// shows as 163 characters. An empty message clears the previous error text, and the row is
    /// deselected once it has been marked.
    /// </summary>
    private void vMarkRow(DataGridViewRow oRow, Color oColor, string sMsg)
    {
      oRow.DefaultCellStyle.BackColor = oColor;
      if (sMsg != "")
      {
        if (sMsg.Length > 160)
        {
          sMsg = sMsg.Substring(0, 160) + "...";
        }
        oRow.ErrorText = sMsg;
      }
      else
      {
        oRow.ErrorText = "";
      }
      oRow.Selected = false;
    }

    /// <summary>
    /// Opens the search dialog. On OK, fetches the basket filled there, copies its codes into all
    /// selected rows and then fetches article data for them. A basket error marks those rows red;
    /// Cancel changes nothing.
    /// </summary>
    private void oButZoekmachine_Click(object sender, EventArgs e)
    {
      DataGridViewSelectedRowCollection oSelRows = oGetSelectedRowsOnCurrentTab();
      if (oSelRows.Count == 0)
      {
        MessageBox.Show(LangResource.sGetText("Selectie_GeenRegelsGeselecteerd"), LangResource.sGetText("Alg_InfoSchermTitel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // A fresh GUID without dashes, 32 hex characters, identifies the basket that both the search
      // dialog and GetBasket work on.
      string sTUGUID = Guid.NewGuid().ToString().Replace("-", "");
      Search oSearchForm = new Search(_oBIMProperties, sTUGUID);
      DialogResult oResult = oSearchForm.ShowDialog();
      if (oResult == DialogResult.OK)
      {
        GetBasket oGetBasket = new GetBasket(sTUGUID, _oBIMProperties);
        if (oGetBasket.bCallService())//no error in webservice
        {
          string sGTIN = oGetBasket.sGetGTIN();
          string sTUArtNr = oGetBasket.sGetTUArtNr();
          string sSupplierDescription = oGetBasket.sGetSupplierDescription();
          vFillCodes(sGTIN, sTUArtNr, sSupplierDescription);
          //bij mislukking codes ophalen wordt objecten niet leeggemaakt, dan klop alsnog
          vGetArtikelGegevens(oSelRows);
        }
        else
        {
          vMarkSelectedRows(COLOR_ERROR, "Error: " + oGetBasket.sGetLastErrorMessage());
        }
        // Codes may have changed, so the button states are recomputed after success or failure.
        vSetButtonStates();
      }
    }

    /// <summary>
    /// Requires at least one selected row and then runs the two-pass article data fetch on it.
    /// </summary>
    private void oButArtGegevens_Click(object sender, EventArgs e)
    {
      DataGridViewSelectedRowCollection oSelRows = oGetSelectedRowsOnCurrentTab();
      if (oSelRows.Count == 0)
      {
        MessageBox.Show(LangResource.sGetText("Selectie_GeenRegelsGeselecteerd"), LangResource.sGetText("Alg_InfoSchermTitel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      vGetArtikelGegevens(oSelRows);
      // Shown whatever the per-row outcome; each row's colour and error text carry its own result.
      MessageBox.Show(LangResource.sGetText("Selectie_ArtikeldataGekoppeld"));
    }

    /// <summary>
    /// Copies the rows into a list so the same worker can also take the list of GTIN-only rows
    /// built by the price/stock handler.
    /// </summary>
    private void vGetArtikelGegevens(System.Windows.Forms.BaseCollection oDGVRows)
    {
      //convert BaseCollection to List<DataGridViewRow>
      List<DataGridViewRow> oRowList = new List<DataGridViewRow>();
      foreach (DataGridViewRow oRow in oDGVRows)
      {
        oRowList.Add(oRow);
      }
      vGetArtikelGegevens(oRowList);
    }

    /// <summary>
    /// First pass: queues each row's article number, or its GTIN when the article number is empty,
    /// and marks rows with neither red. If any line was queued, the service is called once, and a
    /// second pass writes each row's data into Revit and colours the row. Rows without codes still
    /// advance the progress counter, so the label runs from 1 to the list size.
    /// </summary>
    private void vGetArtikelGegevens(List<DataGridViewRow> oDGVRows)
    {
      String sColPrefix = sGetColumnPrefixOfCurrentTab();
      string sArtNr, sGTIN, sElementID = "";
      //prog bar init
      int iTotalSteps = oDGVRows.Count;
      int iCurSteps = 1;
      GetEtimProductService oEtimProductService = new GetEtimProductService(_oBIMProperties);
      foreach (DataGridViewRow row in oDGVRows)
      {
        //bepaal gegevens te benaderen.
        sElementID = row.Cells[sColPrefix + "ElementID"].Value.ToString();
        sArtNr = row.Cells[sColPrefix + "TUArtNr"].Value.ToString();
        sGTIN = row.Cells[sColPrefix + "GTINCode"].Value.ToString();
        // The article number takes precedence; a row with both codes is requested only by article
        // number.
        if (sArtNr != "")
        {
          oEtimProductService.vAddNr(sArtNr, GetEtimProductService.REQUEST_ON_TUARTNR);
        }
        else if (sGTIN != "")
        {
          oEtimProductService.vAddNr(sGTIN, GetEtimProductService.REQUEST_ON_GTIN);
        }
        else
        {
          vMarkRow(row, COLOR_ERROR, "Error: " + LangResource.sGetText("Selectie_NogGeenTUOfGTIN"));
        }
      }
      //vang af indien er geen goede resultaten
      if (oEtimProductService.GetNrOfRequestLines() > 0)
      {
        // When the service call fails, no parameters are written and every row still selected on
        // the tab is marked with the service's error.
        if (oEtimProductService.bCallService())//no error in webservice
        {
          // Records the source service on the controller before any parameters are filled from it.
          _oRvtController.vSetWebservice("GetEtimProductService");
          foreach (DataGridViewRow row in oDGVRows)
          {
            //prog bar
            oLabelStatus.Text = iCurSteps.ToString() + "/" + iTotalSteps.ToString();
            oLabelStatus.Refresh();
            // Scrolls the grid so that the row being processed is visible while the label shows
            // progress such as "3/10".
            row.DataGridView.FirstDisplayedScrollingRowIndex = row.Index;
            //bepaal gegevens te benaderen.
            sElementID = row.Cells[sColPrefix + "ElementID"].Value.ToString();
            sArtNr = row.Cells[sColPrefix + "TUArtNr"].Value.ToString();
            sGTIN = row.Cells[sColPrefix + "GTINCode"].Value.ToString();
            if (sArtNr != "" || sGTIN != "")
            {
              if (_oRvtController.bFillRevitParameters(sElementID, sArtNr, sGTIN, oEtimProductService))
              {
                // The element id travels through the cell as text and is parsed back to an int to
                // rebuild the ElementId.
                vUpdateDataInRow(row, new ElementId(int.Parse(sElementID)));
                vMarkRow(row, COLOR_OK, "");
              }
              else
              {
                vMarkRow(row, COLOR_ERROR, "Error: " + _oRvtController.sGetLastErrorOccurred());
              }
              row.DataGridView.Update();
              this.Refresh();
            }
            iCurSteps++;
          }
        }
        else
        {
          vMarkSelectedRows(COLOR_ERROR, "Error: " + oEtimProductService.sGetLastErrorMessage());
        }
      }
      // Clears the progress label whether or not the service was called.
      oLabelStatus.Text = "";
      oLabelStatus.Refresh();
    }

    /// <summary>
    /// Rows with an article number are queued right away. Rows with only a GTIN first go through
    /// vGetArtikelGegevens, which may fill their article number, and are queued if one is now
    /// present. One service call then fills Revit for all selected rows. Rows with neither code are
    /// marked red.
    /// </summary>
    private void oButPrijsVoorraad_Click(object sender, EventArgs e)
    {
      DataGridViewSelectedRowCollection oSelRows = oGetSelectedRowsOnCurrentTab();
      if (oSelRows.Count == 0)
      {
        MessageBox.Show(LangResource.sGetText("Selectie_GeenRegelsGeselecteerd"), LangResource.sGetText("Alg_InfoSchermTitel"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      string sColPrefix = sGetColumnPrefixOfCurrentTab();
      string sArtNr, sGTIN, sElementID = "";
      //prog bar init
      int iTotalSteps = oSelRows.Count;
      int iCurSteps = 1;
      List<DataGridViewRow> oTempList = new List<DataGridViewRow>();
      GetStockAndPriceForItem oStockAndPriceService = new GetStockAndPriceForItem(_oBIMProperties);
      //eerst bepalen alle artnrs bekend, webservice callen en vervolgens bepalen alle gtins bekend, webservice 1 gebruikt 1 request...
      foreach (DataGridViewRow row in oSelRows)
      {
        //bepaal gegevens te benaderen.
        sArtNr = row.Cells[sColPrefix + "TUArtNr"].Value.ToString();
        sGTIN = row.Cells[sColPrefix + "GTINCode"].Value.ToString();
        if (sArtNr != "")
        {
          // Each request line asks for quantity 1 of the article.
          oStockAndPriceService.vAddNr(sArtNr, 1, GetStockAndPriceForItem.REQUEST_ON_TUARTNR);//webservice stockandpriceservice gebruikt TUNr, GTIN.  getinputtypeExactMerge supplier only...
        }
        else if (sGTIN != "") //bij lege artnr en wel gtingetallen moeten eerste de artnrs ff aangevuld worden
        {
          oTempList.Add(row);
        }
        else
        {
          vMarkRow(row, COLOR_ERROR, "Error: " + LangResource.sGetText("Selectie_NogGeenTUOfGTIN"));
        }
      }
      // GTIN-only rows are resolved in one batch before the stock and price request is built.
      if (oTempList.Count > 0)
      {
        //even artnrs ophalen
        vGetArtikelGegevens(oTempList);
        //Even door de lijst gaan om de nieuwe tunrs te onthouden.
        foreach (DataGridViewRow row in oTempList)
        {
          sArtNr = row.Cells[sColPrefix + "TUArtNr"].Value.ToString();
          if (sArtNr != "")
          {
            oStockAndPriceService.vAddNr(sArtNr, 1, GetStockAndPriceForItem.REQUEST_ON_TUARTNR);//webservice stockandpriceservice gebruikt TUNr, GTIN.  getinputtypeExactMerge supplier only...
          }
          else
          {
            // After the article lookup this row still has no article number, so it cannot take
            // part in the price request.
            vMarkRow(row, COLOR_ERROR, "Error: " + LangResource.sGetText("Selectie_NogGeenTU"));
          }
        }
      }
      // When no row has an article number, no service call is made and the handler only clears the
      // status label.
      if (oStockAndPriceService.iGetNrOfRequestLines() > 0)
      {
        if(oStockAndPriceService.bCallService())//no error in webservice
        {
          _oRvtController.vSetWebservice("GetStockAndPriceForItem");
          // Goes over the rows selected at the start, including those resolved through their GTIN,
          // and shows the same progress counting as the article data pass.
          foreach (DataGridViewRow row in oSelRows)
          {
            //prog bar
            oLabelStatus.Text = iCurSteps.ToString() + "/" + iTotalSteps.ToString();
            oLabelStatus.Refresh();
            row.DataGridView.FirstDisplayedScrollingRowIndex = row.Index;
            //bepaal gegevens te benaderen.
            sElementID = row.Cells[sColPrefix + "ElementID"].Value.ToString();
            sArtNr = row.Cells[sColPrefix + "TUArtNr"].Value.ToString();
            sGTIN = row.Cells[sColPrefix + "GTINCode"].Value.ToString();
            if (sArtNr != "" || sGTIN != "")
            {
              if (_oRvtController.bFillRevitParameters(sElementID, sArtNr, sGTIN, oStockAndPriceService))
              {
                // overeenkomstige rij zoeken
                vUpdateDataInRow(row, new ElementId(int.Parse(sElementID)));
                vMarkRow(row, COLOR_OK, "");
              }
              else
              {
                vMarkRow(row, COLOR_ERROR, "Error: " + _oRvtController.sGetLastErrorOccurred());
              }
              row.DataGridView.Update();
              this.Refresh();
            }
            iCurSteps++;
          }
          // Shown only after a successful service call; individual rows may still be red when
          // writing their parameters failed.
          MessageBox.Show(LangResource.sGetText("Selectie_ArtikeldataGekoppeld"));
        }
        else
        {
          // The service error is attached to every row still selected on the visible tab.
          vMarkSelectedRows(COLOR_ERROR, "Error: " + oStockAndPriceService.sGetLastErrorMessage());
        }
      }
      oLabelStatus.Text = "";
      oLabelStatus.Refresh();
    }

    /// <summary>
    /// Closing also fires FormClosing, which restores the shared parameter file.
    /// </summary>
    private void oButAnnuleren_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Reports OK to the caller; any parameter writes have already happened while the dialog was
    /// open.
    /// </summary>
    private void oButVoltooien_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Opens the settings' download address with the shell when it is not blank.
    /// </summary>
    private void oHelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string sURL = _oBIMProperties.GetDownloadURL();
      if (!string.IsNullOrEmpty(sURL.Trim()))
      {
        System.Diagnostics.Process.Start(sURL);
      }
    }

    public void oTabPages_SelectedIndexChanged(object sender, EventArgs e)
    {
      vSetButtonStates();
    }

    public void DataGridView_SelectionChanged(object sender, EventArgs e)
    {
      vSetButtonStates();
    } 

    /// <summary>
    /// Enables the article data and price/stock buttons when at least one selected row has a GTIN
    /// or an article number. The search, Doorvoeren and Annuleren buttons are not affected by this
    /// check.
    /// </summary>
    private void vSetButtonStates()
    {
      DataGridViewSelectedRowCollection oSelRows = oGetSelectedRowsOnCurrentTab();
      string sColPrefix = sGetColumnPrefixOfCurrentTab();
      Boolean bGegevens = false;
      Boolean bArtGegevens = false;
      foreach (DataGridViewRow row in oSelRows)
      {
        if (row.Cells[sColPrefix + "GTINCode"].Value.ToString() != "")
        {
          bGegevens = true;
        }
        if (row.Cells[sColPrefix + "TUArtNr"].Value.ToString() != "")
        {
          bArtGegevens = true;
        }
      }
      vSetButtonState(oButArtGegevens, bGegevens | bArtGegevens);
      vSetButtonState(oButPrijsVoorraad, bGegevens | bArtGegevens);
    }

    /// <summary>
    /// Enabled buttons get the green image with white text; disabled ones get the white image with
    /// dark text.
    /// </summary>
    private void vSetButtonState(Button oBut, Boolean bActive)
    {
      if (bActive)
      {
        oBut.Enabled = true;
        oBut.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
        oBut.ForeColor = Color.White;
      }
      else
      {
        oBut.Enabled = false;
        oBut.BackgroundImage = global::CALVOTRO.Properties.Resources._00_white;
        oBut.ForeColor = Color.FromArgb(0, 0, 121, 44);
      }
    }

    #region Event Handlers
    /// <summary>
    /// Restores the normal green image after hovering; a disabled button keeps the white image set
    /// by vSetButtonState.
    /// </summary>
    private void oGreenBut_MouseLeave(object sender, EventArgs e)
    {
      Button oBut = (Button)sender;
      if (oBut.Enabled)
      {
        oBut.BackgroundImage = global::CALVOTRO.Properties.Resources._00_green;
      }
    }
    /// <summary>
    /// Shows the hover image only while the button is enabled, so a disabled button does not light
    /// up.
    /// </summary>
    private void oGreenBut_MouseEnter(object sender, EventArgs e)
    {
      Button oBut = (Button)sender;
      if (oBut.Enabled)
      {
        oBut.BackgroundImage = global::CALVOTRO.Properties.Resources._01_green;
      }
    }
    #endregion
  }
}
