/*
 * Holds a question bonus as a mutable struct with an integer type and a string parameter.
 */
namespace Wellelor.Pelleria.ViewModel.Game
{
    public struct QuestionBonusVM
    {
        public int Type;
        public string ParameterValue;
    }
}
