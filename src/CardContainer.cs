/*
 * Has no members of its own and uses the base AssetContainer behavior.
 */
using UnityEngine;

public class CardContainer : AssetContainer
{
}
