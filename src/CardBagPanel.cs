/*
 * Lists the player's card packs, one item per pack, and rebuilds the list on every show and every
 * base-info notification. Each item gets a pack-type effect 0.1 s after creation, parented under
 * EffectTrans. When the notification leaves the player with no packs, the panel closes itself.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class CardBagPanel : BasePopupPanel {
	public GameObject CardBagItemPrefab;
	public Transform CardBagItemContainer;

	public Button BtnReturn;
	public Button BtnBGClose;
	
	public Transform EffectTrans;
	public GameObject NorEffectGO;
	public GameObject WeiEffectGO;
	public GameObject ShuEfectGO;
	public GameObject WuEffectOG;
	
	protected override void InitEvent () {
		base.InitEvent();
		BtnReturn.onClick.AddListener(OnReturnClick);
		BtnBGClose.onClick.AddListener(OnReturnClick);
		
		// Each base-info update refreshes the list and may close the panel.
		this.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
	}
	
	public override void Show (bool show) {
		if (show)
		{
			UpdatePanel();
		}
		base.Show(show);
		GuideManager.Instance.DispatchGuideTriggerEvent(show ? GuideTriggerEventType.kOnShowCardBagPanel : GuideTriggerEventType.kOnHideCardBagPanel);
	}
	
	private void UpdatePanel() {
		List<CardPackageInfo> pkg = InfoManager.Instance.CurPlayerInfo.CardPackageList;
		Util.ClearChild(CardBagItemContainer);
		// Both containers are cleared on every refresh, so items and effects do not pile up.
		Util.ClearChild(EffectTrans);
		for (int i = 0, iMax = pkg.Count; i < iMax; i ++)
		{
			CreateCardBagItem(pkg[i], CardBagItemContainer);
		}
	}
	
	private CardBagItem CreateCardBagItem(CardPackageInfo info, Transform parent)
	{
		CardBagItem item = UIManager.Instance.CreateUI<CardBagItem>(CardBagItemPrefab, parent);
		item.UpdateData(info);
		Loom.QueueOnMainThreadWithDely(() => {
			// Types 1 and 3 share the normal effect, while 5, 6 and 4 each have their own; any
			// other type gets no effect.
			switch (info.PackageType) {
			case 1:
				Util.ShowEffect(item.transform, null, NorEffectGO, EffectTrans);
				break;
			case 5:
				Util.ShowEffect(item.transform, null, WeiEffectGO, EffectTrans);
				break;
			case 6:
				Util.ShowEffect(item.transform, null, ShuEfectGO, EffectTrans);
				break;
			case 4:
				Util.ShowEffect(item.transform, null, WuEffectOG, EffectTrans);
				break;
			case 3:
				Util.ShowEffect(item.transform, null, NorEffectGO, EffectTrans);
				break;
			}
		}, 0.1f);
		return item;
	}
	
	//////////////////////////////////////////////////////////////////////////
	//事件相关
	//////////////////////////////////////////////////////////////////////////
	private void CheckCanClosePanel() {
		List<CardPackageInfo> cardBag = InfoManager.Instance.CurPlayerInfo.CardPackageList;
		// Closes the panel once the player has no packs left.
		if (cardBag.Count <= 0)
		{
			this.Show(false);
		}
	}
	
	private void OnReturnClick() {
		this.Show(false);
	}
	
	//////////////////////////////////////////////////////////////////////////
	//RPCHandler
	//////////////////////////////////////////////////////////////////////////
	private object OnNotifyPlayerBaseInfo(string eventName, params object[] args) {
		UpdatePanel();
		CheckCanClosePanel();
		return null;
	}
}
