/*
 * Plays an opening spring animation on four objects, each growing from a given scale back to its
 * scene scale over 1 second. Ar and Lr start at x 0 and y 0.55 after 0.3 seconds, and Home and
 * Store start at x 0.4 and y 0 after 1 second.
 */
using UnityEngine;


public class TaxiSelectionanim : MonoBehaviour
{
    public GameObject Ar, Lr, Home, Store;
    // Use this for initialization
    void Start()
    {

        iTween.ScaleFrom(Ar, iTween.Hash("x", 0f, "y", 0.55f, "delay", .3f, "time", 1f,  "easetype", iTween.EaseType.spring));
        iTween.ScaleFrom(Lr, iTween.Hash("x", 0f, "y", 0.55f, "delay", .3f, "time", 1f, "easetype", iTween.EaseType.spring));
        iTween.ScaleFrom(Home, iTween.Hash("x", 0.4f, "y", 0f, "delay", 1f, "time", 1f,  "easetype", iTween.EaseType.spring));
        iTween.ScaleFrom(Store, iTween.Hash("x", 0.4f, "y", 0f, "delay", 1f, "time", 1f,  "easetype", iTween.EaseType.spring));

    }

    // Update is called once per frame
    void Update()
    {


    }


}
