using System;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace carinfor
{
    /// <summary>
    /// The carinfor records as INI files in the settings folder D:/环检配置文件, through ini.INIIO:
    /// one key per public field, named exactly as the field. A missing key gives the field's
    /// default: "" for text, false, 0. bool is "true"/"false"; numbers use the invariant culture.
    /// </summary>
    internal static class recordIni
    {
        public const string startUpPath = "D:/环检配置文件";

        public static T read<T>(string fileName, string section) where T : new()
        {
            object data = new T();
            StringBuilder temp = new StringBuilder(2048);
            string file = startUpPath + "/" + fileName;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                ini.INIIO.GetPrivateProfileString(section, field.Name, "", temp, 2048, file);
                string value = temp.ToString().Trim();
                Type type = field.FieldType;
                if (type == typeof(string))
                    field.SetValue(data, value);
                else if (type == typeof(bool))
                    field.SetValue(data, value.ToLower() == "true");
                else
                    field.SetValue(data, value == "" ? Activator.CreateInstance(type) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
            return (T)data;
        }

        public static void write(object data, string fileName)
        {
            string file = startUpPath + "/" + fileName;
            string section = data.GetType().Name;
            foreach (FieldInfo field in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(data);
                string text;
                if (value == null)
                    text = "";
                else if (value is bool)
                    text = (bool)value ? "true" : "false";
                else if (value is DateTime)
                    text = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                else if (value is string[])
                    text = string.Join(",", (string[])value);
                else
                    text = Convert.ToString(value, CultureInfo.InvariantCulture);
                ini.INIIO.WritePrivateProfileString(section, field.Name, text, file);
            }
        }
    }
}
