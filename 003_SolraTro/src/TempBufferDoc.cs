using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.IO;
using System.Linq;

public static class TempBufferDoc
{
    private const string BufferFileName = "Revit_Buffer_Document.rvt";

    public static string BufferPath
    {
        // The path sits in the current user's temp folder, so each Windows user gets a separate
        // buffer file.
        get { return Path.Combine(Path.GetTempPath(), BufferFileName); }
    }

    // Открыть (или создать и открыть) временный документ и вернуть UIDocument
    public static UIDocument EnsureOpenAndActive(UIApplication uiapp)
    {
        if (uiapp == null) throw new ArgumentNullException("uiapp");

        // The file is created only when it is missing. An existing file with that name is reused
        // as it is.
        if (!File.Exists(BufferPath))
            CreateBufferFile(uiapp);

        // Откроет файл по пути, если он уже открыт — сделает активным
        return uiapp.OpenAndActivateDocument(BufferPath);
    }

    // Закрыть временный документ, если открыт (опционально: сохранить перед этим)
    public static void CloseIfOpen(UIApplication uiapp, bool save = false)
    {
        if (uiapp == null) throw new ArgumentNullException("uiapp");

        var app = uiapp.Application;

        // Documents are matched by full path, ignoring case. A document with an empty PathName
        // never matches.
        var bufferDoc = app.Documents.Cast<Document>()
            .FirstOrDefault(d => d.IsValidObject && SamePath(d.PathName, BufferPath));

        if (bufferDoc == null)
            return;

        // Активный документ нельзя закрыть через API
        bool isActive = uiapp.ActiveUIDocument != null &&
                        uiapp.ActiveUIDocument.Document != null &&
                        uiapp.ActiveUIDocument.Document.Equals(bufferDoc);

        if (isActive)
        {
            // Переключим активный документ на другой из открытых (если есть)
            var other = app.Documents.Cast<Document>()
                .FirstOrDefault(d => d.IsValidObject && !d.Equals(bufferDoc) && !string.IsNullOrWhiteSpace(d.PathName));

            // Another saved document is activated first so that the buffer is no longer active and
            // can be closed below.
            if (other != null)
            {
                uiapp.OpenAndActivateDocument(other.PathName);
            }
            else
            {
                // Если других документов нет — закрываем активный документ командой
                uiapp.PostCommand(RevitCommandId.LookupPostableCommandId(PostableCommand.Close));
                // The posted command runs only after this method returns, so Save and Close are
                // skipped on this path.
                return;
            }
        }

        // The buffer is saved only when asked and only if it has changes. The close below always
        // discards changes.
        if (save && bufferDoc.IsModified)
            bufferDoc.Save();

        bufferDoc.Close(false);
    }

    private static void CreateBufferFile(UIApplication uiapp)
    {
        Document doc = null;
        try
        {
            // The new project uses Imperial units. Overwrite lets a leftover file at the same path
            // be replaced.
            doc = uiapp.Application.NewProjectDocument(UnitSystem.Imperial);
            var opt = new SaveAsOptions { OverwriteExistingFile = true };
            doc.SaveAs(BufferPath, opt);
        }
        finally
        {
            // Закроем, чтобы потом открыть стандартным путём через UIApplication
            try
            {
                if (doc != null && doc.IsValidObject)
                {
                    // Активный документ не закрываем
                    bool isActive = uiapp.ActiveUIDocument != null &&
                                    uiapp.ActiveUIDocument.Document != null &&
                                    uiapp.ActiveUIDocument.Document.Equals(doc);

                    // Closing the active document through the API fails, so it is left open.
                    if (!isActive)
                        doc.Close(false);
                }
            }
            catch { /* не валим основной сценарий из-за закрытия */ }
        }
    }

    private static bool SamePath(string a, string b)
    {
        // Null or blank paths never match. A trailing backslash is ignored, so "C:\A\" matches
        // "c:\a".
        if (string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b)) return false;
        return string.Equals(Path.GetFullPath(a).TrimEnd('\\'),
                             Path.GetFullPath(b).TrimEnd('\\'),
                             StringComparison.OrdinalIgnoreCase);
    }
}
