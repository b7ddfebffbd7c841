/*
 * Brings owned vehicles next to obj from a call panel. CallMoto, CallCar1 and CallCar2 check an
 * ownership flag in Save.save (ind1, ind2, ind3) and cast a 9-unit ray ahead and to the right of
 * obj to confirm the spot is clear. If the vehicle object is within 130 units of the player, its
 * DestroyObject.ob instance is moved there; otherwise a fresh copy of DestroyObject.myRoot is
 * spawned and stored in ob. CallAir only moves Air, after two rays both miss. A failed call shows
 * panel or buy, and HidePanels hides them after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class mask : MonoBehaviour
{
    public GameObject moto;
    public GameObject car1;
    public GameObject car2;
    public GameObject Air;
    public GameObject obj;
    public GameObject buy;
    public GameObject panel;
    [Header("Call Car Panel")]
    public Animator call_panel;
    /// <summary>
    /// True while the call panel is open; only OpenClosePanel changes it.
    /// </summary>
    public bool ind;

    void Start()
    {
        panel.SetActive(false);
    }

    void Update()
    {
        // Draws the same rays the call methods cast, with matching origins and lengths (8 + 1 = 9,
        // 10 + 3 = 13, 8), so the clearance checks can be seen in the Scene view; drawing them has
        // no effect on gameplay.
        Debug.DrawRay(obj.transform.position + Vector3.up / 2, (obj.transform.forward + obj.transform.right).normalized * (8 + 1), Color.red);
        Debug.DrawRay(obj.transform.position + Vector3.up - 3 * transform.right - transform.forward * 2, 3 * obj.transform.right + obj.transform.forward * (10 + 3), Color.red);
        Debug.DrawRay(obj.transform.position + Vector3.up, (obj.transform.forward - obj.transform.right + obj.transform.forward).normalized * 8, Color.red);

    }

    public void CallMoto()
    {
        RaycastHit hit;
        // The ray starts half a unit above obj and points halfway between obj's forward and right,
        // and the maxDistance of 9 passed to Raycast sets its reach.
        Ray ray = new Ray(obj.transform.position + Vector3.up / 2, (obj.transform.forward + obj.transform.right).normalized * (8 + 1));
        if (Save.save.ind1 == 1)
        {
            // No hit within 9 units means the summon spot is free.
            if (!Physics.Raycast(ray, out hit, 8 + 1))
            { 
                // The distance is measured from the moto object itself, not from ob, and the
                // vehicle is moved when it is nearer than 130 units and respawned otherwise.
                if (Vector3.Distance(moto.transform.position, AIContoller.manager.player.transform.position) < 130)
                {
                    // Target point is 1 up, plus this component's forward, plus 3 units along the
                    // ray's diagonal. For example, with obj at the origin facing +z and this
                    // object facing the same way, it is about (2.12, 1, 3.12).
                    moto.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    moto.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                }
                else
                {
                    // The copy is created at myRoot's own pose, and the next lines move it to the
                    // target point, so ob now refers to the new object.
                    moto.GetComponent<DestroyObject>().ob = Instantiate(moto.GetComponent<DestroyObject>().myRoot,
                        moto.GetComponent<DestroyObject>().myRoot.transform.position,
                        moto.GetComponent<DestroyObject>().myRoot.transform.rotation);
                    moto.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    moto.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                    moto.GetComponent<DestroyObject>().ind = 0;
                    // Only a fresh spawn, and never a move, lowers
                    // AIContoller.manager.currentVehicles by one.
                    AIContoller.manager.currentVehicles--;
                }
        }
            else
            {
                // Path blocked: show the blocked panel, which HidePanels hides after one second.
                panel.SetActive(true);
                StartCoroutine(HidePanels());
            }
        }
        else
        {
            // The vehicle is not owned, so the buy prompt is shown, and HidePanels hides it
            // together with panel after one second.
            buy.SetActive(true);
            StartCoroutine(HidePanels());
        }
    }

    /// <summary>
    /// Same flow as CallMoto, using ind2 and car1.
    /// </summary>
    public void CallCar1()
    {
        RaycastHit hit;
        Ray ray = new Ray(obj.transform.position + Vector3.up / 2, (obj.transform.forward + obj.transform.right).normalized * (8 + 1));
        if (Save.save.ind2 == 1)
        {
            if (!Physics.Raycast(ray, out hit, 8 + 1))
            {
                if (Vector3.Distance(car1.transform.position, AIContoller.manager.player.transform.position) < 130)
                {
                    car1.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    car1.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                }
                else
                {
                    car1.GetComponent<DestroyObject>().ob = Instantiate(car1.GetComponent<DestroyObject>().myRoot,
                        car1.GetComponent<DestroyObject>().myRoot.transform.position,
                        car1.GetComponent<DestroyObject>().myRoot.transform.rotation);
                    car1.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    car1.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                    car1.GetComponent<DestroyObject>().ind = 0;
                    AIContoller.manager.currentVehicles--;
                }
            }
            else
            {
                panel.SetActive(true);
                StartCoroutine(HidePanels());
            }
        }
        else
        {
            buy.SetActive(true);
            StartCoroutine(HidePanels());
        }
    }

    /// <summary>
    /// Same flow as CallMoto, using ind3 and car2.
    /// </summary>
    public void CallCar2()
    {
        RaycastHit hit;
        Ray ray = new Ray(obj.transform.position + Vector3.up / 2, (obj.transform.forward + obj.transform.right).normalized * (8 + 1));
        if (Save.save.ind3 == 1)
        {
            if (!Physics.Raycast(ray, out hit, 8 + 1))
            {
                if (Vector3.Distance(car2.transform.position, AIContoller.manager.player.transform.position) < 130)
                {
                    car2.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    car2.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                }
                else
                {
                    car2.GetComponent<DestroyObject>().ob = Instantiate(car2.GetComponent<DestroyObject>().myRoot,
                        car2.GetComponent<DestroyObject>().myRoot.transform.position,
                        car2.GetComponent<DestroyObject>().myRoot.transform.rotation);
                    car2.GetComponent<DestroyObject>().ob.transform.position = obj.transform.position + Vector3.up + transform.forward + (obj.transform.forward + obj.transform.right).normalized * 3;
                    car2.GetComponent<DestroyObject>().ob.transform.rotation = obj.transform.rotation;
                    car2.GetComponent<DestroyObject>().ind = 0;
                    AIContoller.manager.currentVehicles--;
                }
            }
            else
            {
                panel.SetActive(true);
                StartCoroutine(HidePanels());
            }
        }
        else
        {
            buy.SetActive(true);
            StartCoroutine(HidePanels());
        }
    }

    public void CallAir()
    {
        RaycastHit hit;
        // The first ray starts 1 up, 3 along this object's left and 2 behind it, relative to obj,
        // and points mostly forward with some right. The second ray leans about 27 degrees left of
        // forward, because its direction is twice forward minus right.
        Ray ray = new Ray(obj.transform.position + Vector3.up - 3 * transform.right - transform.forward * 2, 3 * obj.transform.right + obj.transform.forward * (10 + 3));
        Ray ray2 = new Ray(obj.transform.position + Vector3.up, (obj.transform.forward - obj.transform.right + obj.transform.forward).normalized * 8);
        if (Save.save.ind4 == 1)
        {
            // Both rays must miss, within 13 and 8 units, before Air is moved, and a hit on either
            // one shows panel.
            if (!Physics.Raycast(ray, out hit, 10 + 3) && !Physics.Raycast(ray2, out hit, 8))
            {
                // With obj at the origin facing +z and this object facing the same way, Air goes
                // to (-3, 2, 5).
                Air.transform.position = obj.transform.position - 3 * transform.right + 2 * Vector3.up + obj.transform.forward * 5;
                Air.transform.rotation = obj.transform.rotation;
            }
            else
            {
                
                panel.SetActive(true);
                StartCoroutine(HidePanels());
            }
        }
        else
        {
            buy.SetActive(true);
            StartCoroutine(HidePanels());
        }
    }

    /// <summary>
    /// Hides both prompts whichever one was shown, and each overlapping call starts its own
    /// coroutine that hides them one second after that call.
    /// </summary>
    IEnumerator HidePanels()
    {
        yield return new WaitForSeconds(1);
        panel.SetActive(false);
        buy.SetActive(false);
    }

    public void OpenClosePanel()
    {
        if (!ind)
        {
            call_panel.SetTrigger("open");
            ind = true;
            // The scheduled call finds ind true and takes the close branch, so the panel closes by
            // itself after 5 seconds.
            Invoke("OpenClosePanel", 5f);
        }
        else if (ind)
        {
            // A manual close cancels the pending call, which stops it from running later and
            // reopening the panel.
            CancelInvoke("OpenClosePanel");
            call_panel.SetTrigger("close");
            ind = false;
        }
    }
}
