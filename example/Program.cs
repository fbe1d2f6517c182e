using Game.Character;
using Game.Character.CharacterController;
using Game.Character.Extras;
using Game.Enemy;
using Game.Enemy.EnemyController.EnemyBase;
using Game.GlobalComponent;
using Game.PickUps;
using Game.Vehicle;
using Game.Weapons;
using UnityEngine;
using UnityEngine.UI;

namespace Example;

public static class Program
{
    public static HitEntity Player;
    public static Image Crosshair;
    public static GameObject FireButton;
    public static Transform HandTarget;
    public static DrivableMotorcycle Bike;
    public static BaseStatusNPC NearEnemy;
    public static BaseStatusNPC FarEnemy;
    public static CollectionPickup Pickup;

    public static void Main()
    {
        BuildScene();
        Bike.GetOn(Player);
        Input.HeldButtons.Add("Fire");
        for (int frame = 10; frame <= 40; frame += 10)
        {
            Frames(10);
            Print("Fire held " + frame + " frames");
        }
        Input.HeldButtons.Clear();
        Frames(20);
        Print("Let go");
        Bike.GetOff();
        Print("Got off");
        WalkIntoPickup();
        Console.WriteLine($"Money {PlayerInfoManager.Instance.Values[PlayerInfoType.Money]}, pickup still there: {Pickup.gameObject.activeSelf}");
    }

    public static void BuildScene()
    {
        Physics.Colliders.Clear();
        GameObject game = new GameObject("Game");
        game.AddComponent<CollectionPickUpsManager>();
        game.AddComponent<InGameLogManager>();
        game.AddComponent<PlayerInfoManager>();
        game.AddComponent<EntityManager>();
        game.AddComponent<TargetManager>().ShootingLayerMask = 1 << 8;
        AudioClip blank = new AudioClip { name = "blank" };
        game.AddComponent<PointSoundManager>().Sounds = [blank];
        BikeControlPanel panel = game.AddComponent<BikeControlPanel>();
        panel.AttackCrosshair = new GameObject("Crosshair");
        Crosshair = panel.AttackCrosshair.AddComponent<Image>();
        panel.FireButton = FireButton = new GameObject("FireButton");
        Make("Camera", null, 0, 2, -6).AddComponent<Camera>();

        PlayerManager players = game.AddComponent<PlayerManager>();
        players.Player = Player = Spawn<HitEntity>("Player", 0, 0, 1, 0);
        RangedWeapon pistol = Player.gameObject.AddComponent<RangedWeapon>();
        pistol.Muzzle = Player.transform;
        players.WeaponController = Player.gameObject.AddComponent<WeaponController>();
        players.WeaponController.WeaponSlots = [null, null, pistol];

        GameObject bike = new GameObject("Motorcycle");
        GameObject skeleton = Make("Skeleton", bike.transform, 0, 0, 0);
        HandTarget = Make("Hand", Make("Shoulder", skeleton.transform, 0.3f, 1.5f, 0).transform, 0, -0.5f, 0.2f).transform;
        skeleton.AddComponent<MyCustomIK>().Limbs = [new MyCustomIK.Limb { target = HandTarget }];
        Bike = bike.AddComponent<DrivableMotorcycle>();
        Bike.controller = bike.AddComponent<VehicleController>();
        Bike.controller.VehicleSpecific = bike.AddComponent<VehicleSpecific>();
        Bike.controller.VehicleSpecific.PlayerOnlySkeleton = skeleton;
        bike.AddComponent<MotorcycleGunController>().enabled = false;

        NearEnemy = Spawn<BaseStatusNPC>("Near enemy", 8, 3, 0, 15);
        FarEnemy = Spawn<BaseStatusNPC>("Far enemy", 8, 0, 2, 60);
        Pickup = Spawn<CollectionPickup>("Pickup", 0, 0, 1, 5);
        Pickup.collectionPickupSound = blank;
    }

    public static void Frames(int count)
    {
        for (int frame = 0; frame < count && Bike.GetComponent<MotorcycleGunController>().isActiveAndEnabled; frame++)
        {
            Bike.gameObject.SendMessage("FixedUpdate");
            Bike.gameObject.SendMessage("Update");
        }
    }

    public static void WalkIntoPickup()
    {
        Pickup.gameObject.SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
    }

    private static GameObject Make(string name, Transform parent, float x, float y, float z, int layer = 0)
    {
        GameObject made = new GameObject(name) { layer = layer };
        made.transform.parent = parent;
        made.transform.localPosition = new Vector3(x, y, z);
        return made;
    }

    private static T Spawn<T>(string name, int layer, float x, float y, float z) where T : Component, new()
    {
        GameObject spawned = Make(name, null, x, y, z, layer);
        spawned.AddComponent<Collider>();
        return spawned.AddComponent<T>();
    }

    private static void Print(string moment)
    {
        Console.WriteLine($"{moment}: crosshair {Crosshair.gameObject.activeSelf} {Crosshair.color} at {Crosshair.transform.position}, fire button {FireButton.activeSelf}, hand {HandTarget.position}, health {NearEnemy.Health} / {FarEnemy.Health}");
    }
}
