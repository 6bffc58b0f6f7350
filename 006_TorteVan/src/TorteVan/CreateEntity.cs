using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Хранилище отверстия (схема StorageHole): история, согласования по ролям и геометрия для сравнения
    /// </summary>
    public static class CreateEntity
    {
        static readonly Guid guidHole = new Guid("6B5C2A8E-3F41-4C1D-9E57-0A8D2F6B1C34");

        /// <summary>
        /// Схема элемента с заданным именем или null (и для удалённого элемента - null)
        /// </summary>
        public static Schema GetSchema(Element el, string nameSchema)
        {
            if (el == null) return null;
            foreach (Guid g in el.GetEntitySchemaGuids())
            {
                Schema s = Schema.Lookup(g);
                if (s != null && s.SchemaName == nameSchema) return s;
            }
            return null;
        }

        /// <summary>
        /// Возвращает схему отверстия; элементу без неё записывается пустая сущность
        /// </summary>
        public static Schema CreateEntityHole(Element hole)
        {
            Schema schema = Schema.Lookup(guidHole);
            if (schema == null)
            {
                SchemaBuilder builder = new SchemaBuilder(guidHole);
                builder.SetReadAccessLevel(AccessLevel.Public);
                builder.SetSchemaName(HoleConstants.holeESname);
                foreach (string f in new[] { HoleConstants.holeESStory, HoleConstants.holeESARUser, HoleConstants.holeESKRUser, HoleConstants.holeESIOSUser,
                    HoleConstants.holeESARUserBack, HoleConstants.holeESKRUserBack, HoleConstants.holeESIOSUserBack })
                    builder.AddSimpleField(f, typeof(string));
                foreach (string f in new[] { HoleConstants.holeESARUserAgree, HoleConstants.holeESKRUserAgree, HoleConstants.holeESIOSUserAgree,
                    HoleConstants.holeESARUserAgreeBack, HoleConstants.holeESKRUserAgreeBack, HoleConstants.holeESIOSUserAgreeBack })
                    builder.AddSimpleField(f, typeof(int));
                foreach (string f in new[] { HoleConstants.holeESfbX, HoleConstants.holeESfbY, HoleConstants.holeESfbZ,
                    HoleConstants.holeESfbA, HoleConstants.holeESfbH, HoleConstants.holeESfbD, HoleConstants.holeESfbS })
                    builder.AddSimpleField(f, typeof(double)).SetSpec(SpecTypeId.Number);
                schema = builder.Finish();
            }
            if (GetSchema(hole, HoleConstants.holeESname) == null)
                hole.SetEntity(new Entity(schema));
            return schema;
        }
    }

    /// <summary>
    /// Подробный журнал отверстия (схема StorageHoleLog)
    /// </summary>
    public static class CreateEntityLog
    {
        static readonly Guid guidLog = new Guid("9D1E4B27-7A6C-4F08-B3E2-5C9A1D7F2E60");

        public static Schema CreateEntityHoleLog(Element hole)
        {
            Schema schema = Schema.Lookup(guidLog);
            if (schema == null)
            {
                SchemaBuilder builder = new SchemaBuilder(guidLog);
                builder.SetReadAccessLevel(AccessLevel.Public);
                builder.SetSchemaName(HoleConstants.holeESnameDop);
                builder.AddSimpleField(HoleConstants.holeESStory, typeof(string));
                schema = builder.Finish();
            }
            if (CreateEntity.GetSchema(hole, HoleConstants.holeESnameDop) == null)
                hole.SetEntity(new Entity(schema));
            return schema;
        }
    }

    /// <summary>
    /// Запись действий в историю и журнал отверстия. Вызывается внутри открытой транзакции
    /// </summary>
    public static class WriteAllLog
    {
        /// <summary>
        /// Строка записи: "дата пользователь (роль) действие"
        /// </summary>
        public static string GetLine(string operation)
        {
            return DateTime.Now.ToString() + " " + BaseUsers.GetUserName() + " (" + BaseUsers.GetWorkUser() + ") " + operation;
        }

        static void Append(Element hole, Schema schema, string line)
        {
            Entity ent = hole.GetEntity(schema);
            string old = ent.Get<string>(HoleConstants.holeESStory);
            ent.Set(HoleConstants.holeESStory, string.IsNullOrEmpty(old) ? line : old + "\r\n" + line);
            hole.SetEntity(ent);
        }

        /// <summary>
        /// Подробный журнал: действие и размеры, положение отверстия на момент записи
        /// </summary>
        public static void WriteAllLogs(Element hole, Document doc, string operation)
        {
            HoleInfoClass info = new HoleInfoClass(hole);
            string geom = info.typeHoleForm == typeHoleByForm.rect ? info.a + "x" + info.h : "Ø" + info.d;
            if (info.point != null)
                geom += TR.GT(", точка ") + Math.Round(info.point.X * 304.8) + "; " + Math.Round(info.point.Y * 304.8) + "; " + Math.Round(info.point.Z * 304.8);
            Append(hole, CreateEntityLog.CreateEntityHoleLog(hole), GetLine(operation) + " [" + geom + "]");
        }

        /// <summary>
        /// Основная история отверстия
        /// </summary>
        public static void WriteMainLog(Element hole, Document doc, string operation)
        {
            Append(hole, CreateEntity.CreateEntityHole(hole), GetLine(operation));
        }

        /// <summary>
        /// Исключает отверстие из шахты: список связанных отверстий очищается
        /// </summary>
        public static void ClearChainSchema(Element hole)
        {
            Schema schema = CreateEntity.GetSchema(hole, HoleConstants.holeESnameChain);
            if (schema == null) return;
            Entity ent = hole.GetEntity(schema);
            ent.Set(HoleConstants.holeESGuidsChain, "");
            hole.SetEntity(ent);
        }
    }
}
