/*
 * Two-member enum naming the button orders NegativePositive and PositiveNegative.
 */
namespace Assets.Scripts.Common
{
    public enum MessageBoxButtonOrder
    {
        NegativePositive,
        PositiveNegative
    };
}
