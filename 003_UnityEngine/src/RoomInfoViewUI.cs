/*
 * Shows a game entry's name and icon on child objects that Awake finds. SetGameName stores the
 * info, sets the name and chooses an icon from the game type.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomInfoViewUI : MonoBehaviour {

	Transform IconRawImage;
	Transform GameName;
	Transform MiaoshuText;

	GameInfo info;

	int playType = -1;


	public int PlayType
	{
		get{ return playType;}
		set{ playType = value;}
	}

	public GameInfo Info
	{
		get{ return info;}
		set{ info = value;}
	}

	void Awake(){
		
		IconRawImage = transform.Find ("IconRawImage");
		GameName = transform.Find ("GameName");
		MiaoshuText = transform.Find ("MiaoshuText");
	}


	void Start () {
		
	}
	

	void Update () {
		
	}

	internal void SetGameName(GameInfo _info)
	{
		this.Info = _info;
		GameName.SetText(info.Name);
		// Integer division keeps only the digits above the last four, so type 10203 gives 1.
		// Values other than 1 or 2 leave the current texture unchanged.
		RefreshIcon (info.Type / 10000);
	}

	void RefreshIcon(int type)
	{
		switch (type) {
		case 1:
			IconRawImage.GetComponent<RawImage>().texture = ResourceMgr.Load <Texture>("HHMJ/appicon001");
			break;
		case 2:
			IconRawImage.GetComponent<RawImage>().texture = ResourceMgr.Load <Texture>("HHMJ/appicon001");
			break;
		}
	}
}
