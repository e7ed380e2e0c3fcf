/*
 * Response of an event pull; the events JSON array becomes a list of EventDTO.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Event
{
    public class PullEventResponseDTO : ResponseDTO
    {
        [JsonProperty("events")]
        public List<EventDTO> Events { get; set; }
    }
}
