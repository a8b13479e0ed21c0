// The host's enemy prefabs: Prefab/Enemy (every kind: LevelDesign names each enemy it spawns, and
// the name's first letters pick the kind) and Prefab/Bullet (the soldier's net).
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool enemies = Prefab("Prefab/Enemy", Enemy) && Prefab("Prefab/Bullet", Net);

        /// <summary>An enemy: its control and the player's sight of it on the root, a trigger for the
        /// player's sight boxes, the "!" mark, the shadow and the effect sprites.</summary>
        private static GameObject Enemy()
        {
            GameObject enemy = Obj("/Enemy");
            enemy.GetComponent<SpriteRenderer>();
            Trigger<BoxCollider2D>(enemy).size = new Vector2(8, 8);
            enemy.AddComponent<EnemyControl>();
            enemy.AddComponent<PlayerEyeSight>();
            Hidden("/Enemy/Surprise").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "Surprise" };
            Hidden("/Enemy/Shadow").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "Shadow" };
            Obj("/Enemy/Effe_Base").GetComponent<SpriteRenderer>();
            Obj("/Enemy/Effe_Run").GetComponent<SpriteRenderer>();
            Add<EnemyEffects>("/Enemy/Effects");
            return enemy;
        }

        /// <summary>The net a soldier fires: a small trigger that meets the player's body.</summary>
        private static GameObject Net()
        {
            GameObject net = Obj("/Bullet");
            net.layer = LayerMask.NameToLayer("Ignore Raycast");
            net.GetComponent<SpriteRenderer>();
            Trigger<BoxCollider2D>(net).size = new Vector2(4, 4);
            net.AddComponent<Bullet>();
            return net;
        }
    }
}
