/*
 * Input states with no explicit values, so ACTIVE is 0 and VALID is 3.
 */
namespace Wellelor.Pelleria.UI
{
    public enum InputState
    {
        ACTIVE,
        DEFAULT,
        ERROR,
        VALID
    }
}
