/*
 * Eases a camera object toward one of three marker objects. Movefrontcam advances a stage counter
 * through 0, 1, 2, 3 and then wraps back to 1. Each frame, Update moves and turns the camera
 * toward the marker for the current stage, using local position and rotation. At stage 0 the
 * camera stays where it is.
 */
using UnityEngine;


public class movecam : MonoBehaviour
{
    public GameObject cammm;
    public GameObject position2;
    public GameObject position3;
    public GameObject position1;
    public GameObject btn3;
    bool moveit=false;
    bool moveback=false;
    /// <summary>
    /// 0 means no movement; stages 1, 2 and 3 target position2, position3 and position1
    /// respectively.
    /// </summary>
    int stage = 0;
    // Start is called before the first frame update
    void Start()
    {
        moveit = false;
        moveback = false;
        stage = 0;
    }

    // Update is called once per frame
    public void Update()
    {
        print(stage);
        if (stage==1)
        {
            movecamm1();

        }
        if (stage==2)
        {
            movecamm2();
        }
        if (stage==3)
        {
            movecamm3();
        }
    }

    public void movecamm1()
        {
            // Each frame this closes the fraction deltaTime/0.8 of the remaining gap, so the
            // camera eases in and gets ever closer without exactly arriving. At 60 fps that is
            // about 0.0167/0.8 ≈ 2% per frame.
            cammm.transform.localPosition = Vector3.Lerp(cammm.transform.localPosition, position2.transform.localPosition, Time.deltaTime / 0.8f);
            cammm.transform.localRotation = Quaternion.Lerp(cammm.transform.localRotation, position2.transform.localRotation, Time.deltaTime / 0.8f);
           
            

        }
    public void movecamm2()
    {
        cammm.transform.localPosition = Vector3.Lerp(cammm.transform.localPosition, position3.transform.localPosition, Time.deltaTime / 0.8f);
        cammm.transform.localRotation = Quaternion.Lerp(cammm.transform.localRotation, position3.transform.localRotation, Time.deltaTime / 0.8f);


    }
    public void movecamm3()
    {
        cammm.transform.localPosition = Vector3.Lerp(cammm.transform.localPosition, position1.transform.localPosition, Time.deltaTime / 0.8f);
        cammm.transform.localRotation = Quaternion.Lerp(cammm.transform.localRotation, position1.transform.localRotation, Time.deltaTime / 0.8f);
    }
    /// <summary>
    /// Each call moves to the next stage. After 3 it goes back to 1 rather than 0, so the camera
    /// keeps cycling among the three markers.
    /// </summary>
    public void Movefrontcam()
    {
        print("btn pressed");
        if (stage == 0)
        {
            stage = 1;
            print(stage);

        }
        else if (stage==1)
        {
            stage = 2;
            print(stage);
        }
        else if (stage==2)
        {
            stage = 3;
            print(stage);
        }
        else if(stage==3)
        {
            stage = 1;
            print(stage);
        }
    }
    public void movebackcam()
    {
    }

    public void moveuppercam()
    {
    }
}
