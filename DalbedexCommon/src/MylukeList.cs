using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using RalviRex;

namespace DalbedexCommon
{
    /// <summary>
    /// The stored list of one's lessons (Myluke rows), kept as JSON in a file: Load reads it, DeleteSome
    /// takes a lesson out of it (by id) and writes the list back. An empty path means "mylukelist.json" in
    /// the program's folder.
    /// </summary>
    public class MylukeList
    {
        private readonly string path;

        public List<Myluke> Items { get; private set; } = new List<Myluke>();

        public MylukeList(string path)
        {
            this.path = string.IsNullOrEmpty(path)
                ? Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "mylukelist.json")
                : path;
        }

        public void Load()
        {
            Items = File.Exists(path)
                ? JsonConvert.DeserializeObject<List<Myluke>>(File.ReadAllText(path)) ?? new List<Myluke>()
                : new List<Myluke>();
        }

        public void DeleteSome(HOSearchMyWkxxListV2_Rows_sub data)
        {
            if (data == null || Items.RemoveAll(m => m.id == data.id) == 0)
            {
                return;
            }
            File.WriteAllText(path, JsonConvert.SerializeObject(Items));
        }
    }
}
