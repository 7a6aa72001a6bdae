/*
 * Lists thirteen detail-view scopes, valued 0 for Scope_10S up to 12 for Scope_24H, and six
 * interaction kinds with None as 0.
 */
namespace BelteTia.ViewModel
{
    public enum DetailViewScope
    {
        Scope_10S = 0,
        Scope_30S = 1,
        Scope_1M = 2,
        Scope_5M = 3,
        Scope_10M = 4,
        Scope_30M = 5,
        Scope_1H = 6,
        Scope_2H = 7,
        Scope_5H = 8,
        Scope_8H = 9,
        Scope_10H = 10,
        Scope_12H = 11,
        Scope_24H = 12,
    }

    public enum InteractType
    {
        None = 0,
        SelectDate = 1,
        ScaleCalib = 2,
        MoveCalPos = 3,
        MoveContext = 4,
        SwapPostion = 5,
    }
}
