/*
 * One pulled event: an integer type code plus a loosely typed params dictionary.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellelor.Pelleria.Protocol.Api.Event
{
    public class EventDTO
    {
        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("params")]
        public Dictionary<object, object> Parameters { get; set; }
    }
}
