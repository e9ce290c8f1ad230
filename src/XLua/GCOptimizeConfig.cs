/*
 * Supplies a list of types plus extra property names per type.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public interface GCOptimizeConfig
    {
        List<Type> TypeList { get; }
        Dictionary<Type, List<string>> AdditionalProperties { get; }
    }
}
