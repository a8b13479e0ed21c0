// Stand-in for the NCMB mobile backend SDK (the online ranking), which can't be had here: a
// working replacement that keeps its objects in ncmb.json under GAME_DATA, so what one run saves
// the next run finds. Queries answer on the next frame, and fail while the device is offline.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace NCMB
{
    public class NCMBException : Exception
    {
        public NCMBException(string message) : base(message) { }
    }

    public delegate void NCMBQueryCallback<T>(List<T> objects, NCMBException error);

    public class NCMBObject
    {
        internal readonly string className;
        internal readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        public string ObjectId { get; internal set; }

        public NCMBObject(string className) { this.className = className; }

        public object this[string key]
        {
            get { return fields.TryGetValue(key, out object v) ? v : null; }
            set { fields[key] = value; }
        }

        public void Save()
        {
            if (Store.Offline) throw new NCMBException("network unreachable");
            Store.Save(this);
        }

        public void SaveAsync()
        {
            // This stub writes the object to ncmb.json before returning, and while offline it
            // drops the save without any error or callback; the real SDK's SaveAsync sends the
            // object over the network in the background.
            if (!Store.Offline) Store.Save(this);
        }
    }

    public class NCMBQuery<T> where T : NCMBObject
    {
        private readonly string className;
        private readonly List<KeyValuePair<string, object>> equal = new List<KeyValuePair<string, object>>();
        private string ascending;

        public int Limit { get; set; } = 100;

        public NCMBQuery(string className) { this.className = className; }

        public NCMBQuery<T> WhereEqualTo(string key, object value) { equal.Add(new KeyValuePair<string, object>(key, value)); return this; }
        public NCMBQuery<T> OrderByAscending(string key) { ascending = key; return this; }

        public void FindAsync(NCMBQueryCallback<T> callback)
        {
            if (Store.Offline) { Engine.Later(() => callback(null, new NCMBException("network unreachable"))); return; }
            IEnumerable<NCMBObject> found = Store.All(className)
                .Where(o => equal.All(e => Equals(Store.Plain(o[e.Key]), Store.Plain(e.Value))));
            if (ascending != null) found = found.OrderBy(o => Convert.ToDouble(o[ascending] ?? double.MaxValue));
            List<T> list = found.Take(Limit).Cast<T>().ToList();
            Engine.Later(() => callback(list, null));
        }
    }

    internal static class Store
    {
        internal static bool Offline { get { return Application.internetReachability == NetworkReachability.NotReachable; } }

        private static string FilePath { get { return Path.Combine(Application.dataFolder, "ncmb.json"); } }

        internal static object Plain(object v)
        {
            if (v is int || v is long || v is short) return Convert.ToInt64(v);
            if (v is float || v is double) return Convert.ToDouble(v);
            return v;
        }

        private static List<Dictionary<string, JsonElement>> Load()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(File.ReadAllText(FilePath))
                : new List<Dictionary<string, JsonElement>>();
        }

        internal static List<NCMBObject> All(string className)
        {
            var list = new List<NCMBObject>();
            foreach (var row in Load().Where(r => r["_class"].GetString() == className))
            {
                NCMBObject o = new NCMBObject(className) { ObjectId = row["_id"].GetString() };
                foreach (var f in row.Where(f => !f.Key.StartsWith("_")))
                    o[f.Key] = f.Value.ValueKind == JsonValueKind.String ? f.Value.GetString()
                        : f.Value.TryGetInt64(out long l) ? l : (object)f.Value.GetDouble();
                list.Add(o);
            }
            return list;
        }

        internal static void Save(NCMBObject o)
        {
            var rows = Load();
            if (o.ObjectId == null) o.ObjectId = Guid.NewGuid().ToString("N");
            var row = rows.FirstOrDefault(r => r["_id"].GetString() == o.ObjectId);
            if (row == null) { row = new Dictionary<string, JsonElement>(); rows.Add(row); }
            row["_id"] = JsonSerializer.SerializeToElement(o.ObjectId);
            row["_class"] = JsonSerializer.SerializeToElement(o.className);
            foreach (var f in o.fields) row[f.Key] = JsonSerializer.SerializeToElement(Plain(f.Value));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(rows));
        }
    }
}
