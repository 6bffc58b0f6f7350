using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    /// <summary>
    /// Хранилища данных плагинов в базовой точке проекта
    /// </summary>
    public static class CreateEntity
    {
        /// <summary>
        /// Схема "StorageSchedule": наборы спецификаций для выгрузки в Excel и для ведомости спецификаций (как CreateEntityBTPforPDF)
        /// </summary>
        public static Schema CreateEntityBTP(Element Element)
        {
            SchemaBuilder schemaBuilder = new SchemaBuilder(Guid.NewGuid());
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            schemaBuilder.AddSimpleField("StoryExportExcel", typeof(string));
            schemaBuilder.AddSimpleField("StoryScheduleSchedules", typeof(string));
            schemaBuilder.SetSchemaName("StorageSchedule");
            Schema schema = schemaBuilder.Finish();
            Entity entity = new Entity(schema);
            entity.Set<string>(schema.GetField("StoryExportExcel"), "");
            entity.Set<string>(schema.GetField("StoryScheduleSchedules"), "");
            Element.SetEntity(entity);
            return schema;
        }
    }
}
