/*
 * Tests of the World simulation, read only through its exported calls. Census snapshots every
 * creature by ID and checks each cell's consistency on the way. Rounds advances the world and
 * hands each check the snapshots from before and after a round, so one creature can be followed
 * across it. xUnit makes a new instance per test and disposes it afterwards, so every test deletes
 * its world.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace client.tests
{
    public class WorldTests : IDisposable
    {
        public void Dispose() => World.Delete();

        /// <summary>
        /// Living means neither a plant nor dead.
        /// </summary>
        class Seen { public int x, y; public AnimalProp p; public bool Living => p.isPlant == 0 && p.isDead == 0; }

        /// <summary>
        /// Every creature by its ID, read cell by cell; each cell's content must be the size that
        /// GetAnimalsCount gives, and no impassable cell may hold a creature.
        /// </summary>
        static Dictionary<uint, Seen> Census()
        {
            // Dictionary.Add throws on a repeated ID, so a creature seen twice fails the census.
            var all = new Dictionary<uint, Seen>();
            Cell cell = new Cell();
            for (int x = 0; x < World.GetLength(); x++)
                for (int y = 0; y < World.GetWidth(); y++)
                {
                    int size = 0;
                    World.GetAnimalsCount(x, y, ref size);
                    World.GetCell(x, y, ref cell);
                    // A cell's content stops at 255, while the count keeps growing.
                    Assert.Equal(Math.Min(size, 255), cell.content);
                    Assert.True(size == 0 || cell.type != Cell.Type.impassable);
                    var here = new AnimalProp[size];
                    World.GetAnimalsProp(here, x, y, size);
                    foreach (AnimalProp p in here)
                        all.Add(p.ID, new Seen { x = x, y = y, p = p });
                }
            return all;
        }

        static Statistics Stats()
        {
            Statistics s = new Statistics();
            World.GetStatistics(ref s);
            return s;
        }

        [Fact]
        public void Init_makes_the_world_asked_for()
        {
            // Arguments are in the same order as in Main: length, width, animal count, vision,
            // birth vision, hidden neurons, learning rate.
            World.Init(20, 30, 40, 2, 5, 8, 0.1f);
            Assert.Equal(20, World.GetLength());
            Assert.Equal(30, World.GetWidth());
            var all = Census().Values;
            Statistics s = Stats();
            // Exactly the 40 created animals are living. Population may include plants as well, so
            // it is taken from the census count.
            Assert.Equal(40, all.Count(c => c.Living));
            Assert.True(all.All(c => c.p.age == 0 && c.p.isDead == 0));
            // Compared in the order round, population, alive, dead, created, born.
            Assert.Equal(new uint[] { 0, (uint)all.Count, 40, 0, 40, 0 },
                         new[] { s.round, s.population, s.alive_animals, s.dead_animals, s.created_animals, s.born_animals });
        }

        /// <summary>Runs rounds, handing each check the creatures before and after the round.</summary>
        static void Rounds(int rounds, Action<Dictionary<uint, Seen>, Dictionary<uint, Seen>> check)
        {
            // Each round's after becomes the next before, so Census runs once per round.
            for (var before = Census(); rounds-- > 0; )
            {
                World.Round();
                var after = Census();
                check(before, after);
                before = after;
            }
        }

        [Fact]
        public void Rounds_keep_the_rules()
        {
            World.Init(25, 25, 80, 1, 3, 8, 0.3f);
            Statistics was = Stats();
            Rounds(60, (before, after) =>
            {
                Statistics s = Stats();
                var living = after.Values.Where(c => c.Living).Select(c => c.p.age).ToList();
                // DefaultIfEmpty yields a single 0 when nothing lives, so Max, Min and Average
                // give 0 instead of throwing.
                var ages = living.DefaultIfEmpty();
                // The average is truncated by the cast: ages 1 and 2 give 1.5, which becomes 1.
                Assert.Equal(new[] { was.round + 1, (uint)after.Count, (uint)living.Count, (uint)after.Values.Count(c => c.p.isDead != 0), ages.Max(), ages.Min(), (uint)ages.Average(a => a) },
                             new[] { s.round, s.population, s.alive_animals, s.dead_animals, s.oldest_animals_age, s.youngest_animals_age, s.average_animals_age });
                // The best age never falls and is at least the current oldest age.
                Assert.True(s.best_animal_age >= Math.Max(was.best_animal_age, s.oldest_animals_age));
                // An animal can be killed and eaten in the round it was born: it is counted, but not seen.
                var born = after.Values.Where(c => c.p.isPlant == 0 && !before.ContainsKey(c.p.ID)).ToList();
                Assert.True(born.All(c => c.p.age == 0));
                // The number of new animals seen cannot exceed those created plus those born in
                // this round.
                Assert.InRange(born.Count, 0, (int)(s.born_animals + s.created_animals - was.born_animals - was.created_animals));
                // Creation adds either nothing or exactly the 80 given to Init.
                Assert.Contains(s.created_animals - was.created_animals, new uint[] { 0, 80 });
                foreach (Seen b in before.Values.Where(c => c.p.isPlant == 0))
                    if (!after.TryGetValue(b.p.ID, out Seen a))
                        continue;   // eaten, and so dead first
                    else if (b.Living)
                    {
                        // An animal killed before its turn did not age; one that starved had power 1.
                        Assert.Equal(b.p.age + (a.Living || a.p.age != b.p.age ? 1u : 0u), a.p.age);
                        // A creature that lived before the round still has power after it, unless
                        // it had only 1.
                        Assert.True(a.p.power > 0 || b.p.power == 1);
                    }
                    else
                        Assert.Equal(new object[] { b.x, b.y, b.p }, new object[] { a.x, a.y, a.p });
                was = s;
            });
        }

        /// <summary>
        /// Steps along the axes: (1,1) to (3,2) gives 3.
        /// </summary>
        static int Distance(Seen a, Seen b) => Math.Abs(a.x - b.x) + Math.Abs(a.y - b.y);

        [Fact]
        public void Every_action_has_its_effect()
        {
            World.Init(25, 25, 150, 1, 3, 8, 0.3f);
            var seen = new HashSet<string>();
            Rounds(60, (before, after) =>
            {
                foreach (Seen a in after.Values)
                {
                    // Skips new creatures, ones dead before the round, ones that did not age, and
                    // ones left with no power.
                    if (!before.TryGetValue(a.p.ID, out Seen b) || b.p.isDead != 0 || a.p.age == b.p.age || a.p.power == 0)
                        continue;   // only what acted in this round
                    Actions act = a.p.last_action;
                    // The expected power if the action had no other effect: plants gain 1, animals
                    // lose 1. For example, an animal with 10 becomes 9.
                    int power = b.p.power + (a.p.isPlant != 0 ? 1 : -1), moved = Distance(a, b);
                    seen.Add(a.p.isPlant + " " + act);
                    // Only the two walks may move, and only by one step.
                    Assert.InRange(moved, 0, act == Actions.walk_forward || act == Actions.walk_backward ? 1 : 0);
                    seen.Add(moved == 1 ? "moved" : "");
                    // What was eaten, or the child, may be gone again by the end of the round, and then is not seen.
                    if (act == Actions.eat && a.p.power > power)
                        seen.Add(before.Values.Any(c => !after.ContainsKey(c.p.ID) && Distance(a, c) == 1) ? "ate" : "");
                    else if (act == Actions.make_child && a.p.power != Math.Min(power, 255))
                    {
                        // The parent keeps the larger half: from 9, the child gets 4 and the
                        // parent 5.
                        Assert.Equal(power - power / 2, a.p.power);
                        // The child is new, of the same kind and armor, with half the power, and
                        // lies within 1 cell in each axis for plants, 3 for animals.
                        seen.Add(after.Values.Any(c => !before.ContainsKey(c.p.ID) && c.p.isPlant == a.p.isPlant && c.p.armor == a.p.armor && c.p.power == power / 2
                                                  && Math.Max(Math.Abs(c.x - a.x), Math.Abs(c.y - a.y)) <= (a.p.isPlant != 0 ? 1 : 3)) ? "born" : "");
                    }
                    else
                        Assert.Equal(Math.Min(power, 255), a.p.power);
                }
                // An animal killed with power left lies before one that attacked it.
                foreach (Seen v in after.Values.Where(c => c.p.isDead != 0 && c.p.power > 0 && before.ContainsKey(c.p.ID) && before[c.p.ID].Living))
                    seen.Add(after.Values.Any(k => k.p.last_action == Actions.attack && k.p.attack > v.p.armor && Distance(k, v) == 1) ? "killed" : "");
            });
            // Every animal action before COUNT_OF_ACTIONS must have been seen. Plants need only
            // wait and make_child, and each named effect must have occurred at least once.
            foreach (string effect in Enum.GetNames(typeof(Actions)).Take((int)Actions.COUNT_OF_ACTIONS).Select(a => "0 " + a).Concat(new[] { "1 wait", "1 make_child", "moved", "ate", "born", "killed" }))
                Assert.Contains(effect, seen);
        }
    }
}
