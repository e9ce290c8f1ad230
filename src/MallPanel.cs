/*
 * Runs the mall screen, which has two tabbed sub-panels (card bags and recharge payments), and
 * owns the purchase confirmation and success popups. Init creates both popups under the
 * controller's popup transform and registers them with UIManager. InitUI links the sub-panels back
 * to this panel and opens the card-bag tab. The toggles call SwitchPanel, which leaves at most one
 * tab showing and records it in _showingPanel. While the recharge-button flag is set, Show neither
 * resets the tabs nor shows or hides the current tab. The flag is set through
 * MarkShowFromRechargeBtn and cleared by each sub-panel when it shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class MallPanel : BaseUI {
	public Toggle TglCardBag;
	public Toggle TglSpecialDiscount;
	public Toggle TglGold;

	public GameObject MallPurchaseCardBagPanelGO;
	public GameObject MllPurchasePanelGO;

	public GameObject MallConfirmPurchasePanelPrefab;
    public GameObject MallPurchaseSuccessfulPanelPrefab;

	private MallPurchaseCardBagPanel _purchaseCardBagPanel { get; set; }
	private MallPurchasePanel _purchasePanel { get; set; }
	public MallConfirmPurchasePanel _confirmPurchasePanel { get; set; }
    public MallPurchaseSuccessfulPanel _purchaseSuccessfulPanel { get; set; }

	private List<BaseUI> _tglPanelList;
	private MainSceneController _controller;
	public MainSceneController Controller { get { return _controller; } }

	private BaseUI _showingPanel;

	private bool _isShowFromRechargeBtn;
	public bool IsShowFromRechargeBtn { get { return _isShowFromRechargeBtn; } }


	public void Init( MainSceneController controller ) {
		_controller = controller;

		// create , regiter mall confirm:
		_confirmPurchasePanel = UIManager.Instance.CreateUI<MallConfirmPurchasePanel>( MallConfirmPurchasePanelPrefab, controller.PupopPanelTrans, false );
		UIManager.Instance.RegistUI<MallConfirmPurchasePanel>( _confirmPurchasePanel );

        _purchaseSuccessfulPanel = UIManager.Instance.CreateUI<MallPurchaseSuccessfulPanel>(MallPurchaseSuccessfulPanelPrefab, controller.PupopPanelTrans, false);
        UIManager.Instance.RegistUI<MallPurchaseSuccessfulPanel>(_purchaseSuccessfulPanel);
	}

	/// <summary>
	/// Unless the mall was opened from the recharge button, each showing selects the card-bag tab.
	/// Turning that toggle on fires OnTglCardBag, which switches the panel.
	/// </summary>
	public override void Show( bool show ) {
		if ( show ) {
			_controller.ShowBottomButtonPanel();

			if ( !IsShowFromRechargeBtn ) {
				TglCardBag.isOn = true;
				TglGold.isOn = false;
			}
		}

		// Hiding the mall also hides the current tab. Showing it shows the tab again, so the tab's
		// refresh in Show runs again.
		if ( !IsShowFromRechargeBtn &&  null != _showingPanel ) {
			_showingPanel.Show( show );
		}

		base.Show( show );
	}

	public void MarkShowFromRechargeBtn( bool value ) {
		_isShowFromRechargeBtn = value;
	}

	protected override void InitUI() {
		// create cahce panels:
		_purchaseCardBagPanel = MallPurchaseCardBagPanelGO.GetComponent<MallPurchaseCardBagPanel>();
		_purchaseCardBagPanel.Init( this );

		_purchasePanel = MllPurchasePanelGO.GetComponent<MallPurchasePanel>();
		_purchasePanel.Init( this );

		// SwitchPanel only acts on panels in this list.
		_tglPanelList = new List<BaseUI>() { _purchaseCardBagPanel, _purchasePanel };


		SwitchPanel( _purchaseCardBagPanel );

		base.InitUI();
	}

	protected override void InitEvent() {
		base.InitEvent();
		TglCardBag.onValueChanged.AddListener( OnTglCardBag );
		TglSpecialDiscount.onValueChanged.AddListener( OnTglSpecialDiscount );
		TglGold.onValueChanged.AddListener( OnTglGold );

	}

	#region handlers:
	private void SwitchPanel( BaseUI panel ) {
		BaseUI tglPanelItem;
		// Shows the requested panel only if it is hidden and hides every other panel that is
		// showing, so repeated calls for the same tab make no extra Show calls. A panel not in the
		// list leaves all tabs hidden but still becomes _showingPanel.
		for ( int i = _tglPanelList.Count - 1; i >= 0; i-- ) {
			tglPanelItem = _tglPanelList[i];
			if ( panel == tglPanelItem && !tglPanelItem.IsShowing ) {
				tglPanelItem.Show( true );
			} else if ( panel != tglPanelItem && tglPanelItem.IsShowing ) {
				tglPanelItem.Show( false );
			}
		}

		_showingPanel = panel;
	}

	private void OnTglCardBag( bool value ) {
		if ( value ) {
			SwitchPanel( _purchaseCardBagPanel );
		}
	}

	private void OnTglSpecialDiscount( bool value ) {
	}

	/// <summary>
	/// Only a toggle turning on switches the tab; the off event from the previous toggle is
	/// ignored.
	/// </summary>
	private void OnTglGold( bool value ) {
		if ( value ) {
			SwitchPanel( _purchasePanel );
		}
	}

	#endregion
}
