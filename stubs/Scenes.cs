// Stand-in for the game's nine Unity scenes, in build order: for each, the objects that its scripts
// find, with the components, tags, children, enabled colliders and places (world) that the scripts
// imply. The scene's controller is added last, so that its Start runs after the others'.
using System;
using UnityEngine;

internal static class Scenes
{
    internal static readonly string[] names = { "menu", "Scene2", "Scene3", "Scene4", "Scene20", "Scene21", "Scene5", "Scene6", "Scene7" };

    static readonly Type Sprite = typeof(tk2dSprite), Box = typeof(BoxCollider), Sound = typeof(AudioSource),
        Particles = typeof(ParticleSystem), Animator = typeof(tk2dSpriteAnimator), Hit = typeof(CollisionScript),
        Turning = typeof(LoopRotate), Body = typeof(Rigidbody), Draggable = typeof(DraggableItem);

    static GameObject O(string name, float x, float y, params Type[] types)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        foreach (var type in types) go.AddComponent(type);
        return go;
    }

    // name+from .. name+to, each dx further right
    static void Many(string name, int from, int to, float x, float y, float dx, params Type[] types)
    {
        for (int i = from; i <= to; i++) O(name + i, x + (i - from) * dx, y, types);
    }

    static GameObject Tag(this GameObject go, string tag) { go.tag = tag; return go; }
    static GameObject Off(this GameObject go) { go.GetComponent<BoxCollider>().enabled = false; return go; }
    static GameObject Size(this GameObject go, float w, float h) { go.GetComponent<BoxCollider>().size = new Vector3(w, h, 1); return go; }
    static GameObject In(this GameObject go, GameObject parent) { go.transform.parent = parent.transform; return go; }

    static GameObject Button(this GameObject go, GameObject target, string message, string release = null)
    {
        var button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.releaseMessage = release;
        return go;
    }

    // what every level has: the random cheers, the end of level sounds and particles, the next arrow
    static void Common(GameObject controller)
    {
        Many("random", 1, 14, 0, 0, 0, Sound);
        O("task2", 0, 0, Sound);
        O("task4", 0, 0, Sound);
        Many("finaltaskparticles", 1, 2, 0, 0, 0, Particles);
        O("next", 20, 20, Sprite).Button(controller, "next");
    }

    // the crane of Scene3 and Scene4: held buttons, machine1 running sideways, its hook machine up and down
    static void Crane(GameObject controller)
    {
        for (int i = 1; i <= 4; i++) O("c" + i, i - 6, -4, Sprite).Button(controller, "c" + i, i <= 2 ? "stop1" : "stop");
        var machine1 = O("machine1", -2.9f, 1.595257f);
        var machine = O("machine", -1.349491f, 2.395257f, Box, Hit).In(machine1);
        O("hook", -1.349491f, 2.395257f).In(machine);
        O("tk2dCamera", 0, 0);
        O("back", 0, 0);
    }

    internal static void Build(int index)
    {
        var c = new GameObject(index == 0 ? "MenuScene" : names[index]);
        switch (index)
        {
            case 0:
                foreach (var rocking in new[] { "e1", "e2", "ea1", "ea2" }) O(rocking, 0, 0);
                O("bgsound", 0, 0, Sound);
                O("name", 0, 2, Sprite);
                O("r1", -8, -0.8215639f, Sprite);
                O("r2", 8, -1.740198f, Sprite);
                O("play", -1.435285f, -8, Sprite).Button(c, "play");
                O("rateus", -1.07582f, -8, Sprite).Button(c, "rateus");
                c.AddComponent<MenuScene>();
                break;
            case 1:
                var grainder = O("grainder", -8, -2.284735f, Sprite);
                O("blade", -8, -1.784735f, Sprite, Animator, Hit).In(grainder);
                for (int i = 1; i <= 8; i++)
                {
                    float x = i <= 4 ? 1.2f * i - 0.2f : 1.2f * i + 0.4f;
                    var col = O("col" + i, x, 0, Box).Tag("wood").Off();
                    O("top" + i, x, 0.6f, Sprite).In(col);
                    O("cut" + i, x, -0.4f, Sprite).In(col).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                }
                Many("Arrow", 1, 8, 1, 1.5f, 1.2f, Sprite);
                Many("Arrow", 10, 11, 19, 1, 0, Sprite);
                var truck = O("truck", 28, -1.092727f);
                O("truckfront", 28, -0.592727f, Box, Hit).In(truck);
                Many("t", 1, 2, 28, -2, 1);
                for (int i = 1; i <= 4; i++) O("w" + i, 5 * i - 4, -3, Sprite, Body).Tag("tree");
                O("tk2dCamera", 0, 0);
                O("trucksound", 0, 0, Sound);
                O("machinesound", 0, 0, Sound);
                O("cutpar", 0, 0, Particles);
                Common(c);
                c.AddComponent<SawmillTruckLevel>();
                break;
            case 2:
                var truck3 = O("truck", -5.5f, -1.2f);
                for (int i = 1; i <= 4; i++) O("w" + i, i - 8.5f, -0.4f, Sprite, Box).Tag("pieces").Off().In(truck3);
                Many("t", 1, 2, -5.5f, -2, 1);
                Crane(c);
                O("drop", -1.35f, -0.4f, Box).Tag("drop").Off();
                Many("Arrow", 20, 22, 0, 3, 1, Sprite);
                O("trucksound", 0, 0, Sound);
                Common(c);
                c.AddComponent<TruckWoodScene>();
                break;
            case 3:
                Crane(c);
                O("dryer", 6, -1.5f, Sprite, Box).Size(2, 2).Button(c, "dryer");
                Many("lite", 1, 3, 5, 1, 1, Sprite);
                Many("fan", 1, 3, 5, 0, 1);
                O("Arrow1", 6, 1, Sprite);
                O("Arrow20", -1.35f, 3, Sprite);
                Common(c);
                c.AddComponent<WoodCatcherScene>();
                break;
            case 4:
                O("machine", 0, 3, Sprite).Button(c, "machine");
                O("machinesound", 0, 0, Sound);
                O("Arrow1", 0, 4, Sprite);
                Many("fan", 1, 2, 3, 2, 1);
                Many("g", 1, 2, 3, 1, 1);
                Many("lite", 2, 4, 3, 3, 1, Sprite);
                Many("gear", 1, 2, 0, 1, 1, Turning);
                O("belt1", 0, -2, Animator);
                O("tk2dCamera", 0, 0);
                O("wood1", -7.28f, -1.414307f, Sprite).Tag("wood2");
                Many("wood", 2, 4, 5.38f, -0.6f, 0, Sprite);
                O("mouth", 1.865285f, -0.6479763f, Box, Hit);
                Common(c);
                c.AddComponent<SawmillMachineLevel>();
                break;
            case 5:
                O("wood2", -7.63f, -1.631806f, Sprite).Tag("wood3");
                Many("belt", 1, 2, 0, -2.5f, 5, Animator);
                Many("gear", 1, 4, 0, 1, 1, Turning);
                O("machinesound", 0, 0, Sound);
                O("tk2dCamera", 0, 0);
                O("layer", 5.5f, 0, Sprite);
                O("layer1", 5.5f, 0, Sprite);
                O("cutpar", 0, 0, Particles);
                O("Arrow1", 3, 0, Sprite);
                O("cutter", 5.503572f, -1.631806f, Box, Hit);
                Common(c);
                c.AddComponent<WoodCuttingLevel>();
                break;
            case 6:
                O("truck", -12, -1.082838f);
                Many("t", 1, 2, -12, -2, 1);
                O("tk2dCamera", 0, 0);
                Many("h", 1, 12, -12, 1.8f, 0, Sprite);
                Many("w", 1, 12, -4, 2.8f, 1.2f, Sprite);
                Many("w", 20, 23, -4, 4, 1.2f, Sprite);
                Many("n", 0, 5, -12, 1.8f, 0, Sprite);
                Many("d", 0, 5, -4, -4, 1.2f, Sprite);
                for (int i = 1; i <= 6; i++) O("e" + i + "hint", 1.5f * i - 1.5f, -1.5f).In(O("e" + i, 1.5f * i - 1.5f, -2.5f, Sprite, Box).Tag("cutting"));
                for (int i = 1; i <= 2; i++) O("spot" + i + "hint", 6 + 2 * i, 2).In(O("spot" + i, 6 + 2 * i, 1, Box).Tag("machine"));
                O("col3hint", 6.968231f, 0.3f).In(O("col3", 6.968231f, -0.7390035f, Box).Tag("drill").Off());
                O("col4hint", 12.32518f, 0.3f).In(O("col4", 12.32518f, -0.7978693f, Box).Tag("drill").Off());
                O("tool1", 17.05f, -1.150848f, Sprite, Box, Hit);
                Many("tool", 2, 3, 6.004831f, -4.74f, 0, Sprite, Hit);
                Many("Arrow", 1, 6, 0, -0.5f, 1.5f, Sprite);
                foreach (int i in new[] { 10, 11, 15, 16 }) O("Arrow" + i, 8, 3, Sprite);
                foreach (var sound in new[] { "sawsound", "machinesound", "drillsound", "trucksound", "random0" }) O(sound, 0, 0, Sound);
                O("cutpar", 0, 0, Particles);
                Common(c);
                c.AddComponent<ToolSetupScene>();
                break;
            case 7:
            case 8:
                int items = index - 4;
                Many("item", 1, items, -6, 3.5f, 1.2f, Sprite, Draggable);
                Many("hint", 1, items, -1, 3.5f, 1.2f, Sprite);
                O("hammer", -7.2705f, -1.385146f, Sprite, Box, Hit).transform.localRotation = Quaternion.Euler(0, 0, 73.82f);
                Many("Arrow", 1, items, 0, 1.5f, 1, Sprite);
                float[] nails = index == 7
                    ? new[] { 0.6874018f, -0.2250691f, 2.18f, -0.2250691f, 1.636758f, -2.4892f }
                    : new[] { -0.6536629f, -0.05930459f, -0.7134591f, -1.753544f, 1.598679f, -0.5376779f, 1.658475f, -1.972798f };
                for (int i = 1; i <= items; i++)
                    O("col" + i + "hint", nails[2 * i - 2], nails[2 * i - 1] + 0.6f).In(O("col" + i, nails[2 * i - 2], nails[2 * i - 1], Box).Tag(index == 7 ? "hammer" : "hammer2"));
                O("hammersound", 0, 0, Sound);
                Common(c);
                if (index == 7) c.AddComponent<HammerScene>();
                else c.AddComponent<Scene7Controller>();
                break;
        }
    }
}
