/*
 * Keeps one scene-persistent instance that hands out sprites, textures and prefab copies that were
 * assigned in the inspector as name/asset pairs. Lookups scan their array from the last entry to
 * the first, so when two entries share a name the later one wins, and a missing name gives null.
 * Card masks, card backs and trophies build their lookup names from the format strings below,
 * filling them with an enum's integer value. Init creates the "common" prefab only when no
 * instance exists, and that prefab's Awake is what sets Instance.
 */
using UnityEngine;

public class GenericResourceManager : ImplMonoBehaviour
{
    [Space(10)]
    public string CardBackPreStr = "card_back_{0}";
    public string DeckCardMaskStra = "mask_edit_stra_{0}";
    public string DeckCardMaskUnit = "mask_edit_unit_{0}";
    public string CollecCardMaskStra = "mask_deck_2_{0}";
    public string CollecCardMaskUnit = "mask_deck_1_{0}";
    /// <summary>
    /// Has no placeholder, because leaders use a single mask whatever their rank.
    /// </summary>
    public string CollecCardMaskLeader = "mask_deck_3";

    [Space(10)]
    public string LargeSubfix = "_large";

    public GenericSpriteItem[] GenericSprite;
    [Space(10)]
    public GenericObjectItem[] GenericObject;

    public GenericTexItem[] CardBackTex;
    public GenericTexItem[] RankTrophyTexs;

    /// <summary>
    /// Stays null until the first instance wakes, so callers reading Instance before Init has run
    /// get null.
    /// </summary>
    static GenericResourceManager _instance = null;
    public static GenericResourceManager Instance { get { return _instance; } }

    protected override void Awake()
    {
        base.Awake();

        // A second instance logs an error and returns, so it neither replaces _instance nor is
        // kept across scene loads.
        if (null != _instance)
        {
            DYLogger.LogError("can not have mult instance ", _instance.gameObject);
            return;
        }

        _instance = this;
        DontDestroyOnLoad(_instance);
    }
    
    /// <summary>
    /// 顶层初始化并实例化为静态成员
    /// </summary>
    public static void Init()
    {
        // Instance is set later by the created prefab's Awake, not here, so a repeat call before
        // that Awake could create a second copy.
        if (null != Instance)
        {
            return;
        }
        UIManager.Instance.CreateUIPrefab<GenericResourceManager>("common");
    }

    public Sprite GetSprite(string name)
    {
        return GetSprite(name, GenericSprite);
    }

    public GameObject GetGO(string name, Transform parent)
    {
        // Returns a new copy under parent, not the stored prefab, so each call adds another object
        // to the scene.
        for (int i = GenericObject.Length - 1; i >= 0; i--)
        {
            GenericObjectItem item = GenericObject[i];
            if (item.name == name)
            {
                return Util.Instantiate(item.data, parent);
            }
        }
        return null;
    }

    public Texture GetCardBackTex(GameConst.CardFaction faction)
    {
        // Logs an error on a miss but still returns null, so callers must handle it.
        string backSpriteName = string.Format(CardBackPreStr, (int)faction);
        Texture tex = GetTex(backSpriteName, CardBackTex);
        if (null == tex)
        {
            DYLogger.LogError("GetCardBackSprite fail, faction = " + faction);
        }
        return tex;
    }

    public Sprite GetFactionSprite(GameConst.CardFaction faction)
    {
        // Any faction other than these three gets null.
        switch (faction)
        {
            case GameConst.CardFaction.kWei:
                return GetSprite("Icon_force_wei");
            case GameConst.CardFaction.kShu:
                return GetSprite("Icon_force_shu");
            case GameConst.CardFaction.kWu:
                return GetSprite("Icon_force_wu");
        }
        return null;
    }

    public Sprite GetDeckMaskSprite(GameConst.CardType type, GameConst.CardPowerRank rank)
    {
        // Types other than stratagem and unit keep this empty name, which no format fills.
        string maskSpriteName = string.Empty;
        if (type == GameConst.CardType.kStratagem)
        {
            maskSpriteName = DeckCardMaskStra;
        }
        else if (type == GameConst.CardType.kUnit)
        {
            maskSpriteName = DeckCardMaskUnit;
        }

        int rankInt = (int)rank;
        // For a unit at rank value 3 this looks up "mask_edit_unit_3".
        return GetSprite(string.Format(maskSpriteName, rankInt));
    }

    public Sprite GetDeckSpyMaskSprite(GameConst.CardPowerRank rank)
    {
        int rankInt = (int)rank;
        // Built by concatenation, not from DeckCardMaskUnit, so editing that field does not change
        // spy names; rank value 2 gives "mask_edit_unit_2_spy".
        string maskSpriteName = "mask_edit_unit_" + rankInt + "_spy";

        return GetSprite(maskSpriteName);
    }

    public Sprite GetCollectkMaskSprite(GameConst.CardType type, GameConst.CardPowerRank rank)
    {
        string maskSpriteName = string.Empty;
        if (type == GameConst.CardType.kStratagem)
        {
            maskSpriteName = CollecCardMaskStra;
        }
        else if (type == GameConst.CardType.kUnit)
        {
            maskSpriteName = CollecCardMaskUnit;
        }

        int rankInt = (int)rank;

        // Checked after the format is chosen, so leaders skip it and ignore rank.
        if (type == GameConst.CardType.kLeader)
        {
            return GetSprite(CollecCardMaskLeader);
        }

        return GetSprite(string.Format(maskSpriteName, rankInt));
    }

    public Sprite GetCollecSpyMaskSprite(GameConst.CardPowerRank rank)
    {
        int rankInt = (int)rank;
        // Rank value 1 gives "mask_deck_1_1_spy", independent of CollecCardMaskUnit.
        string maskSpriteName = "mask_deck_1_" + rankInt + "_spy";
        return GetSprite(maskSpriteName);
    }

    public Texture GetRankTrophy(int rankStar, bool large = false)
    {
        // Maps a star count to its trophy config entry, then resolves that entry's sprite name.
        BaseDataConfig.RankTrophyConfigData.KeyValueData configData = BaseDataConfig.Ins.RankTrophyConfig.GetLevelData(rankStar);
        return GetRankTrophy(configData, large);
    }
    
    public Texture GetRankTrophy(BaseDataConfig.RankTrophyConfigData.KeyValueData configData)
    {
        return GetRankTrophy(configData, false);
    }

    public Texture GetRankTrophy(BaseDataConfig.RankTrophyConfigData.KeyValueData configData, bool large)
    {
        string subfix = large ? LargeSubfix : string.Empty;
        // A spriteName of "gold" with large set looks up "gold_large"; without large it looks up
        // "gold".
        string rankSpriteName = string.Format("{0}{1}", configData.spriteName, subfix);
        Texture rankTrophy = GetTex(rankSpriteName, RankTrophyTexs);
        if (null == rankTrophy)
        {
            DYLogger.LogError("GetRankTrophy fail, name=" + rankSpriteName);
        }
        return rankTrophy;
    }

    Sprite GetSprite(string name, GenericSpriteItem[] spriteArray)
    {
        // A null array is treated as empty and gives null.
        if (null != spriteArray)
	    {
            for (int i = spriteArray.Length - 1; i >= 0; i--)
            {
                GenericSpriteItem item = spriteArray[i];
                if (item.name == name)
                {
                    return item.sprite;
                }
            }
	    }
        return null;
    }

    Texture GetTex(string name, GenericTexItem[] texArray)
    {
        if (null != texArray)
        {
            for (int i = texArray.Length - 1; i >= 0; i--)
            {
                GenericTexItem item = texArray[i];
                if (item.name == name)
                {
                    return item.tex;
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Serializable so that Unity can show and edit the array entries in the inspector.
    /// </summary>
    [System.Serializable]
    public struct GenericObjectItem
    {
        public string name;
        public GameObject data;
    }

    [System.Serializable]
    public struct GenericSpriteItem
    {
        public string name;
        public Sprite sprite;
    }

    [System.Serializable]
    public struct GenericTexItem
    {
        public string name;
        public Texture tex;
    }
}
