/*
 * Helpers shared by the note commands: a one-time consent prompt remembered in the Config store,
 * and a per-model guid kept in Revit extensible storage. GetGuidModel finds the schema named
 * "SchemaPrisaVio" on the element returned by HelpEntity.GetBTP. On first use it creates that
 * schema, its "StoryGuid" field and a fresh guid value. The resulting string is the key the note
 * form uses in its database queries.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;

namespace LannoVo
{
  public static class HelpCreateNotes
  {
    public static bool CheckFirstRun()
    {
      GARDELIX.Config config = new GARDELIX.Config("");
      // Until the user answers Yes the stored value stays at its default, so the prompt returns on
      // every run; after Yes it is not shown again.
      if (config.Read("agreePometki", "Нет") == "Нет")
      {
        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(TR.GT("Для работы плагина 'Пометки' необходимо обрабатывать id элементов модели, точки и имя пользователя.") + TR.GT(" Нажимая 'Да', Вы соглашаетесь отправлять эти данные на сервер DorriTia."), TR.GT("Подтверждение работы!"), System.Windows.Forms.MessageBoxButtons.YesNo);
        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
        {
          config.Write("agreePometki", "Да");
          System.Windows.Forms.MessageBox.Show(TR.GT("После первого запуска плагина необходимо будет сохранить документ и засинхронизироваться!"), TR.GT("Сообщение"));
        }
        else if (dialogResult == System.Windows.Forms.DialogResult.No)
        {
          System.Windows.Forms.MessageBox.Show(TR.GT("Операция отменена!"), TR.GT("Сообщение"));
          return false;
        }
      }
      // Reached when consent was already stored or was just given.
      return true;
    }

    public static string GetGuidModel(Document doc)
    {
      string empty = string.Empty;
      Element btp = HelpEntity.GetBTP(doc);
      if (btp != null)
      {
        Schema scheme = HelpEntity.GetScheme(btp, "SchemaPrisaVio");
        if (scheme == null)
        {
          // Writing the entity needs an open transaction, and Revit allows only one at a time, so
          // the caller must not already hold one.
          using (Transaction transaction = new Transaction(doc))
          {
            transaction.Start("LannoVo" + TR.GT(" Обозначение гуида за моделью"));
            // The schema Guid is new each time it is created. Later lookups find it by the name
            // "SchemaPrisaVio".
            System.Guid schemaGuid = System.Guid.NewGuid();
            SchemaBuilder schemaBuilder = new SchemaBuilder(schemaGuid);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.AddSimpleField("StoryGuid", typeof (string));
            schemaBuilder.SetSchemaName("SchemaPrisaVio");
            scheme = schemaBuilder.Finish();
            Entity entity = new Entity(scheme);
            entity.Set<string>(scheme.GetField("StoryGuid"), System.Guid.NewGuid().ToString());
            btp.SetEntity(entity);
            transaction.Commit();
          }
        }
        Entity entity1 = btp.GetEntity(scheme);
        Field field = scheme.GetField("StoryGuid");
        string storedGuid = entity1.Get<string>(field);
        // A stored value that does not parse as a guid is treated like no value, and the method
        // returns an empty string.
        if (System.Guid.TryParse(storedGuid, out _))
          empty = storedGuid;
      }
      return empty;
    }
  }
}
