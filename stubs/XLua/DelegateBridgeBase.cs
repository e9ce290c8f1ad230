// Stand-in for the xLua runtime's DelegateBridgeBase (xLua runtime not rebuilt): the base of the generated
// DelegateBridge; it holds the fields the generated code reads and declares nothing abstract.
namespace XLua
{
    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;
    }
}
