using Game.Character;
using Game.Character.CharacterController;
using Game.GlobalComponent;
using Game.PickUps;
using Game.Weapons;
using UnityEngine;
using Xunit;
using static Example.Program;

namespace Tests;

public class JobTests
{
    private readonly StringWriter console = new();
    private readonly Vector3 handStart = new(0, -0.5f, 0.2f);

    public JobTests()
    {
        BuildScene();
        Time.timeScale = 1;
        Input.HeldButtons.Clear();
        Console.SetOut(console);
    }

    private static void Ride(int frames, params string[] heldButtons)
    {
        Input.HeldButtons.UnionWith(heldButtons);
        Bike.GetOn(Player);
        Frames(frames);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TakingThePickupTracksPaysLogsAndRemovesIt(bool withSound)
    {
        Pickup.collectionPickupSound = withSound ? new AudioClip() : null;
        WalkIntoPickup();
        Assert.Contains(Pickup.gameObject, CollectionPickUpsManager.Instance.TakenElements);
        Assert.Equal(300, PlayerInfoManager.Instance.Values[PlayerInfoType.Money]);
        Assert.Contains("Money: 300", InGameLogManager.Instance.Messages);
        Assert.Equal(withSound, console.ToString().Contains("Sound blank plays"));
        Assert.False(Pickup.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("pistol", true)]
    [InlineData("nothing", false)]
    [InlineData("knife", false)]
    public void GettingOnArmsOnlyWithARangedWeaponInThePistolSlotAndGettingOffDisarms(string slot, bool armed)
    {
        Weapon[] slots = PlayerManager.Instance.WeaponController.WeaponSlots;
        slots[2] = slot == "pistol" ? slots[2] : slot == "knife" ? new GameObject("Knife").AddComponent<Weapon>() : null;
        Crosshair.gameObject.SetActive(!armed);
        FireButton.SetActive(!armed);
        Ride(0);
        Assert.Equal(armed, Crosshair.gameObject.activeSelf && FireButton.activeSelf);
        Bike.GetOff();
        Frames(20);
        Assert.False(Crosshair.gameObject.activeSelf || FireButton.activeSelf);
    }

    [Theory]
    [InlineData(120, false)]
    [InlineData(-100, false)]
    [InlineData(-60, true)]
    public void CrosshairShowsOnlyInsideTheAimWindow(float cameraYaw, bool inside)
    {
        Ride(10, "Fire");
        Camera.main.transform.localRotation = Quaternion.Euler(new Vector3(0, cameraYaw, 0));
        Frames(1);
        Assert.Equal(inside, Crosshair.gameObject.activeSelf);
        Assert.Equal(!inside, HandTarget.localPosition.Equals(handStart));
    }

    [Theory]
    [InlineData(3, 15, 100, true)]
    [InlineData(0, -10, 100, false)]
    [InlineData(8, 12, 100, false)]
    [InlineData(3, 35, 100, false)]
    [InlineData(3, 15, 0, false)]
    public void OnlyAnEnemyInFrontInsideTheConeInRangeAndAliveBecomesTheTargetElseFireGoesAlongTheCrosshairRay(float x, float z, float health, bool targeted)
    {
        NearEnemy.transform.localPosition = new Vector3(x, 0, z);
        NearEnemy.Health = health;
        Ride(20, "Fire");
        Vector3 overEnemy = Camera.main.WorldToScreenPoint(NearEnemy.transform.position + Vector3.up * 4 / 3);
        Assert.Equal(targeted ? Color.red : Color.white, Crosshair.color);
        Assert.Equal(targeted ? overEnemy : TargetManager.Instance.CurrCrosshairPosition, Crosshair.transform.position);
        Assert.Equal(targeted, FarEnemy.Health == 100);
    }

    [Fact]
    public void HoldingFireBringsTheHandToTheTargetAndHitsItAndLettingGoReturnsTheHand()
    {
        Ride(20, "Fire");
        Assert.True(Vector3.Distance(HandTarget.position, NearEnemy.transform.position + Vector3.up * 2) < 0.01f);
        Assert.Equal(50, NearEnemy.Health);
        Input.HeldButtons.Clear();
        Frames(20);
        Assert.True(Vector3.Distance(HandTarget.localPosition, handStart) < 0.01f);
    }

    [Fact]
    public void PausedGameChangesNothing()
    {
        Time.timeScale = 0;
        Ride(30, "Fire");
        Assert.Equal(200, NearEnemy.Health + FarEnemy.Health);
        Assert.Equal(handStart, HandTarget.localPosition);
    }
}
