// The level's tutorials, and the mascots and decorations of the level and the map.
using System.Reflection;
using Spine.Unity;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Tutorials(string scene)
        {
            if (scene == "map" || scene == "map2")
            {
                // Spine adds the skeleton and fills each marked animation-name field with its own
                // field name.
                Spine(Add<ChickenAnim>("Decorations/Chicken"));
                Spine(Add<AnimalAnim>("Decorations/Animal"));
                Spine(Add<SpineBee>("Decorations/Bee"));
                Add<AliceAnim>("Decorations/Alice").gameObject.AddComponent<Animation>();
                var spawner = Add<AnimationSpawner>("Decorations/Spawner");
                spawner.obj = Resources.Prefab("Sparkle");
                // The sparkle spawner gets a wide, flat collider of 20 by 2. The camera gets a
                // circle collider of its own.
                spawner.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(20, 2);
                GameObject.Find("Main Camera").AddComponent<CircleCollider2D>();
                Add<KunaiRotation>("Decorations/Windmill").zSpeed = 90;
                // The owl turns toward the player's map icon, the Character object.
                Add<LookAtTargetin>("Decorations/Owl").target = GameObject.Find("Character").transform;
            }
            if (scene != "game") return;
            Spine(Add<Rooster>("Rooster")).FireEffect = Obj("Rooster/FireEffect", false);
            Spine(Add<Cow>("Cow"));
            Add<CoHeroAnimation>("Hero");
            // Nine cat objects, Cats/0 to Cats/8, all inactive, in index order.
            Add<hero>("Cats").cats = new[] { Obj("Cats/0", false), Obj("Cats/1", false), Obj("Cats/2", false), Obj("Cats/3", false), Obj("Cats/4", false), Obj("Cats/5", false), Obj("Cats/6", false), Obj("Cats/7", false), Obj("Cats/8", false) };
            Add<Background>("Background").pictures = new Sprite[5];
            Spine(Add<GameOverChick>("Canvas/MenuGameOver/Image/chick_big", true));
            // Label 0 is Great and label 1 is Perfect.
            Add<Perfect>("Canvas/Perfect", false).label = new[] { Obj("Canvas/Perfect/Great", false), Obj("Canvas/Perfect/Perfect", false) };
            Add<levelcleared>("Canvas/LevelCleared", false);
            Add<Optimization>("Optimization").gameObject.AddComponent<BoxCollider2D>();
            Add<RemainLine>("RemainLine");
            Add<LockLevelRounded>("-Meshes/Center");
            Obj("Canvas/Quit", false);
            Spine(Add<HearQuit>("Canvas/Quit/Image/HeartBroken", true));
            var tip = Wire(Menu("Canvas/Tutorial").gameObject.AddComponent<Tutorial>());
            // Eleven tips, each with a picture slot and a label in every language. The labels run
            // from "Tip 0" to "Tip 10" in each prefix.
            tip.pictures = new Sprite[11];
            (tip.labels, tip.labelsKOR, tip.labelsCHN, tip.labelsTUR, tip.labelsFRA, tip.labelsSPA, tip.labelsJPA, tip.labelsPOR) =
                (Labels("Tip", 11), Labels("팁", 11), Labels("提示", 11), Labels("İpucu", 11), Labels("Astuce", 11), Labels("Consejo", 11), Labels("ヒント", 11), Labels("Dica", 11));
            var tip2 = Wire(Add<Tutorial2>("Canvas/Tutorial2"));
            tip2.pictures = new Sprite[2];
            // Tutorial2 has 24 tip labels and EndTarget has 33 goal labels, "Goal 0" to "Goal 32".
            tip2.labels = Labels("Tip", 24);
            var goal = Wire(Add<EndTarget>("Canvas/EndTarget", false));
            goal.labels = Labels("Goal", 33);
        }

        /// <summary>A Spine character: its skeleton, each animation named as its field.</summary>
        static T Spine<T>(T character) where T : Component
        {
            character.gameObject.AddComponent<SkeletonAnimation>();
            // Only public instance string fields marked SpineAnimation are filled, including
            // public inherited ones. A marked field named idle gets "idle", and all other fields
            // keep their values.
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType == typeof(string) && f.IsDefined(typeof(SpineAnimation), false)) f.SetValue(character, f.Name);
            // The same component is returned so a call can chain, as the Rooster line sets
            // FireEffect.
            return character;
        }

        static string[] Labels(string prefix, int count)
        {
            var labels = new string[count];
            // The numbers start at 0, so Labels("Goal", 3) gives "Goal 0", "Goal 1" and "Goal 2".
            // A count of 0 gives an empty array.
            for (int i = 0; i < count; i++) labels[i] = prefix + " " + i;
            return labels;
        }
    }
}
