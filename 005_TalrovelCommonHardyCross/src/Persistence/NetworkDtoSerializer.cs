/*
 * Converts network records to and from JSON text with Newtonsoft.Json. The file methods only wrap
 * that text in a whole-file write or read.
 */
using System.IO;
using Talrovel.Common.HardyCross.Persistence.Dto;
using Newtonsoft.Json;

namespace Talrovel.Common.HardyCross.Persistence
{
  public static class NetworkDtoSerializer
  {
    public static string Serialize(NetworkDto networkDto)
    {
      return JsonConvert.SerializeObject(networkDto);
    }

    public static void WriteToFile(string filename, NetworkDto networkDto)
    {
      File.WriteAllText(filename, Serialize(networkDto));
    }

    public static NetworkDto Deserialize(string s)
    {
      // Json.NET fills the getter-only pipe and loop arrays through the constructor, matching its
      // parameter names to the properties.
      return JsonConvert.DeserializeObject<NetworkDto>(s);
    }

    public static NetworkDto ReadFromFile(string filename)
    {
      var input = File.ReadAllText(filename);
      return Deserialize(input);
    }
  }
}
