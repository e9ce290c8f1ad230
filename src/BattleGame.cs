/*
 * Builds one player's battle view. Init stores the controller and owner id, finds the hand area,
 * three field lanes and info panel on their objects, initialises each, then fills them all once.
 * After that the controller's notifications fan out: profile changes refresh the hand and panel,
 * process-area changes refresh the lanes, and action updates and bulk unselects reach every area
 * or lane. Areas can also be found by a world point or by a card's recorded area and field.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class BattleGame : ImplMonoBehaviour
{
    [Header("areas")]
    public GameObject HandCardAreaGO;
    public GameObject BattleFieldForwardGO;
    public GameObject BattleFieldCenterGO;
    public GameObject BattleFieldBackfielderGO;

    [Header("panels")]
    public GameObject PlayerInfoPanelGO;
    private BattleHandCardArea _handCardArea;
    private BattleField _battleFieldForward;
    private BattleField _battleFieldCenter;
    private BattleField _battleFieldBackfielder;
    private BattlePlayerInfoPanel _playerInfoPanel { get; set; }
    private BattleSceneController _controller;
    public BattleSceneController Controller { get { return _controller; } }

    private BattleArea[] _battleAreas;

    private int _ownerPlayerID;
    public int OwnerPlayerID { get { return _ownerPlayerID; } }
    public bool IsHandCardAreaSelectedCard { get { return _handCardArea.IsSelectedCard; } }
    public BattleCard HandCardAreaSelectedCard { get { return _handCardArea.SelectedCard; } }
    /// <summary>
    /// Each area's Init runs here, so their Game and Controller are usable only after this call;
    /// the lookup array is built before the first UpdateAreas.
    /// </summary>
    public void Init(BattleSceneController controller, int ownerPlayerID)
    {
        _controller = controller;
        _ownerPlayerID = ownerPlayerID;

        _handCardArea = HandCardAreaGO.GetComponent<BattleHandCardArea>();
        _handCardArea.Init(this);

        _battleFieldForward = BattleFieldForwardGO.GetComponent<BattleField>();
        _battleFieldForward.Init(GameConst.BattleFieldType.kFront, this);

        _battleFieldCenter = BattleFieldCenterGO.GetComponent<BattleField>();
        _battleFieldCenter.Init(GameConst.BattleFieldType.kMiddle, this);

        _battleFieldBackfielder = BattleFieldBackfielderGO.GetComponent<BattleField>();
        _battleFieldBackfielder.Init(GameConst.BattleFieldType.kBackup, this);

        _playerInfoPanel = PlayerInfoPanelGO.GetComponent<BattlePlayerInfoPanel>();
        _playerInfoPanel.Init(this);

        // Order matters for GetAreaByPos, which scans from the end: the backfield is tested first
        // and the hand last, so where rects overlap the later entry wins.
        _battleAreas = new BattleArea[]
        {
            _handCardArea, _battleFieldForward, _battleFieldCenter, _battleFieldBackfielder
        };
        UpdateAreas();
    }

    /**通过世界坐标位置获取区域*/
    public BattleArea GetAreaByPos(Vector3 worldPos)
    {
        BattleArea area = null;
        for (int i = _battleAreas.Length - 1; i >= 0; i--)
        {
            if (_battleAreas[i].ChectPointInArea(worldPos))
            {
                area = _battleAreas[i];
                break;
            }
        }
        return area;
    }

    /**通过卡牌所在区域获取区域对象*/
    public BattleArea GetAreaByCardInfo(BattleCardInfo cardInfo)
    {
        // Hand cards map to the hand area and process-area cards to the lane of their field; any
        // other area or unmatched field gives null.
        switch (cardInfo.CardArea)
        {
            case GameConst.CardArea.kHand:
                return _handCardArea;

            case GameConst.CardArea.kProcessArea:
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
        return null;
    }

    /**通知数据刷新*/
    public void OnUpdateProfile()
    {
        _handCardArea.UpdateArea();
        _playerInfoPanel.UpdatePanel();
    }
    /// <summary>
    /// Only the three lanes are refreshed here; the hand is refreshed by OnUpdateProfile.
    /// </summary>
    public void OnUpdateProcessArea()
    {
        _battleFieldForward.UpdateArea();
        _battleFieldCenter.UpdateArea();
        _battleFieldBackfielder.UpdateArea();
    }
    /**通知玩家操作完成*/
    public void OnFinishOperation(int playerID)
    {

    }

    /**刷新可用的操作*/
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

    /// <summary>
    /// Each lane's SelectField(false) also tells the controller and hides its selected mark.
    /// </summary>
    public void UnSelectAllField()
    {
        _battleFieldForward.SelectField(false);
        _battleFieldCenter.SelectField(false);
        _battleFieldBackfielder.SelectField(false);
    }

    void UpdateAreas()
    {
        _handCardArea.UpdateArea();
        _battleFieldForward.UpdateArea();
        _battleFieldCenter.UpdateArea();
        _battleFieldBackfielder.UpdateArea();
    }
}
