/*
 * Drop-off checkpoint for the taxi. While the player stays inside, a countdown brakes the taxi
 * once and sends the passenger walking to the stop. Leaving resets the countdown. OnEnable(bool)
 * finishes the drop by updating the GameController, hiding this marker and activating the next
 * one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EVP;
using UnityEngine.UI;

public class TriggerAndRemove : MonoBehaviour {
    GameObject player;
    public GameController GC;
    public GameObject radar;
    public VehicleStandardInput VSInput;                              // Reference to StandardInput in taxi
    public GameObject Passenger;
    public Animator anim;
    public GameObject NextPoint;
    public float staytime = 10.0f;
    private bool pick=true;
    public GameObject pickPass;
    private bool brk = true;
    GameObject truckbody;

    /// <summary>
    /// Finds the taxi and the truck body by name, then parents the passenger to the truck body and
    /// places it at the body's world position so it rides along until dropped.
    /// </summary>
    private void Start()
    {
        player = GameObject.Find("Taxi");
        VSInput = player.GetComponent<VehicleStandardInput>();
        truckbody = GameObject.Find("TruckBody");
        Passenger.transform.parent = truckbody.transform;
        Passenger.transform.position = new Vector3(truckbody.transform.position.x, truckbody.transform.position.y, truckbody.transform.position.z);
    }


    void Update()
        {
        }
   
    void OnTriggerEnter(Collider other)
    {        
            // Runs for any collider, not only the player, and disables the ColorChanger on this
            // object.
            this.GetComponent<ColorChanger>().enabled = false;
        }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // staytime starts at 10 and falls by frame time while the player stays inside; at 7 or
            // below, about three seconds in, the drop-off actions repeat on every stay call.
            staytime -= Time.deltaTime;
            if(staytime<=7){

            // brk is never set back to true, so the brake is applied only on the first qualifying
            // stay.
            if (brk)
            {
                VSInput.trigbrake(true);
                brk = false;
            }
            Passenger.SetActive(true);
            pickPass.GetComponent<MoveTowardsStop>().Move = true;
            anim.GetComponent<Animator>().SetFloat("Speed_f", 0.2f);
            }
        }
      
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            VSInput.trigbrake(false);
            
            
          
            // A countdown still above zero restarts at 10, so leaving early means waiting the full
            // three seconds again on return.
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
        print("yes" + enable);
        GC.checkPoint = 1;
        // pick lets PickCounter rise only on the first call, even if this method runs again.
        if (pick)
        {
            GC.PickCounter++;

            pick = false;
        }        

        GC.levelComplete();
        radar.SetActive(false);
        VSInput.trigbrake(false);
        GC.hire = false;
        GC.taxiHire();
        // The marker is hidden, the next checkpoint is shown if assigned, then this object is
        // deactivated.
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
}
