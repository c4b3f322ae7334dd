#include "MLP.h"

#include <algorithm>
#include <cstdint>
#include <memory>
#include <vector>

/// The records byte for byte as Cell.cs, AnimalProp.cs and Statistics.cs lay them out, and the
/// enums in the order of Actions.cs and Cell.cs.
enum class Actions : uint8_t { wait, walk_forward, walk_right, walk_backward, walk_left, eat, attack, make_child, COUNT_OF_ACTIONS };
enum CellType : uint8_t { fruitful, fruitless, impassable, COUNT_OF_CELLS };

struct Cell { CellType type; uint8_t content; };
struct AnimalProp { uint32_t ID, age; uint8_t power, attack, armor, isPlant, isDead; Actions last_action; };
struct Statistics
{
    uint32_t round, population, alive_animals, dead_animals, oldest_animals_age, best_animal_age,
        born_animals, created_animals, youngest_animals_age, average_animals_age;
};
static_assert(sizeof(Cell) == 2 && sizeof(AnimalProp) == 16 && sizeof(Statistics) == 40, "records of the client");

/// An animal, or a plant, which has no brain.
struct Creature
{
    AnimalProp prop;
    int x, y, facing;               //!< facing: 0 toward y - 1, then clockwise
    std::unique_ptr<MLP> brain;
    bool gone;                      //!< eaten, or a plant killed: deleted at the end of the round
};

const int START_POWER = 100, BIRTH_POWER = 20, PLANT_POWER = 10, SEED_POWER = 50;
const int DX[4] = {0, 1, 0, -1}, DY[4] = {-1, 0, 1, 0};

static int random(int n) { return std::uniform_int_distribution<int>(0, n - 1)(random_engine()); }

class World
{
public:
    World(int len, int wid, int animals, int max_vis, int max_b_vis, int hidden_neur, float l_rate);
    void round();
    Statistics statistics() const;

    const int len, wid;
    std::vector<CellType> types;
    std::vector<std::vector<Creature*>> cells;

private:
    int animals, vis, b_vis, hidden;
    float rate;
    uint32_t next_id = 1;
    std::vector<std::unique_ptr<Creature>> creatures;
    Statistics stats{};             //!< round, best age, born and created; the rest is counted when asked
    std::vector<float> seen;        //!< what the animal that acts sees: four inputs a cell

    bool inside(int x, int y) const { return x >= 0 && y >= 0 && x < len && y < wid; }
    bool passable(int x, int y) const { return inside(x, y) && types[x * wid + y] != impassable; }
    template <class Fits> std::vector<int> cells_within(int cx, int cy, int r, Fits fits) const;
    Creature* add(int cell, bool plant, int power);
    void create_animals();
    void move(Creature* c, int x, int y);
    void leave(Creature* c);
    void remove(Creature* c);
    void grow(Creature* plant);
    void live(Creature* animal);
    void give_birth(Creature* parent);
    void see(const Creature* animal);
};

World::World(int len, int wid, int animals, int max_vis, int max_b_vis, int hidden_neur, float l_rate)
    : len(len), wid(wid), types(len * wid), cells(len * wid), animals(animals), vis(max_vis), b_vis(max_b_vis),
      hidden(hidden_neur), rate(l_rate), seen(4 * (2 * max_vis + 1) * (2 * max_vis + 1))
{
    for (int i = 0; i < len * wid; i++)
    {
        int r = random(10);
        types[i] = r == 0 ? impassable : r < 5 ? fruitful : fruitless;
        if (types[i] == fruitful && random(3) == 0) add(i, true, PLANT_POWER);
    }
    create_animals();
}

/// The cells, as indices, within r of (cx, cy) that fit.
template <class Fits> std::vector<int> World::cells_within(int cx, int cy, int r, Fits fits) const
{
    std::vector<int> found;
    for (int x = std::max(0, cx - r); x <= std::min(len - 1, cx + r); x++)
        for (int y = std::max(0, cy - r); y <= std::min(wid - 1, cy + r); y++)
            if (fits(x * wid + y)) found.push_back(x * wid + y);
    return found;
}

Creature* World::add(int cell, bool plant, int power)
{
    Creature* c = new Creature{{next_id++, 0, (uint8_t)power, 0, 0, plant, 0, Actions::wait},
                               cell / wid, cell % wid, random(4), nullptr, false};
    creatures.emplace_back(c);
    cells[cell].push_back(c);
    return c;
}

void World::create_animals()
{
    std::vector<int> free = cells_within(0, 0, std::max(len, wid), [&](int i) { return types[i] != impassable; });
    for (int n = 0; n < animals && !free.empty(); n++)
    {
        Creature* c = add(free[random(free.size())], false, START_POWER);
        c->prop.attack = random(256);
        c->prop.armor = random(256);
        c->brain.reset(new MLP(seen.size(), hidden, (int)Actions::COUNT_OF_ACTIONS, rate));
        stats.created_animals++;
    }
}

void World::move(Creature* c, int x, int y)
{
    leave(c);
    c->x = x;
    c->y = y;
    cells[x * wid + y].push_back(c);
}

void World::leave(Creature* c)
{
    std::vector<Creature*>& here = cells[c->x * wid + c->y];
    here.erase(std::find(here.begin(), here.end(), c));
}

void World::remove(Creature* c)
{
    leave(c);
    c->gone = true;
}

void World::round()
{
    stats.round++;
    std::vector<Creature*> now;
    for (auto& c : creatures) now.push_back(c.get());
    for (Creature* c : now)
        if (c->gone || c->prop.isDead) continue;
        else if (c->prop.isPlant) grow(c);
        else live(c);
    creatures.erase(std::remove_if(creatures.begin(), creatures.end(), [](const std::unique_ptr<Creature>& c) { return c->gone; }),
                    creatures.end());
    if (statistics().alive_animals == 0) create_animals();
}

void World::grow(Creature* plant)
{
    AnimalProp& p = plant->prop;
    p.age++;
    p.last_action = Actions::wait;
    p.power = std::min(255, p.power + 1);
    if (p.power < SEED_POWER) return;
    std::vector<int> free = cells_within(plant->x, plant->y, 1, [&](int i) {
        return types[i] == fruitful && std::none_of(cells[i].begin(), cells[i].end(), [](Creature* c) { return c->prop.isPlant; });
    });
    if (free.empty()) return;
    p.power -= add(free[random(free.size())], true, p.power / 2)->prop.power;
    p.last_action = Actions::make_child;
}

void World::live(Creature* animal)
{
    AnimalProp& p = animal->prop;
    int before = p.power;
    stats.best_animal_age = std::max(stats.best_animal_age, ++p.age);
    if (--p.power == 0)
    {
        p.isDead = 1;
        return;
    }
    see(animal);
    std::vector<float> target = animal->brain->forward(seen.data());
    p.last_action = (Actions)(std::max_element(target.begin(), target.end()) - target.begin());
    int f = animal->facing, fx = animal->x + DX[f], fy = animal->y + DY[f];
    std::vector<Creature*> front = inside(fx, fy) ? cells[fx * wid + fy] : std::vector<Creature*>();
    switch (p.last_action)
    {
    case Actions::walk_forward:
        if (passable(fx, fy)) move(animal, fx, fy);
        break;
    case Actions::walk_backward:
        if (passable(animal->x - DX[f], animal->y - DY[f])) move(animal, animal->x - DX[f], animal->y - DY[f]);
        break;
    case Actions::walk_right:
        animal->facing = (f + 1) % 4;
        break;
    case Actions::walk_left:
        animal->facing = (f + 3) % 4;
        break;
    case Actions::eat:
        for (Creature* c : front)
            if (c->prop.isPlant || c->prop.isDead)
            {
                p.power = std::min(255, p.power + c->prop.power);
                remove(c);
            }
        break;
    case Actions::attack:
        for (Creature* c : front)
            if (!c->prop.isDead && c->prop.armor < p.attack)
            {
                if (c->prop.isPlant) remove(c);
                else c->prop.isDead = 1;
            }
        break;
    case Actions::make_child:
        give_birth(animal);
        break;
    default:
        break;
    }
    if (p.power == before) return;
    target[(int)p.last_action] = p.power > before ? 1 : 0;
    animal->brain->learn(seen.data(), target.data());
}

void World::give_birth(Creature* parent)
{
    if (parent->prop.power < BIRTH_POWER) return;
    std::vector<int> free = cells_within(parent->x, parent->y, b_vis, [&](int i) { return types[i] != impassable && cells[i].empty(); });
    if (free.empty()) return;
    Creature* child = add(free[random(free.size())], false, parent->prop.power / 2);
    parent->prop.power -= child->prop.power;
    child->prop.attack = parent->prop.attack;
    child->prop.armor = parent->prop.armor;
    child->brain.reset(new MLP(*parent->brain));
    stats.born_animals++;
}

/// The square within vis of the animal, turned as it faces: for each cell its type (outside the
/// world as impassable), then whether a plant, a living animal or a dead animal stands there.
void World::see(const Creature* animal)
{
    float* s = seen.data();
    int f = animal->facing, r = (f + 1) % 4;
    for (int ahead = -vis; ahead <= vis; ahead++)
        for (int right = -vis; right <= vis; right++, s += 4)
        {
            int x = animal->x + ahead * DX[f] + right * DX[r], y = animal->y + ahead * DY[f] + right * DY[r];
            s[0] = inside(x, y) ? types[x * wid + y] / 2.0f : 1;
            s[1] = s[2] = s[3] = 0;
            if (inside(x, y))
                for (const Creature* c : cells[x * wid + y]) s[c->prop.isPlant ? 1 : c->prop.isDead ? 3 : 2] = 1;
        }
}

Statistics World::statistics() const
{
    Statistics s = stats;
    uint64_t ages = 0;
    s.population = creatures.size();
    s.youngest_animals_age = UINT32_MAX;
    for (const auto& c : creatures)
        if (c->prop.isPlant) continue;
        else if (c->prop.isDead) s.dead_animals++;
        else
        {
            s.alive_animals++;
            ages += c->prop.age;
            s.oldest_animals_age = std::max(s.oldest_animals_age, c->prop.age);
            s.youngest_animals_age = std::min(s.youngest_animals_age, c->prop.age);
        }
    if (s.alive_animals == 0) s.youngest_animals_age = 0;
    else s.average_animals_age = ages / s.alive_animals;
    return s;
}

extern "C" {

World* CW(int len, int wid, int animals, uint8_t max_vis, uint8_t max_b_vis, uint16_t hidden_neur, float l_rate)
{
    return new World(len, wid, animals, max_vis, max_b_vis, hidden_neur, l_rate);
}

int DW(World* v)
{
    delete v;
    return 0;
}

int GetLength(World* v) { return v->len; }

int GetWidth(World* v) { return v->wid; }

Creature** GetAnimalsCount(World* v, int x, int y, int* size)
{
    std::vector<Creature*>& here = v->cells[x * v->wid + y];
    *size = here.size();
    return here.data();
}

void GetAnimalsProp(World* v, AnimalProp* animals, int x, int y, int size)
{
    const std::vector<Creature*>& here = v->cells[x * v->wid + y];
    for (int i = 0; i < size && i < (int)here.size(); i++) animals[i] = here[i]->prop;
}

void GetCell(World* v, int x, int y, Cell* cell)
{
    cell->type = v->types[x * v->wid + y];
    cell->content = std::min<size_t>(255, v->cells[x * v->wid + y].size());
}

void Round(World* v) { v->round(); }

void GetStatistics(World* v, Statistics* statistics) { *statistics = v->statistics(); }

}
