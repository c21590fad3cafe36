/*
 * Three button sets by name, OK, OKCancel and YesNo, valued 0 to 2.
 */
namespace Assets.Scripts.Common
{
    public enum MessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo
    }
}
