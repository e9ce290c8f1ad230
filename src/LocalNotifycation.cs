/*
 * Static helper for local notifications. The public NotificationMessage overloads fill in the
 * current time and a fixed default title, and the full overload only writes a log line. The
 * private Send and Cancel helpers expand defaults (white colour, sound and lights on, vibration
 * off, inexact mode) into argument lists for a static Java class called through AndroidJavaClass.
 * Init, Update and both CleanNotification overloads have empty bodies.
 */
using System;
using UnityEngine;


	public class LocalNotifycation
	{
 
		public static Color32 DefaultColor = Color.white;

		private static string fullClassName = "net.agasper.unitynotification.UnityNotificationManager";
		private static string mainActivityClassName = "com.unity3d.player.UnityPlayerNativeActivity";

		public enum NotificationExecuteMode
		{
			Inexact = 0,//setAndAllowWhileIdle， after 5.1 setWindow
			Exact = 1,//100% right time to execute.after 5.1 setExactAndAllowWhileIdle.
			ExactAndAllowWhileIdle = 2,//100% right time to execute.setExactAndAllowWhileIdle.
		}

		public LocalNotifycation()
		{
		}

		public static void Init()
		{

		}

        public static void NotificationMessage(int id, string msg)
		{
			NotificationMessage(id,msg, DateTime.Now);
		}

        public static void NotificationMessage(int id, string message, DateTime newDate)
        {
            NotificationMessage(id, "默认推送标题", message, newDate, false);
        }

        public static void NotificationMessage(int id, string title, string message, DateTime newDate, bool isRepeatDay)
        {
            // No device notification service here: the notification is logged.
            DYLogger.LogFormat("[LocalNotifycation] {0} at {1}: {2} {3}", id, newDate, title, message);
        }

        public static void CleanNotification()
        {
        }

        public static void CleanNotification(int id)
        {
        }

		private static void SendNotification(int id, TimeSpan delay, string title, string message)
		{
			// TotalSeconds is cast to int, which drops the fractional part: a delay of 1.9 s is
			// passed on as 1.
			SendNotification(id, (int)delay.TotalSeconds, title, message);
		}

		private static void SendNotification(int id, long delay, string title, string message)
		{
			SendNotification(id, delay, title, message, DefaultColor, true, false, true, "", NotificationExecuteMode.Inexact);
		}

		private static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, 
			NotificationExecuteMode executeMode)
		{

			// The delay in seconds is multiplied by 1000 (30 becomes 30000), and the booleans are
			// sent as 1 or 0. The colour is packed as r*65536 + g*256 + b, so (255, 128, 0)
			// becomes 16744448, and the message is passed twice.
			CallAndroidFunc("SetNotification", id, delay * 1000, title, message, message, (sound ? 1 : 0),
				(vibrate ? 1 : 0), (lights ? 1 : 0), bigIcon, "notify_icon_small", bgColor.r * 65536 + bgColor.g * 256 + bgColor.b, (int)executeMode, mainActivityClassName);


		}

		private static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message)
		{
			SendRepeatingNotification(id, delay, timeout, title, message, DefaultColor, true, false, true, "");
		}

		private static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
		{
			// The timeout gets the same ×1000 scaling as the delay before both go to the Java
			// side.
			CallAndroidFunc("SetRepeatingNotification", id, delay * 1000, title, message, message, (timeout * 1000), 
				(sound?1:0), (vibrate?1:0), (lights?1:0), bigIcon, "notify_icon_small", bgColor.r * 65536 + bgColor.g * 256 + bgColor.b, mainActivityClassName);
		}

		private static void CancelNotification(int id)
		{
			CallAndroidFunc("CancelNotification", id);
		}

		private static void CancelAllNotifications()
		{

		}

		private static void CallAndroidFunc(string funcName, params object[] args)
		{
			// A new AndroidJavaClass is created for every call; nothing is cached between calls.
			AndroidJavaClass jc = new AndroidJavaClass(fullClassName);
			if (jc != null)
				jc.CallStatic(funcName, args);
            else
                DYLogger.LogError("call android func fail");
		}

		public static void Update()
		{

		}
	}
