/*
 * Computes a row's integer height from its model. M is contravariant, as in IListViewItemFiller.
 */
namespace Wellelor.Pelleria.View.Api
{
    public interface IListViewItemHeightCalculator<in M>
    {
        int CalcHeight(M model);
    }
}
