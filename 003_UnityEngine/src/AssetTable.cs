using System;
using System.Collections.Generic;
using UnityEngine;

namespace Tortaza
{
    /// <summary>
    /// The resource lists: the one shipped in StreamingAssets and the remote one from
    /// GameConfig.ResourceListURL. Format: one asset per line, "name version", blank lines skipped.
    /// </summary>
    public static class AssetTable
    {
        private static readonly Dictionary<string, string> apkTable = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> remoteTable = new Dictionary<string, string>();

        public static string APKResourceListUrl()
        {
            return Application.streamingAssetsPath + "/resourcelist.txt";
        }

        public static void LoadAPKTable(string text)
        {
            Parse(text, apkTable);
        }

        public static void LoadTable(string text)
        {
            Parse(text, remoteTable);
        }

        private static void Parse(string text, Dictionary<string, string> table)
        {
            table.Clear();
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                table[parts[0]] = parts.Length > 1 ? parts[1] : string.Empty;
            }
        }
    }
}
