/*
 * Holds the fixed names used across the hole workflow: role labels, family and parameter names,
 * storage field names, two GUID-format identifiers and two sets of Revit categories. Every field
 * is public static and is filled in one pass by the static constructor, which the runtime runs
 * once before any of these fields is first read or written. None of the values comes from input. A
 * few values repeat other literals, and communCategories is copied from ListCatsCommun at the end
 * of the constructor, so the order of assignments matters.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorteVan
{
    /// <summary>
    /// Every member is a public static field assigned once by the static constructor below on first
    /// use. The values are shared by all documents open in the same process, so a change made for
    /// one document shows in all of them.
    /// </summary>
    public class HoleConstants
    {
        public static string filterNameDoc;
        public static string ingener;
        public static string architektor;
        public static string konstruktor;
        public static string admin;
        public static string nameFilterPar;
        public static string nameFamHoleRectVert;
        public static string nameFamHoleRoundVert;
        public static string nameFamHoleRectGor;
        public static string nameFamHoleRoundGor;
        public static string filterHole;
        public static string filterRect;
        public static string filterRound;
        public static string filterVert;
        public static string filterGor;
        /// <summary>
        /// The category set exists twice: ListCatsCommun is a mutable list, and communCategories is
        /// an array copy of it. Adding or removing entries in the list after startup changes only
        /// the list, not the array.
        /// </summary>
        public static List<BuiltInCategory> ListCatsCommun;
        public static string holeHeightPar;
        public static string holeWidthPar;
        public static string holeGlubinaPar;
        public static string holeDiameterPar;
        public static string holeWidthWall;
        public static string holeWidthFloor;
        public static string holeElevFromLevel;
        public static string holeElevFromZero;
        public static string holeMarkaRazdela;
        public static string holeOtmAxis;
        public static string holeTask;
        public static string holeSize;
        public static string holeAgreeAR;
        public static string holeAgreeKR;
        public static string holeAgreeMEP;
        public static string holeForwardDelete;
        public static string holeSTRSymbolOffset;
        public static string holeWidthWallSTR;
        public static string holeCuttingUp;
        public static string holeSlabThichness;
        public static string holeESname;
        public static string holeESStory;
        public static string holeESARUser;
        public static string holeESKRUser;
        public static string holeESIOSUser;
        public static string holeESARUserAgree;
        public static string holeESKRUserAgree;
        public static string holeESIOSUserAgree;
        public static string holeESARUserBack;
        public static string holeESKRUserBack;
        public static string holeESIOSUserBack;
        public static string holeESARUserAgreeBack;
        public static string holeESKRUserAgreeBack;
        public static string holeESIOSUserAgreeBack;
        public static string holeESfbX;
        public static string holeESfbY;
        public static string holeESfbZ;
        public static string holeESfbA;
        public static string holeESfbH;
        public static string holeESfbD;
        public static string holeESfbS;
        public static string holeESGuidsChain;
        public static string holeESnameDop;
        public static string holeESnameUnion;
        public static string holeESnameChain;
        public static string numberPlugin;
        public static string numberUpdater;
        public static string markaAr;
        public static string markaKr;
        public static string markaArKr;

        /// <summary>
        /// Because the fields are not readonly, any code can replace these arrays or change their
        /// elements for the whole process.
        /// </summary>
        public static BuiltInCategory[] structuralCategories;
        public static BuiltInCategory[] communCategories;

        /// <summary>
        /// Имена параметров семейств отверстий, схем хранилища, роли и категории
        /// </summary>
        static HoleConstants()
        {
            filterNameDoc = "Отверстия";
            // The four role labels are separate from the section marks markaAr and markaKr; this
            // class defines no link between a role and a mark.
            ingener = "Инженер";
            architektor = "Архитектор";
            konstruktor = "Конструктор";
            admin = "Администратор";
            nameFilterPar = "Фильтр_Отверстие";
            // Each of the four family names is filterHole, a shape word (filterRect or
            // filterRound) and a host word (filterVert or filterGor) joined by underscores. For
            // example, nameFamHoleRoundGor is the literal of filterHole, then that of filterRound,
            // then that of filterGor. Editing one filter word without the family names that
            // contain it breaks this correspondence.
            nameFamHoleRectVert = "Отверстие_Прямоугольное_Стена";
            nameFamHoleRoundVert = "Отверстие_Круглое_Стена";
            nameFamHoleRectGor = "Отверстие_Прямоугольное_Перекрытие";
            nameFamHoleRoundGor = "Отверстие_Круглое_Перекрытие";
            filterHole = "Отверстие";
            filterRect = "Прямоугольное";
            filterRound = "Круглое";
            filterVert = "Стена";
            filterGor = "Перекрытие";
            // Holds three categories: pipes, ducts and cable trays. It must be assigned before
            // communCategories is built from it at the end of the constructor.
            ListCatsCommun = new List<BuiltInCategory> { BuiltInCategory.OST_PipeCurves, BuiltInCategory.OST_DuctCurves, BuiltInCategory.OST_CableTray };
            holeHeightPar = "Высота";
            holeWidthPar = "Ширина";
            holeGlubinaPar = "Глубина";
            holeDiameterPar = "Диаметр";
            holeWidthWall = "Толщина стены";
            holeWidthFloor = "Толщина перекрытия";
            holeElevFromLevel = "Отметка от уровня";
            holeElevFromZero = "Отметка от нуля";
            holeMarkaRazdela = "Марка раздела";
            holeOtmAxis = "Отметка оси";
            holeTask = "Задание";
            holeSize = "Размер";
            holeAgreeAR = "Согласовано АР";
            holeAgreeKR = "Согласовано КР";
            holeAgreeMEP = "Согласовано ИОС";
            holeForwardDelete = "На удаление";
            holeSTRSymbolOffset = "Смещение условного обозначения";
            holeWidthWallSTR = "Толщина стены КР";
            holeCuttingUp = "Вырез сверху";
            holeSlabThichness = "Толщина плиты";
            // The storage names and the field names that follow use ASCII letters only, unlike the
            // Cyrillic parameter names above them.
            holeESname = "StorageHole";
            holeESStory = "Story";
            holeESARUser = "ARUser";
            holeESKRUser = "KRUser";
            holeESIOSUser = "IOSUser";
            holeESARUserAgree = "ARUserAgree";
            holeESKRUserAgree = "KRUserAgree";
            holeESIOSUserAgree = "IOSUserAgree";
            holeESARUserBack = "ARUserBack";
            holeESKRUserBack = "KRUserBack";
            holeESIOSUserBack = "IOSUserBack";
            holeESARUserAgreeBack = "ARUserAgreeBack";
            holeESKRUserAgreeBack = "KRUserAgreeBack";
            holeESIOSUserAgreeBack = "IOSUserAgreeBack";
            holeESfbX = "fbX";
            holeESfbY = "fbY";
            holeESfbZ = "fbZ";
            holeESfbA = "fbA";
            holeESfbH = "fbH";
            holeESfbD = "fbD";
            holeESfbS = "fbS";
            holeESGuidsChain = "GuidsChain";
            // These four storage names share the prefix held by holeESname: one is that name
            // exactly, and the other three append Log, Union or Chain to it.
            holeESnameDop = "StorageHoleLog";
            holeESnameUnion = "StorageHoleUnion";
            holeESnameChain = "StorageHoleChain";
            // Both values are GUID-format strings in the hyphenated 8-4-4-4-12 layout. They differ
            // in letter case, which matters for ordinal string comparison but not for Guid.Parse.
            numberPlugin = "355a3cd6-6de9-47b7-b857-c33bb0b4efb9";
            numberUpdater = "63CDBB88-5CC4-4ac3-AD24-52DD435AAB25";
            markaAr = "АР";
            markaKr = "КР";
            // This is markaAr and markaKr joined by a slash, written as its own literal, so
            // changing either of the other two does not update it.
            markaArKr = "АР/КР";
            // Holds five host categories: walls, floors, roofs, ceilings and structural framing.
            structuralCategories = new[] { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_Roofs, BuiltInCategory.OST_Ceilings, BuiltInCategory.OST_StructuralFraming };
            // This must stay after ListCatsCommun is assigned. If it ran first, ToArray would be
            // called on null, the type initializer would fail, and every later access to
            // HoleConstants would throw TypeInitializationException.
            communCategories = ListCatsCommun.ToArray();
        }

    }
}
