using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("bar").GetComponent<Image>().fillAmount = 0;
        PlayerPrefs.SetInt("load", 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("bar").GetComponent<Image>().fillAmount < 1)
        {
            GameObject.Find("bar").GetComponent<Image>().fillAmount += 0.005f;
           
        }
        if (GameObject.Find("bar").GetComponent<Image>().fillAmount >= 1)
        {
            PlayerPrefs.SetInt("load", 1);
        }
    }
}
