// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SpecTypeId.
namespace Autodesk.Revit.DB
{
    public static class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length-2.0.0");
        public static ForgeTypeId Area { get; } = new ForgeTypeId("autodesk.spec.aec:area-2.0.0");
        public static ForgeTypeId Volume { get; } = new ForgeTypeId("autodesk.spec.aec:volume-2.0.0");
        public static ForgeTypeId Angle { get; } = new ForgeTypeId("autodesk.spec.aec:angle-2.0.0");
        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec.aec:number-2.0.0");
        public static ForgeTypeId Time { get; } = new ForgeTypeId("autodesk.spec.aec:time-2.0.0");
        public static ForgeTypeId Currency { get; } = new ForgeTypeId("autodesk.spec.aec:currency-2.0.0");

        public static class String { public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:spec.string-2.0.0"); }
        public static class Int { public static ForgeTypeId Integer { get; } = new ForgeTypeId("autodesk.spec:spec.int64-2.0.0"); }
        public static class Boolean { public static ForgeTypeId YesNo { get; } = new ForgeTypeId("autodesk.spec:spec.bool-1.0.0"); }
        public static class Reference { public static ForgeTypeId Image { get; } = new ForgeTypeId("autodesk.spec:spec.reference.image-1.0.0"); }

        // Тип данных по умолчанию для параметра заглушки с данным хранением
        internal static ForgeTypeId Of(StorageType storageType) =>
            storageType == StorageType.String ? String.Text : storageType == StorageType.Integer ? Int.Integer
            : storageType == StorageType.Double ? Number : new ForgeTypeId();
    }
}
