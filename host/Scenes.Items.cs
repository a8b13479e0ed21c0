// The item prefabs that LevelDesign's Stage_NN_Items spawn: one per kind, named by the kind, since
// PowerUP reads the kind from the object's name. Each has its sprite, a trigger the size of its tile
// and the sight script that tells PowerUP how far it is seen.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool items = Items();

        private static bool Items()
        {
            foreach (string kind in new[] { "Amplifier", "Slow", "Speed", "Stamina", "Teleport", "Terror", "AD" })
                Prefab("Prefab/Item/" + kind, () => Item(kind));
            return true;
        }

        private static GameObject Item(string kind)
        {
            GameObject item = Obj("/" + kind);
            item.GetComponent<SpriteRenderer>();
            Trigger<BoxCollider2D>(item).size = new Vector2(16, 16);
            item.AddComponent<PowerUP>();
            item.AddComponent<PlayerEyeSightForItem>();
            return item;
        }
    }
}
