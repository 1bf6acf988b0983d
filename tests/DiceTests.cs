/*
 * Tests build the same scene as the example program and drive the dice by setting mode strings and
 * calling Update by hand. They check the mode each step moves to, along with the positions,
 * snapped angles and reported faces.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DiceTests
{
    /// <summary>
    /// Die i gets xPos i + 1, so the first die is expected to rest at (1, 3, 0).
    /// </summary>
    static DropAllDices Scene(int count)
    {
        DropAllDices dropAll = new GameObject().AddComponent<DropAllDices>();
        dropAll.dice = new GameObject[count];
        dropAll.dropScript = new DropDice[count];
        for (int i = 0; i < count; i++)
        {
            dropAll.dice[i] = new GameObject();
            dropAll.dice[i].AddComponent<Rigidbody>();
            dropAll.dropScript[i] = dropAll.dice[i].AddComponent<DropDice>();
            dropAll.dropScript[i].xPos = i + 1;
            dropAll.dropScript[i].Start();
        }
        dropAll.Start();
        return dropAll;
    }

    [Fact]
    public void DieGoesThroughItsModes()
    {
        DropDice die = Scene(1).dropScript[0];
        Transform t = die.transform;
        Vector3 rest = new Vector3(1, 3, 0);
        Assert.Equal(rest, t.position);

        // One Update turns "preparing" into "rotating" and picks deltas. The two further Updates
        // should leave the rotation at twice those deltas, which compares exactly because the stub
        // Quaternion keeps its Euler values.
        die.mode = "preparing";
        die.Update();
        Assert.Equal("rotating", die.mode);
        Assert.InRange(die.dRotX, -5, 5);
        die.Update();
        die.Update();
        Assert.Equal(Quaternion.Euler(2 * die.dRotX, 2 * die.dRotY, 2 * die.dRotZ), t.rotation);

        die.mode = "drop";
        die.Update();
        Assert.Equal("flying", die.mode);
        Vector3 thrown = t.position;
        Assert.NotEqual(rest, thrown);
        // Position is unchanged because the stub moves a body only inside AddForce.
        die.Update();
        Assert.Equal(thrown, t.position);

        // The expected snap is 100 to 90, -30 to 330 to 0, and 226 to 270.
        t.rotation = Quaternion.Euler(100, -30, 226);
        die.mode = "stop";
        die.Update();
        die.Update();
        Assert.Equal("stoping", die.mode);
        Assert.Equal(new Vector3(90, 0, 270), t.localEulerAngles);
        // After the two updates, x and y should have closed a tenth of the gap to rest. For
        // example, a thrown x of 1.4 is expected to become 1.36.
        Assert.Equal(thrown.x + (1 - thrown.x) / 10, t.position.x);
        Assert.Equal(thrown.y + (3 - thrown.y) / 10, t.position.y);

        die.mode = "stopped";
        die.Update();
        Assert.Equal(rest, t.position);
    }

    [Fact]
    public void AnglesWrapAndSnapToQuarterTurns()
    {
        DropDice die = Scene(1).dropScript[0];
        // Angles wrap first, so 820 becomes 100 and then 90, and -100 becomes 260 and then 270.
        // Then 45 snaps down while 46 snaps up, and 315 snaps to 270 while 316 snaps to 0.
        float[] angles = { 45, 46, 135, 225, 315, 316, 820, -100 };
        Assert.Equal(new float[] { 0, 90, 90, 180, 270, 0, 90, 270 }, angles.Select(die.OkRotation));
        Assert.Equal(10, die.PrepareRotation(370));
        Assert.Equal(330, die.PrepareRotation(-390));
    }

    [Fact]
    public void RollsEveryDieAndReportsItsNumber()
    {
        DropAllDices dropAll = Scene(2);
        // The modes come in pairs: the mode that is set, then the mode the manager and every die
        // must show after each of three frames. "stopped" stays "stopped".
        string[] modes = { "preparing", "rotating", "drop", "flying", "stop", "stoping", "stopped", "stopped" };
        for (int m = 0; m < modes.Length; m += 2)
        {
            dropAll.mode = modes[m];
            for (int frame = 0; frame < 3; frame++)
            {
                dropAll.Update();
                Assert.Equal(modes[m + 1], dropAll.mode);
                foreach (DropDice die in dropAll.dropScript)
                {
                    die.Update();
                    Assert.Equal(modes[m + 1], die.mode);
                }
            }
        }
        for (int i = 0; i < 2; i++)
        {
            Assert.InRange(dropAll.currentNumber[i], 1, 6);
            Assert.Equal(dropAll.currentNumber[i].ToString(), dropAll.currentNumberString[i]);
        }
    }

    /// <summary>
    /// rotY is fixed at 90. For example, rotX 90 with rotZ 0 expects 5, and rotX 180 with rotZ 180
    /// expects 1.
    /// </summary>
    [Theory]
    [InlineData(90, 0, 5)]
    [InlineData(-90, 180, 2)]
    [InlineData(0, 0, 1)]
    [InlineData(0, 100, 3)]
    [InlineData(0, 180, 6)]
    [InlineData(360, 270, 4)]
    [InlineData(180, 0, 6)]
    [InlineData(180, 90, 4)]
    [InlineData(180, 180, 1)]
    [InlineData(180, -90, 3)]
    public void StoppedDieShowsTheFaceItsRotationTurnsUp(int rotX, int rotZ, int face)
    {
        DropAllDices dropAll = Scene(1);
        DropDice die = dropAll.dropScript[0];
        die.rotX = rotX;
        die.rotY = 90;
        die.rotZ = rotZ;
        dropAll.mode = "stopped";
        dropAll.Update();
        Assert.Equal(face, dropAll.currentNumber[0]);
    }
}
