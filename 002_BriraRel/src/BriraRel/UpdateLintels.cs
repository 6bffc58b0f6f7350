using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Семейства перемычек (стальная и сборная ж/б) и их масса
    /// </summary>
    public static class UpdateLintels
    {
        /// <summary>
        /// Тип стальной перемычки: семейство из модели или с сайта; update - скачать и загрузить семейство заново
        /// </summary>
        public static FamilySymbol UpdateSteelLintel(Document doc, bool update, bool showMessage)
        {
            string name = LintelLangHelp.GetNamePar(LintelLangHelp.nameFamSteelLintel, new HT().GetLan());
            return GetLintelType(doc, name, update, showMessage);
        }

        /// <summary>
        /// Тип сборной ж/б перемычки (только русская версия семейства)
        /// </summary>
        public static FamilySymbol UpdateReinforCementLintel(Document doc, bool update, bool showMessage)
        {
            return GetLintelType(doc, LintelLangHelp.nameFamSbLintel, update, showMessage);
        }

        private static FamilySymbol GetLintelType(Document doc, string nameFamily, bool update, bool showMessage)
        {
            Family family = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, nameFamily, @"AR\Перемычки", null, update);
            if (family == null)
            {
                MessageBox.Show(TR.GT("Не найдено семейство ") + nameFamily);
                return null;
            }
            if (showMessage)
                MessageBox.Show(TR.GT("Семейство обновлено: ") + nameFamily);
            return doc.GetElement(family.GetFamilySymbolIds().First()) as FamilySymbol;
        }

        /// <summary>
        /// Пересчет массы всех размещенных перемычек семейства (в открытой транзакции)
        /// </summary>
        public static void UpdateWeightAllLintel(Family family, bool reinforcement, Document doc)
        {
            foreach (FamilyInstance fi in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(x => x.Symbol.Family.Id == family.Id).ToList())
                CalculateWeightLintel(fi, reinforcement, doc);
        }

        /// <summary>
        /// Стена, в которой стоит проем (или сама стена); null - основа не стена
        /// </summary>
        public static Wall GetWall(Element el)
        {
            if (el is Wall wall) return wall;
            return (el as FamilyInstance)?.Host as Wall;
        }

        /// <summary>
        /// Перемычка следует за проемом: при перемещении проема ее переносит обновитель ParameterUpdaterChangeLocationElements
        /// </summary>
        public static void CreateLintelIpdater(Element el, FamilyInstance newLintel)
        {
            FollowElements.Link(el, newLintel);
        }

        /// <summary>
        /// Масса перемычки, кг, в параметр массы из настроек (FrmSettingtp5cbx5): стальная - сумма масс вложенных
        /// элементов (уголки, швеллеры, пластины, арматура), сборная - сумма масс перемычек набора по каталогу
        /// </summary>
        public static void CalculateWeightLintel(FamilyInstance lintel, bool reinforcement, Document doc)
        {
            string lang = new HT().GetLan();
            string parWeight = new GARDELIX.Config("").Read("FrmSettingtp5cbx5", "");
            Parameter par = lintel.GetParameters(parWeight).FirstOrDefault() ?? lintel.Symbol.GetParameters(parWeight).FirstOrDefault();
            if (par == null || par.IsReadOnly) return;
            double weight = 0;
            if (!reinforcement)
            {
                foreach (ElementId id in lintel.GetSubComponentIds())
                {
                    Element sub = doc.GetElement(id);
                    Parameter m = sub?.GetParameters(LintelLangHelp.GetNamePar("Масса", lang)).FirstOrDefault();
                    if (m != null) weight += m.StorageType == StorageType.Double ? m.AsDouble() : m.AsInteger();
                }
            }
            else
            {
                ConstantSbLintels.SetValues();
                for (int i = 1; i <= 5; i++)
                {
                    // сборная перемычка есть только в русской версии; слоты 2-5 учитываются, только если включены
                    if (i > 1 && lintel.Symbol.GetParameters("Перемычка" + i).FirstOrDefault()?.AsInteger() != 1) continue;
                    Parameter typePar = lintel.Symbol.GetParameters("ТипПеремычки" + i).FirstOrDefault();
                    Element part = typePar == null ? null : doc.GetElement(typePar.AsElementId());
                    int index = part == null ? -1 : ConstantSbLintels.ListNames.IndexOf(part.Name);
                    if (index >= 0)
                        weight += double.Parse(ConstantSbLintels.ListMassa[index], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            weight = Math.Round(weight, 2);
            if (par.StorageType == StorageType.Double) par.Set(weight);
            else if (par.StorageType == StorageType.Integer) par.Set((int)Math.Round(weight));
            else par.Set(weight.ToString());
        }
    }
}
