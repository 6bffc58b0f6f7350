using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TorteVan
{
    /// <summary>
    /// Точка для проверки - нужно ли для нее создавать отверстие
    /// </summary>
    public class PotentialPointHoleForTree
    {
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public Element el { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public string category { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public Element elType { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public string elTypeName { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public string familyName { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public XYZ point { get; set; }

        public PointInfoForHole pointInfoForHole { get; set; }
        /// <summary>
        /// для отображения в Дереве
        /// </summary>
        public Level level { get; set; }

        /// <summary>
        /// Builds one row for the points tree from a found intersection point; the source element
        /// is the MEP curve of that point, and the level is resolved from the point against the
        /// supplied level list.
        /// </summary>
        public PotentialPointHoleForTree(PointInfoForHole pointInfoForHole, List<LevelInfoForSearchPoint> AllLevelsInfo)
        {
            this.el = pointInfoForHole.communInfoForHole.mepCurve;
            this.id = el.Id.ToString();
            this.category = el.Category.Name;
            this.elType = el.Document.GetElement(el.GetTypeId());
            this.point = pointInfoForHole.point;
            this.pointInfoForHole = pointInfoForHole;


            // An element with no type gets "???" for both names so the row still shows something
            // instead of failing.
            if (elType != null)
            {
                this.elTypeName = elType.Name;
                // Family instances carry their family on the symbol; other elements read the
                // family name from the type's built-in parameter.
                if (el is FamilyInstance) this.familyName = ((FamilyInstance)el).Symbol.Family.Name;
                else this.familyName = el.Document.GetElement(el.GetTypeId()).get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM).AsString();
            }
            else
            {
                this.familyName = "???";
                this.elTypeName = "???";
            }

            this.level = LevelInfoForSearchPoint.GetLevel(point, AllLevelsInfo);
        }

        
    }
}
