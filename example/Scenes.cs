/*
 * Builds the scenes that Program puts in the build list, adding scripts to new objects and setting
 * their public fields directly. Buttons makes the one-object menu or victory scene and Level the
 * play scene. Level's prefabs stay outside the player loop until a script instantiates them: Blank
 * makes a named empty one, Prefab adds a tag, a 1 by 1 collider and a script whose explosion
 * fields Effects fills, Cannon builds a hero cannon with a muzzle and two shot prefabs, and Wave
 * fills one enemy wave.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code from the scripts with their inspector fields set here. Every sound,
/// explosion, icon and sprite is a blank object with a name.
/// </summary>
public static class Scenes
{
    // The menu and the victory scene: one object whose ButtonsC the UI buttons call.
    public static void Buttons(string name)
    {
        new GameObject(name).AddComponent<ButtonsC>().Sound = Blank("ClickSound");
    }

    public static void Level()
    {
        new GameObject("Background").AddComponent<MapScrooll>();
        for (int i = 0; i < 3; i++)
        {
            new GameObject("Cloud").AddComponent<CloudRandom>();
        }

        // The game-over panel carries GameOverScreen, Replay and a ButtonsC; while inactive its
        // scripts neither start nor update and FindObjectOfType skips them, until something calls
        // SetActive(true).
        GameObject panel = new GameObject("GameOverPanel");
        GameOverScreen gameOverScreen = panel.AddComponent<GameOverScreen>();
        Replay replay = panel.AddComponent<Replay>();
        replay.sonidoR = Blank("ReplaySound");
        replay.sonidoGH = Blank("HomeSound");
        panel.AddComponent<ButtonsC>().Sound = Blank("ClickSound");
        panel.SetActive(false);
        new GameObject("GameManager").AddComponent<GameManager>().GameOverScreen = gameOverScreen;

        HealthBar healthBar = new GameObject("HealthBar").AddComponent<HealthBar>();
        // Slider and Image sit on the HealthBar's own object, so the bar needs no children.
        healthBar.slider = healthBar.gameObject.AddComponent<Slider>();
        healthBar.fill = healthBar.gameObject.AddComponent<Image>();
        healthBar.gradient = new Gradient();
        // Red at 0, yellow at 0.5, green at 1, blended in between: Evaluate(0.7) gives (0.6, 1, 0)
        // and Evaluate(0.3) gives (1, 0.6, 0).
        healthBar.gradient.colorKeys = new GradientColorKey[]
        {
            new GradientColorKey(new Color(1f, 0f, 0f), 0f),
            new GradientColorKey(new Color(1f, 1f, 0f), 0.5f),
            new GradientColorKey(new Color(0f, 1f, 0f), 1f)
        };

        GameObject hero = new GameObject("Hero");
        hero.tag = "Player";
        hero.transform.position = new Vector3(-5f, -3f);
        hero.AddComponent<Collider2D>();
        Player player = hero.AddComponent<Player>();
        player.vel = 5f;
        player.animator = hero.AddComponent<Animator>();
        player.healthBar = healthBar;
        player.GO = panel;
        // Eleven slots named HeroSound0 to HeroSound10; tests look for clones of 0 and 1 after
        // attacks and of 4 or 5 at game over.
        player.SoundsHeroe = new GameObject[11];
        for (int i = 0; i < player.SoundsHeroe.Length; i++)
        {
            player.SoundsHeroe[i] = Blank("HeroSound" + i);
        }
        // The order fixes cannon indices: 0 Player_Canon, 1 Player_Canon_Super, 2 Rasho_Canon, as
        // ChangeCannon and the pickup test use them.
        player.Shoots = new GameObject[]
        {
            Cannon<Player_Canon>(hero, "Bullet"),
            Cannon<Player_Canon_Super>(hero, "SuperBullet"),
            Cannon<Rasho_Canon>(hero, "UltraBullet")
        };
        // Only cannon 0 starts active; the others' muzzles go inactive with them through
        // activeInHierarchy.
        player.Shoots[1].SetActive(false);
        player.Shoots[2].SetActive(false);

        GameObject missile = Prefab<ShootControl_EnemyOne>("Missile", "Cohete");
        missile.GetComponent<ShootControl_EnemyOne>().vel = 6f;
        GameObject car = Prefab<Car_Enemy>("Car", "Enemy");
        car.GetComponent<Car_Enemy>().Coche = car.AddComponent<Animator>();
        // CarCanon is added outside Prefab, so Effects is called on it directly; it returns the
        // script so Misil can be set in the same statement.
        Effects(car.AddComponent<CarCanon>()).Misil = missile;

        GameObject moto = Prefab<MotoGuyEnemy>("MotoGuy", "Enemy");
        moto.GetComponent<MotoGuyEnemy>().Moto = moto.AddComponent<Animator>();
        moto.GetComponent<MotoGuyEnemy>().Mina = Prefab<MinaBuum>("Mine", "Explocive");

        GameObject bomb = Prefab<BombPlain>("Bomb", "Explocive");
        bomb.GetComponent<BombPlain>().vel = 4f;
        GameObject plane = Prefab<PlainEnemy>("Plane", "Enemy");
        plane.GetComponent<PlainEnemy>().Plain = plane.AddComponent<Animator>();
        plane.AddComponent<PlainCanon>().Bomb = bomb;

        GameObject miniCar = Prefab<MiniCarExplo>("MiniCar", "Enemy");
        miniCar.GetComponent<MiniCarExplo>().DanoSound = Blank("HitSound");
        miniCar.GetComponent<MiniCarExplo>().CarSound = Blank("CarSound");

        GameObject bossMissile = Prefab<BulletBossMini>("BossMissile", "Cohete");
        bossMissile.GetComponent<BulletBossMini>().DanoSound = Blank("HitSound");
        bossMissile.GetComponent<BulletBossMini>().CoheteSound = Blank("RocketSound");
        GameObject bigBullet = Prefab<SuperBulletBoss>("BigBullet", "Enemy");
        bigBullet.GetComponent<SuperBulletBoss>().vel = 5f;
        GameObject boss = Prefab<CarBoss>("Boss", "Enemy");
        CarBoss carBoss = boss.GetComponent<CarBoss>();
        boss.GetComponent<Collider2D>().size = new Vector2(3f, 3f);
        carBoss.BossCar = boss.AddComponent<Animator>();
        // With two Animators on one object, GetComponent<Animator> returns only BossCar, the first
        // added, so each is kept in its own field.
        carBoss.BossAni = boss.AddComponent<Animator>();
        carBoss.Sound = Blank("HitSound");
        carBoss.MissilUp = bossMissile;
        carBoss.MiniExplo = miniCar;
        carBoss.BiGBala = bigBullet;

        // Waves start at 2, 6, 10, 14 and 25 s; only the MiniCar wave, index 3, has three enemies,
        // spawned 1 s apart.
        new GameObject("Waves").AddComponent<EnemiesWavesController>().enemyWaves = new EnemiesWavesController.EnemyWave[]
        {
            Wave(2f, 1, 0f, car),
            Wave(6f, 1, 0f, moto),
            Wave(10f, 1, 0f, plane),
            Wave(14f, 3, 1f, miniCar),
            Wave(25f, 1, 0f, boss)
        };

        GameObject punch = Prefab<PunoPU>("Punch", "Puno");
        punch.GetComponent<Collider2D>().size = new Vector2(4f, 28f);
        punch.GetComponent<PunoPU>().PunoSoundA = Blank("PunchHitSound");
        punch.GetComponent<PunoPU>().SoundInvo = Blank("SummonSound");
        GameObject summon = Prefab<SummonPU>("SummonPU", "Untagged");
        summon.GetComponent<SummonPU>().SummonTitan = Prefab<SummonS>("Titan", "Untagged");
        summon.GetComponent<SummonPU>().SummonAttack = punch;
        summon.GetComponent<SummonPU>().SummonIcon = Blank("SummonIcon");
        summon.GetComponent<SummonPU>().PowerUpSound = Blank("PowerUpSound");
        PowerUpsAparecen powerUps = new GameObject("PowerUps").AddComponent<PowerUpsAparecen>();
        powerUps.PowerUp1 = Prefab<FirePU>("FirePU", "Untagged");
        powerUps.PowerUp1.GetComponent<FirePU>().PowerUpSound = Blank("PowerUpSound");
        powerUps.PowerUp2 = Prefab<LigthingPU>("LigthingPU", "Untagged");
        powerUps.PowerUp2.GetComponent<LigthingPU>().PowerUpSound = Blank("PowerUpSound");
        powerUps.PowerUp3 = summon;
        // Municion is a live scene object with its own collider at (0, -2.5), touchable from the
        // start, unlike the power-up prefabs.
        GameObject ammunition = new GameObject("Municion");
        ammunition.transform.position = new Vector3(0f, -2.5f);
        ammunition.AddComponent<Collider2D>();
        ammunition.AddComponent<Municion>().PowerUpSound = Blank("PowerUpSound");
    }

    static GameObject Blank(string name)
    {
        // The true flag keeps the object out of PlayerLoop.objects, so it never runs or collides;
        // its clones get "(Clone)" appended, which the tests count.
        return new GameObject(name, true);
    }

    // A prefab with a collider and the script, whose explosion fields are set when it has them.
    static GameObject Prefab<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        GameObject prefab = new GameObject(name, true);
        prefab.tag = tag;
        prefab.AddComponent<Collider2D>();
        Effects(prefab.AddComponent<T>());
        return prefab;
    }

    static T Effects<T>(T script) where T : MonoBehaviour
    {
        // GetField finds only public fields with these exact names; for a script without them the
        // null-conditional skips the set.
        typeof(T).GetField("explosion")?.SetValue(script, Blank("Explosion"));
        typeof(T).GetField("explosionSound")?.SetValue(script, Blank("ExplosionSound"));
        return script;
    }

    // A cannon child of the hero with its muzzle, firing shots tagged with bulletTag.
    static GameObject Cannon<T>(GameObject hero, string bulletTag) where T : MonoBehaviour, new()
    {
        GameObject cannon = new GameObject(typeof(T).Name);
        cannon.transform.parent = hero.transform;
        GameObject muzzle = new GameObject("puntodelshoot");
        muzzle.transform.parent = cannon.transform;
        // The cannon's local position stays zero, so the muzzle is 0.6 right of and 0.2 above the
        // hero: with the hero at (-5, -3) it sits at (-4.4, -2.8).
        muzzle.transform.localPosition = new Vector3(0.6f, 0.2f);
        // Both shots carry bulletTag as their tag; the Up one is named bulletTag + "Up" and moves
        // at 8 instead of 12.
        GameObject shoot = Prefab<Shoot_Control>(bulletTag, bulletTag);
        shoot.GetComponent<Shoot_Control>().vel = 12f;
        GameObject shoot2 = Prefab<Shoot_ControlTwo>(bulletTag + "Up", bulletTag);
        shoot2.GetComponent<Shoot_ControlTwo>().vel = 8f;
        // dynamic sets the fields by name at run time for whichever cannon class T is; a class
        // lacking one of them throws a RuntimeBinderException here.
        dynamic script = cannon.AddComponent<T>();
        script.puntodelshoot = muzzle.transform;
        script.shoot = shoot;
        script.shoot2 = shoot2;
        script.shoot_Sound = Blank(bulletTag + "Sound");
        script.shoot_Sound2 = Blank(bulletTag + "UpSound");
        return cannon;
    }

    static EnemiesWavesController.EnemyWave Wave(float creationTime, int enemyCount, float spawnTime, GameObject enemyType)
    {
        EnemiesWavesController.EnemyWave wave = new EnemiesWavesController.EnemyWave();
        wave.creationTime = creationTime;
        wave.enemyCount = enemyCount;
        wave.spawnTime = spawnTime;
        wave.enemyType = enemyType;
        return wave;
    }
}
