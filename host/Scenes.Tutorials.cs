// The level's tutorials and mascots in the game scene.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Tutorials(string scene)
        {
            if (scene != "game") return;
            var tip = Wire(Add<Tutorial>("Canvas/Tutorial", false));
            tip.pictures = new Sprite[11];
            tip.labels = tip.labelsKOR = tip.labelsCHN = tip.labelsTUR = tip.labelsFRA = tip.labelsSPA = tip.labelsJPA = tip.labelsPOR = Labels("Tip", 11);
            var tip2 = Wire(Add<Tutorial2>("Canvas/Tutorial2"));
            tip2.pictures = new Sprite[2];
            tip2.labels = Labels("Tip", 24);
            var goal = Wire(Add<EndTarget>("Canvas/EndTarget", false));
            goal.labels = Labels("Goal", 33);
        }

        static string[] Labels(string prefix, int count)
        {
            var labels = new string[count];
            for (int i = 0; i < count; i++) labels[i] = prefix + " " + i;
            return labels;
        }
    }
}
