/*
 * Restores play after a failed run, either by reloading the game through the "Loading" scene or by
 * moving the car back to a named checkpoint, chosen by an integer counter. Start caches the
 * transform of the object tagged "Car". Every frame, Update copies the static CarScript.counter
 * into the counter field. When the static flag AdsInstial.AdShow is set, Update performs the
 * respawn, shows the reset button, sets time scale to 1 and clears the flag, so that work runs
 * once each time the flag is raised. OnWatch performs the same respawn on demand from the current
 * counter, but never touches the reset button, and for counters 1 to 25 it changes neither the
 * flag nor time scale. Counter 0 reloads the game; counter k from 1 to 25 uses the object named
 * "CheckPoint" followed by k-1 (no suffix for k = 1); any other value moves nothing.
 */
using UnityEngine;
using EasyRoads3D;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a scene with one active object tagged "Car" and active checkpoint objects carrying the
/// names used below. The three GameObject fields must be assigned in the Inspector, because every
/// respawn branch reads them without a null check.
/// </summary>
public class CarScriptHandler : MonoBehaviour
{
    /// <summary>
    /// Set once in Start and moved directly by every respawn, so any child objects of the car move
    /// with it.
    /// </summary>
    Transform Car;
    /// <summary>
    /// Public, but overwritten from CarScript.counter at the start of every Update, so a value
    /// typed into the Inspector lasts only until the first frame runs. 0 means a full reload, 1 to
    /// 25 select a checkpoint, and anything else matches no branch.
    /// </summary>
    public int counter;
    /// <summary>
    /// Switched on only at the end of an AdShow-driven respawn in Update; OnWatch never changes it.
    /// </summary>
    public GameObject resetButton;
    /// <summary>
    /// Hidden by every checkpoint branch once the car has been placed. The reload branch leaves it
    /// alone, because loading a scene in single mode destroys it along with the rest of the scene.
    /// </summary>
    public GameObject LevelFaildPanel;
    /// <summary>
    /// Switched off together with the failure panel in every checkpoint branch, after the car is
    /// back in place.
    /// </summary>
    public GameObject LoseCamera;

    /// <summary>
    /// Runs once before the first Update, so Car is set before Update can reach a respawn branch.
    /// </summary>
    void Start()
    {
        // FindGameObjectWithTag returns null when no active object has the tag. Reading .transform
        // would then throw here, leaving Car unset for every later respawn.
        Car = GameObject.FindGameObjectWithTag("Car").transform;
    }
    /// <summary>
    /// Respawns from whatever counter holds, which is the value Update last copied from
    /// CarScript.counter. For checkpoints it neither clears AdsInstial.AdShow nor restores time
    /// scale, and it never shows resetButton. If AdShow is still true, the next Update repeats the
    /// same respawn and performs those extra steps as well.
    /// </summary>
    public void OnWatch()
    {
        // Counter 0 has no checkpoint to jump to, so the game reloads through the "Loading" scene
        // instead of moving the car.
        if (counter == 0)//level1
        {
            // Because this flag is static, it outlives the scene change that follows.
            MenuHanlder.IsGamePlayLoad = true;
            // LoadScene in its default single mode swaps scenes only at the end of the frame, so
            // the lines below still run first.
            SceneManager.LoadScene("Loading");
            AdsInstial.AdShow = false;
            // Resets time to normal speed. timeScale is global and is not reset by loading a
            // scene, so a slowed or paused value would otherwise carry over.
            Time.timeScale = 1.0f;

        }
        else if (counter == 1)//level 1 check point 1 car position chnage on 4ce entry tunnel
        {
            // The car is switched off while it is repositioned and switched back on afterwards, so
            // its components receive OnDisable and OnEnable around the jump instead of seeing the
            // move while running.
            Car.gameObject.SetActive(false);
            // Checkpoint names are offset from counter by one: counter 1 uses the bare name
            // "CheckPoint", counter 2 uses "CheckPoint1", and so on. GameObject.Find only sees
            // active objects and returns null otherwise; .transform would then throw while the car
            // is still switched off.
            Transform pos = GameObject.Find("CheckPoint").transform;
            // Both rotation and position are copied, so the car ends up facing the way the marker
            // faces rather than the way it faced when it failed.
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            // The failure UI is hidden only after the car has been placed and reactivated.
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }

        else if (counter == 2)//level 1 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 2 minus one gives suffix 1, so this branch uses "CheckPoint1".
            Transform pos = GameObject.Find("CheckPoint1").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }
        else if (counter == 3)//level 1 check point 3 car position change hub exit tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 3 maps to "CheckPoint2".
            Transform pos = GameObject.Find("CheckPoint2").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }
        else if (counter == 4)//level 2 check point 1 car position chnage on 4ce entry tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 4 maps to "CheckPoint3", following the same minus-one rule.
            Transform pos = GameObject.Find("CheckPoint3").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }

        else if (counter == 5)//level 2 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 5 maps to "CheckPoint4".
            Transform pos = GameObject.Find("CheckPoint4").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }



        else if (counter == 6)//level 2 check point 3 car position on unGhanak
        {
            Car.gameObject.SetActive(false);
            // Counter 6 maps to "CheckPoint5".
            Transform pos = GameObject.Find("CheckPoint5").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }


        else if (counter == 7)//level 2 check point 4 car position on hub exit
        {
            Car.gameObject.SetActive(false);
            // Counter 7 maps to "CheckPoint6".
            Transform pos = GameObject.Find("CheckPoint6").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }
     

     
     

        else if (counter == 8)//level 3 check point 1 car position chnage on 4ce entry tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 8 maps to "CheckPoint7"; from here on the suffix is still always counter
            // minus one.
            Transform pos = GameObject.Find("CheckPoint7").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }

        else if (counter == 9)//level 3 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 9 maps to "CheckPoint8".
            Transform pos = GameObject.Find("CheckPoint8").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }



        else if (counter == 10)//level 3 check point 3 car position on unGhanak
        {
            Car.gameObject.SetActive(false);
            // Counter 10 maps to "CheckPoint9", the last single-digit suffix.
            Transform pos = GameObject.Find("CheckPoint9").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }


        else if (counter == 11)//level 3 check point 4 car position on hub exit
        {
            Car.gameObject.SetActive(false);
            // Counter 11 maps to "CheckPoint10"; the suffix is written without padding, so the
            // names grow to two digits here.
            Transform pos = GameObject.Find("CheckPoint10").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }
      
    








        else if (counter == 12)//level 4 check point 1 car position chnage on 4ce entry tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 12 maps to "CheckPoint11".
            Transform pos = GameObject.Find("CheckPoint11").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }

        else if (counter == 13)//level 4 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 13 maps to "CheckPoint12".
            Transform pos = GameObject.Find("CheckPoint12").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }



        else if (counter == 14)//level 4 check point 3 car position on unGhanak
        {
            Car.gameObject.SetActive(false);
            // Counter 14 maps to "CheckPoint13".
            Transform pos = GameObject.Find("CheckPoint13").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }


        else if (counter == 15)//level 4 check point 4 car position on hub exit
        {
            Car.gameObject.SetActive(false);
            // Counter 15 maps to "CheckPoint14".
            Transform pos = GameObject.Find("CheckPoint14").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }
     
      
        else if (counter == 16)//level 5 check point 1 car position chnage on 4ce entry tunnel
        {
            Car.gameObject.SetActive(false);

            // Counter 16 maps to "CheckPoint15".
            Transform pos = GameObject.Find("CheckPoint15").transform;

            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }

        else if (counter == 17)//level 5 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 17 maps to "CheckPoint16".
            Transform pos = GameObject.Find("CheckPoint16").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }
        else if (counter == 18)//level 5 check point 3 car position on unGhanak
        {
            Car.gameObject.SetActive(false);
            // Counter 18 maps to "CheckPoint17".
            Transform pos = GameObject.Find("CheckPoint17").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }
        else if (counter == 19)//level 5 check point 4 car position on hub exit
        {
            Car.gameObject.SetActive(false);
            // Counter 19 maps to "CheckPoint18".
            Transform pos = GameObject.Find("CheckPoint18").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }
     
        else if (counter == 20)//level 6 check point 1 car position chnage on 4ce entry tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 20 maps to "CheckPoint19".
            Transform pos = GameObject.Find("CheckPoint19").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }
        else if (counter == 21)//level 6 check point 2 car position chnage on hub entry
        {
            Car.gameObject.SetActive(false);
            // Counter 21 maps to "CheckPoint20".
            Transform pos = GameObject.Find("CheckPoint20").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }

        else if (counter == 22)//level 6 check point 3 car position on unGhanak
        {
            Car.gameObject.SetActive(false);
            // Counter 22 maps to "CheckPoint21".
            Transform pos = GameObject.Find("CheckPoint21").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);


        }

        else if (counter == 23)//level 6 check point 4 car position on 6ce exit
        {
            Car.gameObject.SetActive(false);
            // Counter 23 maps to "CheckPoint22".
            Transform pos = GameObject.Find("CheckPoint22").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }
        else if (counter == 24)//level 6 check point 5 car position on wht ba6 tunnel
        {
            Car.gameObject.SetActive(false);
            // Counter 24 maps to "CheckPoint23".
            Transform pos = GameObject.Find("CheckPoint23").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);
        }


        else if (counter == 25)//level 6 check point 6 car position on hub exit
        {
            // Counter 25 is the highest value handled. A counter of 26 or more, or a negative one,
            // fails every test, and OnWatch then changes nothing at all.
            Car.gameObject.SetActive(false);
            // Counter 25 maps to "CheckPoint24", the last name this class looks up.
            Transform pos = GameObject.Find("CheckPoint24").transform;
            Car.transform.rotation = pos.transform.rotation;
            Car.transform.position = pos.transform.position;
            Car.gameObject.SetActive(true);
            LevelFaildPanel.SetActive(false);
            LoseCamera.SetActive(false);

        }


    }
    // Update is called once per frame
    void Update()
    {
         // Copied every frame, so this field mirrors the static CarScript.counter with at most a
         // frame of delay, and OnWatch works from this copy.
         counter = CarScript.counter;
        // AdsInstial.AdShow is a static flag that this block only reads and lowers. Because the
        // flag is lowered before Update returns, the block acts once each time the flag is raised.
        if (AdsInstial.AdShow)
        {
            // Same reload as in OnWatch. The shared steps after the chain still run in this same
            // frame, before the scene swap takes effect.
            if (counter == 0)//level1
            {
                MenuHanlder.IsGamePlayLoad = true;
                SceneManager.LoadScene("Loading");
                AdsInstial.AdShow = false;
                Time.timeScale = 1.0f;

            }
            else if (counter == 1)//level 1 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);
                // Same placement as in OnWatch: counter 1 uses the unsuffixed "CheckPoint".
                Transform pos = GameObject.Find("CheckPoint").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                // AdShow is cleared here and again after the chain, both in the same frame, so
                // this branch runs once whichever path is taken.
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);
            }

            else if (counter == 2)//level 1 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 2 maps to "CheckPoint1", matching the OnWatch branch for the same value.
                Transform pos = GameObject.Find("CheckPoint1").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);
            }
            else if (counter == 3)//level 1 check point 3 car position change hub exit tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 3 maps to "CheckPoint2".
                Transform pos = GameObject.Find("CheckPoint2").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }
            else if (counter == 4)//level 2 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 4 maps to "CheckPoint3".
                Transform pos = GameObject.Find("CheckPoint3").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }

            else if (counter == 5)//level 2 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 5 maps to "CheckPoint4".
                Transform pos = GameObject.Find("CheckPoint4").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);
            }



            else if (counter == 6)//level 2 check point 3 car position on unGhanak
            {
                Car.gameObject.SetActive(false);
                // Counter 6 maps to "CheckPoint5".
                Transform pos = GameObject.Find("CheckPoint5").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 7)//level 2 check point 4 car position on hub exit
            {
                Car.gameObject.SetActive(false);
                // Counter 7 maps to "CheckPoint6".
                Transform pos = GameObject.Find("CheckPoint6").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 8)//level 3 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 8 maps to "CheckPoint7".
                Transform pos = GameObject.Find("CheckPoint7").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);
            }

            else if (counter == 9)//level 3 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 9 maps to "CheckPoint8".
                Transform pos = GameObject.Find("CheckPoint8").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);
            }



            else if (counter == 10)//level 3 check point 3 car position on unGhanak
            {
                Car.gameObject.SetActive(false);
                // Counter 10 maps to "CheckPoint9".
                Transform pos = GameObject.Find("CheckPoint9").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 11)//level 3 check point 4 car position on hub exit
            {
                Car.gameObject.SetActive(false);
                // Counter 11 maps to "CheckPoint10", the first two-digit name.
                Transform pos = GameObject.Find("CheckPoint10").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 12)//level 4 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 12 maps to "CheckPoint11".
                Transform pos = GameObject.Find("CheckPoint11").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }

            else if (counter == 13)//level 4 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 13 maps to "CheckPoint12".
                Transform pos = GameObject.Find("CheckPoint12").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }



            else if (counter == 14)//level 4 check point 3 car position on unGhanak
            {
                Car.gameObject.SetActive(false);
                // Counter 14 maps to "CheckPoint13".
                Transform pos = GameObject.Find("CheckPoint13").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false); 
            }


            else if (counter == 15)//level 4 check point 4 car position on hub exit
            {
                Car.gameObject.SetActive(false);
                // Counter 15 maps to "CheckPoint14".
                Transform pos = GameObject.Find("CheckPoint14").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 16)//level 5 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);

                // Counter 16 maps to "CheckPoint15".
                Transform pos = GameObject.Find("CheckPoint15").transform;

                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }

            else if (counter == 17)//level 5 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 17 maps to "CheckPoint16".
                Transform pos = GameObject.Find("CheckPoint16").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }
            else if (counter == 18)//level 5 check point 3 car position on unGhanak
            {
                Car.gameObject.SetActive(false);
                // Counter 18 maps to "CheckPoint17".
                Transform pos = GameObject.Find("CheckPoint17").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }
            else if (counter == 19)//level 5 check point 4 car position on hub exit
            {
                Car.gameObject.SetActive(false);
                // Counter 19 maps to "CheckPoint18".
                Transform pos = GameObject.Find("CheckPoint18").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 20)//level 6 check point 1 car position chnage on 4ce entry tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 20 maps to "CheckPoint19".
                Transform pos = GameObject.Find("CheckPoint19").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }
            else if (counter == 21)//level 6 check point 2 car position chnage on hub entry
            {
                Car.gameObject.SetActive(false);
                // Counter 21 maps to "CheckPoint20".
                Transform pos = GameObject.Find("CheckPoint20").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }

            else if (counter == 22)//level 6 check point 3 car position on unGhanak
            {
                Car.gameObject.SetActive(false);
                // Counter 22 maps to "CheckPoint21".
                Transform pos = GameObject.Find("CheckPoint21").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);


            }

            else if (counter == 23)//level 6 check point 4 car position on 6ce exit
            {
                Car.gameObject.SetActive(false);
                // Counter 23 maps to "CheckPoint22".
                Transform pos = GameObject.Find("CheckPoint22").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }
            else if (counter == 24)//level 6 check point 5 car position on wht ba6 tunnel
            {
                Car.gameObject.SetActive(false);
                // Counter 24 maps to "CheckPoint23".
                Transform pos = GameObject.Find("CheckPoint23").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }


            else if (counter == 25)//level 6 check point 6 car position on hub exit
            {
                Car.gameObject.SetActive(false);
                // Counter 25 maps to "CheckPoint24". A counter above 25 reaches none of these
                // branches and goes straight to the steps below.
                Transform pos = GameObject.Find("CheckPoint24").transform;
                Car.transform.rotation = pos.transform.rotation;
                Car.transform.position = pos.transform.position;
                Car.gameObject.SetActive(true);
                LevelFaildPanel.SetActive(false);
                AdsInstial.AdShow = false;
                LoseCamera.SetActive(false);

            }
            // Runs whenever AdShow was set, even when counter is outside 0 to 25 and no branch
            // moved the car, so the reset button appears in that case too.
            resetButton.SetActive(true);
            // Time scale is set to 1 here for every counter, whereas OnWatch does this only for
            // counter 0.
            Time.timeScale = 1.0f;
            // Lowering the flag last makes the next frame's Update skip this whole block until
            // AdShow is raised again.
            AdsInstial.AdShow = false;
        }
    }
}
