/*
 * Switches cameras. Start hides Cam, and showcam, called from elsewhere, hides c1 and Cam1 and
 * shows Cam. Trigger contacts with objects tagged "off" only log a message while time runs at
 * normal speed.
 */
using UnityEngine;

public class Movetotruck : MonoBehaviour
{
    public GameObject Cam;
    public GameObject Cam1;
    public GameObject c1, c2;
    float time;
    bool isSlow;
    void Start()
    {
        Cam.SetActive(false);
    }
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {

        if (Time.timeScale == 1 && col.gameObject.tag == "off")
        {
            print("asda");
        }
    }
    public void showcam()
    {
        c1.SetActive(false);
        Cam.SetActive(true);
        Cam1.SetActive(false);
    }
}
