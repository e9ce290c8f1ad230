/*
 * ObjectCheck returns a bool; ObjectCast returns an object and also receives a target object.
 */
using System;
namespace XLua
{
    public delegate bool ObjectCheck(IntPtr L, int idx);

    public delegate object ObjectCast(IntPtr L, int idx, object target);
}
