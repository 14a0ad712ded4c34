/*
 * Drives one enemy ball through three states kept in the state field: BORN while it slides into
 * the play area, LIVE while it roams, and DEAD while it fades out and then destroys its own
 * GameObject. Start applies the stats for the level, from 1 to 4, before any Update runs. While
 * LIVE, the AI alternates between SPRINT_UP and STOP_THEN_SHOOT_PLASMA. SPRINT_UP moves the ball
 * and bounces it off the borders and off other balls. STOP_THEN_SHOOT_PLASMA brakes, charges and
 * fires a plasma beam. Damage comes from trigger hits and from the piercing-laser flags in
 * PlayerHandler, and the live-enemy counters in EnemyGenerator are shared with other code.
 */
using UnityEngine;

[System.Serializable]
public class GravityBall : MonoBehaviour
{
    /// <summary>
    /// BORN is 0 by default, so the state values are BORN 0, LIVE 1 and DEAD 2. The state field
    /// holds NONE until Start sets BORN.
    /// </summary>
    [System.NonSerialized]
    public static int LIVE = 1;
    [System.NonSerialized]
    public static int DEAD = 2;
    [System.NonSerialized]
    public static int BORN;
    /// <summary>
    /// SPRINT_UP is 0 by default, so a new ball's enemyAIState begins in the sprinting mode.
    /// </summary>
    [System.NonSerialized]
    public static int STOP_THEN_SHOOT_PLASMA = 1;
    [System.NonSerialized]
    public static int SPRINT_UP;
    /// <summary>
    /// The speed multiplier acceleration climbs toward MAX_SPRINT_SPEED and brakes down to
    /// MIN_SPRINT_SPEED, which is 0. Each frame the ball moves by -up * acceleration * timeDelta *
    /// speedFactor, so at 2 with speedFactor 40 it covers 80 units per second.
    /// </summary>
    [System.NonSerialized]
    public static float MAX_SPRINT_SPEED = 2;
    [System.NonSerialized]
    public static float MIN_SPRINT_SPEED;
    [System.NonSerialized]
    public static float MAX_Y_TO_START_BOUNCE = 55;
    /// <summary>
    /// LEFT_BORDER_LIMIT lies on the positive x side and RIGHT_BORDER_LIMIT on the negative side,
    /// each 6 units inside the area edge. Crossing these limits turns the ball, while passing the
    /// full StageHandler area limits kills it.
    /// </summary>
    [System.NonSerialized]
    public static float LEFT_BORDER_LIMIT = StageHandler.AREA_X_LIMIT - 6;
    [System.NonSerialized]
    public static float RIGHT_BORDER_LIMIT = -StageHandler.AREA_X_LIMIT + 6;
    [System.NonSerialized]
    public static float TOP_BORDER_LIMIT = StageHandler.AREA_Y_LIMIT - 30;
    [System.NonSerialized]
    public static float BOTTOM_BORDER_LIMIT = -StageHandler.AREA_Y_LIMIT + 10;
    [System.NonSerialized]
    public static float CHASING_FACTOR = 4;
    /// <summary>
    /// NONE is -1 and marks an unset state, life, action TTL or vulcan id.
    /// </summary>
    [System.NonSerialized]
    public static int NONE = -1;
    [System.NonSerialized]
    public static int LIGHTS_UP;
    [System.NonSerialized]
    public static int LIGHTS_DW = 1;
    /// <summary>
    /// ENEMY_DAMAGE is taken from the shield while the ball still has shots left or bounceTimer is
    /// below bounceTTL. Otherwise the larger ENEMY_DAMAGE_OUT is taken.
    /// </summary>
    [System.NonSerialized]
    public static int ENEMY_SCORE = 8;
    [System.NonSerialized]
    public static int ENEMY_DAMAGE = 1;
    [System.NonSerialized]
    public static int ENEMY_DAMAGE_OUT = 7;

    //========================================
    
    public int level = 1;
    private int life = NONE;
    private int state = NONE;
    private int enemyAIState = SPRINT_UP;
    private float enemyAITimer;
    private float enemyActionTTL = NONE;
    private float acceleration;
    private float speedFactor;
    private int probToShoot;
    private float enemyShootTimer;
    private float enemyShootChargeTTL;
    private int enemyShootCount;
    private int lightsAnimState = LIGHTS_UP;
    /// <summary>
    /// Holds the other ball's heading from the last ball-to-ball trigger. The next SPRINT_UP frame
    /// uses it once, when needBounce is set.
    /// </summary>
    private Vector3 dirVectorOther = Vector3.zero;
    /// <summary>
    /// bounceTimer counts SPRINT_UP time against bounceTTL, a random 10 to 20 seconds. Once it runs
    /// out and no shots remain, the ball no longer bounces off the bottom border.
    /// </summary>
    private float bounceTimer;
    private float bounceTTL;
    private bool needBounce;
    private float plasmaChargeTimer;
    private float rotAngle;
    private float rotT;
    /// <summary>
    /// Vulcan id of the last vulcan hit that was applied; a hit carrying the same id again is
    /// ignored.
    /// </summary>
    private int lastVulcanId = NONE;
    private Transform enemyTransform;

    public Color shellColor = Color.white;
    public MeshFilter shellMeshFilter;
    public Transform shellTransform;
    private MeshRenderer shellRenderer;

    public Color lightsColor = Color.white;
    public MeshFilter lightsMeshFilter;
    public Transform lightsTransform;
    private MeshRenderer lightsRenderer;

    public Transform plasmaBeamPrefab;
    public Transform fxPlasmaChargePrefab;
    public Transform fxEnemyExplodePrefab;
    public Transform fxDamageHitPrefab;
    public Transform textShieldDamagePrefab;

    public void Start()
    {
        enemyTransform = transform;
        bounceTTL = Random.Range(10f, 20f);
        shellRenderer = (MeshRenderer)shellTransform.renderer;
        lightsRenderer = (MeshRenderer)lightsTransform.renderer;

        // Reading MeshFilter.mesh gives this object its own mesh instance, so the UV changes below
        // affect only this ball.
        Mesh shellMesh = shellMeshFilter.mesh;
        Mesh lightsMesh = lightsMeshFilter.mesh;

        shellMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;
        lightsMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;

        // This count goes down again only when the DEAD fade finishes in Update.
        EnemyGenerator.currentLiveEnemyCount++;

        // Level can be from 1 to 4.
        if (level == 1)
        {
            life = 9;
            speedFactor = 40;
            probToShoot = 30;
            enemyShootChargeTTL = 3;
            enemyShootCount = 1;
        }
        else if (level == 2)
        {
            life = 9;
            speedFactor = 50;
            probToShoot = 40;
            enemyShootChargeTTL = 2.5f;
            enemyShootCount = 2;
        }
        else if (level == 3)
        {
            life = 9;
            speedFactor = 60;
            probToShoot = 50;
            enemyShootChargeTTL = 2;
            enemyShootCount = 3;
        }
        else if (level == 4)
        {
            life = 9;
            speedFactor = 70;
            probToShoot = 60;
            enemyShootChargeTTL = 1.5f;
            enemyShootCount = 4;
        }

        state = BORN;
    }

    public void Update()
    {
        if (LoopHandler.gameInPause)
            return;

        float timeDelta = Time.deltaTime;

        // Caps the step at 0.0625 s, so one slow frame moves the ball no farther than a 16 fps
        // frame would.
        if (timeDelta > 0.0625f)
            timeDelta = 0.0625f;

        // Speeds up by 1 per second, reaching the cap of 2 after 2 s, while moving along -up until
        // y drops below MAX_Y_TO_START_BOUNCE. Only then does the AI take over.
        if (state == BORN)
        {
            acceleration = acceleration + timeDelta;

            if (acceleration > MAX_SPRINT_SPEED)
                acceleration = MAX_SPRINT_SPEED;

            enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration * (timeDelta * speedFactor));

            if (enemyTransform.position.y < MAX_Y_TO_START_BOUNCE)
                state = LIVE;
        }
        else if (state == LIVE)
        {
            // Spins the shell at 150 degrees per second, wrapped below 360, and the lights copy
            // the same rotation.
            rotAngle = rotAngle + (timeDelta * 150);
            if (rotAngle >= 360) 
                rotAngle = rotAngle - 360;
            shellTransform.localEulerAngles = new Vector3(0, 0, rotAngle);

            // Change of lights.
            lightsTransform.localEulerAngles = shellTransform.localEulerAngles;

            // The lights alpha pulses between 0.2 and 1, rising at 2 per second (0.4 s) and
            // falling at 4 per second (0.2 s).
            if (lightsAnimState == LIGHTS_UP)
            {
                lightsColor.a = lightsColor.a + (timeDelta * 2);

                if (lightsColor.a >= 1)
                {
                    lightsAnimState = LIGHTS_DW;
                    lightsColor.a = 1;
                    lightsRenderer.material.color = lightsColor;
                }
                else
                    lightsRenderer.material.color = lightsColor;              
            }
            else if (lightsAnimState == LIGHTS_DW)
            {
                lightsColor.a = lightsColor.a - (timeDelta * 4);

                if (lightsColor.a <= 0.2f)
                {
                    lightsAnimState = LIGHTS_UP;

                    // Picks a new random colour each time the pulse bottoms out, except while
                    // charging, so the red set for a shot stays until the shot is fired.
                    if (enemyAIState != STOP_THEN_SHOOT_PLASMA)
                    {
                        int randColor = Random.Range(0, 5);

                        if (randColor == 0)
                            lightsColor = Color.white;
                        else if (randColor == 1)
                            lightsColor = Color.green;
                        else if (randColor == 2)
                            lightsColor = Color.cyan;
                        else if (randColor == 3)
                            lightsColor = Color.yellow;
                        else if (randColor == 4)
                            lightsColor = Color.magenta;
                    }

                    lightsColor.a = 0.2f;
                    lightsRenderer.material.color = lightsColor;
                }
                else
                    lightsRenderer.material.color = lightsColor;   
            }

            // Enemy artificial inteligence.

            if (!PlayerHandler.deltaWaveEnabled)
            {
                enemyAITimer = enemyAITimer + timeDelta;

                if (enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL)
                    enemyAITimer = 0;

                if (enemyAIState == SPRINT_UP)
                {
                    acceleration = acceleration + timeDelta;

                    if (acceleration > MAX_SPRINT_SPEED)
                        acceleration = MAX_SPRINT_SPEED;

                    enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration * (timeDelta * speedFactor));
                    float angleFactor = 0;

                    // Change of enemy sprint direction.
                    if ((enemyTransform.position.y <= BOTTOM_BORDER_LIMIT && (enemyShootCount > 0 || bounceTimer < bounceTTL)) || enemyTransform.position.y >= TOP_BORDER_LIMIT)
                    {
                        angleFactor = GameUtility.ComputeOrientedAngleFast(new Vector3(0, 1, 0), -enemyTransform.up);
                        enemyTransform.localEulerAngles = new Vector3(0, 0, angleFactor);

                        acceleration = acceleration + (timeDelta * 2);

                        if (acceleration > MAX_SPRINT_SPEED)
                            acceleration = MAX_SPRINT_SPEED;

                        enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration * (timeDelta * speedFactor));
                    }

                    if (enemyTransform.position.x >= LEFT_BORDER_LIMIT || enemyTransform.position.x <= RIGHT_BORDER_LIMIT)
                    {
                        // The side bounce adds 270 to the angle against world x, and then wraps
                        // the result into the range 0 to 360.
                        angleFactor = 270 + GameUtility.ComputeOrientedAngleFast(new Vector3(1, 0, 0), -enemyTransform.up);
                        
                        if (angleFactor >= 360)
                            angleFactor = angleFactor - 360;

                        enemyTransform.localEulerAngles = new Vector3(0, 0, angleFactor);

                        acceleration = acceleration + (timeDelta * 2);

                        if (acceleration > MAX_SPRINT_SPEED)
                            acceleration = MAX_SPRINT_SPEED;

                        enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration * (timeDelta * speedFactor));
                    }

                    // A ball-to-ball bounce is applied once per trigger. It rotates by the angle
                    // between the other ball's stored heading and this ball's own heading.
                    if (needBounce)
                    {
                        needBounce = false;
                        angleFactor = GameUtility.ComputeOrientedAngleFast(dirVectorOther, -enemyTransform.up);
                        enemyTransform.Rotate(0, 0, angleFactor);
                    }

                    enemyShootTimer = enemyShootTimer + timeDelta;

                    // Rolls to shoot only once every enemyShootChargeTTL seconds, and only well
                    // inside the borders: 20 units from each side, 60 above the bottom limit and
                    // 30 below the top limit. If the ball is outside that zone, the timer keeps
                    // growing and the roll happens as soon as it re-enters.
                    if (enemyShootTimer >= enemyShootChargeTTL
                        && enemyTransform.position.x <= LEFT_BORDER_LIMIT - 20
                        && enemyTransform.position.x >= RIGHT_BORDER_LIMIT + 20
                        && enemyTransform.position.y >= BOTTOM_BORDER_LIMIT + 60
                        && enemyTransform.position.y <= TOP_BORDER_LIMIT - 30)
                    { 
                        enemyShootTimer = 0;

                        // The integer Random.Range excludes its upper bound, so values run from 1
                        // to 100 and the shot starts with a probToShoot percent chance. At level
                        // 1, that is 30% every 3 s.
                        int randValue = Random.Range(1, 101);

                        if (randValue <= probToShoot && enemyShootCount > 0)
                        {
                            enemyAIState = STOP_THEN_SHOOT_PLASMA;
                            // Keeps the current alpha so the pulse carries on without a jump.
                            float tempAlpha = lightsColor.a;
                            lightsColor = Color.red;
                            lightsColor.a = tempAlpha;
                        }
                    }

                    bounceTimer = bounceTimer + timeDelta;
                }
                else if (enemyAIState == STOP_THEN_SHOOT_PLASMA)
                {
                    // Brakes at 4 per second, so a full speed of 2 stops in 0.5 s.
                    // enemyShootTimer, already reset when the shot was chosen, then counts 0.5 s
                    // of charging, and a charge effect is spawned every 0.15 s.
                    acceleration = acceleration - (timeDelta * 4);

                    if (acceleration < MIN_SPRINT_SPEED)
                    {
                        acceleration = MIN_SPRINT_SPEED;

                        enemyShootTimer = enemyShootTimer + timeDelta;

                        if (enemyShootTimer >= 0.5f)
                        {
                            AudioManager.PlaySoundFX(AudioManager.ENEMY_SHOOT);
                            enemyShootTimer = 0;
                            enemyAIState = SPRINT_UP;
                            enemyShootCount--;

                            Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);

                            Transform currentPlasmaBeam = (Transform)Instantiate(plasmaBeamPrefab, pos, enemyTransform.rotation);
                            // The beam is parented to the ball's parent rather than the ball, so
                            // it is not tied to the ball's transform or lifetime.
                            currentPlasmaBeam.parent = enemyTransform.parent;                    
                        }
                        else
                        {
                            plasmaChargeTimer = plasmaChargeTimer + timeDelta;

                            if (plasmaChargeTimer >= 0.15f)
                            {
                                plasmaChargeTimer = 0;
                                Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);

                                Transform fxPlasmaCharge = (Transform)Instantiate(fxPlasmaChargePrefab, pos, Random.rotation);
                                // The charge effects are children of the ball, so they follow it.
                                fxPlasmaCharge.parent = enemyTransform;                          
                            }
                        }
                    }

                    enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration * (timeDelta * speedFactor));
                }
            }
            else
            {
                enemyTransform.position = enemyTransform.position;
            }

            // PlayerHandler sets the target and the damage flag. Clearing the flag here makes each
            // piercing-laser hit count only once.
            if (PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage)
            {              
                PlayerHandler.applyPiercingLaserDamage = false;

                life = life - PlayerHandler.piercingLaserDamage;

                if (life > 0)
                {
                    AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);

                    Transform damageHit = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
                    damageHit.parent = enemyTransform.parent;
                    Destroy(damageHit.gameObject, 4f);
                }
                else
                {
                    AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
                    // A laser kill scores ENEMY_SCORE with false and a zero position, unlike a
                    // trigger kill, which passes the theta-wave flag and the ball's position.
                    ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
                    // Uses the prefab's own z, so the explosion keeps the prefab's depth.
                    Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);

                    Transform explode = (Transform)Instantiate(fxEnemyExplodePrefab, pos, fxEnemyExplodePrefab.rotation);
                    explode.parent = enemyTransform.parent;
                    Destroy(explode.gameObject, 4f);

                    // Removing the collider and rigidbody stops further triggers while the ball
                    // fades out.
                    Destroy(collider);
                    Destroy(rigidbody);
                    state = DEAD;
                }
            }

            // Check off area enemy.
            if (enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT 
                || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT 
                || enemyTransform.position.x >= StageHandler.AREA_X_LIMIT 
                || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
            {
                Destroy(collider);
                Destroy(rigidbody);
                state = DEAD;
            }
        }
        else if (state == DEAD)
        {
            // Fades both alphas at 3 per second; the shell takes about 0.33 s from 1. Only the
            // alpha of each material colour changes, and its RGB is kept.
            shellColor.a = shellColor.a - (timeDelta * 3);
            lightsColor.a = lightsColor.a - (timeDelta * 3);
            float tempAlpha = shellColor.a;

            Color tempColor = shellRenderer.material.color;
            tempColor.a = tempAlpha;
            shellRenderer.material.color = tempColor;

            tempAlpha = lightsColor.a;

            tempColor = lightsRenderer.material.color;
            tempColor.a = tempAlpha;
            lightsRenderer.material.color = tempColor;
            
            // The ball is removed only after both parts are fully transparent. It then releases
            // its share of the live counters taken in Start.
            if (shellColor.a <= 0 && lightsColor.a <= 0)
            {
                EnemyGenerator.currentLiveEnemyCount--;
                
                if (EnemyGenerator.currentLiveEnemyList != null)
                    EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BALL] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BALL] - 1;
                
                Destroy(gameObject);
            }
        }
    }
    
    /// <summary>
    /// Reacts only while LIVE. Player shots, or the player body while the delta wave is on, deal
    /// damage. Another enemy ball queues a bounce, and the shield line costs the player shield.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (state == LIVE)
        {
            int layerId = other.gameObject.layer;
            
            if (layerId == StageHandler.PLAYER_VULCAN || layerId == StageHandler.PLAYER_WEAPON || (layerId == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled))
            {
                // A damaging collider without ShootExtraData is ignored entirely.
                ShootExtraData shootExtraData = (ShootExtraData)other.GetComponent(typeof(ShootExtraData));
                
                int damage = 0;
                
                if (shootExtraData != null)
                {
                    damage = shootExtraData.damage;
                    
                    // Consecutive vulcan hits with the same id count once. With ids 5, 5, 6, 5,
                    // the second hit is dropped but the last one counts. Other weapons never go
                    // through this check.
                    if (layerId == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId != lastVulcanId)
                        lastVulcanId = shootExtraData.vulcanId;
                    else if (layerId == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId == lastVulcanId)
                        return;
                }
                else
                    return;

                life = life - damage;

                if (life > 0)
                {
                    AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);

                    Transform damageHit = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
                    damageHit.parent = enemyTransform.parent;
                    Destroy(damageHit.gameObject, 4f);
                }
                else
                {
                    AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);

                    // A kill by ramming during the delta wave scores DELTA_WAVE_HIT_SCORE instead
                    // of ENEMY_SCORE.
                    if (layerId == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
                        ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
                    else
                        ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);

                    Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);

                    Transform explode = (Transform)Instantiate(fxEnemyExplodePrefab, pos, fxEnemyExplodePrefab.rotation);
                    explode.parent = enemyTransform.parent;
                    Destroy(explode.gameObject, 4f);

                    Destroy(collider);
                    Destroy(rigidbody);
                    state = DEAD;
                }
            }
            else if (layerId == StageHandler.ENEMY_BALL)
            {
                needBounce = true;
                // Stores the other ball's -up heading for the next SPRINT_UP frame to bounce
                // against.
                dirVectorOther = -other.transform.up;
            }
            else if (layerId == StageHandler.SHIELD_DEFENSE_LINE)
            {
                AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);


                // A ball that is still active costs 1 shield point. One that is out of shots and
                // past its bounce time costs 7. The value is floored at 0, and the ball itself is
                // not removed here.
                if (enemyShootCount > 0 || bounceTimer < bounceTTL)
                    PlayerHandler.shieldLife = PlayerHandler.shieldLife - ENEMY_DAMAGE;
                else
                    PlayerHandler.shieldLife = PlayerHandler.shieldLife - ENEMY_DAMAGE_OUT;

                if (PlayerHandler.shieldLife < 0)
                    PlayerHandler.shieldLife = 0;

                Transform textDamage = (Transform)Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
                textDamage.parent = enemyTransform.parent;
                TextMesh damageText = (TextMesh)textDamage.GetComponent(typeof(TextMesh));

                // The damage text repeats the same condition, showing "-1%" or "-7%".
                if (enemyShootCount > 0 || bounceTimer < bounceTTL)
                    damageText.text = "-" + ENEMY_DAMAGE + "%";
                else
                    damageText.text = "-" + ENEMY_DAMAGE_OUT + "%";

                ShieldDefenseLineHandler.DamageAnim();
            }
        }
    }
}
