/*
 * Plays a card's appear animation: the card is reparented into the effect's container and hidden
 * until a short delay has passed. SetupEffect has to run before Play, and both killing and
 * destroying the effect hand the card back to the controller and show it again.
 */
using UnityEngine;

public class BattleCardAppearEffect : BattleEffectElement
{
    public Animator AnimWidget;

    public Transform CardContainer;
    public Transform OffsetEnemy;

    public string AnimNameSelf = "playSelf";
    public string AnimNameEnemy = "playEnemy";
    public string AnimNameEnemyUnknow = "playEnemyUnknow";

    public bool EnableDelayShowCard = true;
    public float DelayShowCard = 0.3f;

    private BattleCard3D _card;
    private float _cachedAnimTimer;

    // 已初始化
    private bool _isSetup;

    public void SetupEffect(BattleCard3D card)
    {
        if (null == card)
        {
            return;
        }
        // The enemy offset is used whenever the card's keeper is not the local player.
        this.Offset = card.CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf ? this.Offset : this.OffsetEnemy;
        base.CreateEffectGO();
        this.Init();
        if (null != this.CardContainer)
        {
            card.SetCardParent(this.CardContainer, false, false);
        }
        if (this.EnableDelayShowCard)
        {
            card.Show(false);
        }
        this.KeepAttachObj = false;
        this._card = card;

        this._isSetup = true;
    }

    protected override GameObject CreateEffectGO()
    {
        // Returning null means calls through the virtual method create nothing; the effect object
        // is created only by SetupEffect's explicit base call.
        return null;
    }

    private void ResetCard()
    {
        if (null != _card)
        {
            // Only a card still parented here is handed back to the controller's process list.
            if (_card.transform.parent == this.CardContainer)
            {
                _card.Area.Game.Controller.AddProcessCard(_card);
            }
            
            if (this.EnableDelayShowCard)
            {
                _card.Show(true);
            }
        }
        _card = null;
    }

    public override void Play()
    {
        // The animation length is cached before playing so IsAlive can keep the effect alive until
        // the timer runs out.
        this._cachedAnimTimer = Util.GetAnimLength(this.AnimWidget);
        base.Play();

        if (null == this._card)
        {
            return;
        }

        if (null != this.AnimWidget)
        {
            string animName = string.Empty;
            if (this._card.CardInfo.CardKepper == BattleManager.Instance.BattlePlayerIDSelf)
            {
                animName = this.AnimNameSelf;
            }
            else
            {
                // An enemy card with tag 0 plays the unknown-card animation.
                animName = _card.CardInfo.CardTag == 0 ? this.AnimNameEnemyUnknow : this.AnimNameEnemy;
            }
            if(!string.IsNullOrEmpty(animName))
            {
                AnimWidget.SetTrigger(animName);
            }
        }
    }

    public override bool IsAlive()
    {
        return base.IsAlive() || (null != this.AnimWidget && this._cachedAnimTimer > 0) ;
    }

    protected override void EffectUpdate()
    {
        this._cachedAnimTimer -= Time.deltaTime;
        CheckDelayShowCard();
        base.EffectUpdate();
    }

    private void CheckDelayShowCard()
    {
        if(!EnableDelayShowCard)
        {
            return;
        }

        if(!this._isShowed)
        {
            return;
        }

        if(null == this._card)
        {
            return;
        }

        // The card is shown once the effect has existed longer than DelayShowCard, or has reached
        // its duration if that is shorter.
        if(this.ExistTime > DelayShowCard || this.ExistTime >= this.Duraction)
        {
            this._card.Show(true);
        }
    }

    public override void KillEffect()
    {
        ResetCard();
        base.KillEffect();
    }

    protected override void OnDestroy()
    {
        ResetCard();
        base.OnDestroy();
    }

    public override bool IsDone()
    {
        // An effect that was never set up is never reported as done.
        return base.IsDone() && _isSetup;
    }
}
