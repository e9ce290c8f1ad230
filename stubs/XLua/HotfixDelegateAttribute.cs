// Stand-in for the xLua runtime's HotfixDelegateAttribute (xLua runtime not rebuilt): marks the generated
// hotfix delegates.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Delegate | AttributeTargets.Interface)]
    public class HotfixDelegateAttribute : Attribute
    {
    }
}
