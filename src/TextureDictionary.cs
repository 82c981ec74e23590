/*
 * Wraps a streamed texture dictionary name. Callers call Request first and then poll HasLoaded
 * before they draw with it.
 */
using Rage.Native;

namespace EUPMenu
{
    internal class TextureDictionary
    {
        private string _txdName;

        public TextureDictionary(string txdName)
        {
            _txdName = txdName;
        }

        public void Request()
        {
            NativeFunction.CallByName<uint>("REQUEST_STREAMED_TEXTURE_DICT", _txdName);
        }

        /// <summary>
        /// Each read issues a new native query, because nothing is cached.
        /// </summary>
        private bool _hasLoaded => NativeFunction.CallByName<bool>("HAS_STREAMED_TEXTURE_DICT_LOADED", _txdName);
        public bool HasLoaded { get { return _hasLoaded; } }
    }
}
