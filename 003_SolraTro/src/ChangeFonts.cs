/*
 * Changes the font, bold, italic, width factor and size on the annotation families, text note
 * types and dimension types that the user ticks in a dialog. Execute checks the result of
 * Torrefen.LicWorker.IsLicValid, saves a usage record, then shows the form modally with Ok_Click
 * attached to its OK button, so all edits happen inside that handler while the dialog is open.
 * Ok_Click reads the form's checkboxes and text boxes once, then edits each ticked family in its
 * own family document and loads it back. It then edits the project's ticked text note types and
 * dimension types, each group in a separate transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SolraTro
{

    [Transaction(TransactionMode.Manual)]
    public class ChangeFonts : IExternalCommand
    {
        /// <summary>
        /// Execute fills these fields and Ok_Click later reads doc and f1, so the handler depends
        /// on Execute having run first.
        /// </summary>
        UIApplication uiapp = null;
        UIDocument uidoc;
        Autodesk.Revit.ApplicationServices.Application app = null;
        Document doc;
        /// <summary>
        /// This value is passed to the check in Execute and also prefixes the name of every
        /// transaction opened here.
        /// </summary>
        const string ProductName = "DorriTia_Bim";
        FrmChangeFonts f1;
        /// <summary>
        /// Returns Failed without showing the form when the check fails. Otherwise it returns
        /// Succeeded whether or not the user pressed OK, because the result of ShowDialog is not
        /// read.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            doc = uidoc.Document;
            string par1 = ProductName;
            int res1 = Torrefen.LicWorker.IsLicValid(par1);
            // Only 1, -1, 2 and 3 let the command go on. Any other value, for example 0 or 4,
            // opens the activation dialog, disposes it and ends the command with Failed.
            if (Math.Abs(res1) != 1 && res1 != 2 && res1 != 3) { var fAct = new Torrefen.FActivateN(par1); fAct.ShowDialog(); fAct.Dispose(); return Result.Failed; }
            // The record holds today's date with a count of 1 and is saved before the form opens,
            // so it is stored even if the user then cancels.
            ElriBex.StatPlugin bim_Plugin = new ElriBex.StatPlugin() { dat = DateTime.Now.Date, cnt = 1, pluginname = "5.BIM: Изменить шрифты" };
            ElriBex.DBStat.SaveStatPlugin(bim_Plugin);
            f1 = new FrmChangeFonts(doc, uidoc);
            // The handler is attached before ShowDialog and runs on every click of the button
            // while the dialog is open.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Both '.' and ',' become the current culture's decimal separator, so "0.8" and "0,8"
            // both parse. The text is parsed only when the width checkbox is ticked.
            string koeffwightStr = Regex.Replace(f1.tbxKoeffWight.Text, "[.,]", decSep);
            // double.Parse throws on empty or non-numeric text when the box is ticked, which ends
            // the handler before any document is changed. The 0 used when the box is unticked is
            // never written, because each width Set is guarded by the same checkbox.
            double koeffWight = f1.chbxKoeffWight.Checked ? double.Parse(koeffwightStr) : 0;
            // The size is parsed only when the size checkbox is ticked.
            string sizeStr = Regex.Replace(f1.tbxSize.Text, "[.,]", decSep);
            // Stays null when the box is unticked. The cast to double further down is only reached
            // when the same box is ticked.
            double? size = f1.chbxSize.Checked ? double.Parse(sizeStr) : (double?)null;
            // Families are collected once, before any family is edited and loaded back, so the
            // IsValidObject check below skips entries that are no longer valid.
            List<Family> families = new FilteredElementCollector(doc).OfClass(typeof(Family)).WhereElementIsNotElementType().ToElements().ToList().Select(x => (Family)x).ToList();
            foreach (var item in f1.chlbxFamiliesAnnotations.CheckedItems)
            {
                string nameFamily = item.ToString();
                // Takes the first family whose name matches exactly. A ticked name with no match
                // is skipped without notice.
                Family family = families.Where(x => x.IsValidObject && x.Name == nameFamily).FirstOrDefault();
                if (family != null)
                {
                    // EditFamily cannot be called while a transaction is open in doc, which is why
                    // this loop runs before the two project transactions.
                    Document doc1 = doc.EditFamily(family);
                    using (Transaction ts = new Transaction(doc1))
                    {
                        // Changes in the family document need their own transaction, committed
                        // before the family is loaded back.
                        ts.Start(ProductName + TR.GT(" Изменение шрифта"));
                        var a2 = new FilteredElementCollector(doc1).OfClass(typeof(TextElementType)).WhereElementIsElementType().ToElements().ToList(); // шрифт в семействах примечаний
                        foreach (var el in a2) 
                        {
                            if (el is TextElementType)
                            {
                                TextElementType tv = el as TextElementType;
                                if (f1.chbxChangeFont.Checked && !string.IsNullOrEmpty(f1.cbxChangeFont.Text)) tv.get_Parameter(BuiltInParameter.TEXT_FONT).Set(f1.cbxChangeFont.Text); // изменение шрифта
                                // Bold and not-bold can both be ticked. Set(1) runs first and
                                // Set(0) runs two lines later, so the type ends up not bold.
                                // Italic works the same way.
                                if (f1.chbxGirnii.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(1); // изменение параметра жирный
                                if (f1.chbxKursiv.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(1);
                                if (f1.chbxGirniiNot.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(0);
                                if (f1.chbxKursivNot.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(0);
                                if (f1.chbxKoeffWight.Checked) tv.get_Parameter(BuiltInParameter.TEXT_WIDTH_SCALE).Set(koeffWight); // изменение параметра ширина на
                                // The size is entered in millimetres and divided by 304.8 to give
                                // feet, Revit's internal length unit. For example, 2.5 becomes
                                // about 0.0082.
                                if (f1.chbxSize.Checked) tv.get_Parameter(BuiltInParameter.TEXT_SIZE).Set((double)size/304.8); // изменение параметра размер
                            }
                        }
                        // The same formatting edits are repeated for the text note types in the
                        // family.
                        var a4 = new FilteredElementCollector(doc1).OfClass(typeof(TextNoteType)).WhereElementIsElementType().ToElements().ToList(); // шрифт в семействах примечаний
                        foreach (var el in a4)
                        {
                            if (el is TextNoteType)
                            {
                                TextNoteType tv = el as TextNoteType;
                                if (f1.chbxChangeFont.Checked && !string.IsNullOrEmpty(f1.cbxChangeFont.Text)) tv.get_Parameter(BuiltInParameter.TEXT_FONT).Set(f1.cbxChangeFont.Text); // изменение шрифта
                                if (f1.chbxGirnii.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(1); // изменение параметра жирный
                                if (f1.chbxKursiv.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(1);
                                if (f1.chbxGirniiNot.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(0);
                                if (f1.chbxKursivNot.Checked) tv.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(0);
                                if (f1.chbxKoeffWight.Checked) tv.get_Parameter(BuiltInParameter.TEXT_WIDTH_SCALE).Set(koeffWight); // изменение параметра ширина на

                                if (f1.chbxSize.Checked) tv.get_Parameter(BuiltInParameter.TEXT_SIZE).Set((double)size / 304.8);
                            }
                        }
                        ts.Commit();
                    }
                    // Loads the edited family back into the project document, then closes the
                    // family document without saving it to a file.
                    doc1.LoadFamily(doc, new FamilyLoadOptions());
                    doc1.Close(false);
                }
            }
            // One transaction covers all ticked text note types, so they are committed together as
            // a single undoable step.
            using (Transaction ts = new Transaction(doc))
            {
                ts.Start(ProductName + TR.GT(" Изменение шрифта"));
                List<TextNoteType> typicalElements = new FilteredElementCollector(doc).OfClass(typeof(TextNoteType)).WhereElementIsElementType().ToElements().ToList().Select(x => (TextNoteType)x).ToList();
                foreach (var item in f1.chlbxTextNotes.CheckedItems)
                {
                    string nameTextNoteType = item.ToString();
                    // Takes the first type whose name matches, and names not found are skipped.
                    // The same set of parameter edits as above is then applied.
                    TextNoteType typicalTextNoteType = typicalElements.Where(x => x.Name == nameTextNoteType).FirstOrDefault();
                    if (typicalTextNoteType != null)
                    {
                        if (f1.chbxChangeFont.Checked && !string.IsNullOrEmpty(f1.cbxChangeFont.Text)) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_FONT).Set(f1.cbxChangeFont.Text); // изменение шрифта
                        if (f1.chbxGirnii.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(1); // изменение параметра жирный
                        if (f1.chbxKursiv.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(1);
                        if (f1.chbxGirniiNot.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(0);
                        if (f1.chbxKursivNot.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(0);
                        if (f1.chbxKoeffWight.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_WIDTH_SCALE).Set(koeffWight); // изменение параметра ширина на
                        if (f1.chbxSize.Checked) typicalTextNoteType.get_Parameter(BuiltInParameter.TEXT_SIZE).Set((double)size / 304.8);
                    }
                }
                ts.Commit();
            }
            // Dimension types are committed in their own transaction. If this step throws, the
            // text note changes committed just before it remain in the project.
            using (Transaction ts = new Transaction(doc))
            {
                ts.Start(ProductName + TR.GT(" Изменение шрифта"));
                // Applies the same parameter edits to each ticked dimension type, matched by name
                // in the same way as the text note types.
                List<DimensionType> typicalElements = new FilteredElementCollector(doc).OfClass(typeof(DimensionType)).WhereElementIsElementType().ToElements().ToList().Select(x => (DimensionType)x).ToList();
                foreach (var item in f1.chlbxDimensions.CheckedItems)
                {
                    string nameDimensionType = item.ToString();
                    DimensionType typicalDimensionType = typicalElements.Where(x => x.Name == nameDimensionType).FirstOrDefault();
                    if (typicalDimensionType != null)
                    {
                        if (f1.chbxChangeFont.Checked && !string.IsNullOrEmpty(f1.cbxChangeFont.Text)) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_FONT).Set(f1.cbxChangeFont.Text); // изменение шрифта
                        if (f1.chbxGirnii.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(1); // изменение параметра жирный
                        if (f1.chbxKursiv.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(1);
                        if (f1.chbxGirniiNot.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_STYLE_BOLD).Set(0);
                        if (f1.chbxKursivNot.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_STYLE_ITALIC).Set(0);
                        if (f1.chbxKoeffWight.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_WIDTH_SCALE).Set(koeffWight); // изменение параметра ширина на
                        if (f1.chbxSize.Checked) typicalDimensionType.get_Parameter(BuiltInParameter.TEXT_SIZE).Set((double)size / 304.8);
                    }
                }
                ts.Commit();
            }
            
        }
    }
}
