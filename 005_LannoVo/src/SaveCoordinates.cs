/*
 * Answers Revit's shared-coordinates save callback by telling it never to save any modified linked
 * model.
 */
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using ADWin = System.Windows;
using AdWindows = Autodesk.Windows;

using Line = Autodesk.Revit.DB.Line;
using Ellipse = Autodesk.Revit.DB.Ellipse;

namespace LannoVo
{
    public class SaveCoordinates : ISaveSharedCoordinatesCallback
    {
        public SaveModifiedLinksOptions GetSaveModifiedLinksOption(RevitLinkType link)
        {
            // The link argument is ignored, so every modified link gets this same answer.
            return SaveModifiedLinksOptions.DoNotSaveLinks;
        }
    }  
}
