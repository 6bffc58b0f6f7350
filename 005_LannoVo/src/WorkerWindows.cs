/*
 * Holds handlers that answer Revit dialogs without user input, plus a central-lock callback.
 * MyDialogBoxShowingEventHandler answers any task dialog that has a message.
 * UiAppOnDialogBoxShowing chooses an action by dialog id. SynchLockCallback answers Revit's
 * lock-wait question with false.
 */
using System.Diagnostics;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Process = System.Diagnostics.Process;

namespace LannoVo;

public static class WorkerWindows
{
    /// <summary>
    /// Dialogs that are not task dialogs, or have an empty message, are ignored. Each result code
    /// is tried only if the previous OverrideResult threw, in the order Ok, Yes, None, Close,
    /// Cancel. If all five throw, nothing propagates and the dialog stays open.
    /// </summary>
    public static void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs args)
    {
        if (args is TaskDialogShowingEventArgs targs && !string.IsNullOrEmpty(targs.Message))
        {
            try
            {
                args.OverrideResult((int) TaskDialogCommonButtons.Ok);
            }
            catch
            {
                try
                {
                    args.OverrideResult((int) TaskDialogResult.Yes);
                }
                catch
                {
                    try
                    {
                        args.OverrideResult((int) TaskDialogCommonButtons.None);
                    }
                    catch
                    {
                        try
                        {
                            args.OverrideResult((int) TaskDialogResult.Close);
                        }
                        catch
                        {
                            try
                            {
                                args.OverrideResult((int) TaskDialogResult.Cancel);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Автоматическое нажатие кнопки ок в Подтвердить сохранение - Предупреждений Выделенных элементов
    /// </summary>
    public static async void UiAppOnDialogBoxShowing(object sender, DialogBoxShowingEventArgs args,
        Autodesk.Revit.ApplicationServices.Application app)
    {
        // The first matching case wins. Every task dialog therefore lands in the first case
        // whatever its id, so the two id patterns only see other dialog kinds.
        switch (args)
        {
            case TaskDialogShowingEventArgs args2:
                if (args2.DialogId == "TaskDialog_Unresolved_References")
                    args2.OverrideResult((int) TaskDialogResult.CommandLink2);
                break;

            case { IsValidObject: true, DialogId: "Dialog_Revit_DocWarnDialog" }:
                // This call passes the Revit version number, unlike the paste case below. Because
                // the method is async void, control returns to Revit at this await whenever
                // ClickOk has not yet completed.
                await Win32Api.ClickOk(app.VersionNumber);
                break;

            case { IsValidObject: true, DialogId: "Dialog_Revit_PasteSimilarSymbolsPaste" }:
                await Win32Api.ClickOk();
                break;
        }
    }
}

/// <summary>
/// Returning false tells Revit not to wait when the central model's lock is taken.
/// </summary>
internal class SynchLockCallback : ICentralLockedCallback
{
    public bool ShouldWaitForLockAvailability()
    {
        return false;
    }
}
