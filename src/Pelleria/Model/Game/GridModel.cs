/*
 * Keeps the client's view of one game grid: which tiles are still covered, the bonuses placed on
 * them and the image behind them, and turns server updates and player actions into events. The
 * covered state lives in a character string with one character per tile in row-major order, where
 * a space marks an uncovered tile. Update compares a fresh GridDTO with the stored one, raising
 * BonusesChanged when bonuses differ and routing each newly spaced tile through OnMeTileRevealed,
 * then keeps the new DTO. Reveals from either player pass through RevealTile, so a tile is
 * announced at most once.
 */
using System;
using Wellelor.Play.Log;
using System.Text;
using System.Collections.Generic;
using Wellelor.Pelleria.Protocol.Api.Game;

namespace Wellelor.Pelleria.Model.Game
{
	public class GridModel : IGridModel
	{
		private static readonly ILog log = LogFactorySingleton.Create(typeof (GridModel));
		/// <summary>
		/// One character per tile in row-major order, where a space means uncovered. It is seeded
		/// from the DTO in the constructor and afterwards changed only by Unblock, so it is not
		/// replaced when Update swaps in a new DTO.
		/// </summary>
		private string boxes;

		public GridModel (GridDTO gridDTO, GameId gameId)
		{
			GameId = gameId;
			this.gridDTO = gridDTO;
			boxes = gridDTO.Boxes;
		}

		private bool pendingCoinRain = false;
		public bool PendingCoinRain {
			get { return pendingCoinRain; }
			set {
				pendingCoinRain = value;
			}
		}
		
		public int RowCount {
			get{ return gridDTO.RowCount; }
		}

		public int ColumnCount {
			get{ return gridDTO.ColumnCount; }
		}

		public int ImageWidth {
			get{ return gridDTO.ImageWidth; }
		}

		public int ImageHeight {
			get{ return gridDTO.ImageHeight; }
		}

		public GameId GameId {
			get;
			private set;
		}

		public event Action<IOpponentPlayerModel, TileReferenceModel> OpponentSelectedQuestion;

		public event Action OpponentAnsweredQuestion;

		public event Action<IOpponentPlayerModel, TileReferenceModel> OpponentTileRevealed;

		public event Action<TileReferenceModel> MeTileRevealed;

		public event Action<BonusesModel> BonusesChanged;
				
		public event Action<byte[]> FullImageChanged;
		
		/// <summary>
		/// True only while something subscribes to MeTileRevealed; subscribers to the other events
		/// are not considered.
		/// </summary>
		public bool IsListening()
		{
			return MeTileRevealed != null;
		}
		public override string ToString ()
		{
			return string.Format ("[GridModel: RowCount:{0} ColumnCount:{1} ImageWidth:{2} ImageHeight:{3}]", 
				                                     RowCount, ColumnCount, ImageWidth, ImageHeight);
		}

		/// <summary>
		/// Logs a warning and returns false when the tile is already a space; otherwise it marks
		/// the tile uncovered and returns true. Callers raise their reveal event only on true,
		/// which keeps repeated reports of one tile from firing twice. Out-of-range tiles throw
		/// from TileReferenceIndex.
		/// </summary>
		bool RevealTile (TileReferenceModel tileReference)
		{
			if (!IsBlocked (tileReference)) {
				log.Warning ("Already knew about the tile revealed:" + tileReference);
				return false;
			}
			Unblock (tileReference);
			return true;
		}

		public void OnOpponentSelectedQuestion (IOpponentPlayerModel opponent, TileReferenceModel tileReference)
		{
			if (OpponentSelectedQuestion != null) {
				OpponentSelectedQuestion (opponent, tileReference);
			}
		}

		public void OnOpponentAnsweredQuestion ()
		{
			if (OpponentAnsweredQuestion != null) {
				OpponentAnsweredQuestion ();
			}
		}

		public void OnMeTileRevealed (TileReferenceModel tileReference)
		{
			var changed = RevealTile (tileReference);
			if (!changed)
				return;
			NotifyGridMeTileRevealed (tileReference);
		}

		/// <summary>
		/// Shares RevealTile with OnMeTileRevealed, so whichever report of a tile arrives first
		/// raises its event and any later one only logs a warning.
		/// </summary>
		public void OnOpponentTileRevealed (IOpponentPlayerModel opponent, TileReferenceModel tileReference)
		{
			var changed = RevealTile (tileReference);
			if (!changed)
				return;
			NotifyGridOpponentTileRevealed (opponent, tileReference);
		}

		/// <summary>
		/// Compares bonus lists as unordered collections keyed by row and column: two nulls are
		/// equal, a single null is different, and counts must match. For each new bonus, the first
		/// previous bonus at the same cell decides the result. Example: previous [(row 0, column 1,
		/// type A)] and new [(0, 1, B)] have equal counts and match on cell but differ on type, so
		/// false is returned and Update raises BonusesChanged.
		/// </summary>
		private static bool Equals (List<BonusDTO> bonusesPrevious, List<BonusDTO> bonusesNew)
		{
			if (bonusesPrevious == null && bonusesNew != null)
				return false;
			if (bonusesPrevious == null && bonusesNew == null)
				return true;
			if (bonusesPrevious != null && bonusesNew == null)
				return false;
			if (bonusesPrevious.Count != bonusesNew.Count)
				return false;
			foreach (var bonusNew in bonusesNew) {
				bool found = false;
				foreach (var bonusPrevious in bonusesPrevious) {
					if (bonusNew.ColumnIndex == bonusPrevious.ColumnIndex && bonusNew.RowIndex == bonusPrevious.RowIndex) {
						if (bonusNew.Type == bonusPrevious.Type && ParametersEquals(bonusPrevious.ParameterValue, bonusNew.ParameterValue)) {
							found = true;
							break;
						} else {
							return false;
						}
					}
				}
				if (!found)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Null-aware comparison: two nulls are equal, one null is not, and otherwise ordinal
		/// string Equals decides.
		/// </summary>
		private static bool ParametersEquals (string p1, string p2)
		{
			if (p1 == null && p2 == null)
				return true;
			else if (p1 == null && p2 != null)
				return false;
			else if (p1 != null && p2 == null)
				return false;
			else
				return p1.Equals (p2);
		}

		/// <summary>
		/// Bonus changes are checked even after the game has finished; tile reveals are derived
		/// only while it is still running.
		/// </summary>
		public void Update (GridDTO newGridDTO, bool isGameFinished)
		{
			log.Debug ("Update");
			if (!Equals (gridDTO.Bonuses, newGridDTO.Bonuses)) {
				NotifyBonusesChanged (new BonusesModel (newGridDTO));
			}
			if (!isGameFinished) {
				log.Debug ("checking for change");
				// The scan runs only when the boxes strings differ. Index i uses the new column
				// count: with 4 columns, row 1 column 2 gives i = 1 * 4 + 2 = 6.
				if (gridDTO.Boxes != newGridDTO.Boxes)
                    for (int rowIndex = 0; rowIndex < newGridDTO.RowCount; rowIndex++) {
                        for (int columnIndex = 0; columnIndex < newGridDTO.ColumnCount; columnIndex++) {
                        	var tile = new TileReferenceModel (rowIndex, columnIndex);
                            var i = rowIndex * newGridDTO.ColumnCount + columnIndex;
                            // A tile counts as newly revealed when the new character at i is a
                            // space and either the old string has no character at i or the locally
                            // held character differs. The length test is evaluated first, so
                            // CharAt is skipped for positions past the old string.
                            if ((i >= gridDTO.Boxes.Length || CharAt(tile) != newGridDTO.Boxes[i]) && newGridDTO.Boxes[i] == ' ') {
                                log.Debug ("Revealing" + rowIndex + " " + columnIndex);
                                // Each tile that turned into a space is reported as this player's reveal.
                                // OnMeTileRevealed ignores tiles that are already uncovered.
                                OnMeTileRevealed (new TileReferenceModel (rowIndex, columnIndex));
                            }
                        }
                    }
			}
			// Stored only after the comparisons, since both the bonus check and the reveal scan
			// read the previous DTO.
			gridDTO = newGridDTO;
		}

		/// <summary>
		/// Builds a new BonusesModel from the current DTO on every read.
		/// </summary>
		public BonusesModel Bonuses {
			get { 
				return new BonusesModel (gridDTO);
			}
		}

		private void NotifyBonusesChanged (BonusesModel bonuses)
		{
			log.Debug ("Bonuses changed:{0}", bonuses);
			if (BonusesChanged != null) {
				BonusesChanged (bonuses);
			}
		}

		private void NotifyGridMeTileRevealed (TileReferenceModel reference)
		{
			log.Debug ("A tile was revealed at:{0}", reference);
			if (MeTileRevealed != null) {
				MeTileRevealed (reference);
			}
		}

		private void NotifyGridOpponentTileRevealed (IOpponentPlayerModel opponent, TileReferenceModel reference)
		{
			log.Debug ("A tile was revealed at:{0}", reference);
			if (OpponentTileRevealed != null) {
				OpponentTileRevealed (opponent, reference);
			}
		}

		/// <summary>
		/// Blocked means any character other than a space at the tile's position in the local boxes
		/// string.
		/// </summary>
		public bool IsBlocked (TileReferenceModel tileReference)
		{
			return !(CharAt(tileReference) == ' ');
		}

		/// <summary>
		/// Validates against the current DTO's counts, so an out-of-range tile throws instead of
		/// wrapping. Without the check, column 4 in a 4-column grid would alias the first tile of
		/// the next row.
		/// </summary>
		private int TileReferenceIndex (TileReferenceModel tileReference)
		{
			if (tileReference.RowIndex >= RowCount || tileReference.RowIndex < 0
				|| tileReference.ColumnIndex >= ColumnCount || tileReference.ColumnIndex < 0)
				throw new Exception ("Tile Reference is invalid: " + tileReference + " rowCount:" + RowCount + " columnCount:" + ColumnCount);
			return tileReference.RowIndex * ColumnCount + tileReference.ColumnIndex;
		}

        /// <summary>
        /// Strings are immutable, so the tile's character is replaced in a StringBuilder copy and
        /// the result is stored back.
        /// </summary>
        private void Unblock(TileReferenceModel tileReference)
        {
            StringBuilder builder = new StringBuilder(boxes);
			builder[TileReferenceIndex(tileReference)] = ' ';
            boxes = builder.ToString();
        }

        private char CharAt(TileReferenceModel tileReference)
        {
            return boxes[TileReferenceIndex(tileReference)];
        }
        
		private GridDTO gridDTO;

        /// <summary>
        /// Parsed from the DTO on every read. It is null when the DTO carries no URL, and the Uri
        /// constructor throws if the text is not a valid absolute URI.
        /// </summary>
        public Uri ImageUrl
        {
            get {
				return (gridDTO.ImageUrl != null) ? new Uri(gridDTO.ImageUrl) : null;
			}
        }
    }
}
