/*
 * Describes one bonus at a grid cell, given by column and row index, with an integer type code and
 * a string parameter value.
 */
using Newtonsoft.Json;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public class BonusDTO
    {
        public BonusDTO()
        {
        }

        [JsonProperty("columnIndex")]
        public int ColumnIndex { get; set; }

        [JsonProperty("rowIndex")]
        public int RowIndex { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("parameterValue")]
        public string ParameterValue { get; set; }
    }
}
