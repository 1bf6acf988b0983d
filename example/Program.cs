// Plays the engine's part: builds the scene, calls Start, then Update frame by frame.
using System;
using System.Globalization;
using UnityEngine;

// The invariant culture makes float.Parse read the arguments with '.' as the decimal separator,
// and makes the printed numbers use it too, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
DropAllDices dropAll = new GameObject().AddComponent<DropAllDices>();
dropAll.dice = new GameObject[args.Length];
dropAll.dropScript = new DropDice[args.Length];
// Each command-line argument becomes one die with a Rigidbody, and the argument is parsed as that
// die's xPos. Every die is started before dropAll.Start runs.
for (int i = 0; i < args.Length; i++)
{
    dropAll.dice[i] = new GameObject();
    dropAll.dice[i].AddComponent<Rigidbody>();
    dropAll.dropScript[i] = dropAll.dice[i].AddComponent<DropDice>();
    dropAll.dropScript[i].xPos = float.Parse(args[i]);
    dropAll.dropScript[i].Start();
}
dropAll.Start();
// The first pass runs with whatever mode dropAll.Start left. After that, each line read from the
// console becomes the new mode, and the loop ends when ReadLine returns null at the end of input.
for (string line = dropAll.mode; line != null; line = Console.ReadLine())
{
    dropAll.mode = line;
    // Each input runs 30 frames. In every frame the manager updates before each die does.
    for (int frame = 0; frame < 30; frame++)
    {
        dropAll.Update();
        foreach (DropDice die in dropAll.dropScript)
        {
            die.Update();
        }
    }
    Console.WriteLine(dropAll.mode);
    for (int i = 0; i < args.Length; i++)
    {
        Transform t = dropAll.dice[i].transform;
        Console.WriteLine($"die {i}: {dropAll.dropScript[i].mode} {Format(t.position)} {Format(t.localEulerAngles)} {dropAll.currentNumberString[i]}");
    }
}

// Up to two decimals, so a resting position of (1, 3, 0) prints as "(1, 3, 0)".
string Format(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";
