/*
 * Runs the player in a four-lane runner. Each frame it reads swipe input, moves the rig forward
 * once the run has started, and casts short rays from the body forward, sideways and diagonally,
 * reacting to whatever they touch by its tag. Turns, jumps, slides and attacks run as coroutines
 * guarded by a shared set of bool flags, so that actions do not overlap and none starts after
 * death. A touched object is destroyed for points when the energy drink is on, makes the player
 * bounce back a lane, is collected as a pickup, or ends the run through one of the death methods,
 * which lock the flags and ask gameManager to offer a revive. UpdateStart has to run before
 * Update, because the rays and animations use the objects it looks up, and ReadyToStart then lets
 * the player move and act.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The manager references (gameManager, hudManager, roadManager, controlManager) and the camera and
/// footStep objects are never assigned in this class, so they must be set from outside, for example
/// in the inspector, before Update or any action runs.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    public GameManager gameManager;
    public PlayerManager playerManager;
    public HudManager hudManager;
    public RoadManager roadManager;
    public ControlManager controlManager;
    public string playerName;
    public GameObject self;
    /// <summary>
    /// The character model taken from gameManager. Animator triggers, the yaw during airborne turns
    /// and the dust effects all go through it, while lane moves and forward motion tween this
    /// component's own object.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// The origin of every ray Update casts. It is read every frame, so it must be set by
    /// UpdateStart before the first Update.
    /// </summary>
    public GameObject body;
    public GameObject camera;
    /// <summary>
    /// The weapon name selects a child under the right hand bone, the attack sound folder, and
    /// whether hits call Shot (when the name is Gun) or Kill (for any other name).
    /// </summary>
    public string weaponCurrent;
    public GameObject weapon;
    /// <summary>
    /// The muzzle flashes WeaponFx toggles: weaponFxUp while the ammo box is on, weaponFx
    /// otherwise.
    /// </summary>
    public GameObject weaponFx;
    public GameObject weaponFxUp;
    public GameObject bullet;
    /// <summary>
    /// The origin of the attack ray. UpdateStart finds it as the direct child named BulletSpawn.
    /// </summary>
    public Transform bulletSpawn;
    /// <summary>
    /// Shown while the player runs on the ground. It is hidden during every action and after death.
    /// </summary>
    public GameObject footStep;
    /// <summary>
    /// The lane index, from 1 (leftmost) to 4 (rightmost). TurnLeft refuses at 1 and TurnRight at
    /// 4, and Reposition maps 1, 2, 3, 4 to x = -6, -2, 2, 6, four units apart, which matches the
    /// 4-unit step of a turn.
    /// </summary>
    public int playerPos = 0;
    /// <summary>
    /// The lane held before the most recent turn, so that Reposition can send the player back to it
    /// after a side hit. It stays 0 until the first turn, and Reposition moves nothing when it is
    /// 0.
    /// </summary>
    public int playerLastPos = 0;
    /// <summary>
    /// The master gate. Forward motion and every action guard need it true. ReadyToStart sets it,
    /// and every death method clears it.
    /// </summary>
    public bool readyToStart = false;
    /// <summary>
    /// Each action flag is true while its coroutine runs. The guards in TurnLeft, TurnRight, Jump,
    /// Slide and Attack read these flags to refuse overlapping actions, and death blocks all of
    /// them.
    /// </summary>
    public bool turn = false;
    public bool jump = false;
    public bool slide = false;
    public bool attack = false;
    public bool reload = false;
    public bool damage = false;
    public bool death = false;
    public bool end = false;
    /// <summary>
    /// The hit results of the six rays Update casts, kept as fields so that the branch handlers can
    /// reach the touched collider.
    /// </summary>
    public RaycastHit hitFrontRoad;
    public RaycastHit hitFront;
    public RaycastHit hitLeft;
    public RaycastHit hitRight;
    public RaycastHit hitDiagonalLeft;
    public RaycastHit hitDiagonalRight;
    /// <summary>
    /// The reach of the front, side and diagonal rays. It is 0 until UpdateStart sets it to 0.55
    /// units.
    /// </summary>
    public float hitLenght = 0;
    /// <summary>
    /// These are latches that mute obstacle reactions: hitFrontOn for the front ray, hitSideOn for
    /// the left and right rays, and hitDiagonalOn for the diagonal rays. Pickup branches ignore
    /// them. A death sets all three. A side or diagonal car hit sets the last two until Reposition
    /// clears them 0.2 s later. This class only ever sets hitFrontOn to true.
    /// </summary>
    public bool hitFrontOn = false;
    public bool hitSideOn = false;
    public bool hitDiagonalOn = false;
    public GameObject backPack;
    /// <summary>
    /// Filled by the attack ray in Attack.
    /// </summary>
    public RaycastHit hitAttack;

    /// <summary>
    /// Copies the chosen character and weapon from gameManager. It then looks up the weapon, its
    /// two muzzle effects, the bullet spawn point and the backpack by fixed paths through the
    /// character's bone rig. The weapon path ends with the weapon name, so gameManager.weapon must
    /// match a child of the right hand bone. Transform.Find returns null for a missing path, and
    /// the .gameObject access then throws. It also sets the starting lane and the ray reach.
    /// </summary>
    public void UpdateStart()
    {
        playerName = gameManager.characterCurrent;
        player = gameManager.player;
        player.SetActive(true);
        body = gameManager.body;
        weaponCurrent = gameManager.weapon;
        // The character name is the first path segment, so the character model must be a direct
        // child of this object and be named exactly as gameManager.characterCurrent.
        weapon = transform.Find(playerName + "/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/" + weaponCurrent).gameObject;
        weapon.SetActive(true);
        // Both flash objects are looked up under the weapon, so every weapon child needs
        // WeaponFx/Fx and WeaponFxUp/Fx.
        weaponFx = weapon.transform.Find("WeaponFx/Fx").gameObject;
        weaponFxUp = weapon.transform.Find("WeaponFxUp/Fx").gameObject;
        bulletSpawn = transform.Find("BulletSpawn");
        backPack = transform.Find(playerName + "/Bip001/Bip001 Pelvis/Bip001 Spine/BackPack").gameObject;
        // Only the index is set here; the transform is not moved. Lane 3 is the one Reposition
        // places at x = 2.
        playerPos = 3;
        // This is the reach used by the front, side and diagonal rays in Update. The attack ray
        // uses its own 45-unit reach.
        hitLenght = 0.55f;
    }

    /// <summary>
    /// Unlocks forward motion and all actions, starts the footsteps and tells the HUD. Until this
    /// runs, swipes start coroutines that do nothing.
    /// </summary>
    public void ReadyToStart()
    {
        readyToStart = true;
        FootStepOn();
        hudManager.ButtonReady();
    }

    /// <summary>
    /// Works in a fixed order each frame: swipe input, forward motion, the road probe, then the
    /// front, left, right, diagonal-left and diagonal-right rays. A latch set by the front ray
    /// therefore already mutes the side and diagonal rays in the same frame. The rays keep running
    /// after death; only the latches stop the obstacle branches.
    /// </summary>
    void Update()
    {
        // A swipe only starts the coroutine. The coroutine's own guard decides whether anything
        // happens, so a swipe that arrives during another action or after death is dropped.
        if (controlManager.SwipeLeft) LeftButton();
        if (controlManager.SwipeRight) RightButton();
        if (controlManager.SwipeUp) JumpButton();
        if (controlManager.SwipeDown) SlideButton();
        // This gate stops forward motion as soon as a death sets death and clears readyToStart.
        if (death == false && readyToStart == true)
        {
            // Moves along the local forward axis at gameManager.playerSpeed units per second. For
            // example, at speed 10 and a 0.02 s frame, the player moves 0.2 units.
            transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * gameManager.playerSpeed);
        }
        // The road probe is a 2-unit forward ray cast 7 units above the body, so it looks for the
        // next road piece over the top of obstacles at body height.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y + 7f, body.transform.position.z), transform.TransformDirection(Vector3.forward), out hitFrontRoad, 2f))
        {
            // roadManager.hitRoad acts as a latch, so RandomNextRoad is requested once rather than
            // on every frame the ray keeps touching the road. This code never clears the latch.
            if (hitFrontRoad.collider.gameObject.tag == "Road" & roadManager.hitRoad == false)
            {
                // After death, no further road is requested.
                if (death == false)
                {
                    roadManager.hitRoad = true;
                    roadManager.RandomNextRoad();
                }
            }
        }
        // The front ray runs from the body for hitLenght units. Obstacle branches react only while
        // hitFrontOn is false. With the energy drink on, the obstacle is destroyed with an
        // explosion and usually a score instead of killing the player. The pickup branches further
        // down react whenever they are touched.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z), transform.TransformDirection(Vector3.forward), out hitFront, hitLenght))
        {
            // A car ahead. With the energy drink on, it explodes for 50 points and the car object
            // is deactivated.
            if (hitFront.collider.gameObject.tag == "Car" && hitFrontOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    // All three latches are set here as well as inside CarDeath, so the side and
                    // diagonal rays later in this same frame already ignore cars.
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    CarDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierDodge1" && hitFrontOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    // The barrier is disabled through its parent, so the collider sits on a child
                    // and the whole barrier object disappears with it.
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    // BlockDeath also knocks the player one unit back, unlike CarDeath.
                    BlockDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierDodge2" && hitFrontOn == false)
            {
                // Handled exactly like BarrierDodge1.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    BlockDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierExplosive1" && hitFrontOn == false)
            {
                // Explosive barriers blow up either way. With the drink, the player scores 50 and
                // runs on. Without it, the same explosion plays and the barrier is still removed,
                // but FireDeath follows and no score is given.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierExplosive2" && hitFrontOn == false)
            {
                // Same handling as BarrierExplosive1.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierExplosive3" && hitFrontOn == false)
            {
                // Same handling as BarrierExplosive1.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.transform.parent.gameObject.SetActive(false);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "BarrierFire" && hitFrontOn == false)
            {
                // With the energy drink on, a fire barrier has no effect and stays active, so the
                // player simply runs through it. Without the drink, the player dies by FireDeath.
                if (gameManager.energyDrinkOn == true)
                {
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "FireBall" && hitFrontOn == false)
            {
                // With the drink, the fireball is removed with an explosion but scores nothing.
                // Without it, a flame sound plays before FireDeath.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Flame") as AudioClip);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "Zombi" && hitFrontOn == false)
            {
                // A zombie is worth 75 points and is also counted through gameManager.ZombiCount.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(75);
                    gameManager.ZombiCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    // ZombiDeath runs as a coroutine, so its blood effects and the revive offer
                    // come a second later. HoldPlayer is passed this player's object.
                    StartCoroutine(ZombiDeath());
                    hitFront.collider.gameObject.GetComponent<ZombiManager>().HoldPlayer(gameObject);
                }
            }
            else if (hitFront.collider.gameObject.tag == "ZombiArmored" && hitFrontOn == false)
            {
                // Same as Zombi, except that without the drink the zombie's LostBucket coroutine
                // is started on the zombie's own ZombiManager before HoldPlayer is called.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(75);
                    gameManager.ZombiCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    StartCoroutine(ZombiDeath());
                    // The coroutine is started through the zombie's component, so it belongs to
                    // that zombie and not to the player.
                    hitFront.collider.gameObject.GetComponent<ZombiManager>().StartCoroutine(hitFront.collider.gameObject.GetComponent<ZombiManager>().LostBucket());
                    hitFront.collider.gameObject.GetComponent<ZombiManager>().HoldPlayer(gameObject);
                }
            }
            else if (hitFront.collider.gameObject.tag == "ZombiFlame" && hitFrontOn == false)
            {
                // Without the drink, this zombie explodes and is removed, and the player dies by
                // fire rather than through ZombiDeath.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(75);
                    gameManager.ZombiCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.SetActive(false);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "ZombiExplosive" && hitFrontOn == false)
            {
                // Handled exactly like ZombiFlame.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(75);
                    gameManager.ZombiCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.SetActive(false);
                    FireDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "Soldier" && hitFrontOn == false)
            {
                // A soldier is worth 100 points and is counted through SoldierCount. Running into
                // one without the drink counts as a block death.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(100);
                    gameManager.SoldierCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    BlockDeath();
                }
            }
            else if (hitFront.collider.gameObject.tag == "Soldier2" && hitFrontOn == false)
            {
                // Same as Soldier, except that without the drink the death is ShotDeath.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(100);
                    gameManager.SoldierCount();
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    StartCoroutine(ShotDeath());
                }
            }
            else if (hitFront.collider.gameObject.tag == "SoldierBullet" && hitFrontOn == false)
            {
                // The bullet is removed in both cases. With the drink it costs nothing and scores
                // nothing. Without it, ShotDeath follows.
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    hitFront.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitFrontOn = true;
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    hitFront.collider.gameObject.SetActive(false);
                    StartCoroutine(ShotDeath());
                }
            }
            else if (hitFront.collider.gameObject.tag == "Crate1")
            {
                // Pickup branches check no latch, so they are collected even after death while a
                // ray still touches them. Crate1 adds 2 to the crate count and scores 20, or 50
                // while the backpack is on.
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                gameManager.CrateCount(2);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(50);
                }
                else
                {
                    gameManager.PlayerScore(20);
                }
            }
            else if (hitFront.collider.gameObject.tag == "Crate2")
            {
                // Crate2 adds 5 crates and scores 50, or 100 while the backpack is on. For
                // example, with backPackOn true this calls CrateCount(5) and PlayerScore(100).
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                gameManager.CrateCount(5);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(100);
                }
                else
                {
                    gameManager.PlayerScore(50);
                }
            }
            else if (hitFront.collider.gameObject.tag == "BackPack")
            {
                // Each power-up pickup is deactivated, switches its effect on through gameManager
                // and scores a flat 50.
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/BackPack") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                gameManager.BackPackOn();
                gameManager.PlayerScore(50);
            }
            else if (hitFront.collider.gameObject.tag == "AmmoBox")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/AmmoBox") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                gameManager.AmmoBoxOn();
                gameManager.PlayerScore(50);
            }
            else if (hitFront.collider.gameObject.tag == "EnergyDrink")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/EnergyDrink") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                gameManager.EnergyDrinkOn();
                gameManager.PlayerScore(50);
            }
            else if (hitFront.collider.gameObject.tag == "Box")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Box") as AudioClip);
                hitFront.collider.gameObject.SetActive(false);
                // The box is handed to gameManager.GetBox, and the flat 50 points are added on
                // top.
                gameManager.GetBox();
                gameManager.PlayerScore(50);
            }
            else if (hitFront.collider.gameObject.tag == "StartBoss")
            {
                // The trigger's parent carries the CarBoss. StartBoss is called first, and then
                // the boss is given this player's object.
                hitFront.collider.gameObject.transform.parent.gameObject.GetComponent<CarBoss>().StartBoss();
                hitFront.collider.gameObject.transform.parent.gameObject.GetComponent<CarBoss>().player = gameObject;
            }
        }
        // The side rays react only to cars and pickups. A car beside the player does not kill.
        // With the drink, the car explodes for 50 points. Otherwise, Reposition bounces the player
        // back to the lane held before the last turn.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z), transform.TransformDirection(Vector3.left), out hitLeft, hitLenght))
        {
            if (hitLeft.collider.gameObject.tag == "Car" && hitSideOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitLeft.collider.gameObject.SetActive(false);
                }
                else
                {
                    // Setting both the side and diagonal latches keeps the other side ray and both
                    // diagonal rays from starting a second Reposition while this one runs. It also
                    // blocks turning until Reposition clears the latches 0.2 s later.
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    StartCoroutine(Reposition());
                }
            }
            else if (hitLeft.collider.gameObject.tag == "Crate1")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.CrateCount(2);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(50);
                }
                else
                {
                    gameManager.PlayerScore(20);
                }
            }
            else if (hitLeft.collider.gameObject.tag == "Crate2")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.CrateCount(5);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(100);
                }
                else
                {
                    gameManager.PlayerScore(50);
                }
            }
            else if (hitLeft.collider.gameObject.tag == "BackPack")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/BackPack") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.BackPackOn();
                gameManager.PlayerScore(50);
            }
            else if (hitLeft.collider.gameObject.tag == "AmmoBox")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/AmmoBox") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.AmmoBoxOn();
                gameManager.PlayerScore(50);
            }
            else if (hitLeft.collider.gameObject.tag == "EnergyDrink")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/EnergyDrink") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.EnergyDrinkOn();
                gameManager.PlayerScore(50);
            }
            else if (hitLeft.collider.gameObject.tag == "Box")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Box") as AudioClip);
                hitLeft.collider.gameObject.SetActive(false);
                gameManager.GetBox();
                gameManager.PlayerScore(50);
            }
        }
        // A mirror of the left ray, pointing along the player's local right.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z), transform.TransformDirection(Vector3.right), out hitRight, hitLenght))
        {
            if (hitRight.collider.gameObject.tag == "Car" && hitSideOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitRight.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitSideOn = true;
                    hitDiagonalOn = true;
                    StartCoroutine(Reposition());
                }
            }
            else if (hitRight.collider.gameObject.tag == "Crate1")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.CrateCount(2);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(50);
                }
                else
                {
                    gameManager.PlayerScore(20);
                }
            }
            else if (hitRight.collider.gameObject.tag == "Crate2")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.CrateCount(5);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(100);
                }
                else
                {
                    gameManager.PlayerScore(50);
                }
            }
            else if (hitRight.collider.gameObject.tag == "BackPack")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/BackPack") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.BackPackOn();
                gameManager.PlayerScore(50);
            }
            else if (hitRight.collider.gameObject.tag == "AmmoBox")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/AmmoBox") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.AmmoBoxOn();
                gameManager.PlayerScore(50);
            }
            else if (hitRight.collider.gameObject.tag == "EnergyDrink")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/EnergyDrink") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.EnergyDrinkOn();
                gameManager.PlayerScore(50);
            }
            else if (hitRight.collider.gameObject.tag == "Box")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Box") as AudioClip);
                hitRight.collider.gameObject.SetActive(false);
                gameManager.GetBox();
                gameManager.PlayerScore(50);
            }
        }
        // The diagonal rays point 45 degrees forward-left and forward-right, so they catch a car
        // just ahead in a neighbouring lane. Their handling matches the side rays, with the same
        // Reposition bounce.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z), transform.TransformDirection(new Vector3(-1, 0, 1)), out hitDiagonalLeft, hitLenght))
        {
            if (hitDiagonalLeft.collider.gameObject.tag == "Car" && hitDiagonalOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitDiagonalLeft.collider.gameObject.SetActive(false);
                }
                else
                {
                    // Both latches are set, in the reverse order from the side rays, to the same
                    // effect.
                    hitDiagonalOn = true;
                    hitSideOn = true;
                    StartCoroutine(Reposition());
                }
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "Crate1")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.CrateCount(2);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(50);
                }
                else
                {
                    gameManager.PlayerScore(20);
                }
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "Crate2")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.CrateCount(5);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(100);
                }
                else
                {
                    gameManager.PlayerScore(50);
                }
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "BackPack")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/BackPack") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.BackPackOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "AmmoBox")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/AmmoBox") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.AmmoBoxOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "EnergyDrink")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/EnergyDrink") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.EnergyDrinkOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalLeft.collider.gameObject.tag == "Box")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Box") as AudioClip);
                hitDiagonalLeft.collider.gameObject.SetActive(false);
                gameManager.GetBox();
                gameManager.PlayerScore(50);
            }
        }
        // A mirror of the diagonal-left ray.
        if (Physics.Raycast(new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z), transform.TransformDirection(new Vector3(1, 0, 1)), out hitDiagonalRight, hitLenght))
        {
            if (hitDiagonalRight.collider.gameObject.tag == "Car" && hitDiagonalOn == false)
            {
                if (gameManager.energyDrinkOn == true)
                {
                    gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                    Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z + 1f), Quaternion.Euler(90f, 0f, 0f));
                    gameManager.PlayerScore(50);
                    hitDiagonalRight.collider.gameObject.SetActive(false);
                }
                else
                {
                    hitDiagonalOn = true;
                    hitSideOn = true;
                    StartCoroutine(Reposition());
                }
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "Crate1")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.CrateCount(2);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(50);
                }
                else
                {
                    gameManager.PlayerScore(20);
                }
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "Crate2")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Crate") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.CrateCount(5);
                if (gameManager.backPackOn == true)
                {
                    gameManager.PlayerScore(100);
                }
                else
                {
                    gameManager.PlayerScore(50);
                }
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "BackPack")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/BackPack") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.BackPackOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "AmmoBox")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/AmmoBox") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.AmmoBoxOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "EnergyDrink")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/EnergyDrink") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.EnergyDrinkOn();
                gameManager.PlayerScore(50);
            }
            else if (hitDiagonalRight.collider.gameObject.tag == "Box")
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Bonus/Box") as AudioClip);
                hitDiagonalRight.collider.gameObject.SetActive(false);
                gameManager.GetBox();
                gameManager.PlayerScore(50);
            }
        }
    }

    /// <summary>
    /// Public wrappers that let other code start an action. The guard inside each coroutine decides
    /// whether the action actually runs.
    /// </summary>
    public void LeftButton()
    {
        StartCoroutine(TurnLeft());
    }

    public void RightButton()
    {
        StartCoroutine(TurnRight());
    }

    public void JumpButton()
    {
        StartCoroutine(Jump());
    }

    public void SlideButton()
    {
        StartCoroutine(Slide());
    }

    public void AttackButton()
    {
        StartCoroutine(Attack());
    }

    /// <summary>
    /// Bounces the player back after a side or diagonal car hit. It tweens to the x of
    /// playerLastPos and 2 units forward over 0.2 s, and restores playerPos to that lane. After the
    /// same 0.2 s it restarts footsteps and clears the side and diagonal latches. For example, a
    /// turn from lane 3 to 4 sets playerLastPos to 3; a car hit during it tweens back to x = 2 and
    /// sets playerPos to 3. With playerLastPos 0, no branch matches, and only the sound, shake and
    /// latch timing apply.
    /// </summary>
    public IEnumerator Reposition()
    {
        FootStepOff();
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/HitSideBlock") as AudioClip);
        ShakeCam();
        if (playerLastPos == 1)
        {
            // The tween targets an absolute x and y = 0. The lane x values here must therefore
            // stay in step with the 4-unit relative moves in TurnLeft and TurnRight.
            LeanTween.move(gameObject, new Vector3(-6, 0, gameObject.transform.position.z + 2), 0.2f).setEase(LeanTweenType.linear);
            playerPos = 1;
        }
        else if (playerLastPos == 2)
        {
            LeanTween.move(gameObject, new Vector3(-2, 0, gameObject.transform.position.z + 2), 0.2f).setEase(LeanTweenType.linear);
            playerPos = 2;
        }
        else if (playerLastPos == 3)
        {
            LeanTween.move(gameObject, new Vector3(2, 0, gameObject.transform.position.z + 2), 0.2f).setEase(LeanTweenType.linear);
            playerPos = 3;
        }
        else if (playerLastPos == 4)
        {
            LeanTween.move(gameObject, new Vector3(6, 0, gameObject.transform.position.z + 2), 0.2f).setEase(LeanTweenType.linear);
            playerPos = 4;
        }
        // The wait equals the tween length, so the latches are released only once the bounce has
        // finished.
        yield return new WaitForSeconds(0.2f);
        FootStepOn();
        hitDiagonalOn = false;
        hitSideOn = false;
    }
    /// <summary>
    /// Shifts one lane left. It records the old lane, lowers playerPos and tweens x by -4 over 0.2
    /// s. It is refused while a turn or an attack runs, after death, before the start, while a side
    /// or diagonal latch is set, and in lane 1. It is allowed during a jump or slide; in that case
    /// the body is only yawed -45 degrees for 0.2 s instead of playing the turn animation.
    /// </summary>
    public IEnumerator TurnLeft()
    {
        if (turn == false && attack == false && death == false && hitSideOn == false && hitDiagonalOn == false && readyToStart == true && playerPos != 1)
        {
            turn = true;
            // playerLastPos is taken before the change, so that Reposition can undo exactly this
            // turn.
            playerLastPos = playerPos;
            playerPos -= 1;
            FootStepOff();
            // The tween length matches the 0.2 s waits below, so turn clears as the move ends.
            LeanTween.moveX(
                gameObject,
                gameObject.transform.position.x - 4,
                0.2f
            ).setEase(LeanTweenType.linear);
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Turn") as AudioClip);
            // In the air or while sliding, footsteps are not restarted here. Jump or Slide turn
            // them back on when they finish.
            if (jump)
            {
                player.transform.rotation = Quaternion.Euler(0, -45, 0);
                yield return new WaitForSeconds(0.2f);
                player.transform.rotation = Quaternion.Euler(0, 0, 0);
                turn = false;
            }
            else if (slide)
            {
                player.transform.rotation = Quaternion.Euler(0, -45, 0);
                yield return new WaitForSeconds(0.2f);
                player.transform.rotation = Quaternion.Euler(0, 0, 0);
                turn = false;
            }
            else
            {
                // On the ground, the animator trigger plays, and the dust is parented to the body
                // so it follows the run.
                player.GetComponent<Animator>().SetTrigger("Turn Left");
                Instantiate(Resources.Load("Particle/Dust/TurnDust") as GameObject, new Vector3(player.transform.position.x, player.transform.position.y + 0.2f, player.transform.position.z), Quaternion.identity, player.transform);
                yield return new WaitForSeconds(0.2f);
                turn = false;
                FootStepOn();
            }
        }
    }
    /// <summary>
    /// A mirror of TurnLeft: +4 on x, a +45 degree yaw when jumping or sliding, and refused in lane
    /// 4.
    /// </summary>
    public IEnumerator TurnRight()
    {
        if (turn == false && attack == false && death == false && hitSideOn == false && hitDiagonalOn == false && readyToStart == true && playerPos != 4)
        {
            turn = true;
            playerLastPos = playerPos;
            playerPos += 1;
            FootStepOff();
            LeanTween.moveX(
                gameObject,
                gameObject.transform.position.x + 4,
                0.2f
            ).setEase(LeanTweenType.linear);
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Turn") as AudioClip);
            if (jump)
            {
                player.transform.rotation = Quaternion.Euler(0, 45, 0);
                yield return new WaitForSeconds(0.2f);
                player.transform.rotation = Quaternion.Euler(0, 0, 0);
                turn = false;
            }
            else if (slide)
            {
                player.transform.rotation = Quaternion.Euler(0, 45, 0);
                yield return new WaitForSeconds(0.2f);
                player.transform.rotation = Quaternion.Euler(0, 0, 0);
                turn = false;
            }
            else
            {
                player.GetComponent<Animator>().SetTrigger("Turn Right");
                Instantiate(Resources.Load("Particle/Dust/TurnDust") as GameObject, new Vector3(player.transform.position.x, player.transform.position.y + 0.2f, player.transform.position.z), Quaternion.identity, player.transform);
                yield return new WaitForSeconds(0.2f);
                turn = false;
                FootStepOn();
            }
        }
    }
    /// <summary>
    /// Sets the jump animation trigger and keeps jump true for 0.55 s. It then drops landing dust
    /// half a unit ahead and restarts footsteps. Unlike a turn, it also refuses while a jump or
    /// slide is already active. This class does not move the transform vertically; only the
    /// animator trigger is set.
    /// </summary>
    public IEnumerator Jump()
    {
        if (turn == false && jump == false && slide == false && attack == false && death == false && readyToStart == true)
        {
            jump = true;
            FootStepOff();
            player.GetComponent<Animator>().SetTrigger("Jump");
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Jump") as AudioClip);
            // Turns, slides and attacks are refused during this wait. A lane change is still
            // allowed.
            yield return new WaitForSeconds(0.55f);
            Instantiate(Resources.Load("Particle/Dust/JumpDust") as GameObject, new Vector3(player.transform.position.x, player.transform.position.y + 0.2f, player.transform.position.z + 0.5f), Quaternion.identity);
            jump = false;
            FootStepOn();
        }
    }
    /// <summary>
    /// Sets the slide trigger and keeps slide true for 0.55 s, with the same guard as Jump. The
    /// dust is spawned at the start and parented to the body, rather than placed on landing as in
    /// Jump.
    /// </summary>
    public IEnumerator Slide()
    {
        if (turn == false && jump == false && slide == false && attack == false && death == false && readyToStart == true)
        {
            slide = true;
            FootStepOff();
            player.GetComponent<Animator>().SetTrigger("Slide");
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Slide") as AudioClip);
            Instantiate(Resources.Load("Particle/Dust/SlideDust") as GameObject, new Vector3(player.transform.position.x, player.transform.position.y + 0.2f, player.transform.position.z), Quaternion.identity, player.transform);
            yield return new WaitForSeconds(0.55f);
            slide = false;
            FootStepOn();
        }
    }

    /// <summary>
    /// Flashes the muzzle effect for 0.1 s. The upgraded effect is used while the ammo box is on.
    /// </summary>
    public IEnumerator WeaponFx()
    {
        if (gameManager.ammoBoxOn == true)
        {
            weaponFxUp.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            weaponFxUp.SetActive(false);
        }
        else
        {
            weaponFx.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            weaponFx.SetActive(false);
        }
    }

    /// <summary>
    /// Fires once. It plays the sound and flash, then after 0.05 s casts a 45-unit forward ray from
    /// bulletSpawn limited to layer 9 by the mask 1 &lt;&lt; 9. After another 0.05 s, attack
    /// clears, so shots are at least 0.1 s apart, and turns, jumps and slides are refused in
    /// between. Without the ammo box, most targets get a debris or blood effect and their own Shot
    /// or Kill; with it, most blow up at once for score.
    /// </summary>
    public IEnumerator Attack()
    {
        if (turn == false && jump == false && slide == false && attack == false && death == false && readyToStart == true)
        {
            attack = true;
            // The clip path includes weaponCurrent, so each weapon needs its own Attack clip under
            // Audio/Player/Weapon/ with its name.
            gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Weapon/" + weaponCurrent + "/Attack") as AudioClip);
            // The flash runs as its own coroutine, so its 0.1 s toggle overlaps the attack waits
            // instead of adding to them.
            StartCoroutine(WeaponFx());
            yield return new WaitForSeconds(0.05f);
            // Unlike Update's rays, this one starts at bulletSpawn and only sees layer 9, so a
            // target must sit on that layer to be hit.
            if (Physics.Raycast(new Vector3(bulletSpawn.transform.position.x, bulletSpawn.transform.position.y, bulletSpawn.transform.position.z), transform.TransformDirection(Vector3.forward), out hitAttack, 45, 1 << 9))
            {
                if (hitAttack.collider.gameObject.tag == "Zombi")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        // Explosion sounds for shot targets play on the object named FxManager,
                        // which is found by name on each hit.
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(75);
                        gameManager.ZombiCount();
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                    else
                    {
                        // The blood is offset randomly: x within 0.05 either side of the hit, and
                        // y from 0.2 below up to the hit point.
                        Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y - 0.2f, hitAttack.point.y), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        // Random.Range with int arguments excludes the upper bound, so soundRan is
                        // 1, 2 or 3 and picks Blood_1 to Blood_3.
                        int soundRan = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + soundRan) as AudioClip);
                        // A weapon named Gun calls Shot; every other weapon calls Kill.
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<ZombiManager>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<ZombiManager>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "ZombiArmored")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(75);
                        gameManager.ZombiCount();
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                    else
                    {
                        // While the zombie's armor is not 0, the hit shows metal debris and a
                        // metal sound. Once armor is 0, it shows blood instead.
                        if (hitAttack.collider.gameObject.GetComponent<ZombiManager>().armor != 0)
                        {
                            Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.2f, hitAttack.point.y + 0.1f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                            int soundRan = Random.Range(1, 4);
                            hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan) as AudioClip);
                        }
                        else
                        {
                            Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.2f, hitAttack.point.y + 0.1f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                            int soundRan = Random.Range(1, 4);
                            hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + soundRan) as AudioClip);
                        }
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<ZombiManager>().Shot();
                        }
                        else
                        {
                            // A weapon other than Gun skips the armour entirely. Metal and blood
                            // effects both play, LostBucket starts on the zombie, and Kill
                            // follows.
                            Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.2f, hitAttack.point.y + 0.1f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                            int soundRan = Random.Range(1, 4);
                            hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan) as AudioClip);
                            Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.2f, hitAttack.point.y + 0.1f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                            soundRan = Random.Range(1, 4);
                            hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + soundRan) as AudioClip);
                            hitAttack.collider.gameObject.GetComponent<ZombiManager>().StartCoroutine(hitAttack.collider.gameObject.GetComponent<ZombiManager>().LostBucket());
                            hitAttack.collider.gameObject.GetComponent<ZombiManager>().Kill();
                        }
                    }
                }
                // A new if chain starts here, separate from the Zombi chain above. Each collider
                // has one tag, so at most one branch across the chains runs per shot.
                if (hitAttack.collider.gameObject.tag == "ZombiFlame")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(75);
                        gameManager.ZombiCount();
                        // With the ammo box on, the flame zombie itself stays active. Its three
                        // zombiObject parts are hidden and its barrierFire object is shown in
                        // their place.
                        hitAttack.collider.gameObject.GetComponent<ZombiManager>().zombiObject1.SetActive(false);
                        hitAttack.collider.gameObject.GetComponent<ZombiManager>().zombiObject2.SetActive(false);
                        hitAttack.collider.gameObject.GetComponent<ZombiManager>().zombiObject3.SetActive(false);
                        hitAttack.collider.gameObject.GetComponent<ZombiManager>().barrierFire.SetActive(true);
                    }
                    else
                    {
                        // Without the ammo box, the flame zombie still explodes on a single shot,
                        // then its Kill is called. No score is given here.
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        hitAttack.collider.gameObject.GetComponent<ZombiManager>().Kill();
                    }
                }
                // An explosive zombie blows up either way, spawning an explosion and a FireBall
                // effect one unit below the hit point. The ammo box only adds the 75 points and
                // the zombie count.
                if (hitAttack.collider.gameObject.tag == "ZombiExplosive")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y - 1, hitAttack.point.z), Quaternion.identity);
                        gameManager.PlayerScore(75);
                        gameManager.ZombiCount();
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                    else
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        Instantiate(Resources.Load("Particle/Fire/FireBall") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y - 1, hitAttack.point.z), Quaternion.identity);
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "Car")
                {
                    // Shooting a car never removes it. Each hit spawns glass 2.5 units past the
                    // hit point with a random glass sound. With the ammo box on, an explosion, a
                    // second glass burst and a second sound are added.
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z + 2.5f), Quaternion.Euler(90f, 0f, 0f));
                        Instantiate(Resources.Load("Particle/Debris/Glass") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.1f, hitAttack.point.x + 0.1f), Random.Range(hitAttack.point.y - 0.1f, hitAttack.point.y + 0.1f), hitAttack.point.z + 2.5f), Quaternion.Euler(180, 0, 180));
                        int soundRan = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Glass/Glass_" + soundRan) as AudioClip);
                    }
                    Instantiate(Resources.Load("Particle/Debris/Glass") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.1f, hitAttack.point.x + 0.1f), Random.Range(hitAttack.point.y - 0.1f, hitAttack.point.y + 0.1f), hitAttack.point.z + 2.5f), Quaternion.Euler(180, 0, 180));
                    int soundRan1 = Random.Range(1, 4);
                    hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Glass/Glass_" + soundRan1) as AudioClip);
                }
                else if (hitAttack.collider.gameObject.tag == "BarrierDodge2")
                {
                    // With the ammo box, the dodge barrier explodes for 50 points and its parent
                    // is disabled, as in Update. Without it, only wood debris and a wood sound
                    // play, and the barrier stays.
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(50);
                        hitAttack.collider.gameObject.transform.parent.gameObject.SetActive(false);
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Debris/Wood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.1f, hitAttack.point.x + 0.1f), Random.Range(hitAttack.point.y - 0.1f, hitAttack.point.y - 0.1f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Wood/Wood_" + soundRan1) as AudioClip);
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "BarrierExplosive1")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(50);
                        // This branch deactivates transform.root, the top object of the collider's
                        // hierarchy, where the other barrier branches deactivate only the parent.
                        hitAttack.collider.gameObject.transform.root.gameObject.SetActive(false);
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.1f, hitAttack.point.y - 0.2f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan1) as AudioClip);
                        // Without the ammo box, a weapon named Gun calls the barrier's Shot and
                        // any other weapon calls its Kill, after the metal debris and sound.
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive1>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive1>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "BarrierExplosive2")
                {
                    if (gameManager.ammoBoxOn == true)
                    {
                        // With the ammo box, the barrier's own Kill does all the work; no effect
                        // or score is added here.
                        hitAttack.collider.gameObject.GetComponent<BarrierExplosive2>().Kill();
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.1f, hitAttack.point.y - 0.2f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan1) as AudioClip);
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive2>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive2>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "BarrierExplosive3")
                {
                    // Handled exactly like BarrierExplosive2, through the BarrierExplosive3
                    // component.
                    if (gameManager.ammoBoxOn == true)
                    {
                        hitAttack.collider.gameObject.GetComponent<BarrierExplosive3>().Kill();
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.1f, hitAttack.point.y - 0.2f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan1) as AudioClip);
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive3>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<BarrierExplosive3>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "Soldier")
                {
                    // With the ammo box, a soldier explodes for 100 points and the soldier count.
                    // Otherwise it bleeds, and Shot or Kill on its SoldierManager follows the
                    // weapon name.
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(100);
                        gameManager.SoldierCount();
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y - 0.2f, hitAttack.point.y), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + soundRan1) as AudioClip);
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<SoldierManager>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<SoldierManager>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "Soldier2")
                {
                    // Same as Soldier, but the component used here is SoldierManager1.
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        gameManager.PlayerScore(100);
                        gameManager.SoldierCount();
                        hitAttack.collider.gameObject.SetActive(false);
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y - 0.2f, hitAttack.point.y), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + soundRan1) as AudioClip);
                        if (weaponCurrent == "Gun")
                        {
                            hitAttack.collider.gameObject.GetComponent<SoldierManager1>().Shot();
                        }
                        else
                        {
                            hitAttack.collider.gameObject.GetComponent<SoldierManager1>().Kill();
                        }
                    }
                }
                else if (hitAttack.collider.gameObject.tag == "CarTank")
                {
                    // The tank's collider is a child of the object carrying CarBoss. Every hit
                    // calls CarBoss.Shot, with an explosion when the ammo box is on, or metal
                    // debris and a sound on the parent otherwise. No score is given here.
                    if (gameManager.ammoBoxOn == true)
                    {
                        GameObject.Find("FxManager").GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Fire/Explosion") as AudioClip);
                        Instantiate(Resources.Load("Particle/Dust/Explosion") as GameObject, new Vector3(hitAttack.point.x, hitAttack.point.y, hitAttack.point.z), Quaternion.Euler(90f, 0f, 0f));
                        hitAttack.collider.gameObject.transform.parent.gameObject.GetComponent<CarBoss>().Shot();
                    }
                    else
                    {
                        Instantiate(Resources.Load("Particle/Debris/Metal") as GameObject, new Vector3(Random.Range(hitAttack.point.x - 0.05f, hitAttack.point.x + 0.05f), Random.Range(hitAttack.point.y + 0.1f, hitAttack.point.y - 0.2f), hitAttack.point.z), Quaternion.Euler(0, 180, 0));
                        int soundRan1 = Random.Range(1, 4);
                        hitAttack.collider.gameObject.transform.parent.gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Metal/Metal_" + soundRan1) as AudioClip);
                        hitAttack.collider.gameObject.transform.parent.gameObject.GetComponent<CarBoss>().Shot();
                    }
                }
            }
            // The second 0.05 s wait before the attack lock is released.
            yield return new WaitForSeconds(0.05f);
            attack = false;
        }
    }
    /// <summary>
    /// Ends the run after a frontal car hit. Setting death and clearing readyToStart stops forward
    /// motion and every action, and all three latches mute further obstacle reactions. It then
    /// plays the block-death animation with hit and death sounds and a hit effect, shakes the
    /// camera, and asks gameManager to offer a revive. The move tween targets the current position
    /// over 0.1 s, so the player stays where the hit happened.
    /// </summary>
    public void CarDeath()
    {
        death = true;
        readyToStart = false;
        hitDiagonalOn = true;
        hitFrontOn = true;
        hitSideOn = true;
        FootStepOff();
        player.GetComponent<Animator>().SetTrigger("Block Death");
        // The target is the current position, so this tween leaves the player in place.
        LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), 0.1f).setEase(LeanTweenType.linear);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/HitBlock") as AudioClip);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Death") as AudioClip);
        Instantiate(Resources.Load("Particle/Hit/Hit") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 0.5f), Quaternion.identity);
        ShakeCam();
        gameManager.ReviveOn();
    }
    /// <summary>
    /// The same as CarDeath, except that the tween knocks the player 1 unit back along world z over
    /// 0.1 s.
    /// </summary>
    public void BlockDeath()
    {
        death = true;
        readyToStart = false;
        hitDiagonalOn = true;
        hitFrontOn = true;
        hitSideOn = true;
        FootStepOff();
        player.GetComponent<Animator>().SetTrigger("Block Death");
        LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - 1), 0.1f).setEase(LeanTweenType.linear);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/HitBlock") as AudioClip);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Death") as AudioClip);
        Instantiate(Resources.Load("Particle/Hit/Hit") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z - 0.5f), Quaternion.identity);
        ShakeCam();
        gameManager.ReviveOn();
    }
    /// <summary>
    /// The fire variant. It uses the Fire Death trigger and a death sound, and spawns a fire effect
    /// half a unit above and ahead of the player. There is no tween and no hit sound.
    /// </summary>
    public void FireDeath()
    {
        death = true;
        readyToStart = false;
        hitDiagonalOn = true;
        hitFrontOn = true;
        hitSideOn = true;
        FootStepOff();
        player.GetComponent<Animator>().SetTrigger("Fire Death");
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Death") as AudioClip);
        Instantiate(Resources.Load("Particle/Fire/Fire") as GameObject, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 0.5f), Quaternion.Euler(270f, 0f, 0f));
        ShakeCam();
        gameManager.ReviveOn();
    }
    /// <summary>
    /// The coroutine variant used for soldiers and bullets. Blood effects, sounds and a camera
    /// shake happen at once, while the ground blood and ReviveOn come only after 1 s. Because death
    /// is set first, Update's obstacle branches and every action guard stop reacting during that
    /// wait.
    /// </summary>
    public IEnumerator ShotDeath()
    {
        death = true;
        readyToStart = false;
        hitDiagonalOn = true;
        hitFrontOn = true;
        hitSideOn = true;
        FootStepOff();
        player.GetComponent<Animator>().SetTrigger("Shot Death");
        // The int Random.Range picks Blood_1, Blood_2 or Blood_3.
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Blood/Blood_" + Random.Range(1, 4)) as AudioClip);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/Death") as AudioClip);
        Instantiate(Resources.Load("Particle/Blood/Blood") as GameObject, new Vector3(transform.position.x, transform.position.y + 1.0f, transform.position.z + 0.25f), Quaternion.identity);
        ShakeCam();
        yield return new WaitForSeconds(1f);
        Instantiate(Resources.Load("Particle/Blood/BloodGround") as GameObject, new Vector3(transform.position.x, transform.position.y + 0.07f, transform.position.z - 0.45f), Quaternion.identity);
        gameManager.ReviveOn();
    }
    /// <summary>
    /// Sets both the Block Death and Zombi Death triggers, leaving the animator's transitions to
    /// decide what plays. After 1 s it plays the second sound and spawns a blood fountain and a
    /// blood pool just behind the player, then offers the revive.
    /// </summary>
    public IEnumerator ZombiDeath()
    {
        death = true;
        readyToStart = false;
        hitDiagonalOn = true;
        hitFrontOn = true;
        hitSideOn = true;
        FootStepOff();
        player.GetComponent<Animator>().SetTrigger("Block Death");
        player.GetComponent<Animator>().SetTrigger("Zombi Death");
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/HitZombi") as AudioClip);
        yield return new WaitForSeconds(1f);
        gameObject.GetComponent<AudioSource>().PlayOneShot(Resources.Load("Audio/Player/DeathZombi") as AudioClip);
        Instantiate(Resources.Load("Particle/Blood/BloodFountain") as GameObject, new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z - 0.45f), Quaternion.Euler(270f, 0f, 0f));
        Instantiate(Resources.Load("Particle/Blood/BloodGround") as GameObject, new Vector3(transform.position.x, transform.position.y + 0.07f, transform.position.z - 0.45f), Quaternion.identity);
        gameManager.ReviveOn();
    }
    /// <summary>
    /// Punch tweens shake the camera: 2 units on x over 0.25 s and 1 unit on y over 0.5 s. The
    /// punch ease swings out and back, around the position the camera had when the shake started.
    /// </summary>
    public void ShakeCam()
    {
        LeanTween.moveX(camera, camera.transform.position.x - 2, 0.25f).setEase(LeanTweenType.punch);
        LeanTween.moveY(camera, camera.transform.position.y + 1, 0.5f).setEase(LeanTweenType.punch);
    }
    /// <summary>
    /// Does nothing after death, so a jump, slide, turn or Reposition that finishes its wait after
    /// the player died cannot restart the footsteps.
    /// </summary>
    public void FootStepOn()
    {
        if (!death)
        {
            footStep.SetActive(true);
        }
    }
    public void FootStepOff()
    {
        footStep.SetActive(false);
    }
}
