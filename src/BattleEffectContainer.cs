using UnityEngine;

public class BattleEffectContainer : AssetContainer
{
    public BattleEffectElement CreateEffect(BattleEffectName effectName, Transform parent)
    {
        // The enum's numeric value is used as the asset tag, so enum values must match the item
        // tags.
        GameObject go =  this.CreateAssetGO((int)effectName, parent);
        // Without the effect's asset a blank object stands in (it lasts the default duration).
        if (null == go)
        {
            go = new GameObject(effectName.ToString());
            go.transform.SetParent(parent, false);
        }
        BattleEffectElement effect = Util.GetComponent<BattleEffectElement>(go, true);

        effect.Init();

        return effect;
    }
}
