/*
 * Wraps an integer score as Raw, set once in the constructor.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class Score
    {
        public Score(int raw)
        {
            Raw = raw;
        }

        public int Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[Score: Raw={0}]", Raw);
        }
    }
}
