/*
 * A Unity component whose button click hides its own object and shows TipGo, returning from the
 * error display to the tip; a missing Button is logged and leaves clicks unhandled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANRARIAErrTip : MonoBehaviour
{
    public GameObject buttonGo;
    public GameObject TipGo;
	// Use this for initialization
	void Start ()
    {
        Button btn = buttonGo.GetComponent<Button>();
        if (null == btn)
        {
            Debug.LogError("Button is null");
            return;
        }
        btn.onClick.AddListener(onClickButton);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    private void onClickButton()
    {
        gameObject.SetActive(false);
        TipGo.SetActive(true);
    }
}
