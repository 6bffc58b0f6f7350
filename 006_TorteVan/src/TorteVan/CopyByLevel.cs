using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Копирование отверстий шахты на другие уровни: копия ставится над исходным отверстием на той же высоте от
    /// своего уровня, получает новую историю и входит в шахту исходного отверстия
    /// </summary>
    public static class CopyByLevel
    {
        /// <summary>
        /// Уровни документа с указанными именами
        /// </summary>
        public static List<Level> GelListWorkLevels(List<string> ListNamesLevels, Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
                .Where(x => ListNamesLevels.Contains(x.Name)).OrderBy(x => x.ProjectElevation).ToList();
        }

        /// <summary>
        /// Копирует каждое отверстие из ListElems на каждый уровень; withTransaction - открыть свою транзакцию
        /// </summary>
        public static List<FamilyInstance> CopyHolesByLevelsMain(Document doc, List<Level> ListLevels, string workuser, List<Element> ListElems, bool withTransaction)
        {
            List<FamilyInstance> newHoles = new List<FamilyInstance>();
            Transaction t = null;
            if (withTransaction)
            {
                t = new Transaction(doc);
                t.Start("TorteVan" + TR.GT(" Копирование отверстий по уровням"));
            }
            foreach (Element el in ListElems)
            {
                Level levelSource = doc.GetElement(el.LevelId) as Level;
                if (levelSource == null) continue;
                List<Element> chain = HelperCopyByLevels.GetListElsChain(el);
                chain.Add(el);
                foreach (Level level in ListLevels)
                {
                    // Уровень, где отверстие шахты уже есть (на той же высоте над уровнем), пропускается
                    double z = ((LocationPoint)el.Location).Point.Z + level.ProjectElevation - levelSource.ProjectElevation;
                    if (chain.Any(x => x.LevelId == level.Id || Math.Abs(((LocationPoint)x.Location).Point.Z - z) < 1e-6)) continue;
                    XYZ move = new XYZ(0, 0, level.ProjectElevation - levelSource.ProjectElevation);
                    FamilyInstance fi = doc.GetElement(ElementTransformUtils.CopyElement(doc, el.Id, move).FirstOrDefault()) as FamilyInstance;
                    if (fi == null) continue;
                    fi.get_Parameter(BuiltInParameter.FAMILY_LEVEL_PARAM)?.Set(level.Id);
                    ChangeHole.UpdateStory(fi, "");
                    ChangeHole.RemoveAllAgreements(fi);
                    newHoles.Add(fi);
                    chain.Add(fi);
                }
                HelperCopyByLevels.WriteGuidsChainInElem(chain);
            }
            if (newHoles.Count > 0)
                HelperHoles.WriteInESAboutCreatingHole(doc, newHoles, BaseUsers.GetUserName(), workuser);
            if (t != null)
            {
                t.Commit();
                t.Dispose();
            }
            return newHoles;
        }
    }
}
