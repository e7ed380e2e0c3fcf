using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    /// <summary>
    /// Boxes holds one char per tile in row-major order; a space is an uncovered tile.
    /// </summary>
    public class GridDTO
    {
        [JsonProperty("boxes")]
        public string Boxes { get; set; }

        [JsonProperty("rowCount")]
        public int RowCount { get; set; }

        [JsonProperty("columnCount")]
        public int ColumnCount { get; set; }

        [JsonProperty("imageWidth")]
        public int ImageWidth { get; set; }

        [JsonProperty("imageHeight")]
        public int ImageHeight { get; set; }

        [JsonProperty("bonuses")]
        public List<BonusDTO> Bonuses { get; set; }

        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }
    }
}
