// The host's prefab table: what Resources.Load("Prefab/...") returns, built once as an asset
// (kept out of the scene) with the components and children that the scripts read on it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        private static readonly Dictionary<string, Func<GameObject>> table = new Dictionary<string, Func<GameObject>>
        {
            ["Prefab/NameEntry"] = Scenes.NameEntryPanel,
        };

        public static UnityEngine.Object Build(string path)
        {
            return table.TryGetValue(path, out Func<GameObject> build) ? Engine.BuildAsset(build) : null;
        }
    }
}
