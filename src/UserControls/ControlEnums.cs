/*
 * Lists normal, hover and pressed states and three rounding styles.
 */
namespace BelteTia.UserControls
{
    public enum ControlState
    {
        Normal = 0,
        Hover = 1,
        Pressed = 2,
    }

    public enum RoundStyle
    {
        None = 0,
        All = 1,
        Top = 2,
    }
}
