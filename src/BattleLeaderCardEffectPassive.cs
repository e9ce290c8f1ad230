/*
 * Effect whose prefab is chosen by side in SetupEffect; Awake creates nothing, and SetupEffect
 * instantiates the choice and rearms the effect via Init.
 */
using UnityEngine;

public class BattleLeaderCardEffectPassive : BattleEffectElement
{
    public GameObject EffectPrefabSelf;
    public GameObject EffectPrefabEnemy;

    protected override GameObject CreateEffectGO()
    {
        return null;
    }

    public void SetupEffect(bool isSelf)
    {
        EffectPrefab = isSelf ? EffectPrefabSelf : EffectPrefabEnemy;
        base.CreateEffectGO();
        Init();
    }
}
