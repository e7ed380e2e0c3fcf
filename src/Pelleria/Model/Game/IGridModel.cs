/*
 * Describes a game's tile grid: its size, image URL and dimensions, bonuses, blocked tiles, and
 * events when either player reveals a tile or the opponent selects or answers. Opponent events
 * pass the IOpponentPlayerModel with the tile, while MeTileRevealed passes only the tile.
 */
using System;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IGridModel
    {
        event Action<IOpponentPlayerModel, TileReferenceModel> OpponentSelectedQuestion;

        event Action<IOpponentPlayerModel, TileReferenceModel> OpponentTileRevealed;

        event Action<TileReferenceModel> MeTileRevealed;

        event Action OpponentAnsweredQuestion;

        GameId GameId { get; }

        BonusesModel Bonuses { get; }

        event Action<BonusesModel> BonusesChanged;

        Uri ImageUrl { get; }

        int RowCount { get; }
        int ColumnCount { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        bool IsBlocked(TileReferenceModel tileReference);
        
        bool PendingCoinRain { get; set; }

        bool IsListening();
    }
}
