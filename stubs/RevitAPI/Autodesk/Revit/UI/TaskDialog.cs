// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.TaskDialog.
using System;

namespace Autodesk.Revit.UI
{
    // Диалог пишется в консоль; ответ - кнопка по умолчанию (иначе первая из кнопок), как при нажатии Enter;
    // надстройка может ответить за пользователя в DialogBoxShowing
    public class TaskDialog
    {
        public TaskDialog(string title) { Title = title; }
        public string Title { get; set; }
        public string Id { get; set; } = "";
        public string MainInstruction { get; set; } = "";
        public string MainContent { get; set; } = "";
        public bool AllowCancellation { get; set; } = true;
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.None;
        public TaskDialogResult DefaultButton { get; set; } = TaskDialogResult.None;

        public TaskDialogResult Show()
        {
            Console.WriteLine("[TaskDialog] " + Title + ": " + MainInstruction + (MainContent.Length > 0 ? " | " + MainContent : ""));
            int overridden = UIApplication.current?.ShowingDialog(new Events.TaskDialogShowingEventArgs(Id, MainInstruction)) ?? 0;
            if (overridden != 0) return (TaskDialogResult)overridden;
            if (DefaultButton != TaskDialogResult.None) return DefaultButton;
            foreach (TaskDialogCommonButtons b in new[] { TaskDialogCommonButtons.Ok, TaskDialogCommonButtons.Yes, TaskDialogCommonButtons.No, TaskDialogCommonButtons.Cancel, TaskDialogCommonButtons.Retry, TaskDialogCommonButtons.Close })
                if (CommonButtons.HasFlag(b)) return (TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), b.ToString());
            return TaskDialogResult.Close;
        }
        public static TaskDialogResult Show(string title, string mainInstruction) => new TaskDialog(title) { MainInstruction = mainInstruction }.Show();
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) => new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();
    }
}
