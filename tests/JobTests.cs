/*
 * xUnit tests that play the example's scenes frame by frame through the Play helper: Play.Start
 * starts a scene and returns a StringWriter whose text the tests search, Play.Commands runs
 * Program commands, and Find, Count, Spawn and Hit reach the objects. Because Time.deltaTime is
 * fixed at 0.02 s, each wait is a whole number of frames, so positions and times can be asserted
 * almost exactly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test for each job in shared/JOBS.md, through the example's scenes.
/// </summary>
public class JobTests
{
    [Fact]
    public void ButtonsLoadScenesByBuildOffset()
    {
        // Each row: the scene to start in, the component and method to click, and the build index
        // expected after one frame.
        var clicks = new (int scene, string button, int loads)[]
        {
            (0, "ButtonsC PlayTheGame", 1), (1, "ButtonsC ReplayLevel", 1), (1, "ButtonsC BackToMenu", 0),
            (2, "ButtonsC BackToMenu", 1), (2, "ButtonsC BackToMenu2", 0), (1, "Replay ReplayLevel", 1),
            (1, "Replay GoHome", 0), (0, "ButtonsC BackToMenu", 0)
        };
        System.IO.StringWriter log = null;
        foreach (var click in clicks)
        {
            log = Play.Start(click.scene);
            if (click.scene == 1)
            {
                // In the level the buttons sit on the inactive panel, which FindObjectOfType
                // skips; Setup must bring it up before the click can find them.
                Object.FindObjectOfType<GameManager>().GameOverScreen.Setup();
            }
            int sounds = Sounds();
            Play.Commands("click " + click.button, "wait 0.02");
            Assert.Equal(sounds + 1, Sounds());
            Assert.Equal(click.loads, SceneManager.GetActiveScene().buildIndex);
            Assert.Null(Play.Find("GameOverPanel"));
        }
        // log holds only the last row's run: BackToMenu from scene 0 asks for an index outside the
        // list, so LoadScene logs and scene 0 stays.
        Assert.Contains("not in the build list", log.ToString());

        log = Play.Start();
        Play.Commands("click ButtonsC QuitGame");
        // QuitGame prints a line containing "exit" and sets quitRequested, which would end Main's
        // loop.
        Assert.Contains("exit", log.ToString());
        Assert.True(Application.quitRequested);
    }

    // Sounds kept through a load stay until their own removal, whatever test spawned them.
    static int Sounds()
    {
        return PlayerLoop.activeObjects.Count(gameObject => gameObject.name.EndsWith("Sound(Clone)"));
    }

    [Fact]
    public void HeroMovesByTheAxesInsideHisBox()
    {
        Play.Start(1);
        Transform hero = Play.Find("Hero").transform;
        // From x -5 at vel 5, one second to the right gives exactly 0.
        Play.Commands("axis Horizontal 1", "wait 1");
        Assert.Equal(0f, hero.position.x, 2);
        Play.Commands("axis Vertical 1", "wait 2");
        // Unbounded, two more seconds would give (10, 7); the hero stops at the box's right and
        // top edges.
        Assert.Equal(new[] { 7.783f, -1.25f }, new[] { hero.position.x, hero.position.y });
        Play.Commands("axis Horizontal -1", "axis Vertical -1", "wait 4");
        // Four seconds down and to the left reach the other two edges.
        Assert.Equal(new[] { -7.79f, -4.335f }, new[] { hero.position.x, hero.position.y });
    }

    [Fact]
    public void BothButtonsShareOneAttackCooldown()
    {
        Play.Start(1);
        Animator animator = Play.Find("Hero").GetComponent<Animator>();
        // Both buttons held for 2 s give only two Attack triggers, as from one shared cooldown.
        Play.Commands("mouse 0 down", "mouse 1 down", "wait 2");
        Assert.Equal(2, animator.triggers.Count(trigger => trigger == "Attack"));
        Assert.Equal(1, Play.Count("HeroSound0(Clone)") + Play.Count("HeroSound1(Clone)"));
    }

    [Fact]
    public void EachCannonFiresBothShotsFromTheMuzzle()
    {
        // Each cannon's shot prefab name and its fire cooldown in seconds.
        var cannons = new (string shot, float cooldown)[] { ("Bullet", 0.9f), ("SuperBullet", 0.4f), ("UltraBullet", 1.5f) };
        for (int cannon = 0; cannon < cannons.Length; cannon++)
        {
            Play.Start(1);
            Play.Find("Hero").GetComponent<Player>().ChangeCannon(cannon);
            string shot = cannons[cannon].shot;
            float cooldown = cannons[cannon].cooldown;
            // Nothing fires before the cooldown, a shot does 0.06 s later; Vertical 1 meanwhile
            // pushes the hero to his top edge, y -1.25, so the muzzle is at -1.05 for every
            // cannon.
            Play.Commands("axis Vertical 1", "mouse 0 down", "wait " + (cooldown - 0.04f));
            Assert.Null(Play.Find(shot + "(Clone)"));
            Play.Commands("wait 0.06");
            Vector3 muzzle = Play.Find("puntodelshoot").transform.position;
            Vector3 fired = Play.Find(shot + "(Clone)").transform.position;
            Assert.Equal(new[] { -1.05f, -1.05f }, new[] { muzzle.y, fired.y });
            Assert.NotNull(Play.Find(shot + "Sound(Clone)"));
            // The right button fires the Up shot from the same muzzle x.
            Play.Commands("mouse 0 up", "mouse 1 down", "wait " + (cooldown + 0.04f), "mouse 1 up");
            fired = Play.Find(shot + "Up(Clone)").transform.position;
            Assert.Equal(muzzle.x, fired.x);
            Assert.NotNull(Play.Find(shot + "UpSound(Clone)"));
            Play.Commands("wait 1.3");
            Assert.Null(Play.Find(shot + "(Clone)"));
            Assert.Null(Play.Find(shot + "Up(Clone)"));
        }
    }

    [Fact]
    public void PickupsTurnOnTheirCannonAlone()
    {
        Play.Start(1);
        Play.Find("Waves").SetActive(false);
        PowerUpsAparecen powerUps = Object.FindObjectOfType<PowerUpsAparecen>();
        // The first pickup shows between 9.9 and 10.1 s after the start, a second within the next
        // 15 s.
        Play.Commands("wait 9.9");
        Assert.Equal(0, PickupsOnScreen());
        Play.Commands("wait 0.2");
        Assert.Equal(1, PickupsOnScreen());
        Play.Commands("wait 15");
        Assert.Equal(2, PickupsOnScreen());

        Player player = Play.Find("Hero").GetComponent<Player>();
        // Each pickup with the one cannon index it should leave active: Municion 1, LigthingPU 2,
        // FirePU 1.
        var pickups = new (GameObject pickup, int cannon)[]
        {
            (Play.Find("Municion"), 1), (Play.Spawn(powerUps.PowerUp2), 2), (Play.Spawn(powerUps.PowerUp1), 1)
        };
        foreach (var pickup in pickups)
        {
            // A frame first, since objects spawned during a frame collide only from the next; then
            // the hero is placed on the pickup and one more frame reports the overlap.
            Play.Commands("wait 0.02");
            player.transform.position = pickup.pickup.transform.position;
            Play.Commands("wait 0.02");
            // For Municion, for example, the cannons' activeSelf must read false, true, false.
            Assert.Equal(Enumerable.Range(0, 3).Select(cannon => cannon == pickup.cannon), player.Shoots.Select(cannon => cannon.activeSelf));
            Assert.DoesNotContain(pickup.pickup, PlayerLoop.activeObjects);
            Assert.NotNull(Play.Find("PowerUpSound(Clone)"));
        }
    }

    static int PickupsOnScreen()
    {
        return PlayerLoop.activeObjects.Count(gameObject => gameObject.name.EndsWith("PU(Clone)"));
    }

    [Fact]
    public void SummonPunchesTheEnemiesItReaches()
    {
        Play.Start(1);
        Car_Enemy car = Play.Spawn<Car_Enemy>();
        Play.Commands("wait 3.5");
        GameObject summon = Play.Spawn(Object.FindObjectOfType<PowerUpsAparecen>().PowerUp3);
        Play.Commands("wait 0.02");
        Play.Find("Hero").transform.position = summon.transform.position;
        Play.Commands("wait 0.04");
        Assert.Equal(new[] { -0.01f, 4.01f, 5.98f, 9.14f }, new[] { Play.Find("Titan(Clone)").transform.position.x,
            Play.Find("Titan(Clone)").transform.position.y, Play.Find("Punch(Clone)").transform.position.x, Play.Find("Punch(Clone)").transform.position.y });
        Assert.NotNull(Play.Find("SummonIcon(Clone)"));
        Assert.NotNull(Play.Find("SummonSound(Clone)"));
        Assert.NotNull(Play.Find("PunchHitSound(Clone)"));
        // Within those two frames the punch has already brought the car's life to 0.
        Assert.Equal(0, car.life);
        // Ten seconds later the titan, punch and icon are all removed.
        Play.Commands("wait 10");
        Assert.Null(Play.Find("Titan(Clone)"));
        Assert.Null(Play.Find("Punch(Clone)"));
        Assert.Null(Play.Find("SummonIcon(Clone)"));
    }

    [Fact]
    public void WavesSpawnTheirCountSpawnTimeApart()
    {
        Play.Start(1);
        // Index 3 is the MiniCar wave: three enemies, 1 s apart, from 14 s.
        EnemiesWavesController.EnemyWave wave = Object.FindObjectOfType<EnemiesWavesController>().enemyWaves[3];
        // Time.time is not reset by a scene load, so the wave's creation time is measured from
        // this start value.
        float level = Time.time;
        Play.Commands("wait " + (wave.creationTime - 0.1f));
        float started = 0f;
        List<float> spawns = new List<float>();
        // Frame by frame, note the first frame hasStarted is true and each frame currentEnemy
        // grows.
        while (!wave.hasFinished)
        {
            PlayerLoop.Step();
            started = wave.hasStarted && started == 0f ? Time.time : started;
            if (wave.currentEnemy > spawns.Count)
            {
                spawns.Add(Time.time);
            }
        }
        Assert.Equal(wave.creationTime, started - level, 0.03f);
        // The first enemy comes one frame after the wave starts.
        Assert.Equal(started + 0.02f, spawns[0], 0.001f);
        Assert.Equal(wave.enemyCount, spawns.Count);
        Assert.Equal(wave.spawnTime, spawns[1] - spawns[0], 0.03f);
        Assert.Equal(wave.spawnTime, spawns[2] - spawns[1], 0.03f);
        Assert.NotNull(Play.Find("MiniCar(Clone)"));
    }

    [Fact]
    public void EnemiesDriveRideFlyAndFire()
    {
        Play.Start(1);
        Car_Enemy car = Play.Spawn<Car_Enemy>();
        Transform moto = Play.Spawn<MotoGuyEnemy>().transform;
        Transform plane = Play.Spawn<PlainEnemy>().transform;
        Play.Spawn<MiniCarExplo>();
        Play.Find("Waves").SetActive(false);
        // Counted from the spawns: a bomb by 0.56 s, the MiniCar gone by 1.56 s, a mine between
        // 2.96 and 3.06 s, missiles between 3.46 and 3.56 s and again by 4.56 s.
        Play.Commands("wait 0.56");
        Assert.Equal(1, Play.Count("Bomb(Clone)"));
        Play.Commands("wait 1");
        Assert.Null(Play.Find("MiniCar(Clone)"));
        Play.Commands("wait 1.4");
        Assert.Equal(0, Play.Count("Mine(Clone)"));
        Play.Commands("wait 0.1");
        Assert.Equal(1, Play.Count("Mine(Clone)"));
        Play.Commands("wait 0.4");
        Assert.Equal(0, Play.Count("Missile(Clone)"));
        Play.Commands("wait 0.1");
        Assert.Equal(1, Play.Count("Missile(Clone)"));
        Play.Commands("wait 1");
        Assert.Equal(2, Play.Count("Missile(Clone)"));
        Assert.Equal(7.12f, car.transform.position.x);
        // Without wrapping they would be far past the left edge by now.
        Assert.InRange(moto.position.x, -11.12f, 10f);
        Assert.InRange(plane.position.x, -11.2f, 15f);
        Assert.InRange(plane.position.y, 2f, 5f);
        // Killed under 0.8 s before its next mine is due, it drops none while it dies.
        int mines = Play.Count("Mine(Clone)");
        Play.Hit(moto.gameObject, "Puno");
        Play.Commands("wait 1");
        Assert.Null(Play.Find("MotoGuy(Clone)"));
        Assert.Equal(mines, Play.Count("Mine(Clone)"));
    }

    [Fact]
    public void EnemyShotsFallSlideAndExplode()
    {
        Play.Start(1);
        GameObject hero = Play.Find("Hero");
        CarBoss boss = Play.Prefab<CarBoss>().GetComponent<CarBoss>();
        GameObject missile = Play.Spawn(Play.Prefab<Car_Enemy>().GetComponent<CarCanon>().Misil);
        GameObject bomb = Play.Spawn(Play.Prefab<PlainEnemy>().GetComponent<PlainCanon>().Bomb);
        GameObject mine = Play.Spawn(Play.Prefab<MotoGuyEnemy>().GetComponent<MotoGuyEnemy>().Mina);
        GameObject bossMissile = Play.Spawn(boss.MissilUp);
        GameObject bigBullet = Play.Spawn(boss.BiGBala);
        Play.Find("Waves").SetActive(false);
        missile.transform.position = new Vector3(0f, 3f);
        bomb.transform.position = new Vector3(4f, 5f);
        mine.transform.position = new Vector3(6f, 0f);
        // Missile vel 6 over 0.5 s takes x from 0 to -3; bomb vel 4 takes y from 5 to 3.
        Play.Commands("wait 0.5");
        Assert.Equal(-3f, missile.transform.position.x, 0.01f);
        Assert.Equal(3f, bomb.transform.position.y, 0.01f);
        Assert.Equal(1f, bossMissile.transform.position.y, 0.01f);
        Assert.Equal(0.43f, bigBullet.transform.position.x, 0.01f);

        // A Bullet leaves the bomb in play and a Player hit leaves the big bullet; 0.6 s after all
        // the hits the five shots are gone, with one explosion each.
        Play.Hit(bomb, "Bullet");
        Assert.Contains(bomb, PlayerLoop.activeObjects);
        hero.transform.position = bomb.transform.position;
        Play.Hit(missile, "Bullet");
        Play.Hit(mine, "Player");
        Play.Hit(bigBullet, "Player");
        Assert.Contains(bigBullet, PlayerLoop.activeObjects);
        Play.Hit(bigBullet, "Bullet");
        Assert.Contains(mine, PlayerLoop.activeObjects);
        Play.Commands("wait 0.6");
        foreach (GameObject shot in new[] { missile, bomb, mine, bossMissile, bigBullet })
        {
            Assert.DoesNotContain(shot, PlayerLoop.activeObjects);
        }
        Assert.Equal(5, Play.Count("Explosion(Clone)"));
    }

    [Fact]
    public void HitsDrainHealthToGameOver()
    {
        System.IO.StringWriter log = Play.Start(1);
        Play.Find("Waves").SetActive(false);
        GameObject hero = Play.Find("Hero");
        Animator animator = hero.GetComponent<Animator>();
        HealthBar healthBar = Object.FindObjectOfType<HealthBar>();
        foreach (string tag in new[] { "Enemy", "Cohete", "Explocive", "Bullet", "Puno" })
        {
            Play.Hit(hero, tag);
        }
        // Five hits leave 7 on the slider; (0.6, 1, 0) is the level gradient at 0.7.
        Assert.Equal(7f, healthBar.slider.value);
        Assert.Equal("RGBA(0.600, 1.000, 0.000, 1.000)", healthBar.fill.color.ToString());
        // NearDead appears only with the fourth of these hits; (1, 0.6, 0) is the gradient at 0.3.
        for (int hit = 0; hit < 4; hit++)
        {
            Assert.DoesNotContain("NearDead", animator.triggers);
            Play.Hit(hero, "Enemy");
        }
        Assert.Contains("NearDead", animator.triggers);
        Assert.Equal("RGBA(1.000, 0.600, 0.000, 1.000)", healthBar.fill.color.ToString());
        // The game-over panel appears only with the third further hit.
        for (int hit = 0; hit < 3; hit++)
        {
            Assert.Null(Play.Find("GameOverPanel"));
            Play.Hit(hero, "Enemy");
        }
        Assert.NotNull(Play.Find("GameOverPanel"));
        Assert.Equal(1, Play.Count("HeroSound4(Clone)") + Play.Count("HeroSound5(Clone)"));
        // One more hit leaves 0, since the Slider clamps to its minValue.
        Play.Hit(hero, "Enemy");
        Assert.Equal(0f, healthBar.slider.value);
        // The hero lasts between 1.9 and 2 s after game over before removal.
        Play.Commands("wait 1.9");
        Assert.NotNull(Play.Find("Hero"));
        Play.Commands("wait 0.1");
        Assert.Null(Play.Find("Hero"));
        Assert.Single(log.ToString().Split('\n'), line => line.Trim() == "GAME OVER");
    }

    [Fact]
    public void BossAttacksInTurnsAndItsDeathLoadsTheNextScene()
    {
        Play.Start(1);
        CarBoss boss = Play.Spawn<CarBoss>();
        Play.Find("Waves").SetActive(false);
        Play.Commands("wait 0.02");
        // After one frame the boss is near x 13.8.
        Assert.InRange(boss.transform.position.x, 13.7f, 13.9f);
        while (boss.state == CarBoss.stateBoss.WAITING)
        {
            PlayerLoop.Step();
        }
        float attack = Time.time;
        // At least one of the three attack shots has six clones.
        Assert.Contains(new[] { "BossMissile(Clone)", "BigBullet(Clone)", "MiniCar(Clone)" }, name => Play.Count(name) == 6);
        while (boss.state == CarBoss.stateBoss.ATTACKING)
        {
            PlayerLoop.Step();
        }
        // The attack lasts 4 s, within about a frame, and leaves the boss at x 7.21.
        Assert.Equal(4f, Time.time - attack, 0.03f);
        Assert.Equal(7.21f, boss.transform.position.x);

        // 31 UltraBullet and 2 Bullet hits bring life exactly to 0, and each death trigger fires
        // once on its own animator.
        for (int hit = 0; hit < 31; hit++)
        {
            Play.Hit(boss.gameObject, "UltraBullet");
        }
        Play.Hit(boss.gameObject, "Bullet");
        Play.Hit(boss.gameObject, "Bullet");
        Assert.Equal(0, boss.life);
        Assert.Single(boss.BossCar.triggers, "DeadCarBoss");
        Assert.Single(boss.BossAni.triggers, "DeadBoss");
        Assert.NotNull(Play.Find("Explosion(Clone)"));
        Assert.NotNull(Play.Find("HitSound(Clone)"));
        // The victory scene follows 2 s after death: still 1 at 1.94 s, 2 by 2 s.
        Play.Commands("wait 1.94");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Play.Commands("wait 0.06");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void BackgroundScrollsAndCloudsWrap()
    {
        Play.Start(1);
        Transform background = Play.Find("Background").transform;
        Play.Commands("wait 1");
        // The background moves left 2 per second.
        Assert.Equal(-2f, background.position.x, 0.01f);
        Play.Commands("wait 11.1");
        // At a steady -2 per second it would now be at -24.2; reading -0.2, it has jumped back 24
        // along the way.
        Assert.Equal(-0.2f, background.position.x, 0.01f);
        Transform cloud = Play.Find("Cloud").transform;
        Vector3 before = cloud.position;
        // Step until the cloud's x stops growing: it drifts right, and the frame it does not is
        // its jump back to -10.85 at a new height.
        PlayerLoop.Step();
        while (cloud.position.x > before.x)
        {
            before = cloud.position;
            PlayerLoop.Step();
        }
        Assert.InRange(before.x, 12.19f - 0.3f, 12.19f);
        Assert.Equal(-10.85f, cloud.position.x);
        Assert.NotEqual(before.y, cloud.position.y);
        Assert.InRange(cloud.position.y, -3.58f, -0.39f);
    }
}
