/*
 * Contract for calculators that produce one string from a parse.
 */
namespace BraroVik.Calculators
{
    public interface IPlayerBoundCalculator
    {
        string Calculate(ParseInstance Parse);
    }
}
