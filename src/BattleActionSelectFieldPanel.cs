/*
 * Adds no members, so it behaves exactly like BattleOperationPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleActionSelectFieldPanel : BattleOperationPanel
{
}
