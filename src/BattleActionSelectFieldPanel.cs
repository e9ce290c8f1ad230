using UnityEngine;
using UnityEngine.UI;
using GameConst;
using Protocol.s2c;

/// <summary>
/// Adds nothing to BattleOperationPanel.
/// </summary>
public class BattleActionSelectFieldPanel : BattleOperationPanel
{
}
