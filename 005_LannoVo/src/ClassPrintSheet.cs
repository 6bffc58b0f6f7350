/*
 * Helpers for sheet printing read the paper sizes a named printer offers, match a sheet's element
 * extent to one of them, and list the sheets of a named sheet set. GetAllInfosPaperInfo yields the
 * PapaerInfo list that GetPaperSize searches, with both sides in millimetres. The match is wrapped
 * together with the sheet and its element in PaperInfoSheetRevit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo;

public static class HelperPDF
{
    public static PaperInfoSheetRevit GetPaperSize(string printerName, Document doc, ViewSheet sh,
        List<Element> Osnnadpisi, List<PapaerInfo> ListPaperInfo)
    {
        // Uses the first element of Osnnadpisi owned by the sheet. A sheet without one returns
        // null, while a sheet with no matching paper still returns a result whose papaerInfo is
        // null.
        var osnSheet = Osnnadpisi.Where(x => x.OwnerViewId == sh.Id).FirstOrDefault();
        if (osnSheet == null)
            return null;
        var box = osnSheet.get_BoundingBox(sh);
        // Bounding-box extents come in feet and are multiplied by 304.8 to get millimetres.
        var dX = (box.Max.X - box.Min.X) * 304.8;
        var dY = (box.Max.Y - box.Min.Y) * 304.8;

        PapaerInfo PaperInfo = null;
        // A landscape extent is matched against paper stored with swapped sides, with a 10 mm
        // tolerance each way. A 420 by 297 extent looks for width between 287 and 307 and height
        // between 410 and 430, and the first match in list order wins.
        if (dX > dY)
            PaperInfo = ListPaperInfo
                .Where(x => x.width + 10 > dY && x.width - 10 < dY && x.height + 10 > dX && x.height - 10 < dX)
                .FirstOrDefault();
        else
            PaperInfo = ListPaperInfo
                .Where(x => x.height + 10 > dY && x.height - 10 < dY && x.width + 10 > dX && x.width - 10 < dX)
                .FirstOrDefault();
        var PaperInfoSheetRevit = new PaperInfoSheetRevit(PaperInfo, dX, dY, sh, osnSheet);
        return PaperInfoSheetRevit;
    }

    /// <summary>
    /// An empty printer name returns an empty list without touching the print manager. Otherwise
    /// the document's print driver is switched to that printer as a side effect.
    /// </summary>
    public static List<PapaerInfo> GetAllInfosPaperInfo(string printerName, Document doc)
    {
        if (string.IsNullOrEmpty(printerName))
            return new List<PapaerInfo>();
        var PrintManager = doc.PrintManager;
        var pkSett = new System.Drawing.Printing.PrinterSettings();
        pkSett.PrinterName = printerName;
        PrintManager.SelectNewPrintDriver(printerName);
        var sheetsCollection = pkSett.PaperSizes;
        System.Threading.Thread.Sleep(1000);
        var ListPaperInfo = new List<PapaerInfo>();
        foreach (System.Drawing.Printing.PaperSize el in sheetsCollection)
        {
            // PaperSize reports width and height in hundredths of an inch, and dividing by this
            // constant gives the values stored as millimetres. Equal sides count as Vert.
            var widthMM = el.Width / 3.936979785969084;
            var heightMM = el.Height / 3.936979785969084;
            if (widthMM > heightMM)
                ListPaperInfo.Add(new PapaerInfo(el, widthMM, heightMM, PapaerInfo.OrientPaper.Gor));
            else
                ListPaperInfo.Add(new PapaerInfo(el, widthMM, heightMM, PapaerInfo.OrientPaper.Vert));
        }

        return ListPaperInfo;
    }

    /// <summary>
    /// Returns an empty list when no sheet set has the given name.
    /// </summary>
    public static List<ViewSheet> GetAllSheetsFromSet(Document _doc, string sheetset)
    {
        var res = new List<ViewSheet>();
        var SheetSetsCatted = new FilteredElementCollector(_doc)
            .OfClass(typeof(ViewSheetSet))
            .WhereElementIsNotElementType()
            .ToElements().ToList();
        var SheetSet = SheetSetsCatted.Where(x => x.Name == sheetset).Select(x => x).FirstOrDefault() as ViewSheetSet;
        if (SheetSet != null)
        {
            var schemaIds = SheetSet.GetEntitySchemaGuids();
            Schema schema = null;
            if (schemaIds.Count != 0)
            {
                for (int i = 0; i < schemaIds.Count; i++)
                {
                    // The StoryPrintSet entity's string field lists sheet ids separated by commas,
                    // and sheets are added in that stored order. Ids that do not resolve to a
                    // ViewSheet are skipped, and a non-numeric entry makes Convert.ToInt32 throw.
                    // Only the first such schema is read.
                    if (Schema.Lookup(schemaIds[i]).SchemaName == "StoryPrintSet")
                    {
                        schema = Schema.Lookup(schemaIds[i]);
                        var entity = SheetSet.GetEntity(schema);
                        var f = schema.GetField("StoryPrintSet");
                        var uids = entity.Get<string>(f);
                        var list = uids.Split(',');
                        foreach (var id in list)
                        {
                            if (string.IsNullOrEmpty(id) == false)
                            {
                                var ElementId = new ElementId((long)Convert.ToInt32(id));
                                if (_doc.GetElement(ElementId) != null)
                                {
                                    var c = _doc.GetElement(ElementId);
                                    if (c is ViewSheet)
                                    {
                                        var sheet = c as ViewSheet;
                                        res.Add(sheet);
                                    }
                                }
                            }
                        }

                        break;
                    }
                }
            }

            // Without that schema the set's own views are used, keeping only sheets and sorting
            // them with ViewSheetComparer.
            if (schema == null)
            {
                var sheets = SheetSet.Views;
                foreach (var v in sheets)
                {
                    if (v is ViewSheet)
                        res.Add(v as ViewSheet);
                }

                res.Sort(new ViewSheetComparer());
            }
        }

        return res;
    }
}

/// <summary>
/// Orientation is Gor when width exceeds height, otherwise Vert.
/// </summary>
public class PapaerInfo
{
    public enum OrientPaper
    {
        Gor,
        Vert
    }

    public System.Drawing.Printing.PaperSize paperSize { get; set; }
    public double width { get; set; }
    public double height { get; set; }
    public OrientPaper orient { get; set; }

    public PapaerInfo(System.Drawing.Printing.PaperSize paperSize, double width, double height, OrientPaper orient)
    {
        this.paperSize = paperSize;
        this.width = width;
        this.height = height;
        this.orient = orient;
    }
}

public class PaperInfoSheetRevit
{
    public PapaerInfo papaerInfo { get; set; }
    public double width { get; set; }
    public double height { get; set; }
    public ViewSheet sh { get; set; }
    public Element osnSheet { get; set; }

    public PaperInfoSheetRevit(PapaerInfo papaerInfo, double width, double height, ViewSheet sh, Element osnSheet)
    {
        this.papaerInfo = papaerInfo;
        this.width = width;
        this.height = height;
        this.sh = sh;
        this.osnSheet = osnSheet;
    }
}
