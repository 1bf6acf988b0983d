using UnityEngine;




[System.Serializable]
public class DropAllDices: MonoBehaviour{

    /// <summary>
    /// Parallel to dice; each entry drives the die at the same index, so both arrays must keep the
    /// same order and length.
    /// </summary>
    public DropDice[] dropScript;
    public GameObject[] dice;
    public string mode = "preparing";
    public int[] currentNumber;
    public string[] currentNumberString;
	

    public void Start()
    {
        
    }

    public void Update()
    {
        
    }

    public void Main()
    {
        
    }

}
