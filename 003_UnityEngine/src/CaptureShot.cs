/*
 * Once the frame has rendered, deletes any old copy of a fixed screenshot file under the
 * persistent data path and captures a new one. After half a second it passes that file's full path
 * to the callback given to shot.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class CaptureShot : MonoBehaviour
{
	private Action<string> EventHandler;

	public void shot(Action<string> EventHandler)
	{
		this.EventHandler = EventHandler;
		StartCoroutine(DoCaptureShot());
	}

	private IEnumerator DoCaptureShot()
	{
		yield return new WaitForEndOfFrame();
		string filePath = Application.persistentDataPath + "/share_CaptureShot.png";
		if (File.Exists(filePath))
		{
			File.Delete(filePath);
		}
		Application.CaptureScreenshot("share_CaptureShot.png");
		yield return new WaitForSeconds(0.5f);
		if (EventHandler != null)
		{
			EventHandler(filePath);
		}
	}
}
