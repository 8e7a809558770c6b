/*
 * Three-way check state plus UnInitialised, numbered -1 below UnChecked.
 */
namespace BelviFen.LorriNo
{
    public enum TriCheckedState
    {
        UnInitialised = -1,

        UnChecked = 0,

        Checked = 1,

        Mixed = 2,
    }
}
