/*
 * Holds static state shared by every instance: a dictionary of render textures keyed by string,
 * and an InsideRendering flag kept in a static field.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ELNERIA.Simple2dWeatherEffects.Standard
{
    public class EffectBase : MonoBehaviour
    {
        public static Dictionary<string, RenderTexture> AlreadyRendered = new Dictionary<string, RenderTexture>();

        static bool _insiderendering = false;
        public static bool InsideRendering
        {
            get { return _insiderendering; }
            set { _insiderendering = value; }
        }
    }
}
