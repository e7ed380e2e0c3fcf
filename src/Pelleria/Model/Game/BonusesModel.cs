/*
 * Holds the bonus list of one grid DTO, using an empty list when the DTO has none, so Bonuses and
 * ToString's count never meet null.
 */
using System.Collections.Generic;
using Wellelor.Pelleria.Protocol.Api.Game;

namespace Wellelor.Pelleria.Model.Game
{
    /// <summary>
    /// The bonuses of one grid.
    /// </summary>
    public class BonusesModel
    {
        public BonusesModel(GridDTO gridDTO)
        {
            Bonuses = gridDTO.Bonuses ?? new List<BonusDTO>();
        }

        public List<BonusDTO> Bonuses { get; private set; }

        public override string ToString()
        {
            return string.Format("[BonusesModel: Count={0}]", Bonuses.Count);
        }
    }
}
