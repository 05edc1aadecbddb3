/*
 * xUnit makes a new instance for each test, so each test starts from the fresh scene its
 * constructor builds. Each test feeds input lines through Program.Frame as the console would, then
 * checks world poses, scales or renderer flags. Vectors count as equal within a distance of 0.001.
 * Rotations count as equal when the absolute dot product is within 0.0001 of 1, so q and -q pass
 * as the same turn.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    public JobTests() => Program.NewScene();

    static Transform Of(string name) => GameObject.Find(name).transform;
    static bool Shown(string name) => GameObject.Find(name).GetComponent<Renderer>().enabled;
    static void Near(Vector3 expected, Vector3 actual) => Assert.Equal(0, Vector3.Distance(expected, actual), 0.001);
    static void Near(Quaternion expected, Quaternion actual) => Assert.Equal(1, Mathf.Abs(System.Numerics.Quaternion.Dot(expected, actual)), 0.0001);

    [Fact]
    public void FlipTurnsTheRigAboutYAndBack()
    {
        Program.Frame("F");
        Near(Quaternion.Euler(0, 180, 0), Of("MainCameraParent").rotation);
        Program.Frame("F");
        Near(Quaternion.identity, Of("MainCameraParent").rotation);
    }

    [Fact]
    public void TabPutsTheTrackedCameraAtTheOrigin()
    {
        // The head stands at (1, 1.6, 2) and the rig is flipped before Tab, yet the camera's world
        // position must still come out at zero.
        Program.Frame("head 1 1.6 2 0 0 0");
        Program.Frame("F");
        Program.Frame("Tab");
        Near(Vector3.zero, Of("Main Camera").position);
    }

    [Fact]
    public void RHoldsTheViewsRotationAndRAgainLetsItFollow()
    {
        Program.Frame("R");
        Program.Frame("head 0 0 0 0 40 0");
        Near(Quaternion.identity, Of("Main Camera").rotation);
        Program.Frame("R");
        Program.Frame("head 0 0 0 0 70 0");
        Near(Quaternion.Euler(0, 70, 0), Of("Main Camera").rotation);
    }

    [Fact]
    public void PHoldsTheCameraInPlaceAndPAgainLetsItFollow()
    {
        Program.Frame("P");
        Program.Frame("head 1 0 0 0 0 0");
        Near(Vector3.zero, Of("Main Camera").position);
        Program.Frame("P");
        // An empty line runs one frame with no keys, which is enough for the released camera to
        // take the head position set earlier.
        Program.Frame("");
        Near(new Vector3(1, 0, 0), Of("Main Camera").position);
    }

    [Fact]
    public void SHidesRedThenTheBlueOnesAndSAgainShowsThem()
    {
        // On the first pass, S hides red_one at once while blue_one stays shown until five frames
        // later. On the second pass, S shows red_one at once and the blue ones come back after
        // five frames.
        foreach (var shown in new[] { false, true })
        {
            Program.Frame("S");
            Assert.Equal(shown, Shown("red_one"));
            Assert.Equal(!shown, Shown("blue_one"));
            for (var frame = 0; frame < 5; frame++) Program.Frame("");
            Assert.Equal(shown, Shown("blue_one"));
            Assert.Equal(shown, Shown("blue_two"));
        }
    }

    [Fact]
    public void StimulusKeepsTheRedSpheresApparentSize()
    {
        Program.Frame("head 1 2 3 0 0 0");
        // red_one's scale 0.2 times the head's distances to Stimulus and to red_one, sqrt(86) over 3.
        Near(new Vector3(0.618f, 0.618f, 0.618f), Of("Stimulus").localScale);
    }

    [Fact]
    public void MirrorFollowsTheCameraThenMirrorsItUntilRStopsIt()
    {
        Program.Frame("head 1 2 3 0 30 0");
        var mirror = Of("Mirror");
        Near(new Vector3(1, 2, 7), mirror.position);
        Near(Quaternion.Euler(0, 30, 0), mirror.rotation);
        // The expected values are the camera mirrored in the plane z = 2, where NewScene puts
        // GlassMirror: z 3 gives 1, and yaw 30 gives -30.
        Program.Frame("M");
        Near(new Vector3(1, 2, 1), mirror.position);
        Near(Quaternion.Euler(0, -30, 0), mirror.rotation);
        Program.Frame("R");
        Program.Frame("head 5 5 5 0 0 0");
        Near(new Vector3(1, 2, 1), mirror.position);
    }
}
