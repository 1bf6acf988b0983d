/*
 * Drives a set of dice through one shared string mode, copying it onto every DropDice each frame
 * and advancing the one-frame modes, and once the mode is "stopped" it turns each die's snapped X
 * and Z angles into a face number and its text.
 */
using UnityEngine;




[System.Serializable]
public class DropAllDices: MonoBehaviour{

    public DropDice[] dropScript;
    public GameObject[] dice;
    public string mode = "preparing";
    public int[] currentNumber;
    public string[] currentNumberString;
	

    public void Start()
    {
        // The result arrays are sized from dice, and Update uses the same length to index
        // dropScript, so dropScript needs at least that many entries.
        currentNumber = new int[dice.Length];
        currentNumberString = new string[dice.Length];
    }

    public void Update()
    {
        for (int i = 0; i < dice.Length; i++)
        {
            dropScript[i].mode = mode;
        }
        // The mode is pushed to the dice before it advances, so the dice see "preparing", "drop"
        // or "stop" for one frame only.
        if (mode == "preparing")
        {
            mode = "rotating";
        }
        else if (mode == "drop")
        {
            mode = "flying";
        }
        else if (mode == "stop")
        {
            mode = "stoping";
        }
        else if (mode == "stopped")
        {
            for (int i = 0; i < dice.Length; i++)
            {
                // Top 1, +x 3, +z 2, opposites add to 7; Unity turns by z, x, then y, so y keeps the top.
                float x = dropScript[i].OkRotation(dropScript[i].rotX);
                float z = dropScript[i].OkRotation(dropScript[i].rotZ);
                // Example: x 180 and z 90 take 3 from the table and become 4 below; when x is 90
                // or 270, z is ignored.
                int number = x == 90 ? 5 : x == 270 ? 2 : new int[] { 1, 3, 6, 4 }[(int)z / 90];
                if (x == 180)
                {
                    number = 7 - number;
                }
                currentNumber[i] = number;
                currentNumberString[i] = number.ToString();
            }
        }
    }

    public void Main()
    {
        
    }

}
