/*
 * Root of one player's 3D battle board: it wires the hand area, the three battlefield rows and the
 * player info panel, and routes updates and lookups to them. Init stores the controller and owner
 * ID first, because each field reads OwnerPlayerID while initialising. It then builds the area
 * array used by position and card lookups and refreshes every area. Callers push changes through
 * OnUpdateProfile, OnUpdateProcessArea and OnUpdateAction, which fan out to the matching areas.
 */
using UnityEngine;

public class BattleGame3D : ImplMonoBehaviour
{
    public GameObject CardPrefab;
    public Transform ProcessingCardPos;
    public Transform UseLeaderCardPos;

    #region Areas

    [Header("areas")]
    public GameObject HandCardAreaGO;
    public GameObject BattleFieldForwardGO;
    public GameObject BattleFieldCenterGO;
    public GameObject BattleFieldBackfielderGO;
    #endregion

    #region Panels
    [Header("panels")]
    public GameObject PlayerInfoPanelGO;
    #endregion

    #region Sign
    public BattleHandCardArea3D HandCardArea { get{ return _handCardArea; } }

    private BattleHandCardArea3D _handCardArea;
    private BattleField3D _battleFieldForward;
    private BattleField3D _battleFieldCenter;
    private BattleField3D _battleFieldBackfielder;

    private BattlePlayerInfoPanel3D _playerInfoPanel { get; set; }
    #endregion

    public BattleSceneController3D Controller { get { return _controller; } }

    private BattleSceneController3D _controller;
    private BattleArea3D[] _battleAreas;
    private int _ownerPlayerID;
    public int OwnerPlayerID { get { return _ownerPlayerID; } }

    public bool IsHandCardAreaSelectedCard { get { return _handCardArea.IsSelectedCard; } }
    public BattleCard3D HandCardAreaSelectedCard { get { return _handCardArea.SelectedCard; } }

    #region init
    public void Init(BattleSceneController3D controller, int ownerPlayerID)
    {
        _controller = controller;
        _ownerPlayerID = ownerPlayerID;
        _handCardArea = HandCardAreaGO.GetComponent<BattleHandCardArea3D>();
        _handCardArea.Init(this);
        _battleFieldForward = BattleFieldForwardGO.GetComponent<BattleField3D>();
        _battleFieldForward.Init(GameConst.BattleFieldType.kFront, this);
        _battleFieldCenter = BattleFieldCenterGO.GetComponent<BattleField3D>();
        _battleFieldCenter.Init(GameConst.BattleFieldType.kMiddle, this);
        _battleFieldBackfielder = BattleFieldBackfielderGO.GetComponent<BattleField3D>();
        _battleFieldBackfielder.Init(GameConst.BattleFieldType.kBackup, this);
        _playerInfoPanel = PlayerInfoPanelGO.GetComponent<BattlePlayerInfoPanel3D>();
        _playerInfoPanel.Init(this);
        // Array order matters: lookups scan it from the end, so the fields are tried before the
        // hand area.
        _battleAreas = new BattleArea3D[]
        {
            _handCardArea,
            _battleFieldForward, _battleFieldCenter, _battleFieldBackfielder
        };
        UpdateAreas();
    }

    #endregion

    public BattleArea3D GetAreaByPos(Vector3 worldPos)
    {
        BattleArea3D result = null;
        // The backfielder is tested first and the hand area last, so where areas overlap the later
        // array entry wins. Returns null when no area contains the point.
        for (int i = _battleAreas.Length - 1; i >= 0; i--)
        {
            if (_battleAreas[i].CheckPointInArea(worldPos))
            {
                result = _battleAreas[i];
                break;
            }
        }
        return result;
    }

    public BattleArea3D GetAreaByCardInfo(BattleCardInfo cardInfo)
    {
        // Only hand and process-area cards map to an area; any other area, or an unmatched field,
        // returns null.
        switch (cardInfo.CardArea)
        {
            case GameConst.CardArea.kHand:
                {
                    return _handCardArea;
                }
            case GameConst.CardArea.kProcessArea:
                {
                    if (cardInfo.CardField == GameConst.BattleFieldType.kBackup)
                    {
                        return _battleFieldBackfielder;
                    }
                    else if (cardInfo.CardField == GameConst.BattleFieldType.kFront)
                    {
                        return _battleFieldForward;
                    }
                    else if (cardInfo.CardField == GameConst.BattleFieldType.kMiddle)
                    {
                        return _battleFieldCenter;
                    }
                    break;
                }
        }
        return null;
    }

    public BattleField3D GetField(GameConst.BattleFieldType field)
    {
        if (field == GameConst.BattleFieldType.kFront)
        {
            return _battleFieldForward;

        }
        else if (field == GameConst.BattleFieldType.kMiddle)
        {
            return _battleFieldCenter;
        }
        else if (field == GameConst.BattleFieldType.kBackup)
        {
            return _battleFieldBackfielder;
        }
        // Unknown field types log an error and return null instead of throwing.
        DYLogger.LogError("GetField fail " + field);
        return null;
    }

    public virtual BattleCard3D CreateCard(BattleCardInfo cardInfo, Transform parent, BattleArea3D area)
    {
        var card = Util.Instantiate<BattleCard3D>(CardPrefab, parent);
        // The area is assigned before UpdateData applies the card data.
        card.SetCardArea(area);
        card.UpdateData(cardInfo);
        return card;
    }

    /// <summary>
    /// Stops at the first area that holds the ID, scanning the fields before the hand. Returns
    /// false before Init has built the array.
    /// </summary>
    public bool GetCard(int cardID, out BattleCard3D card)
    {
        bool result = false;
        card = null;
        if (_battleAreas != null)
        {
            for (int i = _battleAreas.Length - 1; i >= 0; i--)
            {
                result = _battleAreas[i].GetCard(cardID, out card);
                if (result)
                {
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Profile changes refresh only the hand area and the info panel; the battlefields are
    /// refreshed by OnUpdateProcessArea.
    /// </summary>
    public void OnUpdateProfile()
    {
        _handCardArea.UpdateArea();
        _playerInfoPanel.UpdatePanel();
    }

    public void OnUpdateProcessArea()
    {
        _battleFieldForward.UpdateArea();
        _battleFieldCenter.UpdateArea();
        _battleFieldBackfielder.UpdateArea();
    }

    public void OnFinishOperation(int playerID)
    {
    }

    public void OnUpdateAction()
    {
        _handCardArea.OnUpdateAction();
        _battleFieldForward.OnUpdateAction();
        _battleFieldCenter.OnUpdateAction();
        _battleFieldBackfielder.OnUpdateAction();
    }

    public void UnSelectAllCard()
    {
        _handCardArea.UnSelectCardAll();
        _battleFieldForward.UnSelectCardAll();
        _battleFieldCenter.UnSelectCardAll();
        _battleFieldBackfielder.UnSelectCardAll();
    }

    public void UnSelectAllField()
    {
        // Goes through SelectField, so the controller's selection record, the marks and the
        // effects are cleared together.
        _battleFieldForward.SelectField(false);
        _battleFieldCenter.SelectField(false);
        _battleFieldBackfielder.SelectField(false);
    }

    public void ClearBattleData()
    {
        for (int i = _battleAreas.Length - 1; i >= 0; i--)
        {
            _battleAreas[i].ClearBattleData();
        }
    }

    #region private methods
    /// <summary>
    /// Covers every area including the hand, but not the info panel.
    /// </summary>
    private void UpdateAreas()
    {
        _handCardArea.UpdateArea();
        _battleFieldForward.UpdateArea();
        _battleFieldCenter.UpdateArea();
        _battleFieldBackfielder.UpdateArea();
    }
    #endregion
}
