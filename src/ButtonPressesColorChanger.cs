using UnityEngine;
using UnityEngine.UI;

public class ButtonPressesColorChanger : MonoBehaviour
{
    private Light sceneLight;

    // Use this for initialization
    void Start()
    {
        sceneLight = GameObject.Find("DLight").GetComponent<Light>();
    }

    // Update is called once per frame
    void Update()
    {
        // ColorBlock is a struct, so the copy must be assigned back to take effect.
        ColorBlock colorBlock = GetComponent<Button>().colors;
        colorBlock.pressedColor = sceneLight.color;
        GetComponent<Button>().colors = colorBlock;
    }
}
