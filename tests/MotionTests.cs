/*
 * Tests scripts that move or turn objects: an offset from the mouse, a drag by pointer, and
 * rotations that face a target. Input, Screen and frames are set by hand, and AssertFacing reads
 * the forward axis out of each quaternion.
 */
using Lean;
using UnityEngine;
using Xunit;

public class MotionTests : Stage
{
    [Fact]
    public void MouseMoveOffsetsTheStartPositionByTheCentredMouse()
    {
        GameObject background = new GameObject("background");
        Place(background, 1f, 2f, 3f);
        background.AddComponent<MouseMove>();
        Screen.width = 800;
        Screen.height = 600;
        // The mouse is (200, -150) from the screen centre. Dividing by 800 and 600 gives (0.25,
        // -0.25), which added to the start (1, 2, 3) makes (1.25, 1.75, 3).
        Input.mousePosition = new Vector3(600f, 150f, 0f);

        Frame();
        Vector3 position = background.transform.position;
        Assert.Equal((1.25f, 1.75f, 3f), (position.x, position.y, position.z));
    }

    [Fact]
    public void APressOnTheCardDragsItWithThePointerUntilRelease()
    {
        new GameObject("touch").AddComponent<LeanTouch>();
        GameObject card = Card("card", 2f);
        Place(card, 2f, 1f);
        card.AddComponent<SimpleDrag>();
        Frame();

        // A press at (600, 500) does not land on the card, so it stays at x 2.
        Drag(600f, 500f, 700f, 500f);
        Assert.Equal(2f, card.transform.position.x, 4);

        // A press on the card followed by a move of (50, 20) pixels shifts it by (0.5, 0.2).
        Drag(200f, 100f, 250f, 120f);
        Assert.Equal(2.5f, card.transform.position.x, 4);
        Assert.Equal(1.2f, card.transform.position.y, 4);

        // The finger's last move would carry on if the drag outlived the release.
        Frame();
        Assert.Equal(2.5f, card.transform.position.x, 4);
    }

    [Fact]
    public void LookAtTargetEasesItsLookTowardTheTarget()
    {
        GameObject target = new GameObject("target");
        Place(target, 10f);
        GameObject viewer = new GameObject("viewer");
        Place(viewer, 0f, 0f, -10f);
        Set(viewer.AddComponent<LookAtTarget>(), "_target", target.transform);

        // At speed 0.5, one second takes the look point from the origin halfway to the target.
        PlayerLoop.RunFrame(1f);
        // The look point reaches (5, 0, 0), which seen from (0, 0, -10) is the direction (5, 0,
        // 10).
        AssertFacing(viewer.transform, 5f, 0f, 10f);
    }

    [Fact]
    public void KatanaVsGiantAudioFacesTheGiant()
    {
        GameObject giant = new GameObject("giant");
        Place(giant, 3f, 0f, 4f);
        katanaVSgiantAudio katana = new GameObject("katana").AddComponent<katanaVSgiantAudio>();
        katana.giant = giant.transform;

        Frame();
        AssertFacing(katana.transform, 3f, 0f, 4f);
    }

    /// <summary>
    /// Presses at one point, moves to another in the next frame, then releases.
    /// </summary>
    static void Drag(float fromX, float fromY, float toX, float toY)
    {
        Input.mouseButtonHeld = true;
        Input.mousePosition = new Vector3(fromX, fromY, 0f);
        Frame();
        Input.mousePosition = new Vector3(toX, toY, 0f);
        Frame();
        Input.mouseButtonHeld = false;
        Frame();
    }

    /// <summary>
    /// The rotation's forward axis (+z) points along the direction.
    /// </summary>
    static void AssertFacing(Transform transform, float x, float y, float z)
    {
        Quaternion q = transform.rotation;
        float length = (float)System.Math.Sqrt(x * x + y * y + z * z);
        // These are the third column of the quaternion's rotation matrix, the image of +z,
        // compared with the direction scaled to length 1; for (3, 0, 4) that is (0.6, 0, 0.8).
        // Roll about the forward axis is not checked.
        Assert.Equal(x / length, 2f * (q.x * q.z + q.w * q.y), 4);
        Assert.Equal(y / length, 2f * (q.y * q.z - q.w * q.x), 4);
        Assert.Equal(z / length, 1f - 2f * (q.x * q.x + q.y * q.y), 4);
    }
}
