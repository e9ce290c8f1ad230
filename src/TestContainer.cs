/*
 * An AssetContainer that adds one serialized text field.
 */
using UnityEngine;

public class TestContainer : AssetContainer
{
    public string SomeExtraInfo = string.Empty;
}
