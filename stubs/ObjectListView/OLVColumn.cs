// Заглушка (stand-in) BrightIdeasSoftware.OLVColumn: колонка, читающая и пишущая свойство (или поле) AspectName объекта строки
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }

        public OLVColumn() { }
        public OLVColumn(string title, string aspect) { Text = title; AspectName = aspect; }

        public string GetStringValue(object rowObject)
        {
            object v = Member(rowObject) is PropertyInfo p ? p.GetValue(rowObject) : (Member(rowObject) as FieldInfo)?.GetValue(rowObject);
            return v?.ToString() ?? "";
        }

        public void PutValue(object rowObject, string value)
        {
            MemberInfo m = Member(rowObject);
            if (m is PropertyInfo p && p.CanWrite) p.SetValue(rowObject, Convert.ChangeType(value, p.PropertyType));
            else if (m is FieldInfo f) f.SetValue(rowObject, Convert.ChangeType(value, f.FieldType));
        }

        MemberInfo Member(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(AspectName)) return null;
            Type t = rowObject.GetType();
            return (MemberInfo)t.GetProperty(AspectName) ?? t.GetField(AspectName);
        }
    }
}
