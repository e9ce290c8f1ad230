// Stand-in for the game server (not rebuilt): console log of every message received and sent
// (tag name and the fields that are set, lists as their length).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Sproto;

namespace GameServer
{
    public static class Log
    {
        private static readonly object _lock = new object();
        private static Dictionary<int, string> _names;

        public static void Info(string format, params object[] args)
        {
            lock (_lock)
            {
                Console.WriteLine("[GameServer {0:HH:mm:ss.fff}] {1}", DateTime.Now, string.Format(format, args));
            }
        }

        public static void Message(string direction, int tag, SprotoTypeBase body)
        {
            Info("{0} {1} {2}", direction, TagName(tag), Fields(body));
        }

        public static string TagName(int tag)
        {
            if (_names == null)
            {
                Dictionary<int, string> names = new Dictionary<int, string>();
                foreach (Type side in new[] { typeof(Protocol.c2s), typeof(Protocol.s2c) })
                {
                    foreach (Type marker in side.GetNestedTypes())
                    {
                        FieldInfo field = marker.GetField("Tag");
                        if (field != null)
                            names[(int)field.GetValue(null)] = marker.Name;
                    }
                }
                _names = names;
            }
            string name;
            return _names.TryGetValue(tag, out name) ? name + "(" + tag + ")" : "unknown(" + tag + ")";
        }

        private static string Fields(object body)
        {
            if (body == null)
                return "{}";
            StringBuilder sb = new StringBuilder("{");
            Type type = body.GetType();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.Name.StartsWith("Has") || p.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo has = type.GetProperty("Has" + char.ToUpperInvariant(p.Name[0]) + p.Name.Substring(1));
                if (has == null || !(bool)has.GetValue(body))
                    continue;
                object value = p.GetValue(body);
                if (sb.Length > 1)
                    sb.Append(' ');
                sb.Append(p.Name).Append('=');
                if (value is string)
                    sb.Append('"').Append(value).Append('"');
                else if (value is IList)
                    sb.Append('[').Append(((IList)value).Count).Append(']');
                else if (value is SprotoTypeBase)
                    sb.Append(Fields(value));
                else
                    sb.Append(value);
            }
            return sb.Append('}').ToString();
        }
    }
}
