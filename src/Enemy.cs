/*
 * Handles a character touched by the player. A Player-tagged trigger contact plays scream and
 * splash sounds at the main camera, shows +100, plays a blood effect and schedules DestroyMe,
 * which adds 100 to the stored LevelScore and counts a finished target. A character tagged fail
 * instead costs one of three lives stored in PlayerPrefs under health. Each loss hides one heart,
 * and the last loss loads the Fail scene.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{

    GameObject heart1, heart2, heart3;
    public ParticleSystem EnemyBlood1, EnemyBlood2;
    GUIText ScorePop;
    int health;
    // Use this for initialization
    void Start()
    {
        // Scene objects are looked up by name once, so each named object must exist when this
        // character starts.
        EnemyBlood1 = GameObject.Find("BloodParticle").GetComponent<ParticleSystem>();
        EnemyBlood2 = GameObject.Find("2ndCamBlood").GetComponent<ParticleSystem>();

        ScorePop = GameObject.Find("ScorePop").GetComponent<GUIText>();
        heart1 = GameObject.Find("Heart1");
        heart2 = GameObject.Find("Heart2");
        heart3 = GameObject.Find("Heart3");

        // Three lives are seeded only when no value is stored yet, and the value then carries
        // across scenes and sessions.
        if (!PlayerPrefs.HasKey("health"))
        {
            PlayerPrefs.SetInt("health", 3);
        }


    }



    // Update is called once per frame
    void Update()
    {

        // eulerAngles.z is reported in the range 0 to 360, so a tilt of -5 degrees reads 355 and
        // also triggers the reset. Only angles below 20 are left alone.
        if (transform.eulerAngles.z >= 20f)
        {
            transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        }
    }

    void OnTriggerEnter(Collider ColObj)
    {

        if (ColObj.gameObject.tag == ("Player"))
        {
            if (gameObject.tag == ("EnemyMale"))
            {
                AudioSource.PlayClipAtPoint(Resources.Load("GuyScream") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                AudioSource.PlayClipAtPoint(Resources.Load("BLOOD SPLASH") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                ScorePop.text = "+100";
            }

            else if (gameObject.tag == ("EnemyFeMale"))
            {
                AudioSource.PlayClipAtPoint(Resources.Load("GirlScream") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                AudioSource.PlayClipAtPoint(Resources.Load("BLOOD SPLASH") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);

                ScorePop.text = "+100";

            }
    


            //health and heart settings




            if (gameObject.tag == "fail")
            {
                Debug.Log("11work");

                Debug.Log("charfail");
                if (PlayerPrefs.GetInt("health") == 3)
                {
                    Debug.Log("health2");
                    PlayerPrefs.SetInt("health", 2);

                    heart1.gameObject.SetActive(false);
                    Destroy(gameObject);

                }

                else if (PlayerPrefs.GetInt("health") == 2)
                {
                    PlayerPrefs.SetInt("health", 1);

                    heart2.gameObject.SetActive(false);
                    Destroy(gameObject);




                }



                else if (PlayerPrefs.GetInt("health") == 1)
                {
                    // Lives are refilled to 3 before the Fail scene loads, so the next attempt
                    // starts with full health.
                    PlayerPrefs.SetInt("health", 3);

                    heart3.gameObject.SetActive(false);
                    Destroy(gameObject);

                    //Level scene fail

                    PlayerPrefs.SetInt("region", 1);
                    Application.LoadLevel("Fail");
                    Debug.Log("Level Fail here");
                }


            }

            // DestroyMe runs 0.1 seconds later, and it is DestroyMe, not this handler, that adds
            // the score and counts the target.
            Invoke("DestroyMe", 0.1f);

            // Camera angles 1 and 3 use the first blood effect, and every other value uses the
            // second.
            if (StaticVariables._selectedCamAngle == 1 || StaticVariables._selectedCamAngle == 3)
            {
                EnemyBlood1.Play();
            }
            else
            {
                EnemyBlood2.Play();
            }

        }
    }

    void DestroyMe()
    {
        Destroy(gameObject);
        //GameManager script
        PlayerPrefs.SetInt("LevelScore", PlayerPrefs.GetInt("LevelScore") + 100);
        GameManager.TargetsFinished++;
    }





}
