// Builds one scene with every script, as Unity's scene file would, runs 12 seconds of frames
// through the stand-in's frame loop and prints what came of each job.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

GameObject Place(string name, string tag, float x, float y, float z, bool collider = false)
{
    var gameObject = new GameObject(name) { tag = tag };
    gameObject.transform.position = new Vector3(x, y, z);
    if (collider)
        gameObject.AddComponent<SphereCollider>();
    return gameObject;
}

GameObject Enemy(string name, float x, float z, float health)
{
    GameObject enemy = Place(name, "Enemy", x, 0, z, true);
    enemy.AddComponent<HealthManager>().health = health;
    GameObject marker = Place(name + " marker", "Untagged", x, 2, z);
    marker.transform.SetParent(enemy.transform);
    marker.SetActive(false);
    return enemy;
}

string State(GameObject enemy) => enemy == null ? "destroyed" : "health " + enemy.GetComponent<HealthManager>().health;

// Saved flags, as the settings menu would set them.
Constant.SetMusicStatus(true);
Constant.SetWifeStatus(true);

// Level loader with two blank levels; the level menu saved level 2.
PlayerPrefs.SetInt("Selected_level", 2);
Place("Loader", "Untagged", 0, 0, 0).AddComponent<LevelLoader>().levelsArray =
    new[] { Place("Level1", "Level1", 0, -100, 0).transform, Place("Level2", "Level2", 0, -100, 0).transform };

// Homing missile: a launcher, two enemies, placeholders for the explosions and for no target.
Place("Launcher", "Launcher", 0, 0, 0);
GameObject nearEnemy = Enemy("near enemy", 4, 8, 100), farEnemy = Enemy("far enemy", 0, 20, 100);
GameObject missile = Place("Missile", "Untagged", 0, 0, 0, true);
HomingMissile_Launcher homing = missile.AddComponent<HomingMissile_Launcher>();
homing.explosiveDamage = Place("ExplosiveDamage", "Damage", 0, -100, 0);
homing.explosion = Place("Explosion", "Explosion", 0, -100, 0);
homing.noTarget = Place("NoTarget", "Untagged", 0, 50, 0);

// Minigun: its line to child 0 crosses a third enemy.
GameObject gun = Place("MiniGun", "Untagged", 100, 0, 0);
Place("Muzzle", "Untagged", 100, 0, 10).transform.SetParent(gun.transform);
AudioSource gunAudio = gun.AddComponent<AudioSource>();
MiniGun_FireScript_Handler minigun = gun.AddComponent<MiniGun_FireScript_Handler>();
minigun.bulletTracer = Place("BulletTracer", "Untagged", 100, 0, 0);
ParticleSystem tracer = minigun.bulletTracer.AddComponent<ParticleSystem>();
minigun.miniGunFiring = new AudioClip { name = "miniGunFiring" };
GameObject gunEnemy = Enemy("gun enemy", 100, 5, 500);

// Web shots, one touching an enemy, one touching a wall.
GameObject webEnemy = Enemy("web enemy", 200, 0.5f, 100);
GameObject wall = Place("Wall", "Untagged", 210, 0, 0.5f, true);
GameObject web1 = Place("Web1", "Untagged", 200, 0, 0, true), web2 = Place("Web2", "Untagged", 210, 0, 0, true);
web1.AddComponent<webcontroller>();
web2.AddComponent<webcontroller>();

// Win trigger with its level controller and hidden dialog; the player walks in at 3 s.
GameObject winDialog = Place("LevelWinDialog", "Untagged", 0, 0, 0);
winDialog.SetActive(false);
GameObject hint = Place("HitHint2", "Untagged", 300, 0, 0, true);
hint.GetComponent<SphereCollider>().isTrigger = true;
HitHint2 hitHint = hint.AddComponent<HitHint2>();
hitHint.LC = Place("LevelController", "Untagged", 0, 0, 0).AddComponent<levelController>();
hitHint.LC.levelWinDialog = winDialog;
GameObject player = Place("Player", "Player", 300, 0, 10, true);

// Cut-scene trigger, a lady who walks in at 3 s, and a woman who falls on her own.
GameObject cutScene = Place("CutScene", "Untagged", 400, 0, 0, true);
cutScene.GetComponent<SphereCollider>().isTrigger = true;
cutScene.AddComponent<CutSceneCollision>();
GameObject lady = Place("Lady", "lady", 400, 0, 10, true);
Animation ladyAnimation = lady.AddComponent<Animation>();
GameObject woman = Place("Woman", "Untagged", 500, 0, 0);
woman.AddComponent<WomanFalling>();
Animation womanAnimation = woman.AddComponent<Animation>();

// Loading screen, faded from 7 s on; a sample object moving by iTween.
LoadingScript loading = Place("LoadingScreen", "Untagged", 0, 0, 0).AddComponent<LoadingScript>();
loading.Loading = loading.gameObject.AddComponent<Image>();
GameObject mover = Place("MoveSample", "Untagged", 0, -50, 0);
mover.AddComponent<MoveSample>();

var moves = new List<string>();
for (int frame = 1; frame <= 120; frame++)
{
    if (frame == 30)
    {
        player.transform.position = new Vector3(300, 0, 0);
        lady.transform.position = new Vector3(400, 0, 0);
    }
    if (frame == 71)
        loading.LoadingTranspaernt();
    Engine.Step(0.1f);
    if (frame % 5 == 0 && frame <= 30)
        moves.Add($"{frame / 10f:0.0} s: {mover.transform.position.x:0.00}");
}

Console.WriteLine($"Saved flags: puppies adult {Constant.GetPuppiesAdult()}, friend1 {Constant.Getfriend1Status()}, friend2 {Constant.Getfriend2Status()}, wife {Constant.GetWifeStatus()}, music {Constant.GetMusicStatus()}, sound {Constant.GetSoundStatus()}, rate us {Constant.GetRateUsStatus()}");
Console.WriteLine($"LevelLoader: Level1 copies {GameObject.FindGameObjectsWithTag("Level1").Length - 1}, Level2 copies {GameObject.FindGameObjectsWithTag("Level2").Length - 1}");
Console.WriteLine($"HomingMissile_Launcher: near enemy {State(nearEnemy)}, far enemy {State(farEnemy)}, explosions spawned {GameObject.FindGameObjectsWithTag("Damage").Length - 1 + GameObject.FindGameObjectsWithTag("Explosion").Length - 1}, missile gone {missile == null}");
Console.WriteLine($"MiniGun_FireScript_Handler: gun enemy {State(gunEnemy)}, emission {tracer.emission.enabled}, sound playing {gunAudio.isPlaying} ({gunAudio.clip?.name})");
Console.WriteLine($"webcontroller: web enemy {State(webEnemy)}, wall still there {wall != null}, both webs gone {web1 == null && web2 == null}");
Console.WriteLine($"HitHint2: level-win dialog shown {winDialog.activeSelf}");
Console.WriteLine($"CutSceneCollision: lady falling {ladyAnimation.IsPlaying("falling")}; WomanFalling: woman falling {womanAnimation.IsPlaying("falling")}");
Console.WriteLine($"LoadingScript: alpha {loading.Loading.color.a:0.00}");
Console.WriteLine($"MoveSample: x at {string.Join(", ", moves)}");
