/*
 * An empty class with no fields, constructor or methods.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class RoundResultModel
    {
    }
}
