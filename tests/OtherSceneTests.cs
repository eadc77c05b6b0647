/*
 * Drives scenes through scripted command strings and checks engine state: the rate flag and dialog
 * timing in LastScene, DepthMask spawning in FinalScene, and Escape navigation from Scene2 to
 * Scene5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherSceneTests : GameTest
{
    [Fact]
    public void LastScene_MarksTheRateCallOpensTheDialogAfter3SecondsAndEscapeGoesBack()
    {
        GameManager.Instance.b_isRateCall = false;
        Do("load LastScene", "wait 2.8");
        Assert.True(GameManager.Instance.b_isRateCall);
        // At 2.8 seconds the dialog is still at y 10; the extra 0.3 seconds crosses 3 seconds,
        // when it sits at 0.
        Assert.Equal(10f, Y("RateUSDailouge"));
        Do("wait 0.3");
        Assert.Equal(0f, Y("RateUSDailouge"));
        Do("key Escape 0.5");
        Assert.Equal("Scene5", Engine.SceneName);
    }

    [Fact]
    public void AddMask_AddsADepthMaskOnlyInsideTheSquareAfterTheRateCall()
    {
        GameManager.Instance.b_isRateCall = false;
        // This AddMask at (1, 1) runs while the flag is false, so it must spawn nothing.
        Do("load FinalScene", "send FinalScene AddMask 1 1");
        GameManager.Instance.b_isRateCall = true;
        // Only (-1.5, 0.5) may spawn a mask, as (2, 0) lies outside the square.
        Do("send FinalScene AddMask 2 0", "send FinalScene AddMask -1.5 0.5");
        var masks = Engine.Live().Where(g => g.name == "DepthMask(Clone)").ToList();
        Assert.Single(masks);
        Assert.Equal(new Vector3(-1.5f, 0.5f, 0), masks[0].transform.position);
        Assert.Equal("mask", masks[0].GetComponent<tk2dSprite>().CurrentSprite.name);
    }

    [Fact]
    public void Scenes2To5_EscapeGoesToThePreviousSceneOnceWhileHeld()
    {
        foreach (var n in new[] { 2, 3, 4, 5 })
        {
            // Escape is held for 0.5 seconds, yet the scene must change just once, to the
            // build-list entry at index n.
            Do("load Scene" + n, "key Escape 0.5");
            Assert.Equal(Scenes.BuildList[n], Engine.SceneName);
        }
    }
}
