/*
 * Gives UI widgets an optional animation layer driven by a sibling UIWidgetAnimItem component.
 * Awake hooks the item's completion event to the OnAnimFinish hook and aligns the component's
 * enabled flag with EnableAnim. PlayAnim forwards names to the item, and AddClip fills an
 * Animation with clips looked up from a resource bundle when they are missing.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UIWidgetAnimItem))]
public abstract class BaseAnimatedUI : BaseUI
{
	protected UIWidgetAnimItem _animItem;
	public bool EnableAnim = true;
	protected override void Awake()
	{
		base.Awake();
		InitAnimWidget();
	}

	protected virtual void InitAnimWidget()
	{
		_animItem = GetComponent<UIWidgetAnimItem>();
		// The item can be absent, so every later use also checks it for null.
		if (null != _animItem)
		{
			_animItem.OnAnimComplete.AddListener(OnAnimFinish);
		}
		UpdateAnimStat(EnableAnim);
	}

	/// <summary>
	/// Only toggles the component when the flag differs. It runs once during init, so a later
	/// change to EnableAnim only reaches the component if a subclass calls this again.
	/// </summary>
	protected virtual void UpdateAnimStat(bool enable)
	{
		if (null == _animItem)
		{
			return;
		}

		if (_animItem.enabled != enable)
		{
			_animItem.enabled = enable;
		}
	}

	protected virtual bool PlayAnim(string animName)
	{
		// PlayAnim reads EnableAnim on each call, so it can refuse even if the component is still
		// enabled.
		if (!EnableAnim)
		{
			return false;
		}
		if (null != _animItem)
		{
			return _animItem.PlayAnim(animName);
		}

		return false;
	}

	protected virtual void AddClip(string animName, Animation anim)
	{
		if (null == anim)
		{
			return;
		}

		// An existing clip of the same name is kept, never replaced.
		if (null != anim.GetClip(animName))
		{
			return;
		}

		// get clip from asset bundle
		AnimationClip clip = GetAnimClipInBundle(animName);
		if (null != clip)
		{
			anim.AddClip(clip, animName); 
		}
	}

	protected virtual AnimationClip GetAnimClipInBundle(string animName)
	{
		AnimationClip clip = null;
		Object asset = ResourceManager.Instance.GetLoadedAsset("game/res/animation", animName);
		if (null != asset)
		{
			// The as cast yields null when the asset is not an AnimationClip, and AddClip then
			// adds nothing.
			clip = asset as AnimationClip;
		}
		return clip;
	}

	/// <summary>
	/// anim item 回调
	/// </summary>
	protected virtual void OnAnimFinish()
	{
	}
}
