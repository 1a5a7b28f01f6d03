/*
 * Shows the imageslow object on entering a "slow"-tagged trigger and hides it on entering an
 * "off"-tagged one, only while Time.timeScale is exactly 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slowdown : MonoBehaviour
{
    public GameObject imageslow;
    private float time;
    private bool isSlow;

    
	// Use this for initialization
	void Start ()
    {
        // Starts hidden, so only a "slow" trigger reveals it.
        imageslow.SetActive(false);
        isSlow = false;
	}
	
	// Update is called once per frame
	void Update ()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        // Any time scale other than exactly 1.0, such as 0, leaves the image as it is.
        if (Time.timeScale == 1.0f && col.gameObject.tag == "slow")
            {
                showimage();
            }

        if (Time.timeScale == 1.0f && col.gameObject.tag == "off")
        {
            showimage1();
        }
    }

    public void showimage()
    {
        imageslow.SetActive(true);
    }
    public void showimage1()
    {
        imageslow.SetActive(false);
    }
}
