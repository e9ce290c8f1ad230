/*
 * Draws animated effect markers on one road between two strongholds, identified by IDRoadHead and
 * IDRoadTail. Each UpdateData asks FactionWarOperater for the effects flowing in each direction
 * and clears every container. It then creates one effect per entry in the container matched to
 * that effect type, turns the container to the direction of flow, and sets particle lifetimes to
 * RoadEffectLength.
 */
using static GameConst;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class FactionWarRoadItem : BaseUI {
    /// <summary>
    /// Set in the prefab or by the map panel's InitMap, which always puts the smaller node ID in
    /// the head.
    /// </summary>
    [SerializeField]
    public int IDRoadHead;
    [SerializeField]
    public int IDRoadTail;

    [SerializeField]
    public FactionWarEffectMarkItem[] EffectContainers;
    [SerializeField]
    public FactionWarEffectMarkItem[] EffectPrefabs;

    /// <summary>
    /// Written as startLifetime on every particle system of each created effect.
    /// </summary>
    public float RoadEffectLength = 2f;

    protected override void Reset() {
        base.Reset();
    }

    public override void Init() {
        base.Init();

        // Init only logs this case; the item stays usable.
        if (IDRoadHead == IDRoadTail) {
            DYLogger.LogError("init FactionWarRoadItem fail, the road cannot have the same node in both ends", null);
            return;
        }
    }

    public void UpdateData() {
        List<FactionWarEffect> head2TailEffects;
        List<FactionWarEffect> tail2HeadEffects;
        FactionWarOperater.Ins.TryGetRoadEffectingEffect(IDRoadHead, IDRoadTail, out head2TailEffects, out tail2HeadEffects);
        UpdateEffectMarkStat(head2TailEffects, tail2HeadEffects);
    }

    private void UpdateEffectMarkStat(List<FactionWarEffect> head2TailEffects, List<FactionWarEffect> tail2HeadEffects) {
        {
            FactionWarEffectMarkItem item;
            for (int i = EffectContainers.Length - 1; i >= 0; --i) {
                item = EffectContainers[i];
                // Clears the same transform that creation later parents to (Offset if set,
                // otherwise MarkGO), so effects from the last update are removed.
                Transform offsetTrans = item.Offset != null ? item.Offset : item.MarkGO.transform;
                Util.ClearChild(offsetTrans);
            }
        }

        UpdateEffectMarkStat(head2TailEffects, true);
        UpdateEffectMarkStat(tail2HeadEffects, false);

        // Runs once after both directions are rebuilt.
        UILayer.MarkUILayerDirty(gameObject);
    }

    private void UpdateEffectMarkStat(List<FactionWarEffect> effects, bool isHead2Tail) {
        // A null list means no effects in that direction.
        if (effects == null) {
            return;
        }

        FactionWarEffect effect;
        FactionWarEffectMarkItem itemPrefab;
        GameObject effectPrefab;
        GameObject effectContainerGO;
        FactionWarEffectMarkItem itemContainer;
        for (int i = effects.Count - 1; i >= 0; --i) {
            effect = effects[i];

            itemPrefab = FactionWarOperater.Ins.GetEffectMarkItem(EffectPrefabs, effect);
            effectPrefab = itemPrefab.MarkGO;
            if (null == effectPrefab) {
                DYLogger.LogWarningFormat(gameObject, "no effece prefab found for effect {0} at road {1}", effect, name);
                continue;
            }

            itemContainer = FactionWarOperater.Ins.GetEffectMarkItem(EffectContainers, effect);
            effectContainerGO = itemContainer.MarkGO;
            if (null == effectContainerGO) {
                DYLogger.LogWarningFormat(gameObject, "no effece container found for effect {0} at road {1}", effect, name);
                continue;
            }

            Transform offsetTrans = itemContainer.Offset != null ? itemContainer.Offset : effectContainerGO.transform;

            EffectElement effectElement = Util.CreateEffect(effectPrefab, offsetTrans);
            effectElement.AutoUnActive = false;
            effectElement.Init();
            effectElement.ShowEffect();

            Vector3 eulerAngle = effectContainerGO.transform.localEulerAngles;
            // Head-to-tail gets 0° about Y and tail-to-head 180°; the rotation is set on the
            // container, not on the effect instance.
            eulerAngle.y = isHead2Tail ? 0:180;
            effectContainerGO.transform.localEulerAngles = eulerAngle;

            UpdateRoadEffectLength(effectElement.gameObject, RoadEffectLength);
        }
    }

    private void UpdateRoadEffectLength(GameObject effectGO, float length) {
        // Covers the root and its children. MainModule is a struct, but its setters write straight
        // to the particle system, so no reassignment is needed.
        ParticleSystem[] particleSystems = effectGO.GetComponentsInChildren<ParticleSystem>();
        if (null != particleSystems && particleSystems.Length > 0) {
            ParticleSystem.MainModule main;
            for (int i = particleSystems.Length - 1; i >= 0; --i) {
                main= particleSystems[i].main;
                main.startLifetime = length;
            }
        }
    }
}
