/*
 * Names one tile by row and column index, both fixed at construction; no range is checked, so
 * negative or out-of-grid indexes pass through unchanged.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class TileReferenceModel
    {
        public TileReferenceModel(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }

        public override string ToString()
        {
            return string.Format("[TileReferenceModel: RowIndex={0}, ColumnIndex={1}]", RowIndex, ColumnIndex);
        }
    }
}
