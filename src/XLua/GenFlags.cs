/*
 * Two XLua flag enums; No and Stateless are zero, the defaults.
 */
namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    public enum HotfixFlag
    {
        Stateless = 0,
        Stateful = 1
    }
}
