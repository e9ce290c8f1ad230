/*
 * Renders a leader card with main and sub frame variants. A second image renderer mirrors the main
 * card texture. Four usable and selected effects live in one effect group. The public effect
 * setters pick the main or sub variant by the flag stored in UpdateData. Grey state is applied to
 * the extra renderers as well.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BattleCardLeaderAvtar : BattleBaseCard3DAvtar
{
	public GameObject MainLeaderFrameGO;
	public GameObject SubLeaderFrameGO;
	public Renderer SubLeaderCardImgRender;
	public Renderer FrameImgRender;
	public Renderer SubFrameImgRender;
	public GameObject UsableEffectGO_main;
	public GameObject UsableEffectGO_sub;
	public GameObject SelectedEffectGO_main;
	public GameObject SelectedEffectGO_sub;
	private BattleEffectGroup _effectGroup;
	private bool _isMainLeader;
	protected override void InitUI()
	{
		base.InitUI();
		// All four effects start hidden.
		_effectGroup = new BattleEffectGroup(new List<BattleEffectGroup.BattleEffectGroupData>()
		{
			new BattleEffectGroup.BattleEffectGroupData(UsableEffectGO_main, false),
			new BattleEffectGroup.BattleEffectGroupData(UsableEffectGO_sub, false),
			new BattleEffectGroup.BattleEffectGroupData(SelectedEffectGO_main, false),
			new BattleEffectGroup.BattleEffectGroupData(SelectedEffectGO_sub, false),
		});
	}

	public override void UpdateData(BattleCardInfo cardInfo)
	{
		// The flag is fixed to false here, so the sub frame is shown and the sub effect variants
		// are the ones chosen later.
		bool isMainLeader = false;
		base.UpdateData(cardInfo);
		MainLeaderFrameGO.SetActive(isMainLeader);
		SubLeaderFrameGO.SetActive(!isMainLeader);
		_isMainLeader = isMainLeader;
	}

	protected override void OnUpdateCardImgCallback(GameObject cardImgGO, object[] userData)
	{
		base.OnUpdateCardImgCallback(cardImgGO, userData);

		// change material for clone card
		SubLeaderCardImgRender.material.mainTexture = CardImgRender.material.mainTexture;
	}

	/// <summary>
	/// Left empty, so the base field marks are not shown on leader cards.
	/// </summary>
	protected override void UpdateAvailableFieldMark(List<GameConst.BattleFieldType> fieldList)
	{
	}

	/// <summary>
	/// Left empty, so leader cards never show the spy mark.
	/// </summary>
	public override void SetSpyMark(bool value)
	{
	}

	public void SetUsableEffectStat(bool value)
	{
		_effectGroup.SetEffectShowStatus(_isMainLeader ? UsableEffectGO_main : UsableEffectGO_sub, value);
	}

	public void SetSelectedEffectStat(bool value)
	{
		_effectGroup.SetEffectShowStatus(_isMainLeader ? SelectedEffectGO_main : SelectedEffectGO_sub, value);
	}

	public override void UpdateGreyStat(bool grey)
	{
		base.UpdateGreyStat(grey);
		// The shader grey parameter is a float, 1 for grey and 0 for normal.
		SubLeaderCardImgRender.material.SetFloat(MatGreyID, grey ? 1 : 0);
		FrameImgRender.material.SetFloat(MatGreyID, grey ? 1 : 0);
		SubFrameImgRender.material.SetFloat(MatGreyID, grey ? 1 : 0);
	}
}
