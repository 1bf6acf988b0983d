/*
 * Moves one die through string modes: it is held at a rest point, spun in place at random rates,
 * launched with one random force, and then snapped to the nearest right angles and eased back to
 * rest. OkRotation gives the snapped angles that DropAllDices reads to score the die.
 */
using UnityEngine;




[System.Serializable]
public class DropDice: MonoBehaviour{

    public string mode = "waiting";

    public float xPos = 0.0f;
    public float zPos = 0.0f;
    
    public float dRotX = 0.0f;
    public float dRotY = 0.0f;
    public float dRotZ = 0.0f;
    public float rotX = 0.0f;
    public float rotY = 0.0f;
    public float rotZ = 0.0f;
	
	
    public void Start()
    {
        // The rest point is (xPos, 3, zPos), and the waiting, spinning and stopped modes pin the
        // die there every frame.
        transform.position = new Vector3(xPos, 3, zPos);
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }
	
	
    public void Update()
    {
        if (mode == "waiting")
        {
            transform.position = new Vector3(xPos, 3, zPos);
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else if (mode == "preparing")
        {
            transform.position = new Vector3(xPos, 3, zPos);
            // These rates are degrees added per frame, so the spin speed depends on the frame
            // rate.
            dRotX = Random.Range(-5.0f, 5.0f);
            dRotY = Random.Range(-5.0f, 5.0f);
            dRotZ = Random.Range(-5.0f, 5.0f);
            mode = "rotating";
        }
        else if (mode == "rotating")
        {
            transform.position = new Vector3(xPos, 3, zPos);
            rotX = rotX + dRotX;
            rotY = rotY + dRotY;
            rotZ = rotZ + dRotZ;
            transform.rotation = Quaternion.Euler(rotX, rotY, rotZ);
        }
        else if (mode == "drop")
        {
            // The integer overload of Random.Range leaves out its upper bound, so each component
            // falls in -10000 to 9999.
            GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-10000, 10000), Random.Range(-10000, 10000), Random.Range(-10000, 10000)));
            mode = "flying";
        }
        else if (mode == "stop")
        {
            mode = "stoping";
            // Each axis snaps on its own, so (100, 10, 300) becomes (90, 0, 270).
            rotX = OkRotation(transform.localEulerAngles.x);
            rotY = OkRotation(transform.localEulerAngles.y);
            rotZ = OkRotation(transform.localEulerAngles.z);
            transform.localRotation = Quaternion.Euler(rotX, rotY, rotZ);
        }
        else if (mode == "stoping")
        {
            // Each frame closes a tenth of the remaining gap to the rest point, so the die gets
            // close to it but never lands on it exactly.
            transform.position = new Vector3(transform.position.x + (xPos - transform.position.x)/10, transform.position.y + (3 - transform.position.y)/10, transform.position.z + (zPos - transform.position.z)/10);
        }
        else if (mode == "stopped")
        {
            transform.position = new Vector3(xPos, 3, zPos);
            transform.localRotation = Quaternion.Euler(rotX, rotY, rotZ);
        }
    }

    public void SetRotation()
    {
        transform.localRotation = Quaternion.Euler(rotX, rotY, rotZ);
    }


    /// <summary>
    /// Wraps an angle into 0 to 360 by whole turns, so 370 gives 10 and -90 gives 270, while 360
    /// stays as it is.
    /// </summary>
    public float PrepareRotation(float angle)
    {
        while (angle > 360)
        {
            angle -= 360;
        }
        while (angle < 0)
        {
            angle += 360;
        }
        return angle;
    }

    public float OkRotation(float angle)
    {
        while (angle > 360)
        {
            angle -= 360;
        }
        while (angle < 0)
        {
            angle += 360;
        }
        // Each right angle owns a 90-degree band whose upper edge rounds down, so 45 gives 0 and
        // 135 gives 90, and 360 or anything above 315 gives 0.
        if (angle > 45)
        {
            if (angle > 135)
            {
                if (angle > 225)
                {
                    if (angle > 315)
                    {
                        angle = 0;
                    }
                    else
                    {
                        angle = 270;
                    }
                }
                else
                {
                    angle = 180;
                }
            }
            else
            {
                angle = 90;
            }
        }
        else
        {
            angle = 0;
        }
        return angle;
    }



    public void Main()
    {
        
    }

}
