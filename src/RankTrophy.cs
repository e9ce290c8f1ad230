/*
 * Shows the player's ranked trophy: the level title, the fight-level number, the trophy, flag and
 * frame images, and a row of star slots. UpdateRankCompletePanel draws a fixed view for a given
 * star count. UpdatePanel compares the current mark with values saved in preferences to play
 * change effects, and then either queues one-second star steps, ticked by Update through _looper,
 * or shows a star-loss effect. UpdateStarState picks one of the StartObject groups by the level's
 * maxStarNum, and CountActiveStarNum lights the right number of stars. Each StartObject update
 * saves the mark as the baseline that the next UpdatePanel compares against.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RankTrophy : BaseUI {

    public Text TextRankingText;
    public Text TextRankingNum;
    public Text TextMiddleImage;
    public Image ImageFlag;
    public RawImage ImageMiddle;
    public Image ImageFrame;

    /// <summary>
    /// Star groups used by UpdateStarState: index 0 for maxStarNum 0 or 3, index 1 for 4, and index
    /// 2 for 5 or -1. UpdateStarStateEsp also moves from 0 to 1 and from 1 to 2.
    /// </summary>
    public StartObject[] StarObjectArray;

    /// <summary>
    /// Shown instead of star icons from 86 stars up, with TextCurStarNum giving the count above 86.
    /// </summary>
    public GameObject StarNumObject;
    public Text TextCurStarNum;

    private StartObject _cacheStarObject;
    private RankPanel _rankPanel;

    // 特效相关
    public GameObject EffectStar;
    public GameObject EffectStarOut;

    public GameObject EffectNameChange;
    public GameObject EffectNumChange;

    /// <summary>
    /// Group and maxNum chosen by the last UpdateStarState call that did not take the 15/35 path.
    /// GetPrefTrnasByStarNum reads both, so they must already be set.
    /// </summary>
    private StartObject _cacheFinalStarObject;
    private int _cacheCurMaxStarNum;

    /// <summary>
    /// Holds queued StarEffectQuaData steps. Update drains it one item at a time.
    /// </summary>
    private BaseQueueLooper _looper = new BaseQueueLooper();

    /// <summary>
    /// Must run before CheckShowRankEffect, which reads effect objects from _rankPanel.
    /// </summary>
    public void Init(RankPanel rankPanel) {
        _rankPanel = rankPanel;
    }

    /// <summary>
    /// 打开一场游戏界面
    /// </summary>
    public void UpdateRankCompletePanel(int starNum) {

        BaseDataConfig.RankTrophyConfigData.KeyValueData data = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(starNum);
        ImageMiddle.texture = GenericResourceManager.Instance.GetRankTrophy(data, true);
        ImageFlag.sprite = GenericResourceManager.Instance.GetSprite(data.flagName);
        ImageFrame.sprite = GenericResourceManager.Instance.GetSprite(data.frameName);
        TextRankingText.text = GameMsgManager.GetMsg("Ranking", data.levelName);

        // The fixed title replaces the level name only when the star count is above 86 and the
        // saved ranking is 100 or less. The default of 110 keeps the normal title when no ranking
        // is saved.
        if (starNum > 86 && Util.GetInt(GameConst.PREF_PLAYER_GAME_RANKGING, 110, true) <= 100) {
            TextRankingText.text = "傲视群雄";
        }

        TextRankingNum.text = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(starNum).curFightLevel.ToString();
        // Hides every group and gives each one a back reference before UpdateStarState turns one
        // on. StartObject calls CheckShowStarEffect through this reference.
        for (int i = 0; i < StarObjectArray.Length; i++) {
            StarObjectArray[i].SetParentGO(false);
            StarObjectArray[i].SetRankTrophy(this);
        }
        // With isUp false, no gain animation or delayed reset is started.
        UpdateStarState(starNum, false, starNum);
    }

    public void UpdatePanel(BaseDataConfig.RankTrophyConfigData.KeyValueData data) {
        PlayerInfo info = InfoManager.Instance.CurPlayerInfo;

        // The default is empty, so the first call always counts as a change and plays the effect.
        // Saving the new name afterwards makes the effect play once per change.
        string preName = Util.GetString("cache_rank_text", string.Empty, true);
        string curName = data.levelName;

        if (preName != null && preName != curName) {
            CreateNameChangeEffect();
            Util.SetString("cache_rank_text", curName);
        }

        TextRankingText.text = GameMsgManager.GetMsg("Ranking", data.levelName);
        if (info.MatchmakingRankedMark > 86 && info.MatchmakingRankedGameRanking <= 100) {
            TextRankingText.text = "傲视群雄";
        }
        TextRankingNum.text = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(info.MatchmakingRankedMark).curFightLevel.ToString();

        // Same pattern for the fight-level number, saved under its own key.
        string preNumName = Util.GetString("cache_rank_num_text", string.Empty, true);
        string currNumName = BaseDataConfig.Ins.RankStarConfig.GetLevelDetailData(info.MatchmakingRankedMark).curFightLevel.ToString();

        if (preNumName != null && preNumName != currNumName) {
            CreateNumChangeEffect();
            Util.SetString("cache_rank_num_text", currNumName);
        }

        ImageMiddle.texture = GenericResourceManager.Instance.GetRankTrophy(data, true);
        ImageFlag.sprite = GenericResourceManager.Instance.GetSprite(data.flagName);
        ImageFrame.sprite = GenericResourceManager.Instance.GetSprite(data.frameName);
        for (int i = 0; i < StarObjectArray.Length; i++) {
            StarObjectArray[i].SetParentGO(false);
            StarObjectArray[i].SetRankTrophy(this);
        }

        // Baseline saved at the end of each StartObject.SetStartActiceCount call. Stars are
        // animated only when the previous game was a ranked matchmaking game.
        int tempstarnum = Util.GetInt("pref_store_star_num", 0);
        if (tempstarnum < info.MatchmakingRankedMark &&
            BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking) {
            // One queued step per gained star, e.g. saved 10 and current 13 gives steps for 11, 12
            // and 13, each lasting one second.
            var interval = info.MatchmakingRankedMark - tempstarnum;
            var infos = new List<IQueueble>(interval);
            var range = new List<int>(interval);
            for (int i = 0; i < interval; i++) {
                range.Add(tempstarnum + 1 + i);
            }
            // ForEach gives each lambda its own star value, so every step calls UpdateStarState
            // with its own count and isUp true.
            range.ForEach(star => infos.Add(new StarEffectQuaData(1.0f, () => UpdateStarState(star, true, star))));
            _looper.Enqueue(infos, true);
        }
        else if (tempstarnum > info.MatchmakingRankedMark &&
            BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking) {
            // On a loss, the current state is drawn first so the cached group matches, and then
            // the out effect plays on the slot one above the current mark.
            UpdateStarState(info.MatchmakingRankedMark, false, info.MatchmakingRankedMark);

            // For 15 and 35, UpdateStarState takes the special path and leaves the cached group
            // and maxNum unchanged, so no slot lookup is made.
            if (info.MatchmakingRankedMark != 15 && info.MatchmakingRankedMark != 35) {
                CreateStarEffectOut(GetPrefTrnasByStarNum(info.MatchmakingRankedMark + 1));
            }

        } else {
            // Reached when the mark is unchanged or the last game was not ranked: the stars are
            // drawn with no animation.
            UpdateStarState(info.MatchmakingRankedMark, false, info.MatchmakingRankedMark);
        }
    }

    /// <summary>
    /// Queue item that runs its action on Play and reports done once more than the given duration
    /// of Time.time has passed. It always blocks the queue.
    /// </summary>
    public class StarEffectQuaData : IQueueble {
        private bool _isPlaying = false;
        private float _playTime = 0.0f;
        private float _duration = 0.0f;

        public StarEffectQuaData(float duration, System.Action playAction) {
            this._duration = duration;
            this._playAction = playAction;
        }

        private StartObject _cachStartObject;
        private System.Action _playAction;

        public bool IsPlaying() {
            return this._isPlaying;
        }

        public bool IsDone() {
            // Example: played at Time.time 5 with duration 1, it is done once Time.time is past 6.
            return Time.time - this._playTime > this._duration;
        }

        public bool IsBlockQueue() {
            return true;
        }

        /// <summary>
        /// Ignored; IsBlockQueue always returns true.
        /// </summary>
        public void SetBlockQueue(bool value) {
        }

        public void Play() {
            this._isPlaying = true;
            this._playTime = Time.time;

            if (this._playAction != null) {
                this._playAction();
            }
        }

        public void OnDequeue() {

        }
    }


    /// <summary>
    /// tempstarnum is passed through to SetStartActiceCount as cursta, which decides the delayed
    /// handler and is saved as the last effect star.
    /// </summary>
    private void UpdateStarState(int starCount, bool isUp, int tempstarnum) {
        if (starCount == 15 || starCount == 35) {
            UpdateStarStateEsp(starCount, isUp);
            return;
        }
        int maxNum = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(starCount).maxStarNum;

        // The count comes from the player's current mark, not from starCount. For example, a mark
        // of 90 shows 4, and a mark of 86 hides the text because the count is 0.
        if (starCount >= 86) {
            StarNumObject.gameObject.SetActive(true);
            int count = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark - 86;
            this.TextCurStarNum.gameObject.SetActive(count > 0);

            this.TextCurStarNum.text = count.ToString();

        } else {
            StarNumObject.gameObject.SetActive(false);
            StartObject cacheObject = new StartObject();

            // Chooses the group from the level's star capacity. The selected group then receives
            // the lit-star count.
            switch (maxNum) {
                case 0:
                case 3:
                    cacheObject = this.StarObjectArray[0];
                    break;
                case 4:
                    cacheObject = this.StarObjectArray[1];
                    break;
                case 5:
                    cacheObject = this.StarObjectArray[2];
                    break;
                case -1:
                    cacheObject = this.StarObjectArray[2];
                    break;
            }
            cacheObject.SetParentGO(true);

            // Cached for GetPrefTrnasByStarNum, which finds the slot of a lost star.
            this._cacheFinalStarObject = cacheObject;
            this._cacheCurMaxStarNum = maxNum;

            CountActiveStarNum(starCount, maxNum, cacheObject, isUp, tempstarnum);
        }
    }

    /// <summary>
    /// With isUp true, the smaller group is filled completely; after SetStartActiceCount's
    /// one-second delay, the handler hides it and shows the next group empty. With isUp false, only
    /// the next group is shown, empty.
    /// </summary>
    private void UpdateStarStateEsp(int starNum, bool isUp) {
        if (isUp) {
            if (starNum == 15) {
                var tempStarObj = this.StarObjectArray[0];
                tempStarObj.SetParentGO(true);
                // Index 3 equals curMaxStarNum 3 and cursta is 15, so SetStartActiceCount runs
                // this handler after its delay instead of clearing the stars.
                tempStarObj.SetStartActiceCount(3, 3, true, 15, () => {
                    tempStarObj.SetParentGO(false);
                    var obj = this.StarObjectArray[1];
                    obj.SetParentGO(true);
                    obj.ResetAllStarSta();
                });

            } else if (starNum == 35) {
                var tempStarObj = this.StarObjectArray[1];
                tempStarObj.SetParentGO(true);
                tempStarObj.SetStartActiceCount(4, 4, true, 35, () => {
                    tempStarObj.SetParentGO(false);
                    var obj = this.StarObjectArray[2];
                    obj.SetParentGO(true);
                    obj.ResetAllStarSta();
                });
            }

        } else {
            if (starNum == 15) {
                this.StarObjectArray[0].SetParentGO(false);
                this.StarObjectArray[2].SetParentGO(false);

                var cacheObject = this.StarObjectArray[1];
                cacheObject.SetParentGO(true);
                cacheObject.ResetAllStarSta();


            } else if (starNum == 35) {
                this.StarObjectArray[0].SetParentGO(false);
                this.StarObjectArray[1].SetParentGO(false);

                var cacheObject = this.StarObjectArray[2];
                cacheObject.SetParentGO(true);
                cacheObject.ResetAllStarSta();
            }
        }
    }

    private void CountActiveStarNum(int starNum, int curMaxNum, StartObject _object, bool isUp, int num) {
        int activeNum = 0;

        // A count of 0 returns before anything is lit.
        if (starNum == 0) {
            return;

        } else {
            // maxNum -1 always lights five slots and passes -1 as both the capacity and cursta.
            // Index 5 then never equals -1, so these stars are never reset.
            if (curMaxNum == -1) {
                _object.SetStartActiceCount(5, -1, isUp, -1, null);
                return;
            }

            BaseDataConfig.RankStarConfigData.keyValueDetailData data = BaseDataConfig.Ins.RankStarConfig.GetCurMaxStarNum(starNum);
            // Example: curMaxNum 4, data.starNum 19 and starNum 17 give 4 - (19 - 17) = 2 lit
            // stars.
            activeNum = curMaxNum - (data.starNum - starNum);
            _object.SetStartActiceCount(activeNum, curMaxNum, isUp, num, null);
        }
    }

    /// <summary>
    /// 展示升级光效
    /// </summary>
    public void CheckShowStarEffect(Transform trans) {
        // Saved star count of the last star effect. The effect plays only when the mark is above
        // it and the last game was ranked.
        int tempstarnum = Util.GetInt("stareffect_need_effect_star", 0);
        if (InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark > tempstarnum &&
            BattleManager.Instance.PrevGameCompleteInfo.CompleteGameMode == GameConst.GameMode.kMatchmakingRanking) {
            CreateStarEffect(trans);
        }
    }
    /// <summary>
    /// 荣誉等级提升或下降播放对应的弹窗
    /// </summary>
    public void CheckShowRankEffect() {
        {
            //获取当前星数
            int starnum = InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark;
            // 获取当前奖杯等级
			BaseDataConfig.RankTrophyConfigData.KeyValueData rankdata = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(starnum);
			string currspritename = Util.GetString ("cur_effect_need_num", "icon_general_Ranking_1");

            //如果图片名字末一样，则需要展示弹窗动画
            if (!currspritename.Equals (rankdata.spriteName)) {

				// 15 to 34 and 35 to 59 both use the blue effect, 60 to 84 gold, and 85 and above
				// the max effect. Below 15 nothing plays, but the name is still saved.
				if (starnum >= 15 && starnum < 35) {
				    ShowRankEffect(_rankPanel.QuaBlueEffectGO, _rankPanel.QuaBlueEffectBG);
				
				} else if (starnum >= 35 && starnum < 60) {
				    ShowRankEffect(_rankPanel.QuaBlueEffectGO, _rankPanel.QuaBlueEffectBG);
				
				} else if (starnum >= 60 && starnum < 85) {
				    ShowRankEffect(_rankPanel.QuaGoldEffectGO, _rankPanel.QuaGoldEffectBG);
				
				} else if (starnum >= 85) {
				    ShowRankEffect(_rankPanel.QuaMaxEffectGO, _rankPanel.QuaMaxEffectBG);
                }

				//本地存储当前图片的名字
				Util.SetString ("cur_effect_need_num", rankdata.spriteName);
			}
		}
    }

    private Transform GetPrefTrnasByStarNum(int starNum) {
        var data = BaseDataConfig.Ins.RankStarConfig.GetCurMaxStarNum(starNum);
        // Uses the same formula as CountActiveStarNum, minus 1 for a zero-based index. Example:
        // cached max 4, data.starNum 19 and starNum 18 give 3, so slot 2 is used.
        int curIndex = this._cacheCurMaxStarNum - (data.starNum - starNum);

        return this._cacheFinalStarObject.transArray[curIndex - 1];
    }

    /// <summary>
    /// 创建增加星级数
    /// </summary>
    public void CreateStarEffect(Transform tarTrans) {
        if (EffectStar != null) {
            // Nothing plays if the prefab is unset or the created effect is not a ShopEffectItem.
            ShopEffectItem item = Util.CreateEffect(EffectStar, tarTrans) as ShopEffectItem;
            if (item != null) {
                item.AutoUnActive = true;
                item.Init();
                item.ShowEffect();
            }
        }
    }

    public void CreateStarEffectOut(Transform tarTrans) {
        if (EffectStarOut != null) {
            ShopEffectItem item = Util.CreateEffect(EffectStarOut, tarTrans) as ShopEffectItem;
            if (item != null) {
                item.AutoUnActive = true;
                item.Init();
                item.ShowEffect();
            }
        }
    }

    /// <summary>
    /// 数字改变特效
    /// </summary>
    private void CreateNumChangeEffect() {
        if (EffectNumChange != null) {
            // Attached to the number text, so the effect appears on it.
            EffectElement effect = Util.CreateEffect(EffectNumChange, this.TextRankingNum.transform);
            effect.AutoUnActive = true;
        }
    }
    /// <summary>
    /// 名字改变特效
    /// </summary>
    private void CreateNameChangeEffect() {
        if (EffectNameChange != null) {
            EffectElement effect = Util.CreateEffect(EffectNameChange, this.TextRankingText.transform);
            effect.AutoUnActive = true;
        }
    }

    /// <summary>
    /// 展示弹窗动画
    /// </summary>
    private void ShowRankEffect(GameObject effectgo, GameObject effectbggo) {
        // Both prefabs are required. The effect goes under LevelUpTrans and its background under
        // LevelUpTransBG.
        if (effectgo != null && effectbggo != null) {
            var en = Util.CreateEffect(effectgo, this.LevelUpTrans);
            en.AutoUnActive = true;
            en.Init();
            en.ShowEffect();

            var bgen = Util.CreateEffect(effectbggo, this.LevelUpTransBG);
            bgen.AutoUnActive = true;
            bgen.Init();
            bgen.ShowEffect();
        }
    }

    public Transform LevelUpTrans;
    public Transform LevelUpTransBG;

    private void Update() {
        // The looper is ticked only while it still holds queued items.
        if (!this._looper.HasQueueData) {
            return;
        }

        this._looper.UpdateLooper();
    }

    /// <summary>
    /// Serializable so that each group's parent object and star slots can be assigned in the
    /// inspector.
    /// </summary>
    [System.Serializable]
    public class StartObject {
        public void SetRankTrophy(RankTrophy rank) {
            this.rankTrophy = rank;
        }

        public void SetParentGO(bool isoOn) {
            this.parentGO.SetActive(isoOn);
        }

        /// <summary>
        /// Lights the first index slots by making their Selectable interactable. Only the last lit
        /// slot gets effect handling. When the group is full and isUp is true, the star effect
        /// plays, and one second later either the handler runs (cursta 15 or 35) or all stars are
        /// cleared. A full group with isUp false is cleared at once, and a group that is not full
        /// only gets the effect check.
        /// </summary>
        public void SetStartActiceCount(int index, int curMaxStarNum, bool isUp, int cursta, System.Action handler) {

            // An index past the slot count logs and returns before the baseline is saved. The -1
            // path needs at least five slots.
            if (index > transArray.Length) {
                DYLogger.Log("当前显示的星级索引超出范围!");
                return;
            }

            for (int i = 0; i < index; i++) {
                Selectable selest = transArray[i].GetComponent<Selectable>();
                selest.interactable = true;
                if (i == index - 1) {
                    if (index == curMaxStarNum) {
                        if (isUp) {
                            rankTrophy.CheckShowStarEffect(transArray[i]);
                            // Saved right after the check so the same star count does not replay
                            // the effect. Queued steps save their own count each time.
                            Util.SetInt("stareffect_need_effect_star", cursta);
                            Loom.QueueOnMainThreadWithDely(() => {

                                if (cursta == 15 || cursta == 35) {
                                    if (handler != null) {
                                        handler();
                                    }
                                } else {
                                    this.ResetAllStarSta();
                                }
                            }, 1f);

                        } else {
                            this.ResetAllStarSta();
                        }
                    } else {
                        rankTrophy.CheckShowStarEffect(transArray[i]);
                        Util.SetInt("stareffect_need_effect_star", cursta);
                    }
                }
            }

            // Written even when index is 0. UpdatePanel reads this as the previous mark.
            Util.SetInt("pref_store_star_num", InfoManager.Instance.CurPlayerInfo.MatchmakingRankedMark);
        }

        /// <summary>
        /// Turns every slot non-interactable, which is the unlit state. An empty array does
        /// nothing.
        /// </summary>
        public void ResetAllStarSta() {
            if (this.transArray.Length > 0) {
                for (int i = 0; i < transArray.Length; i++) {
                    Selectable selest = transArray[i].GetComponent<Selectable>();
                    selest.interactable = false;
                }
            }
        }

        public GameObject parentGO;
        public Transform[] transArray;

        private RankTrophy rankTrophy;
    }
}
