// Stand-in for Unity's serialized scene/prefab values (engine not rebuilt): the plainest form of the views a job
// needs. Assets/Views/<ComponentType>.json (beside StreamingAssets) holds the values the scene or prefab would
// have saved for that component type (base types first, then the type itself):
//   "SomeCount": 8                -> a number, bool, string or enum field takes the value
//   "SomeArray": 4                -> an array/list of objects (or [Serializable] classes) gets 4 blank placeholders
//   "SomeValues": [1, 2, 3]       -> an array/list of numbers or strings takes the values
//   "SomeVector": [0.5, 1]        -> a Vector2/Vector3 takes the values
//   "SomePrefab": "SomeComponent" -> a GameObject field gets its blank placeholder carrying that component
//   "SomePart": {"position": [0, 1, 0], "size": [10, 1]} -> a GameObject or component field gets its blank
//                                 placeholder at that local position (and a RectTransform that size); further keys:
//                                 "active": false (starts hidden), "parent": "Other" (under the placeholder of
//                                 that field, or else the owner's child so named), "canvas": true (carries a
//                                 Canvas), "component": "SomeComponent" (carries it), "group": "Name" (a Toggle
//                                 in the ToggleGroup on the owner's child Name; "allowSwitchOff": true lets it
//                                 have none on), "isOn": true (a Toggle starts on)
//   "SomeParts": [{...}, {...}]    -> an array/list of such placeholders, or of [Serializable] class objects whose
//                                 fields take these forms (the rest get blank placeholders)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class Engine
    {
        private static readonly Dictionary<Type, JsonElement?> _viewData = new Dictionary<Type, JsonElement?>();

        private static JsonElement? ViewDataOf(Type type)
        {
            JsonElement? data;
            if (_viewData.TryGetValue(type, out data)) return data;
            string path = Path.Combine(Application.dataPath, "Views", type.Name + ".json");
            data = null;
            if (File.Exists(path))
            {
                try { data = JsonDocument.Parse(File.ReadAllText(path)).RootElement.Clone(); }
                catch (Exception e) { Debug.LogError("view data " + path + ": " + e.Message); }
            }
            _viewData[type] = data;
            return data;
        }

        private static void ApplyViewData(Component c, Type type)
        {
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
            {
                JsonElement? data = ViewDataOf(t);
                if (data == null) continue;
                foreach (JsonProperty p in data.Value.EnumerateObject())
                {
                    FieldInfo f = SerializedFields(type).Find(x => x.Name == p.Name);
                    if (f == null) continue;
                    try { f.SetValue(c, ViewValue(f.FieldType, p.Value, p.Name, c)); }
                    catch (Exception e) { Debug.LogError("view data " + t.Name + "." + p.Name + ": " + e.Message); }
                }
            }
        }

        private static object ViewValue(Type ft, JsonElement v, string name, Component c)
        {
            GameObject owner = c._gameObject;
            Type et = ft.IsArray ? ft.GetElementType() : IsList(ft) ? ft.GetGenericArguments()[0] : null;
            if (et != null)
            {
                List<object> items = new List<object>();
                if (v.ValueKind == JsonValueKind.Number && (typeof(Object).IsAssignableFrom(et) || IsSerializableClass(et)))
                {
                    for (int i = 0; i < v.GetInt32(); i++) items.Add(Blank(et, name + i, owner, 0));
                }
                else
                {
                    foreach (JsonElement e in v.EnumerateArray()) items.Add(ViewValue(et, e, name + items.Count, c));
                }
                if (ft.IsArray)
                {
                    Array arr = Array.CreateInstance(et, items.Count);
                    for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                    return arr;
                }
                IList list = (IList)Activator.CreateInstance(ft);
                foreach (object o in items) list.Add(o);
                return list;
            }
            if (ft == typeof(Vector2) || ft == typeof(Vector3))
            {
                float[] n = new float[3];
                int k = 0;
                foreach (JsonElement e in v.EnumerateArray()) n[k++] = e.GetSingle();
                return ft == typeof(Vector2) ? (object)new Vector2(n[0], n[1]) : new Vector3(n[0], n[1], n[2]);
            }
            if (ft == typeof(GameObject) && v.ValueKind == JsonValueKind.String)
            {
                GameObject g = (GameObject)Blank(ft, name, owner, 0);
                AddNamedComponent(g, v.GetString());
                return g;
            }
            if (v.ValueKind == JsonValueKind.Object && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)))
            {
                JsonElement e;
                if (v.TryGetProperty("parent", out e))
                {
                    FieldInfo pf = SerializedFields(c.GetType()).Find(x => x.Name == e.GetString());
                    if (pf != null && pf.GetValue(c) == null) pf.SetValue(c, Blank(pf.FieldType, pf.Name, owner, 0));
                    object po = pf != null ? pf.GetValue(c) : ChildOf(c, e.GetString());
                    owner = po is GameObject ? (GameObject)po : ((Component)po)._gameObject;
                }
                object o = Blank(ft, name, owner, 0, !v.TryGetProperty("active", out e) || e.GetBoolean());
                Transform t = o is GameObject ? ((GameObject)o)._transform : ((Component)o).transform;
                if (v.TryGetProperty("position", out e)) t.localPosition = (Vector3)ViewValue(typeof(Vector3), e, name, c);
                if (v.TryGetProperty("size", out e) && t is RectTransform) ((RectTransform)t).sizeDelta = (Vector2)ViewValue(typeof(Vector2), e, name, c);
                if (v.TryGetProperty("canvas", out e) && e.GetBoolean()) t._gameObject.AddComponent<Canvas>();
                if (v.TryGetProperty("component", out e)) AddNamedComponent(t._gameObject, e.GetString());
                if (v.TryGetProperty("group", out e))
                {
                    GameObject g = ChildOf(c, e.GetString());
                    ((UI.Toggle)o).group = g.GetComponent<UI.ToggleGroup>() ?? g.AddComponent<UI.ToggleGroup>();
                    if (v.TryGetProperty("allowSwitchOff", out e)) ((UI.Toggle)o).group.allowSwitchOff = e.GetBoolean();
                }
                if (v.TryGetProperty("isOn", out e)) ((UI.Toggle)o).isOn = e.GetBoolean();
                return o;
            }
            if (v.ValueKind == JsonValueKind.Object && IsSerializableClass(ft))
            {
                object o = CreateInstance(ft);
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    FieldInfo f = SerializedFields(ft).Find(x => x.Name == p.Name);
                    if (f != null) f.SetValue(o, ViewValue(f.FieldType, p.Value, p.Name, c));
                }
                FillFields(o, ft, owner, 1);
                return o;
            }
            if (ft.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(ft, v.GetString()) : Enum.ToObject(ft, v.GetInt64());
            if (ft == typeof(string)) return v.GetString();
            if (ft == typeof(bool)) return v.GetBoolean();
            return Convert.ChangeType(v.GetDouble(), ft);
        }

        private static void AddNamedComponent(GameObject g, string typeName)
        {
            Type ct = null;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if ((ct = asm.GetType(typeName)) != null) break;
            }
            if (ct != null) g.AddComponent(ct);
        }

        // The owner's child of that name: a holder the scene had that is no field (made on first use).
        private static GameObject ChildOf(Component c, string name)
        {
            Transform t = c.transform.Find(name);
            return t != null ? t._gameObject : NewPlaceholderChild(c._gameObject, name);
        }
    }
}
