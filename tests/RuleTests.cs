/*
 * Checks enemy rules in scene 1: how much life each hit tag takes, when a dying enemy leaves the
 * scene, and what an empty wave spawns. Each test starts scene 1 with Play.Start and deactivates
 * the objects named Waves and Hero. It then spawns a prefab, lays a tagged trigger on it with
 * Play.Hit, and checks life through reflection or counts the clones that appear. Tables pairs each
 * prefab with damage values read by index against Tags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the damage tables, the death delays and an empty wave.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// The order matters: each damage array in Tables is indexed in step with this array.
    /// </summary>
    static readonly string[] Tags = { "Bullet", "SuperBullet", "UltraBullet", "Puno", "Player" };

    // Each prefab of the level with the life it loses per tag, in the order of Tags.
    static (GameObject prefab, int[] damage)[] Tables()
    {
        // The boss's missile and bullet prefabs are reached only through its fields.
        CarBoss boss = Play.Prefab<CarBoss>().GetComponent<CarBoss>();
        return new (GameObject, int[])[]
        {
            (Play.Prefab<Car_Enemy>(), new[] { 1, 3, 9, 10, 0 }),
            (Play.Prefab<MotoGuyEnemy>(), new[] { 1, 3, 9, 10, 0 }),
            (Play.Prefab<PlainEnemy>(), new[] { 1, 3, 9, 10, 0 }),
            (Play.Prefab<MiniCarExplo>(), new[] { 1, 3, 9, 10, 0 }),
            (boss.MissilUp, new[] { 1, 3, 9, 10, 0 }),
            (boss.gameObject, new[] { 2, 1, 8, 5, 0 }),
            (boss.BiGBala, new[] { 1, 1, 1, 0, 1 }),
            (Play.Prefab<Car_Enemy>().GetComponent<CarCanon>().Misil, new[] { 1, 1, 1, 0, 1 }),
            (Play.Prefab<MotoGuyEnemy>().GetComponent<MotoGuyEnemy>().Mina, new[] { 1, 1, 1, 1, 1 })
        };
    }

    [Fact]
    public void EachEnemyLosesLifeByItsOwnTable()
    {
        Play.Start(1);
        var tables = Tables();
        // Keeps only the spawned copy and the Hit trigger acting in the frames this test steps.
        Play.Find("Waves").SetActive(false);
        Play.Find("Hero").SetActive(false);
        foreach (var table in tables)
        {
            for (int tag = 0; tag < Tags.Length; tag++)
            {
                GameObject enemy = Play.Spawn(table.prefab);
                // One frame runs the copy's start-up before life is read.
                PlayerLoop.Step();
                Component script = enemy.GetComponent<MonoBehaviour>();
                System.Reflection.FieldInfo life = script.GetType().GetField("life");
                int before = (int)life.GetValue(script);
                Play.Hit(enemy, Tags[tag]);
                // Name and tag are in the tuple so a failure shows the pair, e.g. Car with
                // SuperBullet must lose 3.
                Assert.Equal((table.prefab.name, Tags[tag], table.damage[tag]), (table.prefab.name, Tags[tag], before - (int)life.GetValue(script)));
                Object.Destroy(enemy);
            }
        }
    }

    [Fact]
    public void EnemiesDieAfterTheirTriggerAndDelay()
    {
        var deaths = new (string name, string trigger, float delay)[]
        {
            ("Car", "DeadCar", 0.8f), ("MotoGuy", "DeadMoto", 0.8f), ("Plane", null, 0.1f), ("Mine", null, 0.6f), ("MiniCar", null, 0f)
        };
        foreach (var death in deaths)
        {
            Play.Start(1);
            var tables = Tables();
            Play.Find("Waves").SetActive(false);
            Play.Find("Hero").SetActive(false);
            GameObject enemy = Play.Spawn(System.Array.Find(tables, table => table.prefab.name == death.name).prefab);
            PlayerLoop.Step();
            Play.Hit(enemy, "Puno");
            Play.Hit(enemy, "Bullet");
            // Two hits land, yet exactly one explosion and one sound are expected.
            Assert.Equal(1, Play.Count("Explosion(Clone)"));
            Assert.Equal(1, Play.Count("ExplosionSound(Clone)"));
            Assert.Equal(death.trigger != null, enemy.GetComponent<Animator>()?.triggers.Contains(death.trigger) == true);
            // Car's 0.8 gives a wait of 0.76, when it must still exist, then 0.06 more passes 0.8;
            // MiniCar's 0 waits nothing and must already be gone.
            Play.Commands("wait " + System.Math.Max(death.delay - 0.04f, 0f));
            Assert.Equal(death.delay > 0f, PlayerLoop.activeObjects.Contains(enemy));
            Play.Commands("wait 0.06");
            Assert.DoesNotContain(enemy, PlayerLoop.activeObjects);
        }
    }

    [Fact]
    public void AWaveOfNoEnemiesStillSpawnsOne()
    {
        Play.Start(1);
        EnemiesWavesController.EnemyWave wave = Object.FindObjectOfType<EnemiesWavesController>().enemyWaves[0];
        wave.enemyCount = 0;
        Play.Commands("wait " + (wave.creationTime + 1f));
        Assert.True(wave.hasFinished);
        // A count of 0 still leaves one clone.
        Assert.Equal(1, Play.Count(wave.enemyType.name + "(Clone)"));
    }
}
