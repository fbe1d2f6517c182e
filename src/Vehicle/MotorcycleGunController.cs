/*
 * Lets the rider of a motorcycle aim and fire the weapon in the pistol slot, moving the right-hand
 * IK target toward what is being shot. Init caches the hand's IK target and its rest pose, the
 * player's weapon controller and the bike panel's crosshair and fire button, then equips the gun.
 * DeInit hides the UI and returns the hand. FixedUpdate drives SlowUpdate, which re-equips a
 * missing gun or picks the NPC nearest the crosshair ray. Each unpaused Update checks that the
 * camera yaw is inside the allowed window, places the crosshair and, while Fire is held, blends
 * the hand toward the aim point and attacks once the blend passes 0.8.
 */
using System;
using Game.Character.CharacterController;
using Game.Character.Extras;
using Game.Enemy;
using Game.Enemy.EnemyController;
using Game.Enemy.EnemyController.EnemyBase;
using Game.GlobalComponent;
using Game.Weapons;
using UnityEngine;
using UnityEngine.UI;

namespace Game.Vehicle
{
    public class MotorcycleGunController : MonoBehaviour
    {
        public bool toDebug;

        private DrivableMotorcycle motorcycle;
        public Transform GunHoldPosition;

        /// <summary>
        /// FindTarget refills this with NPCs inside DetectionDistance. Target is the one among them
        /// closest to the crosshair ray, or null.
        /// </summary>
        private BaseStatusNPC[] EntityList;
        public float DetectionDistance = 30;
        private BaseStatusNPC Target;

        private WeaponController weaponController;
        private RangedWeapon gun;

        /// <summary>
        /// Shooting moves this right-hand IK target. Its local pose, captured in Init, is the rest
        /// pose restored when not aiming.
        /// </summary>
        private Transform IKPoint;
        private Transform IKPointParent;
        private Vector3 IKPointStartPosition;
        private Quaternion IKPointStartRotation;
        private MyCustomIK IKcontroller;

        private const string ShootStateName = "Fire";
        /// <summary>
        /// Slot index used for the gun. RightHand indexes IKcontroller.Limbs.
        /// </summary>
        private const int PistolSlot = 2;
        private const int RightHand = 0;

        private GameObject FireButton;
        private GameObject CrossHair;
        private Image CrossHairImage;
        public float yAngle;

        /// <summary>
        /// Aiming is allowed while yAngle lies in (-LeftAngleLimit, RightAngleLimit) degrees.
        /// TargetConusAngle is the half-angle of the pick cone around the crosshair ray.
        /// UpMultiplier lifts aim points above an NPC's position.
        /// </summary>
        public float LeftAngleLimit = 90;
        public float RightAngleLimit = 110;
        public float TargetConusAngle = 25;
        private float UpMultiplier = 2f;

        private SlowUpdateProc slowUpdate;
        /// <summary>
        /// Blend of the hand from rest (0) to the aim point (1). Shooting steps it by dt once per
        /// Update, and shots need t above 0.8.
        /// </summary>
        private float t = 0;
        private float dt = 0.05f;

        public void Init(DrivableMotorcycle drivableMotorcycle, HitEntity driver)
        {
            motorcycle = drivableMotorcycle;

            IKcontroller = motorcycle.controller.VehicleSpecific.PlayerOnlySkeleton.GetComponent<MyCustomIK>();
            IKPoint = IKcontroller.Limbs[RightHand].target;
            IKPointParent = IKPoint.transform.parent;
            IKPointStartPosition = IKPoint.localPosition;
            IKPointStartRotation = IKPoint.localRotation;

            weaponController = PlayerManager.Instance.WeaponController;
            CrossHair = BikeControlPanel.Instance.AttackCrosshair;
            CrossHairImage = CrossHair.GetComponent<Image>();
            FireButton = BikeControlPanel.Instance.FireButton;

            // FixedUpdate feeds this, so SlowUpdate runs on the 0.3f setting rather than on every
            // physics step.
            slowUpdate = new SlowUpdateProc(SlowUpdate, 0.3f);

            SetGun();
        }
        public void DeInit()
        {
            SetCrossActive(false);
            // Only the position is restored here, not the rotation.
            IKPoint.localPosition = IKPointStartPosition;

            if (weaponController)
            {
                // With the controller cleared, later SetGun calls return at once, so the gun is
                // not re-equipped until Init runs again.
                weaponController = null;
            }
        }
        private void SetCrossActive(bool isActive)
        {
            CrossHair.SetActive(isActive);
            FireButton.SetActive(isActive);
        }

        private void SetGun()
        {
            if (!weaponController)
            {
                return;
            }

            try
            {
                
                // The cast below throws if CurrentWeapon is not a RangedWeapon. The catch then
                // hides the crosshair and fire button.
                weaponController = PlayerManager.Instance.WeaponController;
                if (!weaponController.WeaponSlotIsEmpty(PistolSlot))
                {
                    weaponController.ChooseSlot(PistolSlot);
                    gun = (RangedWeapon)weaponController.CurrentWeapon;
                    gun.gameObject.SetActive(true);
                    SetCrossActive(true);
                }
                else
                {
                    SetCrossActive(false);
                }
            }
            catch (Exception )
            {
                Debug.Log("weaponController error");
                SetCrossActive(false);
            }
        }
        private void FixedUpdate()
        {
            slowUpdate.ProceedOnFixedUpdate();
        }
        private void SlowUpdate()
        {
            // A missing or disabled gun is re-equipped instead of searching for targets, so
            // targeting resumes on a later slow tick.
            if (!gun || !gun.isActiveAndEnabled)
            {
                SetGun();
            }
            else
            {
                FindTarget();
            }
        }

        private void Update()
        {
            // While paused, the hand and crosshair stay as they are.
            if(Time.timeScale==0)
            {
                return;
            }

            if (!gun || !gun.isActiveAndEnabled)
            {
                IKPoint.localPosition = IKPointStartPosition;
                return;
            }
            // The camera is treated as out of range, by setting yAngle to 180, when it pitches
            // steeply down (dot below -0.6), pitches up (above 0.7) or faces back against the bike
            // (below -0.7).
            if (Vector3.Dot(Vector3.up, Camera.main.transform.forward) < -0.6f || Vector3.Dot(Vector3.up, Camera.main.transform.forward) >0.7f || Vector3.Dot(transform.forward, Camera.main.transform.forward) < -0.7f)
            {
                yAngle = 180;
            }
            else
            {
                yAngle = Quaternion.FromToRotation(transform.forward, Camera.main.transform.forward).eulerAngles.y;
            }
            // Maps yaw from 0..360 into -180..180. For example, 350 becomes -10, inside the
            // window, and 260 becomes -100, past the 90 left limit.
            if (yAngle > 180)
            {
                yAngle = yAngle - 360;
            }

            if (yAngle > -1f * LeftAngleLimit && yAngle < RightAngleLimit)
            {
                SetCrossActive(true);
            }
            else
            {
                SetCrossActive(false);
                IKPoint.localPosition = IKPointStartPosition;
                return;
            }
            AimTarget();
            Shooting();
        }

        private void AimTarget()
        {
            if (Target && Target.isActiveAndEnabled)
            {
                CrossHairImage.color = Color.red;
                // The crosshair sits 2/3 of UpMultiplier above the enemy's position, lower than
                // the arm's aim point at UpMultiplier.
                CrossHair.transform.position = Camera.main.WorldToScreenPoint(Target.transform.position+Vector3.up*UpMultiplier*2/3);
            }
            else
            {
                CrossHairImage.color = Color.white;
                CrossHair.transform.position = TargetManager.Instance.CurrCrosshairPosition;
            }
        }

        private void FindTarget()
        {
            // Target is cleared first, so it stays null when no NPC qualifies.
            EntityList = EntityManager.Instance.FindAllClosestNPCs(transform.position,DetectionDistance,true);
            Ray cameraRay = Camera.main.ScreenPointToRay(TargetManager.Instance.CurrCrosshairPosition);
            // Starts as a cap of 100. Each accepted NPC lowers it, so the NPC nearest the ray
            // wins, and ties go to the later entry.
            float distanceToRay = 100;
            Target = null;
            if (EntityList.Length > 0)
            {
                foreach (var item in EntityList)
                {
                    var offset = Camera.main.WorldToViewportPoint(item.transform.position);
                    // Viewport z above 0 means in front of the camera, and x and y between 0 and 1
                    // mean on screen.
                    if ((offset.z > 0) && (offset.x > 0) && (offset.x < 1) && (offset.y > 0) && (offset.y < 1))
                    {
                        // The two points only fix the ray's line, and the line is treated as
                        // infinite. The enemy is measured at UpMultiplier above its position.
                        float distance = FindDistanceFromPointToLine(item.transform.position + Vector3.up * UpMultiplier, cameraRay.origin + cameraRay.direction * DetectionDistance, cameraRay.origin + cameraRay.direction * DetectionDistance / 5);
                        float distanceToPlayer = Vector3.Distance(item.transform.position, transform.position);
                        if (distance<=distanceToRay)
                        {
                            // Cone test: the NPC must lie closer to the ray than distanceToPlayer
                            // × sin(25°), about 0.42 of it. An NPC 20 m from the bike must be
                            // within about 8.5 m of the ray.
                            if (distance < distanceToPlayer*Math.Sin(TargetConusAngle*3.14f/180))
                            {
                                distanceToRay = distance;
                                Target = item;
                            }
                        }
                    }
                }
            }else if (Target)
            {
                Target = null;
            }

        }

        private float FindDistanceFromPointToLine(Vector3 point, Vector3 lineStart, Vector3 lineEnd)
        {
            // The check is made without ray casting - that is, lines of the object
            Vector3 aimVec = lineEnd - lineStart;
            Vector3 pointVec = point - lineStart;
            // The result is |pointVec| times the sine of the angle to the line. A point 10 away at
            // 30° gives 5. Angles past 90° have the same sine, so points behind lineStart are
            // still measured against the extended line.
            double angle = Vector3.Angle(aimVec, pointVec) * (Math.PI / 180);
            return Math.Abs((float)(pointVec.magnitude * Math.Sin(angle)));
        }

        private void Shooting()
        {
            if (Controls.GetButton(ShootStateName))
            {
                if(Target)
                {
                    // The range is rechecked each frame, since FindTarget runs only on slow ticks.
                    if (Vector3.Distance(Target.transform.position, transform.position) < DetectionDistance)
                    {
                        if (t < 1)
                        {
                            t = t + dt;
                        }
                        // The hand blends from the parent's position plus the stored local offset
                        // toward UpMultiplier above the target.
                        IKPoint.position = Vector3.Lerp(IKPointParent.transform.position + IKPointStartPosition, Target.transform.position + Vector3.up * UpMultiplier, t);
                        // The hand faces along the target-to-gun vector. The Rotate calls that
                        // follow default to local axes and are applied in order.
                        IKPoint.rotation = Quaternion.LookRotation(gun.transform.position-Target.transform.position);
                        IKPoint.Rotate(new Vector3(-90, 0, 0));
                        IKPoint.Rotate(new Vector3(0, 90, 0));
                        IKPoint.Rotate(new Vector3(0, 0, 30));
                        // Fires only once the blend passes 0.8. From t = 0 that takes about 17
                        // held frames at dt 0.05.
                        if (t > 0.8f)
                        {
                            gun.Attack(motorcycle.CurrentDriver, Target);
                        }
                    }
                }
                else
                {
                    Ray cameraRay = Camera.main.ScreenPointToRay(CrossHairImage.rectTransform.position);
                    // On a miss against ShootingLayerMask, the aim point is placed at the far clip
                    // distance along the ray, so the gun still has a direction.
                    if (!Physics.Raycast(cameraRay, out RaycastHit cameraHit, Camera.main.farClipPlane, TargetManager.Instance.ShootingLayerMask))
                        cameraHit.point = cameraRay.origin + cameraRay.direction * Camera.main.farClipPlane;
                    Vector3 gunPos = gun.Muzzle.transform.position;
                    if(t<1)
                    {
                        t = t + dt;
                    }
                    IKPoint.position = Vector3.Lerp(IKPointParent.transform.position + IKPointStartPosition, cameraHit.point, t);
                    IKPoint.rotation = Quaternion.LookRotation(gun.transform.position - cameraHit.point);
                    IKPoint.Rotate(new Vector3(-90,0,0));
                    IKPoint.Rotate(new Vector3(0, 90, 0));
                    
                    // The shot runs from the muzzle to the crosshair's hit point rather than along
                    // the camera ray.
                    Ray weaponRay = new Ray(gunPos, (cameraHit.point - gunPos).normalized);
                    if (t > 0.8f)
                    {
                        gun.Attack(motorcycle.CurrentDriver, weaponRay.direction);
                    }
                }

            }
            else if (t > 0)
            {
                // On release, t steps back toward 0, and the hand's position blends back toward
                // rest by t each frame while its rotation snaps to rest at once.
                t = t - dt;
                IKPoint.localPosition = Vector3.Lerp(IKPointStartPosition, IKPoint.localPosition, t);
                IKPoint.localRotation = IKPointStartRotation;
            }
        }
    }
}
