/*
 * Keeps an on flag, setting data and a base score for one button and shows them on the child named
 * "Label", which Awake looks up, so no setter may run before Awake. Info and BaseScore both write
 * that one label, so whichever is assigned later is shown.
 */
using UnityEngine;

public class ButtonToggle : MonoBehaviour {

    bool isOn;
    SettingTypeInfo info;
    Transform Label;

    int baseScore;

    
    public SettingTypeInfo Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
            Label.SetText( info.label);
        }
    }

    public int BaseScore
    {
        get
        {
            return baseScore;
        }

        set
        {
            baseScore = value;
            Label.SetText(baseScore + string.Empty);
        }
    }

    public bool IsOn
    {
        get
        {
            return isOn;
        }

        set
        {
            isOn = value;
        }
    }

    void Awake()
    {
        Label = transform.Find("Label");
    }

    void Start () {
	
	}
    /// <summary>
    /// Records the state, then shows the label white when on and gray when off.
    /// </summary>
    public void SetTextColor(bool isOn)
    {
        IsOn = isOn;
        Label.SetTextColor( isOn ? Color.white : Color.gray);
    }
    void Update () {
	
	}
}
