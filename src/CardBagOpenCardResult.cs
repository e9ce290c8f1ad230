using System;
using UnityEngine;

/// <summary>
/// A card of CardBagOpenPanel: an opened card, one of the three-choose-one pool, or the final
/// chosen card. The pool marks the picked card with the selection mark and CardSltMaskGO.
/// </summary>
public class CardBagOpenCardResult : ReversibleCard
{
    public GameObject CardSltMaskGO;

    /// <summary>
    /// The chosen card, shown face up with the final selection mark and its effect.
    /// </summary>
    public void UpdateFinallyCard(int cardTag)
    {
        UpdateData(cardTag);
        SetAvaContainerSta(true);
        UpdateSelection(false);
        UpdateSelectionFinally(true);
        PlayEffectGO2(transform, null);
    }

    public void UpdateCardSltMask(bool isOn)
    {
        if (CardSltMaskGO != null)
        {
            CardSltMaskGO.SetActive(isOn);
        }
    }

    /// <summary>
    /// Plays the show-up effect once the card has landed; onFinish runs when it ends, at once when
    /// the card has no such effect, so the panel is never left waiting for it.
    /// </summary>
    public void ShowShowupEffect(int cardTag, Action onFinish)
    {
        if (EffectGO3 == null)
        {
            if (onFinish != null)
            {
                onFinish();
            }
            return;
        }
        PlayEffectGO2(transform, onFinish);
    }
}
