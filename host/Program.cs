// Starts the game: the first scene is the logo splash, then commands are read from standard
// input, one a line, until `quit` or the end of input (see README.md).
using System;
using System.Text;
using UnityEngine;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Engine.SceneBuilder = Scenes.Build;
            Engine.PrefabBuilder = Scenes.BuildPrefab;
            Engine.Start("Opening");
            new Driver().Run(Console.In);
        }
    }
}
