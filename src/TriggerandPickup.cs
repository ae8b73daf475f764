/*
 * Pickup checkpoint for the taxi. While the player stays inside, a countdown brakes the taxi once
 * and starts the passenger moving toward it. Leaving releases the brake, returns the passenger to
 * its starting spot and resets the countdown. OnEnable(bool) sets the taxi as hired, hides this
 * marker and activates the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVP;
using UnityEngine.UI;
using DG.Tweening;

public class TriggerandPickup : MonoBehaviour {
    GameObject player;
    public GameController GC;
    public GameObject radar;
    public VehicleStandardInput VSInput;                              // Reference to StandardInput in taxi
   
    public Animator anim;
    public GameObject pickPass;
    public GameObject NextPoint;
    public float staytime = 10.0f;
    public Vector3 passPosition;
    private bool pick=true;
    private bool brk = true;
    public bool trigger;
    private void Start()
    {
        player = GameObject.Find("Taxi");
        VSInput = player.GetComponent<VehicleStandardInput>();
        // Caches the passenger's starting world position so OnTriggerExit can put it back if the
        // taxi leaves during the approach.
        passPosition = pickPass.transform.position;
    }
    void Update()
        {
        }
   
    void OnTriggerEnter(Collider other)
    {        
            this.GetComponent<ColorChanger>().enabled = false;
        }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            staytime -= Time.deltaTime;
            // With staytime starting at 10, this threshold is reached after about four seconds
            // inside; brk is never reset, so the brake fires only once.
            if (staytime <= 6)
            {
                if (brk)
                {
                    VSInput.trigbrake(true);
                    brk = false;
                }
                pickPass.GetComponent<MoveTowardsTaxi>().Move = true;
                anim.GetComponent<Animator>().SetFloat("Speed_f", 0.2f);
            }
        }

    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            VSInput.trigbrake(false);
            // Only an active passenger is moved back, and the countdown restarts at 10 only if it
            // had not already run out.
            if (pickPass.activeInHierarchy)
            {
                pickPass.transform.position = passPosition;
            }

            if (staytime > 0)
            {
                staytime = 10.0f;
                
            }
        }
    }
    IEnumerator wait()
    {
        print(Time.time);
        yield return new WaitForSeconds(2);
        print(Time.time);
    }

   
    public void OnEnable(bool enable)
    {
        radar.SetActive(false);
        VSInput.trigbrake(false);
        // Sets hire to true before calling taxiHire, while the drop-off trigger sets it to false.
        GC.hire = true;
        GC.taxiHire();

        gameObject.GetComponent<MeshRenderer>().enabled = false;
        if (NextPoint != null)
        {
            NextPoint.SetActive(true);
        }
        gameObject.SetActive(false);
    }
    void StopPlayer()
    {
        VSInput.trigbrake(true);

        print("brake");
    }
    public void setPessangerValue()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so the first call stores 1.
        PlayerPrefs.SetInt("Passenger", PlayerPrefs.GetInt("Passenger") + 1);
    }
    void Startplayer()
    {
    }
    
  
}
