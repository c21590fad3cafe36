/*
 * Callback delegate that receives a DialogResult, Positive or Negative, and returns nothing.
 */
namespace Assets.Scripts.Common
{
    public delegate void MessageBoxCallBack(DialogResult dialogResult);
}
