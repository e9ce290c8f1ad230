/*
 * Schedules local device notifications while the app is paused, quit or restarted, and cancels
 * them on resume or login. Each NotifycationMsgType value is used as the notification id, so
 * scheduling and cancelling address the same notification. CheckSetNotifycation decides whether a
 * type is due and supplies its date and text.
 */
using System;
using UnityEngine;

public partial class DeviceNotifyManager : MonoBehaviour , IManager {
	public static int MaxDuration = 10;
	public enum NotifycationMsgType 
	{
		kEnergyFull = 1, //体力满了
		kSignin , //签到
		kLoginRemind_1 , //登陆提醒1
		kLoginRemind_2 , //登陆提醒2
	}

	#region instancle
	private static DeviceNotifyManager _instance;
	/// <summary>
	/// Creates a hidden GameObject on first access and keeps it across scene loads.
	/// </summary>
	public static DeviceNotifyManager Instance
	{
		get{
			if (_instance == null)
			{
				GameObject temp = new GameObject("#DeviceNotifyManager");
				DontDestroyOnLoad(temp);
				_instance = temp.AddComponent<DeviceNotifyManager>();
			}
			return _instance;
		}
	}
	#endregion
	
	/// <summary>
	/// Must be called once so LocalNotifycation is initialised and the login and restart events are
	/// handled.
	/// </summary>
	public IManager Init ()
	{
		LocalNotifycation.Init();
		EventDispatcher.Instance.RegistEvent("event_loginSys", new EventDispatcherDelegate(OnLoginSuccessHandler));
		EventDispatcher.Instance.RegistEvent("event_restartClient", new EventDispatcherDelegate(OnRestartClientHandler));
		return Instance;
	}

	public void Reset ()
	{

	}

	void OnApplicationQuit()
	{
		CheckNotifycationMsg();
	}

    void OnApplicationPause(bool paused)
    {
        // Going to background schedules every due notification; returning cancels them all.
        if (paused)
        {
            CheckNotifycationMsg();
        }
        else
        {
            CancelNotifycationMsg();
        }
    }
	
	private object OnLoginSuccessHandler(string msg, params object[] args)
	{
		CancelNotifycationMsg();
		return null;
	}
	
	private object OnRestartClientHandler(string msg, params object[] args)
	{
		CheckNotifycationMsg();
		return null;
	}

    public void CheckNotifycationMsg()
    {
		// Iterates every enum value, so adding a type includes it in scheduling and cancelling.
		foreach(NotifycationMsgType t in Enum.GetValues(typeof(NotifycationMsgType))) {
			CheckNotifycationMsg(t);
		}
    }
	
	public void CheckNotifycationMsg(NotifycationMsgType msgType)
	{
		DateTime date;
		string content;
		// Schedules only when CheckSetNotifycation returns true, using the date and content it
		// fills in.
		if(CheckSetNotifycation(msgType, out date, out content))
		{
			LocalNotifycation.NotificationMessage((int)msgType, content, date);
		}
	}
	
	public void CancelNotifycationMsg(NotifycationMsgType msgType)
	{
		LocalNotifycation.CleanNotification((int)msgType);
	}
	
	public void CancelNotifycationMsg()
	{
		foreach(NotifycationMsgType t in Enum.GetValues(typeof(NotifycationMsgType))) {
			CancelNotifycationMsg(t);
		}
	}
	
	/// <summary>
	/// Lets LocalNotifycation run its per-frame work.
	/// </summary>
	void Update()
    {
        LocalNotifycation.Update();
    }

	
}
