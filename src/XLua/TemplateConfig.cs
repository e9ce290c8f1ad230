/*
 * GenConfig lists types for each call direction plus a BlackList of string lists; ReflectionConfig
 * lists reflection types.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public interface GenConfig
    {
        List<Type> LuaCallCSharp { get; }
        List<Type> CSharpCallLua { get; }
        List<List<string>> BlackList { get; }
    }

    public interface ReflectionConfig
    {
        List<Type> ReflectionUse { get; }
    }
}
