/*
 * Caches Unity's read-only streaming-assets path and writable persistent-data path in static
 * fields when the class is first initialized.
 */
using UnityEngine;

namespace jaltavex
{
    public static class Platform
    {
        /// <summary>
        /// 只读目录
        /// </summary>
        public static string STREAMING_ASSETS_PATH = Application.streamingAssetsPath;

        /// <summary>
        /// 可读写目录
        /// </summary>
        public static string PERSISTENT_DATA_PATH = Application.persistentDataPath;
    }
}
