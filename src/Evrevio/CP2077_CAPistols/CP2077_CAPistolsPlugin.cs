/*
 * Plugin entry point: on Awake it stores the BepInEx logger in a static field, applies the Harmony
 * patches declared in this assembly, then registers this DLL's folder with OtherLoader for direct
 * loading.
 */
using BepInEx;
using FistVR;
using HarmonyLib;
using MeatKit;
using Evrevio;
using OtherLoader;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Evrevio.CP2077_CAPistols
{
    [BepInPlugin("Evrevio.CP2077_CAPistols", "CP2077_CAPistols", "0.1.1")]
    public partial class CP2077_CAPistolsPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Static so other classes can log; `new` hides the inherited instance Logger.
        /// </summary>
        internal static new BepInEx.Logging.ManualLogSource Logger;

        /// <summary>
        /// The folder containing this DLL, which is the path handed to OtherLoader.
        /// </summary>
        public static string BasePath { get; } =
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        private void Awake()
        {
            Logger = base.Logger;
            LoadAssets();
        }

        private void LoadAssets()
        {
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), "Evrevio.CP2077_CAPistols");
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "Evrevio.CP2077_CAPistols", "", "",
                "cp77_capistols", "");
        }
    }
}
