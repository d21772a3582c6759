/*
 * Each case starts from an empty scene, steps Engine frames and asserts what the scripts left
 * behind: health, active flags, counts of tagged copies, animation names, audio and particle
 * flags, image alpha and positions. xUnit makes a new instance for each test, so the constructor's
 * Reset first clears the engine's static objects, behaviours, coroutines, contacts and saved
 * prefs. Because the tests share that static state, the assembly attribute turns off parallel
 * runs. Helpers place tagged objects, build damageable bodies with a marker child, and step whole
 * frames of a fixed length.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds a scene as Unity's scene file would and drives it with the stand-in's frame loop.
public class JobTests
{
    public JobTests() => Engine.Reset();

    static GameObject Make(string tag, float x, float y, float z)
    {
        var gameObject = new GameObject(tag) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    /// <summary>
    /// Builds a damageable body with a default 0.5-radius sphere collider, a health component and
    /// an inactive marker child at the same spot, which tests read through GetChild(0) to see
    /// whether a script turned it on.
    /// </summary>
    static GameObject Body(string tag, float x, float y, float z, float health = 100)
    {
        GameObject body = Make(tag, x, y, z);
        body.AddComponent<SphereCollider>();
        body.AddComponent<HealthManager>().health = health;
        GameObject marker = Make("Marker", x, y, z);
        marker.transform.SetParent(body.transform);
        marker.SetActive(false);
        return body;
    }

    /// <summary>
    /// Steps Math.Round(seconds / deltaTime) frames, so 0.35 at 0.05 gives 7 frames even when the
    /// float quotient is not exactly 7; Run(1, 0.5f) gives 2.
    /// </summary>
    static void Run(float seconds, float deltaTime = 0.05f)
    {
        for (int i = 0; i < Math.Round(seconds / deltaTime); i++)
            Engine.Step(deltaTime);
    }

    [Fact]
    public void SavedFlagsReadTrueOnlyForOne()
    {
        var flags = new (Action<bool> set, Func<bool> get, string key)[]
        {
            (Constant.SetPuppiesAdult, Constant.GetPuppiesAdult, "Adult"),
            (Constant.SetFriend1Status, Constant.Getfriend1Status, "friend1"),
            (Constant.SetFriend2Status, Constant.Getfriend2Status, "friend2"),
            (Constant.SetWifeStatus, Constant.GetWifeStatus, "Wife"),
            (Constant.SetMusicStatus, Constant.GetMusicStatus, "MenuMusic"),
            (Constant.SetSoundStatus, Constant.GetSoundStatus, "Sound"),
            (Constant.SetRateUsStatus, Constant.GetRateUsStatus, "RateUs"),
        };
        foreach (var (set, get, key) in flags)
        {
            Assert.False(get());
            set(true);
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            Assert.True(get());
            set(false);
            Assert.Equal(0, PlayerPrefs.GetInt(key));
            Assert.False(get());
            // A stored 2 must also read false, so a getter may not treat any nonzero value as
            // true.
            PlayerPrefs.SetInt(key, 2);
            Assert.False(get());
        }
    }

    [Theory]
    [InlineData(2, "L2")]
    [InlineData(null, "L1")]
    public void LevelLoaderInstantiatesSavedLevelAtOrigin(int? saved, string level)
    {
        // With no saved key, the expected level is L1, the first in the array.
        if (saved.HasValue)
            PlayerPrefs.SetInt("Selected_level", saved.Value);
        GameObject loader = new GameObject("Loader");
        loader.AddComponent<LevelLoader>().levelsArray = new[] { Make("L1", 5, 5, 5).transform, Make("L2", 5, 5, 5).transform };
        Engine.Step(0.1f);
        GameObject[] copies = GameObject.FindGameObjectsWithTag(level);
        // These are the original plus one copy; copies[1] is the copy, because the engine lists
        // objects in creation order and the search keeps that order.
        Assert.Equal(2, copies.Length);
        // A squared length of 0 puts the copy at the origin rather than at the source's (5, 5, 5).
        Assert.Equal(0, copies[1].transform.position.sqrMagnitude);
        Assert.Single(GameObject.FindGameObjectsWithTag(level == "L1" ? "L2" : "L1"));
    }

    [Fact]
    public void LoadingImageFadesOnceStarted()
    {
        GameObject screen = new GameObject("Loading");
        LoadingScript loading = screen.AddComponent<LoadingScript>();
        loading.Loading = screen.AddComponent<Image>();
        Run(1);
        Assert.Equal(1f, loading.Loading.color.a);
        loading.LoadingTranspaernt();
        Run(2);
        // After the call, 40 frames of 0.05 s must bring alpha from 1 to 0.8, within four
        // decimals.
        Assert.Equal(0.8f, loading.Loading.color.a, 4);
    }

    [Fact]
    public void WomanFallsTenSecondsAfterStart()
    {
        GameObject woman = new GameObject("Woman");
        woman.AddComponent<WomanFalling>();
        Animation animation = woman.AddComponent<Animation>();
        // Twenty half-second frames end with the clock at 10.0. Start ran inside the first frame,
        // at 0.5, so ten seconds after Start falls at 10.5, the next frame.
        Run(10, 0.5f);
        Assert.False(animation.IsPlaying("falling"));
        Run(0.5f, 0.5f);
        Assert.True(animation.IsPlaying("falling"));
    }

    [Fact]
    public void CutSceneMakesOnlyALadyFall()
    {
        GameObject trigger = Make("Untagged", 0, 0, 0);
        trigger.AddComponent<SphereCollider>().isTrigger = true;
        trigger.AddComponent<CutSceneCollision>();
        GameObject lady = Make("lady", 10, 0, 0), man = Make("Player", -10, 0, 0);
        lady.AddComponent<SphereCollider>();
        man.AddComponent<SphereCollider>();
        Animation ladyAnimation = lady.AddComponent<Animation>(), manAnimation = man.AddComponent<Animation>();
        Run(1, 0.5f);
        // All three now overlap. The next Step, at clock 1.5, registers the entry: trigger
        // messages for the trigger pairs and a collision for lady and man. The lady must still be
        // upright at 2.0.
        lady.transform.position = man.transform.position = new Vector3(0, 0, 0);
        Run(1, 0.5f);
        Assert.False(ladyAnimation.IsPlaying("falling"));
        Run(0.5f, 0.5f);
        // She falls by 2.5, while the Player-tagged man, who entered the same trigger, does not.
        Assert.True(ladyAnimation.IsPlaying("falling"));
        Assert.False(manAnimation.IsPlaying("falling"));
    }

    [Fact]
    public void PlayerEnteringHintShowsLevelWin()
    {
        GameObject dialog = new GameObject("LevelWin");
        dialog.SetActive(false);
        GameObject hint = Make("Untagged", 0, 0, 0);
        hint.AddComponent<SphereCollider>().isTrigger = true;
        hint.AddComponent<HitHint2>().LC = new GameObject("Controller").AddComponent<levelController>();
        hint.GetComponent<HitHint2>().LC.levelWinDialog = dialog;
        GameObject enemy = Make("Enemy", 10, 0, 0), player = Make("Player", -10, 0, 0);
        enemy.AddComponent<SphereCollider>();
        player.AddComponent<SphereCollider>();
        Engine.Step(0.1f);
        enemy.transform.position = new Vector3(0, 0, 0);
        Engine.Step(0.1f);
        Assert.False(dialog.activeSelf);
        // The enemy's pair is already touching, so the next Step's only new trigger entry is the
        // player's, and that entry must show the dialog where the enemy's did not.
        player.transform.position = new Vector3(0, 0, 0);
        Engine.Step(0.1f);
        Assert.True(dialog.activeSelf);
    }

    [Fact]
    public void MoveSamplePingPongsTwoUnitsWithExpoEasing()
    {
        GameObject mover = Make("Untagged", 3, 0, 0);
        mover.AddComponent<MoveSample>();
        // Start runs in this Step. A component added from it, such as an iTween, waits on the
        // engine's fresh list and first updates in the next Step, so tween time counts from the
        // Run below.
        Engine.Step(0.05f);
        Run(0.1f + 0.25f);
        Assert.Equal(3 + 2 / 64f, mover.transform.position.x, 2);
        Run(0.75f);
        // Pingpong folds t: at 1.1 s, t = 1 gives x 5; at 2.1 s, t = 2 wraps to 0 and x 3; at 3.1
        // s, t = 3 folds to 1 and x 5 again.
        Assert.Equal(5, mover.transform.position.x, 2);
        Run(1);
        Assert.Equal(3, mover.transform.position.x, 2);
        Run(1);
        Assert.Equal(5, mover.transform.position.x, 2);
    }

    /// <summary>
    /// The Damage and Explosion objects sit at x 50 and keep their tags, so each copy spawned from
    /// them adds one to a tag count that starts at 1 for the original.
    /// </summary>
    static HomingMissile_Launcher Missile()
    {
        Make("Launcher", 0, 0, 0);
        GameObject missile = Make("Missile", 0, 0, 0);
        missile.AddComponent<SphereCollider>();
        HomingMissile_Launcher launcher = missile.AddComponent<HomingMissile_Launcher>();
        launcher.explosiveDamage = Make("Damage", 50, 0, 0);
        launcher.explosion = Make("Explosion", 50, 0, 0);
        launcher.noTarget = Make("NoTarget", 0, 50, 0);
        return launcher;
    }

    [Fact]
    public void HomingMissileHitsNearestEnemy()
    {
        // Squared distances from the origin are near 25 + 100 = 125 and far 400, so near is
        // closest despite its 1000 health.
        GameObject near = Body("Enemy", 5, 0, 10, 1000), far = Body("Enemy", 0, 0, 20);
        HomingMissile_Launcher launcher = Missile();
        GameObject missile = launcher.gameObject;
        Engine.Step(0.05f);
        Assert.Same(near, launcher.closestTarget);
        Assert.True(near.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(far.transform.GetChild(0).gameObject.activeSelf);
        Quaternion r = missile.transform.rotation;
        var forward = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, new System.Numerics.Quaternion(r.x, r.y, r.z, r.w));
        // The missile's forward, +Z turned by its rotation, must point at near: its x share is 5 /
        // √125 ≈ 0.447.
        Assert.Equal(5 / MathF.Sqrt(125), forward.X, 4);
        // At (0, 0, −5), far is 5 away against near's √125 ≈ 11.2, so far must become the target
        // and near's marker must turn off.
        far.transform.position = new Vector3(0, 0, -5);
        Engine.Step(0.05f);
        Assert.Same(far, launcher.closestTarget);
        Assert.False(near.transform.GetChild(0).gameObject.activeSelf);
        Run(2.5f);
        Assert.Equal(700, near.GetComponent<HealthManager>().health);
        Assert.True(missile == null);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Damage").Length);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Explosion").Length);
    }

    [Fact]
    public void HomingMissileKeepsWorkingAsEnemiesAreKilled()
    {
        GameObject first = Body("Enemy", 0, 0, 10), second = Body("Enemy", 0, 0, 20), third = Body("Enemy", 0, 0, 30);
        HomingMissile_Launcher launcher = Missile();
        GameObject missile = launcher.gameObject;
        Engine.Step(0.05f);
        // Destroy waits for the end of the next Step, so the second body drops out during the Run
        // below, and first stays the target.
        second.GetComponent<HealthManager>().applyDamage(100);
        Run(0.1f);
        Assert.Same(first, launcher.closestTarget);
        first.GetComponent<HealthManager>().applyDamage(100);
        Run(0.1f);
        // With the first gone as well, the target must be noTarget, even though the third body
        // still stands at z 30.
        Assert.Same(launcher.noTarget, launcher.closestTarget);
        third.transform.position = missile.transform.position;
        Engine.Step(0.05f);
        Assert.True(missile == null);
        Assert.True(third == null);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Explosion").Length);
    }

    [Fact]
    public void HomingMissileWithNoEnemyFliesToNoTarget()
    {
        Make("Launcher", 0, 0, 0);
        GameObject missile = Make("Missile", 0, 0, 0);
        HomingMissile_Launcher launcher = missile.AddComponent<HomingMissile_Launcher>();
        launcher.noTarget = Make("NoTarget", 0, 8, 0);
        Run(2.5f);
        Assert.Same(launcher.noTarget, launcher.closestTarget);
        Assert.Equal(8, missile.transform.position.y, 4);
    }

    [Fact]
    public void MiniGunFiresOnlyWhileAnEnemyIsFirstOnItsLine()
    {
        GameObject gun = Make("Gun", 0, 0, 0);
        Make("Muzzle", 0, 0, 10).transform.SetParent(gun.transform);
        AudioSource audio = gun.AddComponent<AudioSource>();
        MiniGun_FireScript_Handler handler = gun.AddComponent<MiniGun_FireScript_Handler>();
        handler.bulletTracer = new GameObject("Tracer");
        ParticleSystem tracer = handler.bulletTracer.AddComponent<ParticleSystem>();
        handler.miniGunFiring = new AudioClip();
        GameObject enemy = Body("Enemy", 0, 0, 5);
        Run(0.1f);
        Assert.Equal(98, enemy.GetComponent<HealthManager>().health);
        Assert.True(tracer.emission.enabled);
        Assert.True(audio.isPlaying);
        Assert.Same(handler.miniGunFiring, audio.clip);

        GameObject wall = Body("Wall", 0, 0, 2);
        Run(0.1f);
        Assert.Equal(98, enemy.GetComponent<HealthManager>().health);
        Assert.False(tracer.emission.enabled);
        Assert.False(audio.isPlaying);
        Assert.Null(audio.clip);

        // Both bodies are off the line now, so only the fire button can start and stop the gun.
        wall.transform.position = enemy.transform.position = new Vector3(20, 0, 0);
        handler.fireButton_State("Down");
        Engine.Step(0.05f);
        Assert.True(tracer.emission.enabled && audio.isPlaying);
        handler.fireButton_State("Up");
        Engine.Step(0.05f);
        Assert.False(tracer.emission.enabled || audio.isPlaying);
    }

    [Fact]
    public void EnemyIsDestroyedAtZeroHealth()
    {
        GameObject enemy = Body("Enemy", 0, 0, 0, 2);
        enemy.GetComponent<HealthManager>().applyDamage(1);
        Engine.Step(0.05f);
        Assert.False(enemy == null);
        // Health 1 − 1 = 0 meets applyDamage's ≤ 0 test, but Destroy only queues the body. It is
        // removed at the end of the Step, and only then does == null hold; at 2 − 1 = 1 it
        // survived.
        enemy.GetComponent<HealthManager>().applyDamage(1);
        Engine.Step(0.05f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void WebDamagesOnlyEnemiesAndIsAlwaysDestroyed()
    {
        // Each web is 0.5 from its neighbour's centre, less than the 0.5 + 0.5 radii, so one Step
        // starts both contacts as collisions, since neither sphere is a trigger.
        GameObject enemy = Body("Enemy", 0, 0, 0.5f, 301), wall = Body("Wall", 10, 0, 0.5f);
        GameObject enemyWeb = Make("Web", 0, 0, 0), wallWeb = Make("Web", 10, 0, 0);
        foreach (GameObject web in new[] { enemyWeb, wallWeb })
        {
            web.AddComponent<SphereCollider>();
            web.AddComponent<webcontroller>();
        }
        Engine.Step(0.05f);
        // 301 − 300 = 1: the enemy lost 300, while the wall, with the same health component, lost
        // nothing.
        Assert.Equal(1, enemy.GetComponent<HealthManager>().health);
        Assert.Equal(100, wall.GetComponent<HealthManager>().health);
        Assert.True(enemyWeb == null && wallWeb == null);
    }
}
