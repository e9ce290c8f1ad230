/*
 * Runs the options popup. Each time it opens, it sets the cache toggles from ResourceManager's
 * release-bundle type and the frame-rate toggles from Kernel's current mode. A toggle that turns
 * on writes its setting back. The mid toggles and the help button are optional and null-checked
 * everywhere. The buttons copy the inspector-set contact strings to the clipboard, quit the
 * application, restart the client or close the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionPanel : BasePopupPanel
{
	public Toggle TogLowCache;
	public Toggle TogMidCache;
	public Toggle TogHighCache;

	public Button BtnCopyUrl;
	public Button BtnCopyQQ;
	public Button BtnCopyWEIXIN;

	public Button BtnExitGame;
	public Button BtnExitLogin;

	public Button BtnClose;
	public Button BtnBGClose;

	public Toggle TglFrameRateModeLow;
	public Toggle TglFrameRateModeMid;
	public Toggle TglFrameRateModeHigh;
	//帮助
	public Button BtnHelp;

	/// <summary>
	/// Inspector-set strings, copied to the clipboard exactly as stored.
	/// </summary>
	public string url;
	public string qq;
	public string weixinHao;

	public override void Show(bool show)
	{
		if (show)
		{
			// The panel is refreshed before the base show, so the toggles match current settings
			// when it appears. Setting isOn may fire the listeners, which only re-apply the same
			// value.
			UpdatePanel();
		}
		base.Show(show);
	}

	protected override void InitEvent()
	{
		// Only the toggle being switched on applies its setting. The toggle turning off does
		// nothing.
		TogLowCache.onValueChanged.AddListener((arg) => 
		{
			if (arg)
			{
				ResourceManager.Instance.SetReleaseBundleType(ResourceManager.ReleaseBundleType.Low);
			}    
		});
		if (null != TogMidCache)
		{
			TogMidCache.onValueChanged.AddListener((value) =>
		   {
			   if (value)
			   {
				   ResourceManager.Instance.SetReleaseBundleType(ResourceManager.ReleaseBundleType.Mid);
			   }
		   });
		}
		
		TogHighCache.onValueChanged.AddListener((arg) =>
		{
			if (arg)
			{
				ResourceManager.Instance.SetReleaseBundleType(ResourceManager.ReleaseBundleType.High);
			}
		});

		BtnCopyUrl.onClick.AddListener(OnBtnCopyUrl);
		BtnCopyQQ.onClick.AddListener(OnBtnCopyQQ);
		BtnCopyWEIXIN.onClick.AddListener(OnBtnCopyWEIXIN);

		BtnExitGame.onClick.AddListener(OnBtnExitGame);
		BtnExitLogin.onClick.AddListener(OnBtnExitLogin);

		BtnClose.onClick.AddListener(OnBtnClose);
		BtnBGClose.onClick.AddListener(OnBtnClose);

		base.InitEvent();

		TglFrameRateModeLow.onValueChanged.AddListener(OnTglFrameRateModeLow);
		if (null != TglFrameRateModeMid)
		{
			TglFrameRateModeMid.onValueChanged.AddListener(OnTglFrameRateModeMid);
		}
		TglFrameRateModeHigh.onValueChanged.AddListener(OnTglFrameRateModeHigh);

		if (null != BtnHelp)
        {
			BtnHelp.onClick.AddListener(OnBtnHelp);
		}
	}

	private void UpdatePanel()
	{
		BtnExitGame.gameObject.SetActive(true); 
        // Each toggle is on only when the stored type matches it. An unmatched type leaves all of
        // them off.
        TogLowCache.isOn = ResourceManager.Instance.CurReleaseBundleType == ResourceManager.ReleaseBundleType.Low;
		if (null != TogMidCache) {TogMidCache.isOn = ResourceManager.Instance.CurReleaseBundleType == ResourceManager.ReleaseBundleType.Mid;}
        TogHighCache.isOn = ResourceManager.Instance.CurReleaseBundleType == ResourceManager.ReleaseBundleType.High;

		// The toggles map to 30, 45 and 60 fps modes, the same mapping the frame-rate handlers
		// write back.
		TglFrameRateModeLow.isOn = Kernel.Instance.CurFrameRateMode == Kernel.GameFrameRate.k30;
		if (null != TglFrameRateModeMid) { TglFrameRateModeMid.isOn = Kernel.Instance.CurFrameRateMode == Kernel.GameFrameRate.k45; }
		TglFrameRateModeHigh.isOn = Kernel.Instance.CurFrameRateMode == Kernel.GameFrameRate.k60;
	}

	private void OnBtnCopyUrl()
	{
		Util.SetSystemCopyBuffer(url);
	}

	private void OnBtnCopyQQ()
	{
		Util.SetSystemCopyBuffer(qq);
	}

	private void OnBtnCopyWEIXIN()
	{
		Util.SetSystemCopyBuffer(weixinHao);
	}

    private void OnBtnExitGame()
    {
        Application.Quit();
    }

	private void OnBtnExitLogin()
	{
		// Logging out is done by restarting the whole client through Kernel.
		Kernel.Instance.RestartClient();
	}

	private void OnBtnClose()
	{
		Show(false);
	}

	private void OnTglFrameRateModeLow(bool value)
	{
		if (value)
		{
			Kernel.Instance.SetGameFramRate(Kernel.GameFrameRate.k30);
		}
	}

	private void OnTglFrameRateModeMid(bool value)
	{
		if (value)
		{
			Kernel.Instance.SetGameFramRate(Kernel.GameFrameRate.k45);
		}
	}

	private void OnTglFrameRateModeHigh(bool value)
	{
		if (value)
		{
			Kernel.Instance.SetGameFramRate(Kernel.GameFrameRate.k60);
		}
	}

	private void OnBtnHelp()
    {
		UIManager.Instance.GlobalCanvas.ShowHelpPanel(true);
	}
}
