/*
 * Checks the plugin and the three components against the stubbed engine, one behaviour per test.
 * It drives them through AddComponent, which fires Awake and OnEnable, and through SendMessage.
 * GM.CurrentPlayerBody.Head is static and keeps its value between tests.
 */
#:package xunit.v3@4.0.3
#:project ../src/CP2077_CAPistols.csproj
using Evrevio;
using Evrevio.CP2077_CAPistols;
using FistVR;
using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void PluginHandsItsBundleToOtherLoader()
    {
        new GameObject().AddComponent<CP2077_CAPistolsPlugin>();
        // The bundle name goes in the fifth slot, loadAny. The dependency, load-first and
        // load-last slots stay empty.
        Assert.Equal([CP2077_CAPistolsPlugin.BasePath, "Evrevio.CP2077_CAPistols", "", "", "cp77_capistols", ""],
            OtherLoader.OtherLoader.LastDirectLoad);
    }

    [Fact]
    public void LevelRotationResetsOnEnable()
    {
        var prop = new GameObject();
        prop.transform.localEulerAngles = new Vector3(30, 45, 10);
        prop.AddComponent<ObjectLevelRotation>();
        Assert.Equal(new Vector3(0, 0, 0), prop.transform.localEulerAngles);
    }

    [Fact]
    public void LookAtPlayerKeepsOnlyTheYaw()
    {
        GM.CurrentPlayerBody.Head = new Transform { position = new Vector3(10, 5, 10) };
        var angles = new GameObject().AddComponent<ObjectLookAtPlayer>().transform.localEulerAngles;
        // From the origin to a head at (10, 5, 10), the yaw is atan2(10, 10) = 45 degrees, and the
        // 5 of height must not show as pitch.
        Assert.Equal((0, 45, 0), (angles.x, MathF.Round(angles.y, 3), angles.z));
    }

    [Theory]
    [InlineData(30, 0, 1.5, 0.64)]
    [InlineData(30, 60, 1.5, 0.56)]
    [InlineData(5, 0, 0.5, 0.56)]
    public void LabelScalesWithDistanceAndFadesInWhenLookedAt(float headZ, float lookZ, float scale, float alpha)
    {
        // From z 30, looking at 0 faces the label and looking at 60 faces away. One frame moves
        // alpha 0.04 from its starting 0.6.
        var head = new Transform { position = new Vector3(0, 0, headZ) };
        head.LookAt(new Vector3(0, 0, lookZ));
        GM.CurrentPlayerBody.Head = head;
        var label = new GameObject();
        var canvasGroup = label.AddComponent<CanvasGroup>();
        canvasGroup.alpha = 0.6f;
        label.AddComponent<UILookAtPlayer>().canvasToCheck = label.transform;
        label.SendMessage("Start");
        label.SendMessage("LateUpdate");
        Assert.Equal(scale, label.transform.localScale.x, 3);
        Assert.Equal(alpha, canvasGroup.alpha, 3);
    }
}
