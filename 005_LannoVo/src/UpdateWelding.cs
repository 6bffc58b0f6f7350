/*
 * Reassigns a detail line to the weld or line-style type that fits its family parameters and the
 * active view scale. UpdateWeld reads the kind of line from marker text in its name and collects
 * the relevant family values in millimetres plus the scale. It joins those values into a search
 * key. HelpWelding.GetTypeWelding takes the key, the kind code and, for hidden welds, a stored
 * gap, and returns the target type; a final transaction sets that type on the line.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public static class UpdateWelding
    {
        /// <summary>
        /// Обновление типоразмера сварки
        /// </summary>
        public static void UpdateWeld(DetailLine dl)
        {
            Document doc = dl.Document;
            string n = dl.Name;
            string nameWelding = "";
            int typeWelding = 0;

            // Each marker is tested on its own, so if a name contained several, the last matching
            // check decides; with no match typeWelding stays 0, which still falls into the weld
            // branch below.
            if (n.Contains("BS_Сварка угловая монтажная видимая")) { nameWelding = "BS_Сварка угловая монтажная видимая"; typeWelding = 1; }
            if (n.Contains("BS_Сварка угловая монтажная невидимая")) { nameWelding = "BS_Сварка угловая монтажная невидимая"; typeWelding = 2; }
            if (n.Contains("BS_Сварка стыковая монтажная видимая")) { nameWelding = "BS_Сварка стыковая монтажная видимая"; typeWelding = 3; }
            if (n.Contains("BS_Сварка стыковая монтажная невидимая")) { nameWelding = "BS_Сварка стыковая монтажная невидимая"; typeWelding = 4; }
            if (n.Contains("BS_Сварка угловая заводская видимая")) { nameWelding = "BS_Сварка угловая заводская видимая"; typeWelding = 5; }
            if (n.Contains("BS_Сварка угловая заводская невидимая")) { nameWelding = "BS_Сварка угловая заводская невидимая"; typeWelding = 6; }
            if (n.Contains("BS_Сварка стыковая заводская видимая")) { nameWelding = "BS_Сварка стыковая заводская видимая"; typeWelding = 7; }
            if (n.Contains("BS_Сварка стыковая заводская невидимая")) { nameWelding = "BS_Сварка стыковая заводская невидимая"; typeWelding = 8; }
            if (n.Contains("BS_Ограждение")) { nameWelding = "BS_Ограждение"; typeWelding = 10; }
            if (n.Contains("BS_Граница откоса")) { nameWelding = "BS_Граница откоса"; typeWelding = 11; }

            // The line's own type is read first, and its family-and-type parameter then leads to
            // the FamilySymbol whose parameters build the key.
            ElementType dlType = doc.GetElement(dl.get_Parameter(BuiltInParameter.SYMBOL_ID_PARAM).AsElementId()) as ElementType;
            FamilySymbol fs = doc.GetElement(dlType.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).AsElementId()) as FamilySymbol;
            // Scale is the view's denominator, e.g. 100 for 1:100, and goes into both the key and
            // the type lookup.
            double scale = doc.ActiveView.Scale;

            List<ParameterSPDSInfo> pars = new List<ParameterSPDSInfo>();
            string valueForSearch = "";
            ElementType flt = null;
            double gap = 0;

            if (typeWelding < 9)
            {
                // Revit stores lengths in feet, so multiplying by 304.8 gives millimetres, e.g.
                // 0.0164 ft becomes about 5.
                pars.Add(new ParameterSPDSInfo("Длина сегмента", Convert.ToString(fs.GetParameters("Длина сегмента").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Размер Х", Convert.ToString(fs.GetParameters("Размер Х").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Масштаб", scale.ToString()));
                // Only corner welds (codes 1, 2, 5, 6) carry a side flag; any Слева value other
                // than 1 is written as 0.
                if (typeWelding == 1 || typeWelding == 2 || typeWelding == 5 || typeWelding == 6)
                {
                    int ss = fs.GetParameters("Слева").FirstOrDefault().AsInteger();
                    if (ss == 1) pars.Add(new ParameterSPDSInfo("Слева", "1"));
                    else pars.Add(new ParameterSPDSInfo("Слева", "0"));
                }
                // Values are joined with no separator in insertion order, e.g. segment 5, size 3,
                // scale 100, Слева 1 gives "531001", so the order of the Add calls is part of the
                // key.
                valueForSearch = string.Join("", pars.Select(x => x.valueParam).ToList());

                // Hidden welds (codes 2, 4, 6, 8) also pass a gap; it stays 0 when no BS_Welding
                // schema is returned or the stored text does not parse.
                if (typeWelding == 2 || typeWelding == 4 || typeWelding == 6 || typeWelding == 8)
                {
                    using (Transaction t = new Transaction(doc))
                    {
                        t.Start("LannoVo" + TR.GT(" Изменение сварки"));
                        Schema schema = HelpWeldingExtraLine.GetSchema(dl, "BS_Welding");
                        if (schema != null)
                        {
                            Entity entity = dl.GetEntity(schema);
                            Field fieldGap = schema.GetField("Gap");
                            string s = entity.Get<string>(fieldGap);
                            double.TryParse(s, out gap);
                        }
                        t.Commit();
                    }
                }
            }

            if (typeWelding == 10)
            {
                pars.Add(new ParameterSPDSInfo("Шаг", Convert.ToString(fs.GetParameters("Шаг").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Диаметр круга", Convert.ToString(fs.GetParameters("Диаметр круга").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Масштаб", scale.ToString()));
                valueForSearch = string.Join("", pars.Select(x => x.valueParam).ToList());
            }

            // Slope boundary lines use the corner-weld key layout, with dash length in place of
            // size and the side flag appended last.
            if (typeWelding == 11)
            {
                pars.Add(new ParameterSPDSInfo("Длина сегмента", Convert.ToString(fs.GetParameters("Длина сегмента").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Длина штриха", Convert.ToString(fs.GetParameters("Длина штриха").FirstOrDefault().AsDouble() * 304.8)));
                pars.Add(new ParameterSPDSInfo("Масштаб", scale.ToString()));
                int ss = fs.GetParameters("Слева").FirstOrDefault().AsInteger();
                if (ss == 1) pars.Add(new ParameterSPDSInfo("Слева", "1"));
                else pars.Add(new ParameterSPDSInfo("Слева", "0"));
                valueForSearch = string.Join("", pars.Select(x => x.valueParam).ToList());
            }

            // GetTypeWelding hands back the matching type through flt and may change nameWelding;
            // the transaction below assigns whatever flt holds.
            HelpWelding.GetTypeWelding(doc, fs.Family, typeWelding, pars, valueForSearch, ref nameWelding, ref flt, scale, gap);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Изменение последовательности узлов"));
                dl.get_Parameter(BuiltInParameter.SYMBOL_ID_PARAM).Set(flt.Id);
                // Failures of MainWorkWelding are swallowed, so the type change is still
                // committed.
                try { HelpWeldingExtraLine.MainWorkWelding(dl, ""); } catch { }
                t.Commit();
            }
        }
    }
}
