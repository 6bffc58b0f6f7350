/*
 * Turns one bad-sleeve record into tree display data: the sleeve element, its id as text, a
 * Russian error label picked from the failed check, and its type and family names, with "???" for
 * both names when the element has no type element.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;
using AdWin = Autodesk.Windows;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;

namespace MelreRa {
    public class ElementInfoForTree {
        public Element el { get; set; }
        public string errorName { get; set; }
        public Element elType { get; set; }
        public string elTypeName { get; set; }
        public string familyName { get; set; }
        public string id { get; set; }

        public ElementInfoForTree(BadSleeveInfo sleevesInfo) {
            el = sleevesInfo.sleevesInfo.sleeve;
            id = el.Id.ToString();
            // Only these three check values set a label; any other value leaves errorName null.
            if( sleevesInfo.checksSleeves == ChecksSleeves.CommunInSleeve ) errorName = "Нет коммуникации";
            if( sleevesInfo.checksSleeves == ChecksSleeves.SleeveInConstr1 ) errorName = "Не пересекает строительную конструкцию";
            if( sleevesInfo.checksSleeves == ChecksSleeves.SleeveInConstr2 ) errorName = "Смещена от строительной конструкции";
            elType = el.Document.GetElement( el.GetTypeId() );
            if( elType != null ) {                 
                elTypeName = elType.Name;                
                // Family instances get the family name through their symbol, while other elements
                // read the family-name built-in parameter of their type element.
                if ( el is FamilyInstance ) familyName = ((FamilyInstance)el).Symbol.Family.Name;                
                    else familyName = el.Document.GetElement( el.GetTypeId() ).get_Parameter( BuiltInParameter.ALL_MODEL_FAMILY_NAME ).AsString();
            }
            else { 
                familyName = "???";
                elTypeName = "???";
            }
        }
    }
}
