/*
 * Monitors server latency with ping echoes: each ping carries the current fixed time in ms, and
 * the echo handler turns the round trip into a GameNetSatus for NetStatusEvent listeners. Update
 * sends a new ping every DelayTime interval if the last one was answered. If one stays unanswered
 * for a whole interval, it leaves the voice room, shows a reconnect box whose action loads an
 * empty scene and exits the platform, and destroys itself. Disconnects and lost focus pause the
 * check.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class PingEchoManager : MonoBehaviour
{
	public static Action<GameNetSatus> NetStatusEvent;

	public bool stop;

	public int DelayTime = 7;

	public bool isActive = true;

	/// <summary>
	/// Time accumulated since the last check, reset when it passes DelayTime.
	/// </summary>
	private float timeplase;

	public void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
		init();
	}

	public void init()
	{
		GameHandler.Event_PingEcho += PingEchoHandler;
		GameManager.Network.Disconnected += OnNetWorkDisConnected;
		GameManager.Network.Connected += OnNetWorkConnected;
		GameManager.Network.ConnectFailed += OnNetWorkDisConnected;
		GameManager.Network.ErrorOccurred += OnNetWorkDisConnected;
		GameRequest.DoGamePingEcho(GameManager.Network, (int)(Time.fixedTime * 1000f));
	}

	public void OnDestroy()
	{
		GameHandler.Event_PingEcho -= PingEchoHandler;
		GameManager.Network.Disconnected -= OnNetWorkDisConnected;
		GameManager.Network.Connected -= OnNetWorkConnected;
		GameManager.Network.ConnectFailed -= OnNetWorkDisConnected;
		GameManager.Network.ErrorOccurred -= OnNetWorkDisConnected;
	}

	private void OnNetWorkConnected()
	{
		stop = false;
		// Marks the ping as pending so Update treats a missing echo as lost.
		isActive = false;
		GameRequest.DoGamePingEcho(GameManager.Network, (int)(Time.fixedTime * 1000f));
	}

	private void OnNetWorkDisConnected()
	{
		stop = true;
		timeplase = 0f;
		if (NetStatusEvent != null)
		{
			NetStatusEvent(new GameNetSatus(-1));
		}
	}

	private void PingEchoHandler(int timestamp)
	{
		isActive = true;
		// Example: a ping sent at fixed time 12.000 s carries 12000; handled at 12.180 s it gives
		// 180 ms, which GameNetSatus rates normal.
		int delayMs = (int)(Time.fixedTime * 1000f) - timestamp;
		if (NetStatusEvent != null)
		{
			NetStatusEvent(new GameNetSatus(delayMs));
		}
	}

	private void Update()
	{
		if (stop)
		{
			return;
		}
		// Adds one fixed step per rendered frame, so the interval is frames times that step rather
		// than wall time.
		timeplase += Time.fixedDeltaTime;
		if (timeplase > (float)DelayTime)
		{
			timeplase = 0f;
			if (!isActive)
			{
				try
				{
					VoiceManager.Instance.GetVoice.QuitRoom();
				}
				catch (Exception ex)
				{
					Debug.LogException(ex);
				}
				MessageBox.MsgBox4(L10N.Localize("您的网络开了小差儿，请重新连接！"), LookOrDo: true, delegate
				{
					StreamingSceneManager.LoadingScene("Empty", null, delegate
					{
						if (PlatformManager.Current != null)
						{
							PlatformManager.Current.Exit();
						}
					});
				}, 0f);
				// Destroying the object stops further checks; OnDestroy removes the subscriptions.
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				isActive = false;
				GameRequest.DoGamePingEcho(GameManager.Network, (int)(Time.fixedTime * 1000f));
			}
		}
	}

	private void OnApplicationFocus(bool focus)
	{
		// Losing focus pauses Update; regaining it resets the timer and sends a fresh ping through
		// OnNetWorkConnected.
		stop = !focus;
		timeplase = 0f;
		isActive = true;
		if (focus)
		{
			OnNetWorkConnected();
		}
	}
}
