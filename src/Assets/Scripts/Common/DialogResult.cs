/*
 * Two-valued outcome, Positive or Negative, which MessageBoxCallBack receives as its argument.
 */
namespace Assets.Scripts.Common
{
    public enum DialogResult
    {
        Positive,
        Negative
    }
}
