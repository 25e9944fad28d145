// Stands in for the PBX the dispatcher program talks to: the extension directory read from directory.json.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Pbx
{
    internal sealed class Extension
    {
        [JsonProperty("extension")] public string Number { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("department")] public string Department { get; set; }
        [JsonProperty("password")] public string Password { get; set; }
        [JsonProperty("unregistered")] public bool Unregistered { get; set; }
    }

    internal sealed class PbxDirectory
    {
        [JsonProperty("hostname")] public string Hostname { get; set; } = "";
        [JsonProperty("extensions")] public List<Extension> Extensions { get; set; } = new List<Extension>();

        public static PbxDirectory Load(string path)
        {
            return JsonConvert.DeserializeObject<PbxDirectory>(File.ReadAllText(path))
                ?? throw new InvalidDataException("empty directory file " + path);
        }

        public Extension Find(string number)
        {
            return Extensions.FirstOrDefault(e => e.Number == number);
        }
    }
}
